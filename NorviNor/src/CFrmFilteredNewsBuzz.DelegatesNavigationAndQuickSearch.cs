/*
 * Declares the delegate types through which the news window exchanges calls with other code, and
 * handles the window's browser navigation, always-on-top toggle, filter-profile check list and
 * quick-search box. When the detail browser navigates to a URL whose last path segment contains
 * NewsLinking, the navigation is cancelled and the segment's argument list is parsed into an FSN
 * or news-id request raised through m_objEventGetTopNewsFromDeatilWindow. After each navigation,
 * or any failure while handling one, AttachNavigation re-binds the Navigating handler. The filter
 * check list keeps m_ArrayListCheck in step with the checked filter names, with item 0 exclusive
 * of the other items and single-name behaviour for some news sources. The quick-search label and
 * text box swap visibility whenever the box's Enabled state changes.
 */
using System; 
using System.Collections; 
using System.Collections.Generic;
using System.Data; 
using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_BSE;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {  
        private static int LockData = 1;
        
        private delegate void DelegateDownloadCompleted();
        private delegate void DelegateSetProgressBarValues(int l_nMin, int l_nMax, int l_nStep);
        private delegate void DelegateType(int x);
        /// <summary>
        /// Assigning the int LockData boxes it into a fresh object, which is what a lock statement
        /// needs; static initializers run in textual order, so LockData already holds 1 here.
        /// </summary>
        private static object LockObjNewsBuzzReport = LockData;

        /// <summary>
        /// Public delegate types; each fixes a callback signature, and any ref parameter lets the
        /// target write a value back into the caller's variable, as with the Hashtable, DataSet,
        /// name and scrip-info arguments below.
        /// </summary>
        public delegate void m_objExportFilterSettings();
        public delegate void m_objGetTopNewsFromDeatilWindow(int f_nFSN, int f_nNewsId, string f_strDescription, object f_objWindow);
        public delegate void m_objNewsFilterManager(string f_strNewsSource, string f_strFilterName);
        public delegate void m_objNewsFilterTab(string f_strNewsSource, string f_strQuickSearchText, string f_strNumberOfDays);
        public delegate void m_objNewsSelectFieldProcess(object f_objNews, CUIColumnInfo f_objColumnInfo, string f_strFilterName);
        public delegate void m_objNewsAttachmentFileNameList(ArrayList f_objNewsAttachmentFile);
        public delegate void m_objSendNewsMail(string f_strNewsMessage, string f_strISTDate, string f_strISTTime);
        public delegate void m_objIsSendMail(bool f_isSendMail);
        public delegate void m_objWriteFromHashTable(ref Hashtable f_objHashTableStatus);
        public delegate void m_objReadFromHashTable(ref Hashtable f_objHashTableStatus);
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);
        public delegate int m_objExportToMarketWatch(string f_strProfileName, ArrayList f_objArrayKeyCollection);
       
        public delegate void m_objNewsDetail
            (
                string f_strNewsSource,
                string f_strNewsKey,
                string f_strNewsHeadline,
                object f_objWindow
            );
        public delegate void m_objGetCorporateInfo
             (
             int f_nFTCode
             );
        public delegate void m_objCalenderProcess(int f_nLocationX, int f_nLocationY);
        public delegate void m_objGetProxyRegistryValues
            (
                ref tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure
            );

        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);
        public delegate void m_objApplyTimeAndSales(string f_strKey, int f_nContractType);
        public delegate void m_objSaveSettings(object f_objNewsForm);
        public delegate void m_objApplyGetQuote(object f_objMarketWatch, string f_strKey, int f_ncontractType);
        public delegate void GetDetailFromFTCode(int f_nFTCode, ref CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo);
        /// <summary>
        /// f_bSeries is a ref byte[], so the target may replace the caller's array itself, not only
        /// change its contents.
        /// </summary>
        public delegate void GetDetailFromFTCodeForNSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries);
        public delegate void GetDetailFromFTCodeForMCXSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries);
        public delegate void GetCompanyName(string f_sFTCodeString, ref string l_strCompanyName);

        public delegate void SetVisualSettings(object f_objWindow, string f_strNewsSource, string f_strFilterName);
        public delegate void GetLatestNewsDataSet(int f_nNewsSourceId, ref DataSet f_objNewsDataSet);
        public delegate void GetNewsserviceData(object f_objWindow, tagTerminalNewsRequest f_stTerminalNewsRequest, ref DataSet f_objDataSet);
        public delegate void SendTPContentsNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendTPContentsNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendTPNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendTPNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendDJNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendDJNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendCMOTSNewsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void SendCMOTSNewsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public delegate void GetMCXSEDetail(int f_nFTCode, ref string l_strScripName);
        public delegate void GetNSEDetail(int f_nFTCode, ref string l_strScripName);

        /// <summary>
        /// Intercepts links whose last path segment contains NewsLinking and turns them into
        /// requests for the top-news callback instead of letting the browser load them.
        /// </summary>
        private void m_WebBrowserNewsDetail_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // Blank URLs skip parsing entirely, but AttachNavigation still runs afterwards.
                if (Convert.ToString(e.Url.AbsoluteUri).Trim() != "")
                { 
                    string[] l_strArrString = e.Url.AbsoluteUri.Split('/');
                    // Only the text after the last '/' is examined; for a URL ending in
                    // /NewsLinking('FSN',1234) the file name is NewsLinking('FSN',1234).
                    string l_strFilename = l_strArrString[l_strArrString.Length - 1];

                    if (l_strFilename.Contains("NewsLinking"))
                    {
                        //Cancel Browser page to open.
                        e.Cancel = true;
                        // The cancel above applies even when no listener is attached, so such
                        // links do not load in the browser either way.
                        if (m_objEventGetTopNewsFromDeatilWindow != null)
                        {
                            // Continuing the example, splitting on '(' gives NewsLinking and
                            // 'FSN',1234); exactly two parts are required, so a second '('
                            // anywhere in the segment means nothing is raised.
                            string[] l_strEvent = l_strFilename.Split('(');
                            if (l_strEvent.Length == 2)
                            {
                                string[] l_strActionstring = l_strEvent[1].Split(')');
                                // Text before the first ')' is stripped of single quotes and split
                                // on commas, giving FSN and 1234; a missing second element throws
                                // IndexOutOfRangeException, which the catch logs.
                                string[] l_strArrActionString = l_strActionstring[0].Replace("'", "").Split(',');
                                if (l_strArrActionString[0].Trim() == "FSN")
                                {
                                    // An FSN link passes the number as f_nFSN with news id 0 and
                                    // description FSN : 1234; Convert.ToInt32 throws on
                                    // non-numeric text, which the catch logs.
                                    m_objEventGetTopNewsFromDeatilWindow(Convert.ToInt32(l_strArrActionString[1].Trim()), 0, "FSN : " + l_strArrActionString[1].Trim(), this);
                                }
                                else if (l_strArrActionString[0].Trim() == "NEWSID")
                                {
                                    // A NEWSID link puts the number in the news-id slot with FSN
                                    // 0; any other keyword raises nothing, though the navigation
                                    // stays cancelled.
                                    m_objEventGetTopNewsFromDeatilWindow(0, Convert.ToInt32(l_strArrActionString[1].Trim()), "NEWSID : " + l_strArrActionString[1].Trim(), this);
                                }                          
                            }                            
                        }
                    }
                }

                // Runs after every navigation attempt, whether it was intercepted or not.
                AttachNavigation();
            }
            catch (Exception l_sException)
            {
                // The handler is re-bound on failure too, before the message is logged at level 1.
                AttachNavigation();
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz",
                                            "m_WebBrowserNewsDetail_Navigating()", l_sException.Message, 1);
            }
        }
        
        /// <summary>
        /// Re-binds the Navigating handler once a page has finished navigating, when the browser's
        /// Document is available.
        /// </summary>
        private void m_WebBrowserNewsDetail_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                AttachNavigation();
            }
            catch (Exception l_sException)
            {
                AttachNavigation();
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz",
                                            "m_WebBrowserNewsDetail_Navigated()", l_sException.Message, 1);
            }
        }

        /// <summary>
        /// Re-subscribes m_WebBrowserNewsDetail_Navigating only while the browser exists, is not
        /// disposed and has a Document; otherwise subscriptions are left as they are.
        /// </summary>
        private void AttachNavigation()
        {
            //CODDED FOR PREVENTING MULTIPLE ADD WHICH RESULTS INTO AFFECTING CPU UTILISTION

            try
            {

                if (m_WebBrowserNewsDetail != null && !m_WebBrowserNewsDetail.IsDisposed && m_WebBrowserNewsDetail.Document != null)
                {
                    // Removing before adding means a handler attached once stays attached exactly
                    // once however often this runs; removing a handler that is not attached does
                    // nothing.
                    m_WebBrowserNewsDetail.Navigating -= new WebBrowserNavigatingEventHandler(m_WebBrowserNewsDetail_Navigating);
                    m_WebBrowserNewsDetail.Navigating += new WebBrowserNavigatingEventHandler(m_WebBrowserNewsDetail_Navigating);
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz",
                                            "AttachNavigation()", e.Message, 1);
            }
        }

        private void m_ToolStripMenuItemTopMostWindow_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the form's IsTopWindow flag and the WinForms TopMost property in step with the
            // menu item's Checked state.
            if (m_ToolStripMenuItemTopMostWindow.Checked == true)
            {
                this.IsTopWindow = true;
                this.TopMost = true;
            }
            else
            {
                this.IsTopWindow = false;
                this.TopMost = false;
            }
        }

        /// <summary>
        /// Handles ItemCheck, which fires before the item's state changes, so e.CurrentValue is the
        /// old state and e.NewValue the coming one; it keeps m_ArrayListCheck as the list of
        /// checked filter names.
        /// </summary>
        private void m_ComboFilterProfile_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    CheckedListBox l_lstItemCollection = (CheckedListBox)sender;
                    // The name toggled below comes from the list's SelectedItem, not from the item
                    // at e.Index; with no selection nothing happens.
                    if (l_lstItemCollection.SelectedItem != null)
                    {
                      
                        CTPCheckComboBoxItemMVT l_objSelectedItem = (CTPCheckComboBoxItemMVT)l_lstItemCollection.SelectedItem;
                        // Checking item 0, or any change while NewsSource is BSE, PTI or
                        // Moneylife, first empties m_ArrayListCheck and calls ClearSelection, so
                        // for those sources the list ends up holding at most the one name added
                        // below.
                        if ((e.Index == 0 && e.NewValue == CheckState.Checked) ||(this.NewsSource == "BSE" || this.NewsSource == "PTI"|| this.NewsSource == "Moneylife"))
                        {
                            m_ArrayListCheck.Clear();
                            
                            m_ComboFilterProfile.ClearSelection();
                            
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            // Checking any other item unchecks item 0 and drops an NA entry, so
                            // item 0 is not left checked alongside it.
                            if (m_ComboFilterProfile.GetItemChecked(0))
                            {
                                m_ComboFilterProfile.SetItemChecked(0, false);
                            }
                            if (m_ArrayListCheck.Contains("NA") == true)
                            {
                                m_ArrayListCheck.Remove("NA");
                            }
                        }

                        // Adds the name only on an Unchecked-to-Checked change and only once; in
                        // every other case a present name is removed. Example: NewsSource NSE,
                        // user checks the selected item Gold at index 2: item 0 is unchecked, NA
                        // removed and Gold added; unchecking Gold later removes it.
                        if (m_ArrayListCheck.Contains(l_objSelectedItem.Name) == false && e.NewValue == CheckState.Checked && e.CurrentValue == CheckState.Unchecked)
                        {
                            m_ArrayListCheck.Add(l_objSelectedItem.Name);
                        }
                        else if ((m_ArrayListCheck.Contains(l_objSelectedItem.Name) == true))
                        {
                            m_ArrayListCheck.Remove(l_objSelectedItem.Name);
                        }
                    }
                }
            }
            catch (Exception l_sException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz",
                                            "m_ComboFilterProfile_CheckStateChanged()", l_sException.Message, 1);
            }
        }

        /// <summary>
        /// Reloads the filter names for the current NewsSource each time the list opens, so the
        /// list reflects the source at that moment; failures are logged at level 3.
        /// </summary>
        private void m_ComboFilterProfile_DropDown(object sender, EventArgs e)
        {
            try
            {
                GetFiltersName(this.NewsSource);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,
                                                "m_ComboFilterProfile_DropDown()", l_objException.Message, 3);
            }
        }
             
        private void m_MenuItemOnlineFlashNews_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the menu item's Checked state into m_IsOneLineFlashNews on each click.
                if (m_MenuItemOnlineFlashNews.Checked == true)
                {
                    m_IsOneLineFlashNews = true;
                }
                else
                {
                    m_IsOneLineFlashNews = false;
                }
            }
            catch (Exception l_sException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz","m_MenuItemExcludeOnlineFlashNews_Click()", l_sException.Message, 1);
            }
        }

        private void m_TxtBoxQuickSearch_Click(object sender, EventArgs e)
        {
            // Clicking a disabled search box ticks m_CheckQuickSearch rather than enabling the box
            // directly.
            if (m_TxtBoxQuickSearch.Enabled == false)
            {
                m_CheckQuickSearch.Checked = true;
            }
        }

        private void CFrmFilteredNewsBuzz_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the horizontal position is checked: a form click whose X lies strictly right of
            // the box's left edge and no further than its right edge enables the box, e.g.
            // Location.X 100 and Width 150 accept X 101 to 250 at any Y.
            if (e.X > m_TxtBoxQuickSearch.Location.X && e.X <= (m_TxtBoxQuickSearch.Location.X + m_TxtBoxQuickSearch.Width))
            {
                m_TxtBoxQuickSearch.Enabled = true;
            }
        }
        
        private void CFrmFilteredNewsBuzz_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swaps which control fills the quick-search spot: enabled shows the box, disabled hides
        /// it and shows the label with its text reset.
        /// </summary>
        private void m_TxtBoxQuickSearch_EnabledChanged(object sender, EventArgs e)
        {
            if (m_TxtBoxQuickSearch.Enabled == true)
            {
                m_lblQuickSearchText.Visible = false;
                m_TxtBoxQuickSearch.Visible = true;
            }
            else
            {
                m_lblQuickSearchText.Text = "Quick Search Text";
                m_lblQuickSearchText.Visible = true;
                m_TxtBoxQuickSearch.Visible = false;
            }
        }

        private void m_lblQuickSearchText_Click(object sender, EventArgs e)
        {
            m_TxtBoxQuickSearch.Visible = true;
            m_lblQuickSearchText.Visible = false;
            // If the box was disabled, enabling it raises EnabledChanged, which repeats the
            // visibility swap; Focus comes last because WinForms only moves focus to a control
            // that is visible and enabled.
            m_TxtBoxQuickSearch.Enabled = true;
            m_CheckQuickSearch.Checked = true;
            m_TxtBoxQuickSearch.Focus();
        }                    
    }

}
