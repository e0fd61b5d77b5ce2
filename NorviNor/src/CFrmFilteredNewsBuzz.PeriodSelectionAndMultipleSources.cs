/*
 * Runs the period, date-range and news-source controls of the filtered news form. The period combo
 * and two radio buttons choose between a preset period and a From/To range. A preset period is
 * fetched through OpenPredfinedFilter, and a range is checked by IsEnterDateCheked, which stores
 * it in NumberOfDays as "FromToDateNews|from|to" for CheckIsDateSelected to parse back. Source
 * names come from the allowed segments into m_ContextMenuMultipleSource. Their checked state comes
 * from the user's Preferences.dat, and the checked items become an '@'-joined id string in
 * m_strMultipleSource, which CheckMultipleSouces tests single sources against.
 */
#region IMPORT
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using ZALVORIX;

using Exception = System.Exception;
#endregion

namespace NorviNor
{
    #region CLASS
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region EVENTS

        /// <summary>
        /// Puts back the splitter position kept in m_nSplitterDistance, but only during a workspace
        /// load and only when the value lies strictly between 0 and the form height. For example,
        /// 250 on a 600-pixel form is applied, while 0 or 700 leaves the current splitter alone.
        /// </summary>
        private void m_SplitContainerNews_SizeChanged(object sender, EventArgs e)
        {
            if (this.IsLoadFromWorkSpace)
            {
                if (this.m_nSplitterDistance > 0 && this.m_nSplitterDistance < this.Height)
                {
                    this.m_SplitContainerNews.SplitterDistance = this.m_nSplitterDistance;
                }
            }
        }

        /// <summary>
        /// Called when From Date button is clicked to show the calender and select the date.
        /// </summary>
        private void m_BtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // The picked date comes back through the shared static
                // CUIFunctions.m_strCalenderDate, so it is cleared before the calendar is raised;
                // otherwise a date left over from another calendar use would be taken as this
                // pick.
                CUIFunctions.m_strCalenderDate = null;
                if (m_eventCalenderProcess != null)
                {
                    // The calendar is placed at the screen position from converting the button's
                    // Location through the form's PointToScreen.
                    m_eventCalenderProcess(PointToScreen(this.m_BtnFromDate.Location).X, PointToScreen(this.m_BtnFromDate.Location).Y);
                }

                // Null (no handler, or nothing picked) and empty both put back the "From Date"
                // placeholder, which IsEnterDateCheked treats as no date chosen.
                if (CUIFunctions.m_strCalenderDate != null)
                {
                    if (CUIFunctions.m_strCalenderDate != "")
                    {
                        this.m_TxtBoxFromDate.Text = CUIFunctions.m_strCalenderDate;
                    }
                    else
                    {
                        this.m_TxtBoxFromDate.Text = "From Date";
                    }
                }
                else
                {
                    this.m_TxtBoxFromDate.Text = "From Date";
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnFromDate_Click()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Called when To Date button is clicked to show the calender and select the date.
        /// </summary>
        private void m_BtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same handshake as the From Date button: clear the shared result, raise the
                // calendar, then read the result back.
                CUIFunctions.m_strCalenderDate = null;
                if (m_eventCalenderProcess != null)
                {
                    m_eventCalenderProcess(PointToScreen(this.m_BtnToDate.Location).X, PointToScreen(this.m_BtnToDate.Location).Y);
                }

                // Null or empty puts back the "To Date" placeholder that IsEnterDateCheked
                // rejects.
                if (CUIFunctions.m_strCalenderDate != null)
                {
                    if (CUIFunctions.m_strCalenderDate != "")
                    {
                        this.m_TxtBoxToDate.Text = CUIFunctions.m_strCalenderDate;
                    }
                    else
                    {
                        this.m_TxtBoxToDate.Text = "To Date";
                    }
                }
                else
                {
                    this.m_TxtBoxToDate.Text = "To Date";
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnToDate_Click()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// This function is used for filling the Select Period combo box.
        /// </summary>
        /// <returns>0 on success, -1 on failure.</returns>
        private short FillComboSelectPeriod()
        {
            try
            {
                // Clearing first keeps the three fixed entries from piling up when the combo is
                // filled more than once. Their exact texts are matched in
                // m_ComboSelectPeriod_SelectedIndexChanged.
                this.m_ComboSelectPeriod.Items.Clear();

                this.m_ComboSelectPeriod.Items.Add("Current");
                this.m_ComboSelectPeriod.Items.Add("Previous Day");
                this.m_ComboSelectPeriod.Items.Add("Last 7 Days");

                // On a workspace load the saved NumberOfDays is matched against the entries by
                // value. A saved range such as "FromToDateNews|<from>|<to>" matches no entry, so
                // it falls to the else branch.
                if (IsLoadFromWorkSpace)
                {
                    if (this.m_ComboSelectPeriod.Items.Contains(this.NumberOfDays) && this.NewsPeriodSelection)
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, and that handler
                        // clears the panes and fetches news. The handler is detached around the
                        // assignment so restoring the saved choice does not start a fetch.
                        // Removing it with a new delegate works because delegates to the same
                        // method on the same instance compare equal.
                        this.m_ComboSelectPeriod.SelectedIndexChanged -= new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                        this.m_ComboSelectPeriod.SelectedItem = this.NumberOfDays;
                        this.m_ComboSelectPeriod.SelectedIndexChanged += new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                    }
                    else
                    {
                        this.m_ComboSelectPeriod.SelectedIndexChanged -= new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                        // Without a matching saved period the first entry, "Current", is shown.
                        // NumberOfDays is overwritten only when the workspace was in period mode,
                        // so a saved date range is kept for the Enter Date mode.
                        this.m_ComboSelectPeriod.SelectedIndex = 0;
                        this.m_ComboSelectPeriod.SelectedIndexChanged += new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                        if (this.NewsPeriodSelection)
                        {
                            this.NumberOfDays = "Current";
                        }
                    }
                    // The saved NewsPeriodSelection flag decides which radio button is checked,
                    // and that raises the radio handlers that enable or disable the combo and date
                    // buttons.
                    if (this.NewsPeriodSelection)
                    {
                        this.m_RdBtnSelectPeriod.Checked = true;
                    }
                    else
                    {
                        this.m_RdBtnEnterDate.Checked = true;
                    }
                }
                else
                {
                    // The handler is detached here as well, so a fresh form shows "Current"
                    // without fetching.
                    this.m_ComboSelectPeriod.SelectedIndexChanged -= new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                    // Select First Item in combo box by default.
                    if (this.m_ComboSelectPeriod.Items.Count != 0)
                    {
                        this.m_ComboSelectPeriod.SelectedItem = this.m_ComboSelectPeriod.Items[0];
                    }
                    this.m_ComboSelectPeriod.SelectedIndexChanged += new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
                    this.m_RdBtnSelectPeriod.Checked = true;
                }
                return 0;
            }
            catch (Exception)
            {
                // Failures return -1 without writing to the error log.
                return -1;
            }
        }

        /// <summary>
        /// This function is used for clearing the date fields.
        /// </summary>
        private void ClearDateFields()
        {
            try
            {
                // Outside a workspace load, FilterName is rebuilt from m_ArrayListCheck joined
                // with '|'; for example, the entries "EQUITY" and "COMMODITY" give
                // "EQUITY|COMMODITY".
                if (!IsLoadFromWorkSpace)
                {
                    FilterName = string.Join("|", m_ArrayListCheck.ToArray(typeof(string)) as string[]);
                }

                // If FilterName is null here, the Equals call throws and the catch logs it, so the
                // two date boxes below keep their text.
                if (FilterName.Equals("NA") || FilterName.Contains("COMMODITY") || FilterName.Contains("EQUITY") || FilterName.Contains("BANKERS") || FilterName.Contains("FLASHNEWS"))
                {
                    if (this.m_RdBtnSelectPeriod.Checked == true && this.m_RdBtnEnterDate.Checked == true && this.m_ComboSelectPeriod.Items.Count != 0)
                    {
                        NumberOfDays = this.m_ComboSelectPeriod.Text;
                    }
                }
                // Both boxes go back to their placeholders whatever filter is active.
                this.m_TxtBoxToDate .Text  = "To Date";
                this.m_TxtBoxFromDate.Text = "From Date";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ClearDateFields()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Called when Select Period radio button is checked/cleared to disable/enable the EnterDate panel.
        /// </summary>
        private void m_RdBtnSelectPeriod_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load the flag is left as restored. Otherwise any change of
                // this button, checked or unchecked, sets it to true, because the assignment comes
                // before the Checked test.
                if (!IsLoadFromWorkSpace)
                {
                    m_bIsNewsPeriodSelected=true ;
                }
                // Period mode enables only the combo, disables both calendar buttons and resets
                // the date boxes, so a stale range cannot be read by IsEnterDateCheked.
                if (m_RdBtnSelectPeriod.Checked == true)
                {
                    this.m_ComboSelectPeriod.Enabled = true ;
                    this.m_BtnFromDate.Enabled = false;
                    this.m_BtnToDate.Enabled = false;
                    this.m_TxtBoxToDate.Text = "To Date";
                    this.m_TxtBoxFromDate.Text = "From Date";
                }
                else
                {
                    this.m_ComboSelectPeriod.Enabled = false;
                    this.m_BtnFromDate.Enabled = true;
                    this.m_BtnToDate.Enabled = true;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_RdBtnSelectPeriod_CheckedChanged()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// Called when Enter Date radio button is checked/cleared to disable/enable the SelectPeriod panel.
        /// </summary> 
        private void m_RdBtnEnterDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsLoadFromWorkSpace)
                {
                    // Mirror of the Select Period handler: outside a workspace load, any change of
                    // this button sets the flag to false before the Checked test.
                    m_bIsNewsPeriodSelected = false;
                }
                // This handler only toggles the combo; the calendar buttons are enabled by the
                // Select Period handler when that button is unchecked.
                if (m_RdBtnEnterDate.Checked == true)
                {
                    this.m_ComboSelectPeriod.Enabled = false;
                }
                else
                {
                    this.m_ComboSelectPeriod.Enabled = true;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_RdBtnEnterDate_CheckedChanged()", objException.Message, (short)3);
            }
        }

        /// <summary>
        /// This function is called when the cursor leaves the ContextMenu.
        /// The AutoClose property of the multiple source ContextMenu is set true and the ContextMenu is closed.
        /// </summary>
        private void m_ContextMenuPredefinedFilter_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Acts on the multiple-source menu. AutoClose is set to true before Close so the
                // menu can shut. Exceptions are ignored without logging.
                m_ContextMenuMultipleSource.AutoClose = true;
                m_ContextMenuMultipleSource.Close();
            }
            catch (Exception){}
        }

        /// <summary>
        /// When any item is selected in the combo box, the control control in this function.
        /// </summary>
        /// <param name="sender">Object that called this function.</param>
        /// <param name="e">Event Object</param>
        private void m_ComboSelectPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each new period selection resets m_bBtnNextClick and clears the date boxes,
                // chart toolbar and reading pane before any fetch.
                m_bBtnNextClick = false;                                    
                ClearDateFields();
                ClearChartToolBar();
                ClearReadingPane();

                // A blank or whitespace FilterName, such as "  ", becomes "NA"; a null FilterName
                // is left as null.
                if (FilterName != null)
                {
                    if (FilterName.Trim() == "")
                    {
                        FilterName = "NA";
                    }
                }

                // The combo text picks the count passed to OpenPredfinedFilter: "Current" gives 1,
                // "Previous Day" gives 2 and "Last 7 Days" gives 7. Any other text fetches
                // nothing. Each case ends the method after its call whether it returns -1 or not.
                switch (this.m_ComboSelectPeriod.Text)
                {
                    //Fetch and display news of previous day.
                    case "Previous Day":
                        {
                            if (-1 == OpenPredfinedFilter(2))
                            {
                                return;
                            }
                            break;
                        }
                    //Fetch and display news of current day.
                    case "Current":
                        {
                            if (-1 == OpenPredfinedFilter(1))
                            {
                                return;
                            }
                            break;
                        }
                    //Fetch and display news of last 7 days.
                    case "Last 7 Days":
                        {
                            if (-1 == OpenPredfinedFilter(7))
                            {
                                return;
                            }
                            break;
                        }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_ComboSelectPeriod_SelectedIndexChanged()", objException.Message, (short)3);
            }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Tells the caller, through f_bAddFlag, whether one news source is among the sources in
        /// m_strMultipleSource. The return value is 0 whenever no exception occurs, match or not,
        /// so callers must read the flag for the answer.
        /// </summary>
        private short CheckMultipleSouces(ref short f_bAddFlag, string f_strNewsSource, int f_nNewsSourceId)
        {
            string f_strMultipleSource;
            int nNewsSourceId;
            try
            {
                f_strMultipleSource = this.m_strMultipleSource;
                nNewsSourceId = 0;
                f_bAddFlag = 0;

                // An id of -1 means the caller has only the name, so the id is looked up with
                // GetNewsSourceId; any other id is used as given.
                if (f_nNewsSourceId == -1)
                {
                    GetNewsSourceId(f_strNewsSource, ref nNewsSourceId);
                }
                else
                {
                    nNewsSourceId=f_nNewsSourceId;  
                }

                // The stored list is '@'-separated ids as built by ReadMultipleSources. For
                // example, "3@7@12" with id 7 sets the flag to 1 on the second part and stops. The
                // comparison is exact text against the id's decimal form, so " 7" or "07" would
                // not match.
                string[] m_strMultipleSources = f_strMultipleSource.Split('@');

                foreach (string strSource in m_strMultipleSources)
                {
                    if (strSource == Convert.ToString(nNewsSourceId))
                    {
                        f_bAddFlag = 1;
                        break;
                    }
                    else
                    {
                        f_bAddFlag = 0;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // On any exception, for example when m_strMultipleSource is null, the flag is
                // forced to 0 and -1 is returned.
                f_bAddFlag = 0;
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "CheckMultipleSouces()", ex.Message, (short)1);
                return -1;
            }
        }
       
        /// <summary>
        /// Builds the '@'-joined id list of the checked source items, which
        /// LoadPrefenrenceForMultipleSource stores in m_strMultipleSource. For example, checked
        /// items with ids 3 and 9 give "3@9", and no checked items give "".
        /// </summary>
        private void ReadMultipleSources(ref string f_strSourceList)
        {
            try
            {
                f_strSourceList = "";
                int nNewsSourceId;
                // Each item is cast to ToolStripMenuItem, which matches the items ContextMenuStrip
                // creates from the strings added in FillMultipleSources.
                foreach (ToolStripMenuItem toolsmenuStripItems in m_ContextMenuMultipleSource.Items)
                {
                    if (toolsmenuStripItems.Checked)
                    {
                        nNewsSourceId = 0;
                        // The lookup is by the item's display text, so the names used in
                        // FillMultipleSources must be names GetNewsSourceId knows.
                        GetNewsSourceId(toolsmenuStripItems.Text, ref nNewsSourceId);

                        // The separator depends on whether the list is still empty, not on the
                        // item's position. So if the first checked item gives 0 and the next gives
                        // 5, the result is "5" with no leading '@'.
                        if (f_strSourceList == "")
                        {
                            if(nNewsSourceId != 0)//if invalid (i.e. 0) then dont reflect. Added for case when BSE is disabled.
                            f_strSourceList += nNewsSourceId;
                        }
                        else
                        {
                            if (nNewsSourceId != 0)//if invalid (i.e. 0) then dont reflect. Added for case when BSE is disabled.
                            f_strSourceList += "@" + nNewsSourceId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and f_strSourceList keeps whatever ids were appended
                // before the failure.
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "ReadMultipleSources()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Rebuilds the source menu from the segments the user is allowed, mapping each segment
        /// code to the display name shown and later looked up by GetNewsSourceId and GetNewsSource.
        /// </summary>
        private short FillMultipleSources()
        {
            try
            {
                // The menu and m_objArrayListMultipleSources are emptied together.
                // CheckMultipleSouceFromPreference checks names against the list and then sets
                // items in the menu, so the two must hold the same names.
                m_ContextMenuMultipleSource.Items.Clear();
                m_objArrayListMultipleSources.Clear();


                CLINKLIST objLINKLIST = new CLINKLIST();

                // If the allowed segments cannot be read, 0 is still returned and the menu stays
                // empty.
                if (-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(objLINKLIST))
                {
                    return 0;
                }
                // Codes with no case are skipped; the same code listed twice gives two items.
                for (int i = 0; i < objLINKLIST.GetNoOfNodes(); i++)
                {
                    switch (objLINKLIST.GetNode(i).ToString())
                    {                         
                        case "DJ":
                            {
                                m_objArrayListMultipleSources.Add("DowJones");
                                break;
                            }
                        case "TICKERWIRE":
                            {
                                m_objArrayListMultipleSources.Add("TickerNews");
                                break;
                            }
                        case "MONEYLIFE":
                            {
                                    m_objArrayListMultipleSources.Add("Moneylife");
                                break;
                            }                        
                        case "PTI":
                            {
                                m_objArrayListMultipleSources.Add("PTI");
                                break;
                            }
                        case "AGRIWATCH":
                            {
                                // AgriWatch and CMOTS need the extra IsUserPrivilegesAllowed check
                                // to return 1 as well as the segment being allowed; the other
                                // sources need only the segment.
                                if (1 == CUIFunctions.IsUserPrivilegesAllowed(29, 2))
                                {
                                    m_objArrayListMultipleSources.Add("AgriWatch");
                                }
                                break;
                            }
                        case "BSE":
                            {
                                m_objArrayListMultipleSources.Add("BSE");
                                break;
                            }
                        case "CMOTSNEWS":
                            {
                                if (1 == CUIFunctions.IsUserPrivilegesAllowed(62, 1))
                                {
                                    m_objArrayListMultipleSources.Add("CMOTS");
                                }
                                break;
                            }

                    }
                }
                foreach (string source in m_objArrayListMultipleSources)
                {
                    m_ContextMenuMultipleSource.Items.Add(source);
                }

                // CheckOnClick lets a click toggle an item's Checked state, which
                // ReadMultipleSources later reads.
                foreach (ToolStripMenuItem toolStripMenuSources in m_ContextMenuMultipleSource.Items)
                {
                    toolStripMenuSources.CheckOnClick = true;
                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "FillMultipleSources()", ex.Message, (short)1);
                return -1;
            }
        }

        /// <summary>
        /// Checks every source item. This is the default whenever no saved MultipleSources
        /// attribute is found.
        /// </summary>
        private short SetDefaultForMultipleSource()
        {
            try
            {
                foreach (ToolStripMenuItem stripItems in this.m_ContextMenuMultipleSource.Items)
                {
                    stripItems.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "SetDefaultForMultipleSource()", ex.Message, (short)1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies a saved '@'-joined id list to the menu. An empty string changes nothing and
        /// returns 0.
        /// </summary>
        private short CheckMultipleSouceFromPreference(string f_strMultipleSources)
        {
            try
            {
                string strNewsSourceName = "";
                if (f_strMultipleSources != "")
                {
                    // Every item is unchecked first, so only the ids in the saved list end up
                    // checked.
                    foreach (ToolStripMenuItem stripItems in this.m_ContextMenuMultipleSource.Items)
                    {
                        stripItems.Checked = false;
                    }

                    

                    // Each non-blank id is resolved to its display name with GetNewsSource. For
                    // example, "3@@9" resolves 3 and 9 and skips the empty middle part.
                    string[] m_strMultipleSourceAarry = f_strMultipleSources.Split('@');

                    foreach (string strNewsSourceId in m_strMultipleSourceAarry)
                    {
                        if (strNewsSourceId.Trim() != "")
                        {
                            // A part that is not a number makes Convert.ToInt32 throw. The catch
                            // returns -1 with the items checked so far kept and the rest
                            // unchecked.
                            GetNewsSource(Convert.ToInt32(strNewsSourceId.Trim()), ref strNewsSourceName);

                            if ((strNewsSourceName.Trim() != ""))
                            {
                                // A name missing from m_objArrayListMultipleSources stays
                                // unchecked; this covers a source whose segment or privilege is
                                // not allowed in this session.
                                if (m_objArrayListMultipleSources.Contains(strNewsSourceName))
                                {
                                    foreach (ToolStripMenuItem stripItems in this.m_ContextMenuMultipleSource.Items)
                                    {
                                        if (stripItems.Text == strNewsSourceName)
                                        {
                                            stripItems.Checked = true;
                                        }                                        
                                    }
                                }

                            }
                         
                        }

                    }
                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "CheckMultipleSouceFromPreference()", ex.Message, (short)1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sets the checked sources from the user's saved preference, then refreshes
        /// m_strMultipleSource and MultipleSource from the menu. It depends on FillMultipleSources
        /// having filled the menu first; with no items nothing can be checked and both end up
        /// empty.
        /// </summary>
        private void LoadPrefenrenceForMultipleSource()
        {
            try
            {
                string strMultipleSources = "";
                XmlDocument objNewsPreferenceXMLDocument = new XmlDocument();
                // With XmlResolver set to null, no external resources referenced by the file are
                // fetched while it is parsed.
                objNewsPreferenceXMLDocument.XmlResolver = null;
                // The preference file is TERMINAL_APP_STARTUP_PATH\<m_strUserId>\Preferences.dat,
                // and its contents are parsed as XML.
                this.m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + this.m_strUserId + @"\" + "Preferences.dat";

                if (File.Exists(this.m_strNewsPreferenceFilePath))
                {
                    objNewsPreferenceXMLDocument.LoadXml(File.ReadAllText(this.m_strNewsPreferenceFilePath));
                    XmlElement objXmlElements = objNewsPreferenceXMLDocument.DocumentElement;
                    string strXPath = @"News";
                    // The value is read from the MultipleSources attribute of the FontSettings
                    // element under News, which sits under the root.
                    XmlNode objXmlNodeList = objXmlElements.SelectSingleNode(strXPath);

                    if (objXmlNodeList != null)
                    {
                        string strXpathFontSetting = @"FontSettings";
                        System.Xml.XmlNode objXmlNodeListRows = objXmlNodeList.SelectSingleNode(strXpathFontSetting);

                        string strKeyValue = "MultipleSources";
                        // This test compares the fixed key name, so the attribute branch below is
                        // the one that runs.
                        if ((strKeyValue != null) && (strKeyValue.Trim() != ""))
                        {
                            // If News has no FontSettings child, reading its Attributes throws.
                            // The catch then logs it, and m_strMultipleSource is not refreshed.
                            if ((objXmlNodeListRows.Attributes[strKeyValue] != null) && (objXmlNodeListRows.Attributes[strKeyValue].Value != null))
                            {
                                strMultipleSources = Convert.ToString(objXmlNodeListRows.Attributes[strKeyValue].Value);
                                // A non-empty value is applied as an id list. An empty value means
                                // the user cleared every source, so all are unchecked instead of
                                // taking the all-checked default.
                                if (strMultipleSources != "")
                                {
                                    if (-1 == CheckMultipleSouceFromPreference(strMultipleSources))
                                    {

                                    }
                                }
                                else
                                {
                                    this.UncheckAllSources();
                                }
                            }
                            else
                            {
                                // If the attribute, the News element or the file itself is
                                // missing, every source is checked.
                                if (-1 == SetDefaultForMultipleSource())
                                {

                                }
                            }
                        }
                        else
                        {
                            if (-1 == SetDefaultForMultipleSource())
                            {

                            }
                        }
                    }
                    else
                    {
                        if (-1 == SetDefaultForMultipleSource())
                        {

                        }
                    }
                }
                else
                {
                    if (-1 == SetDefaultForMultipleSource())
                    {

                    }
                }

                // The id string is rebuilt from the checked items, not copied from the file. Saved
                // ids that resolve to no allowed item are therefore dropped.
                this.ReadMultipleSources(ref m_strMultipleSource);
                MultipleSource = m_strMultipleSource;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "LoadPrefenrenceForMultipleSource()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Loads the news category mapping file into m_DataSetAllNewsMappedCategory as one
        /// distinct, sorted table. It returns 0 in every case, including a missing file or an
        /// exception, so callers cannot tell whether the table was added.
        /// </summary>
        public short FillAllNewsCommonCategory()
        {
            DataSet temDataSet = new DataSet();

            try
            {
                this.m_strAllNewsCategoryMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + @"MarketViewTerminalMasters\AllNewsCommonCategory.xml";
                if (File.Exists(this.m_strAllNewsCategoryMappingFilePath))
                {
                    // ReadXml infers the schema from the file, and only its first table is used.
                    temDataSet.ReadXml(m_strAllNewsCategoryMappingFilePath);
                    if (temDataSet != null && temDataSet.Tables.Count > 0)
                    {
                        DataView tempDataView = temDataSet.Tables[0].DefaultView;
                        string[] sCoulmns = new string[] { "sSubCategoryId", "sMappedCategoryIDs", "sSegmentId", "nInstrumentType" };
                        // Passing true to ToTable keeps one row per distinct combination of the
                        // four columns, dropping any other columns in the file.
                        DataTable tempDataTable = tempDataView.ToTable(true, sCoulmns);
                        DataView dataviewFinal = tempDataTable.DefaultView;
                        // Inferred columns hold text, so the sort is by string order: a
                        // sSubCategoryId of "10" sorts before "9".
                        dataviewFinal.Sort = "sSubCategoryId, sMappedCategoryIDs";

                        this.m_DataSetAllNewsMappedCategory.Tables.Add(dataviewFinal.ToTable());
                    }
                }
            }
            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// This function is used for clearing all control fields.
        /// </summary>
        private void InitialiseCounter()
        {
            try
            {
                SetCounterInfo(0, 0, 0);
                m_objDataTableTemp.Clear(); 
                m_objDataTableStaticNews.Clear();
                m_nTotalItemCount = 0;
                m_DataGridViewNews.DataSource = null;
                m_DataGridViewStaticNews.DataSource = null;
                ClearReadingPane();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "InitialiseCounter()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// This function is called for checking whether date is selected or not.
        /// </summary>
        /// <returns>Zero on success and -1 on failure.</returns>
        private short CheckIsDateSelected()
        {
            DateTime objToDate;
            string[] temDateArray;
            try
            {
                // Only a saved range in Enter Date mode can fail. Period mode, or a NumberOfDays
                // without the "FromToDateNews" marker, gives 0.
                if (m_RdBtnEnterDate.Checked == true)
                {
                    if (NumberOfDays.Contains("FromToDateNews"))
                    {
                        objToDate = new DateTime();
                        if (NumberOfDays.Contains("|"))
                        {
                            // The expected form is "FromToDateNews|<from>|<to>", exactly three
                            // parts after splitting on '|'. Any other count gives -1.
                            temDateArray = NumberOfDays.Split('|');
                            if (temDateArray.Length == 3)
                            {
                                // The From part is parsed only so that an unreadable date throws
                                // and the catch returns -1; its value is not kept.
                                Convert.ToDateTime(temDateArray[1]);
                                objToDate = Convert.ToDateTime(temDateArray[2]);
                                // Success means the To date falls on the same calendar day as
                                // m_objCurrentDate; the time of day is ignored through .Date. A
                                // range ending on any other day gives -1.
                                if (DateTime.Compare(m_objCurrentDate.Date, objToDate.Date) == 0)
                                {
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // A null NumberOfDays or an unparsable date lands here and gives -1.
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "CheckIsDateSelected()", ex.Message, (short)1);
                return -1;
            }
        }

        /// <summary>
        /// This function is called for checking whether enter date radio button is checked or not.
        /// </summary>
        /// <returns>zero on success and -1 on failure.</returns>
        private short IsEnterDateCheked()
        {
            // Checks the From/To boxes in Enter Date mode and, when they are usable, records the
            // range in NumberOfDays. Period mode returns 0 without touching anything.
            try
            {
                if (m_RdBtnEnterDate.Checked == true)
                {
                    // A blank box or a placeholder left by the calendar buttons clears the
                    // displayed data, shows a warning and returns -1 before any date is parsed.
                    if ((m_TxtBoxFromDate.Text == "") || (m_TxtBoxToDate.Text == ""))
                    {
                        InitialiseCounter();
                        CTopMostMessageBox.Show("Date can not be blank", "Northwind MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    else if (m_TxtBoxFromDate.Text == "From Date")
                    {
                        InitialiseCounter();
                        CTopMostMessageBox.Show("From Date is not Selected", "Northwind MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    if (m_TxtBoxToDate.Text == "To Date")
                    {
                        InitialiseCounter();
                        CTopMostMessageBox.Show("To Date is not Selected", "Northwind MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }

                    // Both texts are parsed with Convert.ToDateTime, using the current culture. A
                    // text it cannot read throws into the catch, which returns -1 without a
                    // message box.
                    int nDiff = 0;
                    DateTime Date1 = Convert.ToDateTime(m_TxtBoxFromDate.Text);
                    //--To query upto this selected date. Added one day
                    DateTime Date2 = Convert.ToDateTime(m_TxtBoxToDate.Text).AddDays(1);
                    // TickerNews is checked with ValidateLorvaDexDate and every other source with
                    // ValidateDate. nDiff is filled by that call and is not used again here.
                    if(m_strNewsSource == "TickerNews")
                    {
                        if(-1 == ValidateLorvaDexDate(Date1, Date2, ref nDiff))
                            return -1;
                    }
                    else
                    {                        
                        if (-1 == ValidateDate(Date1, Date2, ref nDiff))
                            return -1;
                    }
                    // This code is used to select From date and To Date.
                    if (m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxToDate.Text != "To Date")
                    {
                        // The range is stored as "FromToDateNews|<from>|<to>" with the trimmed box
                        // texts. A '|' inside either text would change the part count that
                        // CheckIsDateSelected expects.
                        NumberOfDays = "FromToDateNews" + '|' + m_TxtBoxFromDate.Text.Trim() + '|' + m_TxtBoxToDate.Text.Trim();
                    }
                    if (m_TxtBoxFromDate.Text != "" && m_TxtBoxToDate.Text != "")
                    {
                        if (m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxToDate.Text != "To Date")
                        {
                            NumberOfDays = "FromToDateNews" + '|' + m_TxtBoxFromDate.Text.Trim() + '|' + m_TxtBoxToDate.Text.Trim();
                        }
                        
                    }
                    if (m_TxtBoxFromDate.Text != "From Date" && m_TxtBoxToDate.Text != "To Date")
                    {
                          NumberOfDays = "FromToDateNews" + '|' + m_TxtBoxFromDate.Text.Trim() + '|' + m_TxtBoxToDate.Text.Trim();
                    }
                }
                // 0 here means either period mode, or both dates were present, parsed and accepted
                // by the validator for the current source.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "IsEnterDateCheked()", ex.Message, (short)1);
                return -1;
            }
        }

        /// <summary>
        /// This function is used for checking multiple source flag.
        /// </summary>
        private void CheckAllNewsSelected()
        {
            try
            {
                // The multiple-source button is enabled only when NewsSource is exactly "ALL",
                // case included. Any single source disables it, so the source menu can be opened
                // only in the all-news view.
                if (NewsSource == "ALL")
                {
                    this.m_BtnMultipleSource.Enabled = true;
                }
                else
                {
                    this.m_BtnMultipleSource.Enabled = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " CheckAllNewsSelected()", objException.Message, (short)3);
            }
        }
        #endregion       
    }
    #endregion
}
