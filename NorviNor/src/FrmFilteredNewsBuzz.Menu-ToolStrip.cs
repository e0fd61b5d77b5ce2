/*
 * Toolbar and context-menu handlers for the filtered news window: a multi-select source menu,
 * day-period and profile filters, read/unread marking of headlines, symbol actions that raise
 * events toward chart, quote, time-and-sales, market-watch and corporate-info views, and the
 * collapsible keyword-search header. Profiles are XML files in m_strPortFolioFolderPath;
 * AddProflie lists them in m_ComboProfile, and GetProfileDetail reads the selected one into
 * m_objArrayList and m_strFTCodeString before m_BtnApplyProfile_Click refreshes the view. Every
 * symbol action maps the selected symbol through m_objSymbolFTCodeHashTable to an FT code, asks
 * the host for exchange details through events, and builds a pipe-delimited key. Keyword state is
 * kept in shared properties (KeywordSearchText, KeyWordSearchCheck, FilterName) that the Enter key
 * in the keyword box turns into an applied filter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_BSE;
using TickerPlant_TPContentsNews;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// Handle Left Click on MultipleSource button and show menu to user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnMultipleSource_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // AutoClose is turned off so the menu stays open while the user ticks several
                    // sources in a row; with the default setting each click on an item would close
                    // it.
                    m_ContextMenuMultipleSource.AutoClose = false;
                    // The menu opens at the mouse position, measured from the button's top-left
                    // corner because the button is passed to Show as the anchor control.
                    Point l_objPoint = new Point(e.X, e.Y);
                    m_ContextMenuMultipleSource.Visible = true;
                    m_ContextMenuMultipleSource.Show(m_BtnMultipleSource, l_objPoint);
                    m_ContextMenuMultipleSource.Visible = true;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_BtnPredefinedFilter_MouseClick()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        /// <summary>
        /// UncheckAllSources in m_ContextMenuMultipleSource
        /// </summary>
        private void UncheckAllSources()
        {
            try
            {
                // Every entry in the menu is expected to be a ToolStripMenuItem; any other item
                // type fails the cast, the catch logs it, and the items after it keep their
                // checked state.
                foreach (ToolStripMenuItem l_MultipleSourceItem in m_ContextMenuMultipleSource.Items)
                {
                    l_MultipleSourceItem.Checked = false;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "UncheckAllSources()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        private void UncheckAllNoOfDays()
        {
            try
            {
                // The period combo goes back to its first entry only when it has entries, a named
                // filter is applied ("NA" means none, as set while keyword search is on) and the
                // form is not being restored from a workspace, so a restored period is not
                // overwritten.
                if (m_ComboSelectPeriod.Items.Count != 0 && m_strAppliedFilter != "NA" && !IsLoadFromWorkSpace)
                {
                    m_ComboSelectPeriod.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "UncheckAllNoOfDays()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        /// <summary>
        /// Show News for specified time
        /// </summary>
        /// <param name="f_nRequestType"></param>
        /// <returns></returns>
        private short OpenPredfinedFilter(int f_nRequestType)
        {
            short l_ReturnValue = GlobalDefines.SUCCESS;

            try
            {
                // Request types 1 to 7 map to the period labels; any other value leaves
                // NumberOfDays as it was, yet the filter below is still applied with that earlier
                // period.
                switch (f_nRequestType)
                {
                    case 1: NumberOfDays = "Current"; break;
                    case 2: NumberOfDays = "Previous Day"; break;
                    case 3: NumberOfDays = "Last 3 Days"; break;
                    case 4: NumberOfDays = "Last 4 Days"; break;
                    case 5: NumberOfDays = "Last 5 Days"; break;
                    case 6: NumberOfDays = "Last 6 Days"; break;
                    case 7: NumberOfDays = "Last 7 Days"; break;
                }
                // The filter is applied once the period label is set, so OnApplyFilter works with
                // the new NumberOfDays value.
                OnApplyFilter();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "OpenPredfinedFilter()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
                // Callers get -1 only when an exception was caught; otherwise the result is
                // GlobalDefines.SUCCESS.
                l_ReturnValue = -1;
            }
            return l_ReturnValue;
        }

        /// <summary>
        /// Add ProflieName in ComboProfile.
        /// </summary>
        public void AddProflie()
        {
            try
            {
                int l_nCounter = 0;
                string portfolioName = "";

                // The list is rebuilt from disk on each call, so files added or removed since the
                // last call show up or vanish.
                m_ComboProfile.Items.Clear();
                // A blank first entry means index 0 stands for "no profile"; GetProfileDetail does
                // nothing beyond clearing its fields when this entry is chosen.
                m_ComboProfile.Items.Add("");
                XmlDocument l_Document = new XmlDocument();
                // With no resolver, no external DTD or entity is fetched while profile files are
                // parsed.
                l_Document.XmlResolver = null;
                bool l_bIsTrue = false;
                // A missing folder leaves the combo holding only the blank entry and skips the
                // selection steps below.
                if (Directory.Exists(m_strPortFolioFolderPath) == false)
                {
                    return;
                }
                // Files are found by searching the parent directory with the folder's own name
                // plus a wildcard, so the files inside m_strPortFolioFolderPath are listed.
                foreach (string FilPath in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                {
                    string name = "";
                    string[] sep = FilPath.Split('\\');
                    // The profile name is the file name without its extension, so "Tech.Large.pf"
                    // is listed as "Tech.Large".
                    portfolioName = sep[sep.Length - 1];
                    name = Path.GetFileNameWithoutExtension(portfolioName);
                    // Each file is parsed here only to check that it is well-formed XML; the
                    // parsed content is not used by this method.
                    try
                    {
                        l_Document.LoadXml(File.ReadAllText(FilPath));
                        l_bIsTrue = true;
                    }
                    catch (Exception err)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddProflie()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
                        // A file that fails to parse is logged and deleted from disk, so it is not
                        // listed now and will not be offered again.
                        File.Delete(FilPath);
                        l_bIsTrue = false;
                    }
                    if (l_bIsTrue == true)
                    {
                        m_ComboProfile.Items.Add(name);
                        l_nCounter++;
                    }
                }
                if (m_ComboProfile.Items.Count > 0)
                {
                    // The blank entry is selected first, so the combo shows a defined value even
                    // when the saved profile name below is not among the loaded files.
                    m_ComboProfile.SelectedIndex = 0;
                }
                // ProfileName, when set, puts the previously used profile back as the selection
                // after the list is refilled.
                if (ProfileName != "" && ProfileName != null)
                {
                    m_ComboProfile.SelectedItem = ProfileName;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "AddProflie()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        /// <summary>
        /// Added to recover the list of stocks associated with a particular profile.
        /// </summary>
        public void GetProfileDetail()
        {
            try
            {
                // Both outputs are cleared before anything is read, so a blank selection or a
                // failed read leaves no codes from the previous profile.
                m_objArrayList.Clear();
                m_strFTCodeString = "";
                // If nothing is selected, SelectedItem is null and ToString throws; the catch logs
                // it and both outputs stay empty.
                m_strProfileName = m_ComboProfile.SelectedItem.ToString();

                if (m_strProfileName != null && m_strProfileName != "")
                {
                    string l_strPortFolioPath = "";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    l_strPortFolioPath = "";
                    // Profile files are named after the profile with a ".pf" extension, so "Tech"
                    // maps to "<folder>\Tech.pf".
                    l_strPortFolioPath = m_strPortFolioFolderPath + @"\" + m_strProfileName + ".pf";


                    // A missing file is logged here, and the read on the next line then throws,
                    // which the outer catch also logs.
                    if (m_strProfileName != "" && !File.Exists(l_strPortFolioPath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ProcessPortfolioInfo()", "Profile XML Not Exist .", GlobalDefines.ERROR_WITH_STOP_PROCESS);
                    }
                    xmlDoc.LoadXml(File.ReadAllText(l_strPortFolioPath));
                    if (xmlDoc.HasChildNodes == true)
                    {
                        // The file holds an element named after the profile itself; only the first
                        // such element is read, and its DATA children each describe one stock.
                        XmlNodeList l_xmlNodeList = xmlDoc.GetElementsByTagName(m_strProfileName);
                        if (l_xmlNodeList.Count > 0)
                        {
                            XmlNode l_xmlNode = l_xmlNodeList.Item(0);
                            if (m_strProfileName == l_xmlNode.Name)
                            {
                                foreach (XmlNode l_xmlNodeChild in l_xmlNode)
                                {
                                    if (l_xmlNodeChild.Name == "DATA")
                                    {
                                        string l_strTemp = l_xmlNodeChild.InnerText;

                                        // Entries whose text contains "Blank" are skipped, as are
                                        // entries whose derived code is zero.
                                        if (l_strTemp.Contains("Blank") == false)
                                        {
                                            string[] l_arrDetail = null;
                                            string[] l_arrDetail1 = null;
                                            int l_nStoreFTCode = 0;
                                            int l_nBSEStoreFTCode = 0;
                                            int l_nNSEStoreFTCode = 0;
                                            int l_nUType = 0;
                                            // DATA text is pipe-separated: field 0 is a BSE code,
                                            // optionally prefixed and joined by "@@"; field 1 is
                                            // an NSE code; field 3 is the code that is kept.
                                            l_arrDetail = l_strTemp.Split('|');

                                            // "@@" is turned into "-" and split, and the part
                                            // after it is taken: "P@@500112" becomes "P-500112"
                                            // and gives 500112.
                                            if (l_arrDetail[0].Contains("@@"))
                                            {
                                                l_arrDetail[0] = l_arrDetail[0].Replace("@@", "-");
                                                l_arrDetail1 = l_arrDetail[0].Split('-');
                                                l_nBSEStoreFTCode = Convert.ToInt32(l_arrDetail1[1]);
                                            }
                                            else
                                            {
                                                l_nBSEStoreFTCode = Convert.ToInt32(l_arrDetail[0]);
                                            }
                                            // A field that is not a number throws in
                                            // Convert.ToInt32; the outer catch then stops reading
                                            // the remaining DATA children and m_strFTCodeString
                                            // stays empty.
                                            l_nNSEStoreFTCode = Convert.ToInt32(l_arrDetail[1]);
                                            l_nUType = Convert.ToInt32(l_arrDetail[3]);
                                            // Only field 3 is stored; the BSE and NSE codes parsed
                                            // above are not added to the list. For
                                            // "P@@500112|3045|x|7" the stored code is 7.
                                            l_nStoreFTCode = l_nUType;
                                            if (l_nStoreFTCode != 0)
                                            {
                                                // Duplicates are dropped, so a stock listed twice in
                                                // the profile adds one code.
                                                if (m_objArrayList.Contains(l_nStoreFTCode) == false)
                                                    m_objArrayList.Add(l_nStoreFTCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    {
                        int l_nLenghtOfStocks = m_objArrayList.Count;
                        // At most the first 20 distinct codes, in file order, go into the code
                        // string; further codes stay in m_objArrayList only.
                        if (l_nLenghtOfStocks > 20)
                        {
                            l_nLenghtOfStocks = 20;
                        }

                        {
                            for (int nCount = 0; nCount < l_nLenghtOfStocks; nCount++)
                            {
                                string strFTCode = Convert.ToString(m_objArrayList[nCount]);
                                // Each code is followed by a comma, including the last: codes 7
                                // and 9 give "7,9,".
                                m_strFTCodeString = m_strFTCodeString + strFTCode + ',';
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "GetProfileDetail()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        private void m_BtnApplyProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging and primary-key flags are reset so the profile view starts fresh rather
                // than continuing an earlier page.
                m_bBtnNextClick = false;
                m_bSetPrimaryKey = false;

                // Both cached news tables are emptied before the new profile is read, so no rows
                // from the previous profile remain.
                if (m_objDataTableTemp != null)
                {
                    m_objDataTableTemp.Clear();
                }
                if (m_objDataTableStaticNews != null)
                {
                    m_objDataTableStaticNews.Clear();
                }
                GetProfileDetail();
                // The title joins the news source text and ProfileName with a space.
                this.Text = m_ComboNewsSource.Text + " " + ProfileName;
                ClearReadingPane();
                ClearChartToolBar();
                // AttachNavigation runs last, after the profile codes, title and panes have been
                // refreshed.
                AttachNavigation();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnApplyProfile_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_ComboProfile_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The profile list is rebuilt each time the mouse enters the combo, so profiles
                // saved elsewhere appear without reopening the window; an unreadable file is
                // deleted during this rebuild.
                this.AddProflie();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ComboProfile_MouseEnter()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        private void m_MenuItemStatus_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strkey = "";
                // The news grid takes priority; the static news grid is used only when the news
                // grid has no selected row.
                if (m_DataGridViewNews.SelectedRows.Count > 0)
                {
                    // Rows are identified by their "sKey" cell, which is also the key into
                    // m_objHashTableNewsStatus.
                    l_strkey = Convert.ToString(m_DataGridViewNews.SelectedRows[0].Cells["sKey"].Value);
                    if (m_DataGridViewNews.Columns.Contains("Status"))
                    {
                        // The Status cell is cleared whichever way the item is toggled, so any
                        // status marker on the row is removed.
                        m_DataGridViewNews["Status", m_DataGridViewNews.SelectedRows[0].Index].Value = null;
                    }
                }
                else if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                {
                    l_strkey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);
                    if (m_DataGridViewStaticNews.Columns.Contains("Status"))
                    {
                        m_DataGridViewStaticNews["Status", m_DataGridViewStaticNews.SelectedRows[0].Index].Value = null;
                    }
                }
                // With no selected row in either grid the key stays empty and the read-status
                // table is left unchanged.
                if (l_strkey != "")
                {
                    // The action follows the menu text set in m_ContextMenuStrip_Opened: a key
                    // present in the hashtable means the item is read, so "Mark As Unread" removes
                    // it.
                    if (m_MenuItemStatus.Text == "Mark As Unread")
                    {
                        if (m_objHashTableNewsStatus.Contains(l_strkey) == true)
                        {
                            m_objHashTableNewsStatus.Remove(l_strkey);
                            // The whole status table is passed by reference to the write event
                            // after each change, and only when the table actually changed.
                            m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                        }
                    }
                    else
                    {
                        if (m_objHashTableNewsStatus.Contains(l_strkey) == false)
                        {
                            // Marking as read stores the key with the value "Read"; the key is
                            // checked first because Hashtable.Add throws on a duplicate key.
                            m_objHashTableNewsStatus.Add(l_strkey, "Read");
                            m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_MenuItemStatus_Click()", err.Message, GlobalDefines.ERROR_WITH_STOP_PROCESS);
            }
        }

        private void m_ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            try
            {
                string l_strkey = "";
                // The key is looked up in the same grid order as m_MenuItemStatus_Click, so the
                // menu label and the later click refer to the same row.
                if (m_DataGridViewNews.SelectedRows.Count > 0)
                {
                    l_strkey = Convert.ToString(m_DataGridViewNews.SelectedRows[0].Cells["sKey"].Value);
                }
                else if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                {
                    l_strkey = Convert.ToString(m_DataGridViewStaticNews.SelectedRows[0].Cells["sKey"].Value);
                }
                // With no selected row the label keeps whatever text it had from the last time the
                // menu opened.
                if (l_strkey != "")
                {
                    if (m_objHashTableNewsStatus.Contains(l_strkey) == true)
                    {
                        m_MenuItemStatus.Text = "Mark As Unread";
                    }
                    else
                    {
                        m_MenuItemStatus.Text = "Mark As Read";
                    }
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblGetQuote_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_lblChart_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nFTCode = 0;
                string l_strSymbol = "";
                string l_strKey = "";
                string l_strSelectedKey = "";
                int l_nSegmentID = 0;
                byte[] l_btContractDesc = null;
                int l_nUnderIType = 0;
                // With an empty symbol combo the symbol stays "", and a symbol missing from the
                // hashtable yields null, which Convert.ToInt32 turns into an FT code of 0.
                if (m_ComboSymbol.Items.Count > 0)
                {
                    l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
                }
                l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                int l_nScripCode;
                string l_strGroup;
                // The exchange name picks the lookup event and the key layout; any other exchange
                // text leaves both keys empty and no chart event is raised.
                switch (m_ComboExchange.Text)
                {
                    case "BSE":
                        // BSE details come back in the shared field l_objLorvaDexBSEEQScripInfo,
                        // which is filled by the event and then read.
                        m_eventGetDetailFromFTCode(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        l_nScripCode = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
                        l_strGroup = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                        l_nSegmentID = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_nUnderIType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        // The display key for BSE joins the exchange, the trimmed symbol, the
                        // scrip code and the group name, with two spaces after "BSE".
                        l_strSelectedKey = "BSE  " + l_strSymbol.Trim() + " " + l_nScripCode + " " + l_strGroup;
                        // The BSE chart key is "segment|instrument type|FT code"; segment 1, type
                        // 2 and FT code 500 give "1|2|500".
                        l_strKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode;
                        break;
                    case "NSE":
                        m_eventGetDetailFromFTCodeForNSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        string l_strContractDesc = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = "NSE  " + l_strSymbol.Trim() + " " + l_strContractDesc;
                        // NSE keys add the contract description with trailing nulls removed and a
                        // literal 'N': "1|2|500|DESC|N".
                        l_strKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + l_strContractDesc + "|" + 'N';
                        break;
                    case "MCX-SX":
                        m_eventGetDetailFromFTCodeForMCXSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        string l_strContractDesc1 = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = "MCX-SX  " + l_strSymbol.Trim() + " " + l_strContractDesc1;
                        // MCX-SX keys place a literal 2 before the contract description:
                        // "1|2|500|2|DESC".
                        l_strKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + 2 + "|" + l_strContractDesc1;
                        break;
                }
                // The chart is requested only when a handler is attached and a key was built.
                if (m_eventApplyChart != null && l_strKey != "")
                {
                    m_eventApplyChart(m_nMsgType, m_strViewType, l_strKey, l_strSelectedKey);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblChart_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_lblGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nFTCode = 0;
                string l_strSymbol = "";
                string l_strContractDesc = "";
                string l_strSelectedKey = "";
                int l_nSegmentID = 0;
                byte[] l_btContractDesc = null;
                int l_nTotalRecords = 0;
                int l_nUnderIType = 0;
                if (m_ComboSymbol.Items.Count > 0)
                {
                    l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
                }
                // The FT code is derived the same way as in m_lblChart_Click, so an unknown symbol
                // gives 0.
                l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                switch (m_ComboExchange.Text)
                {
                    case "BSE":
                        m_eventGetDetailFromFTCode(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        l_nSegmentID = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_nUnderIType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        // Quote keys use the same per-exchange layouts as the chart keys, without
                        // the display text.
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode;
                        break;
                    case "NSE":
                        m_eventGetDetailFromFTCodeForNSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        l_strContractDesc = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + l_strContractDesc + "|" + 'N';
                        break;
                    case "MCX-SX":
                        m_eventGetDetailFromFTCodeForMCXSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        string l_strContractDesc1 = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + 2 + "|" + l_strContractDesc1;
                        break;
                }
                // l_nTotalRecords is always 0 here; it is passed through unchanged with the key.
                if (l_strSelectedKey != "" && m_eventApplygetQuote != null)
                {
                    m_eventApplygetQuote(this, l_strSelectedKey, l_nTotalRecords);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblGetQuote_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_lblTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nFTCode = 0;
                string l_strSymbol = "";
                string l_strContractDesc = "";
                string l_strSelectedKey = "";
                int l_nSegmentID = 0;
                int l_nTotalRecords = 0;
                byte[] l_btContractDesc = null;
                int l_nUnderIType = 0;
                if (m_ComboSymbol.Items.Count > 0)
                {
                    l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
                }
                // The symbol lookup and key building repeat the quote handler's logic.
                l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                switch (m_ComboExchange.Text)
                {
                    case "BSE":
                        m_eventGetDetailFromFTCode(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        l_nSegmentID = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_nUnderIType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode;
                        break;
                    case "NSE":
                        m_eventGetDetailFromFTCodeForNSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        l_strContractDesc = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + l_strContractDesc + "|" + 'N';
                        break;
                    case "MCX-SX":
                        m_eventGetDetailFromFTCodeForMCXSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                        string l_strContractDesc1 = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                        l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + 2 + "|" + l_strContractDesc1;
                        break;
                }

                // This event is raised whenever a handler is attached, with the key left empty
                // when the exchange text matches no case.
                if (m_eventApplyTimeAndSales != null)
                {
                    m_eventApplyTimeAndSales(l_strSelectedKey, l_nTotalRecords);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblTimeAndSales_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_lblMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nFTCode = 0;
                string l_strSymbol = "";
                string l_strContractDesc = "";
                string l_strSelectedKey = "";
                int l_nSegmentID = 0;
                byte[] l_btContractDesc = null;
                // The key list is rebuilt from scratch, so each export contains only the symbols
                // now in the combo.
                m_objKeyCollection.Clear();
                // Every symbol in the combo is exported, not just the selected one, and keys are
                // added in combo order.
                for (int l_nCounter = 0; l_nCounter < m_ComboSymbol.Items.Count; l_nCounter++)
                {
                    l_strSymbol = Convert.ToString(m_ComboSymbol.Items[l_nCounter]);
                    l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                    int l_nUnderIType = 0;
                    switch (m_ComboExchange.Text)
                    {
                        case "BSE":
                            m_eventGetDetailFromFTCode(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                            l_nSegmentID = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                            l_nUnderIType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                            l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode;
                            break;
                        case "NSE":
                            m_eventGetDetailFromFTCodeForNSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                            l_strContractDesc = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                            l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + l_strContractDesc + "|" + 'N';
                            break;
                        case "MCX-SX":
                            m_eventGetDetailFromFTCodeForMCXSE(l_nFTCode, ref l_nSegmentID, ref l_nUnderIType, ref l_btContractDesc);
                            string l_strContractDesc1 = CCommonFunctions.RemoveTrailingNullChar(l_btContractDesc);
                            l_strSelectedKey = l_nSegmentID + "|" + l_nUnderIType + "|" + l_nFTCode + "|" + 2 + "|" + l_strContractDesc1;
                            break;

                    }
                    m_objKeyCollection.Add(l_strSelectedKey);
                }
                if (m_eventExportToMarketWatch != null)
                {
                    // InsertMsgCode receives the list by reference and adjusts it before the
                    // export event sends it on; both steps run only when a handler is attached.
                    CUIFunctions.InsertMsgCode(ref m_objKeyCollection);
                    m_eventExportToMarketWatch("", m_objKeyCollection);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblMarketWatch_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_lblCorporateInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected symbol maps to an FT code of 0 when nothing is selected or the
                // symbol is not in the hashtable.
                string l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
                int l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                // A zero FT code means no known stock, so no corporate-info request is raised for
                // it.
                if (m_eventGetCorporateInfo != null && l_nFTCode != 0)
                {
                    m_eventGetCorporateInfo(l_nFTCode);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_lblCorporateInfo_Click()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_CheckKeyWordSearch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The date panel is enabled in both states, so a date range can go with or without
                // a keyword.
                m_PanelSelectDate.Enabled = true;
                if (m_CheckKeyWordSearch.Checked)
                {
                    m_TxtBoxKeyword.BringToFront();
                    // "-1" is the marker for "no keyword stored"; in that case the box starts
                    // empty instead of showing the marker.
                    if (KeywordSearchText != "-1")
                    {
                        m_TxtBoxKeyword.Text = KeywordSearchText;
                    }
                    else
                    {
                        m_TxtBoxKeyword.Text = "";
                    }
                    KeyWordSearchCheck = true;
                    // FilterName "NA" means no named filter while keyword search is on;
                    // UncheckAllNoOfDays tests this value.
                    FilterName = "NA";
                    // KeyWordSearchCheck was just set true, so in this branch the filter-profile
                    // combo always ends up disabled.
                    if (KeyWordSearchCheck == true || QuickSearchCheck == true)
                    {
                        m_ComboFilterProfile.Enabled = false;
                    }
                    else
                    {
                        m_ComboFilterProfile.Enabled = true;
                    }
                }
                else
                {
                    // Unchecking puts back placeholder text that names the search kinds offered by
                    // the current news source.
                    if (NewsSource == "DowJones")
                    {
                        m_TxtBoxKeyword.Text = "ISIN Code";
                    }
                    else if (NewsSource == "TickerNews")
                    {
                        m_TxtBoxKeyword.Text = "Keyword/ISIN/NewsID";
                    }
                    else
                    {
                        m_TxtBoxKeyword.Text = "Keyword/ISIN";
                    }
                    // Every search field goes back to its "-1" marker; KeywordSearchText ends as
                    // "-1" after the two assignments.
                    KeywordSearchText = "";
                    ISINSearchText = "-1";
                    NewsID = -1;
                    KeywordSearchText = "-1";
                    KeyWordID = -1;
                    KeyWordSearchCheck = false;
                    // The previously applied filter name comes back once keyword search is off.
                    FilterName = m_strAppliedFilter;
                    // With keyword search now off, the filter-profile combo is enabled again only
                    // if quick search is also off.
                    if (KeyWordSearchCheck == true || QuickSearchCheck == true)
                    {
                        m_ComboFilterProfile.Enabled = false;
                    }
                    else
                    {
                        m_ComboFilterProfile.Enabled = true;
                    }
                }
                // The keyword box is editable only while keyword search is checked.
                m_TxtBoxKeyword.Enabled = KeyWordSearchCheck;
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_CheckKeyWordSearch_CheckedChanged()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        private void m_BtnDisplayKeywordHeader_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.showHideKeyWordPanel();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_BtnDisplayKeywordHeader_MouseClick()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        public void showHideKeyWordPanel()
        {
            try
            {
                // A true flag at entry expands the header to 65 and sets the flag false; a false
                // flag collapses it to 39 and sets the flag true.
                if (ShowHideKeyWordPanel == true)
                {
                    ShowHideKeyWordPanel = false;
                    // When expanded, the keyword checkbox can be used for DowJones news, or for
                    // TickerNews when this form is the "FrmFilterNewsBuzz" index; the text box
                    // stays disabled until the checkbox is ticked.
                    if (NewsSource == "DowJones" || (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
                    {
                        m_CheckKeyWordSearch.Visible = true;
                        m_TxtBoxKeyword.Visible = true;

                        m_CheckKeyWordSearch.Enabled = true;
                        m_TxtBoxKeyword.Enabled = false;
                    }
                    else
                    {
                        m_CheckKeyWordSearch.Visible = true;
                        m_TxtBoxKeyword.Visible = true;

                        m_CheckKeyWordSearch.Enabled = false;
                        m_TxtBoxKeyword.Enabled = false;
                    }

                    // The panel and the group box are given the same height so the header area
                    // stays the same size as its container.
                    m_PanelHeader.Height = 65;
                    m_GroupHeader.Height = 65;
                    m_BtnDisplayKeywordHeader.BackgroundImage = NorviNor.Properties.Resources.toggle;
                }
                else
                {
                    ShowHideKeyWordPanel = true;
                    // When collapsed, the keyword controls stay visible and enabled only for
                    // DowJones or TickerNews on the "FrmFilterNewsBuzz" index; for any other
                    // source they are hidden.
                    if ((NewsSource == "DowJones" && m_strIndexName == "FrmFilterNewsBuzz") | (NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"))
                    {
                        m_CheckKeyWordSearch.Visible = true;
                        m_TxtBoxKeyword.Visible = true;

                        m_CheckKeyWordSearch.Enabled = true;
                        m_TxtBoxKeyword.Enabled = true;
                    }
                    else
                    {
                        m_CheckKeyWordSearch.Visible = false;
                        m_TxtBoxKeyword.Visible = false;

                        m_CheckKeyWordSearch.Enabled = false;
                        m_TxtBoxKeyword.Enabled = false;
                    }

                    m_PanelHeader.Height = 39;
                    m_GroupHeader.Height = 39;
                    m_BtnDisplayKeywordHeader.BackgroundImage = null;
                    m_BtnDisplayKeywordHeader.BackgroundImage = NorviNor.Properties.Resources.toggle_expand;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "showHideKeyWordPanel()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }

        /// <summary>
        /// Fill News KeyWord 
        /// </summary>
        /// <returns></returns>
        public short FillNewsKeyWord()
        {
            // A new empty DataSet is created on every call, so a missing keyword file leaves an
            // empty set instead of the previous contents.
            m_objDatasetNewsKeyWord = new DataSet();
            // The keyword file name is appended directly to the folder path, so that path must
            // already end with a separator.
            string TickerWireNewsKeywordFilepath = m_strTickerWireNewsKeywordFilePath + "NorviNorKeyWord.xml";
            try
            {
                if (File.Exists(TickerWireNewsKeywordFilepath))
                {
                    m_objDatasetNewsKeyWord.ReadXml(TickerWireNewsKeywordFilepath);
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " FillNewsKeyWord()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
            // SUCCESS is returned whether or not the file existed or could be read; read errors
            // appear only in the log.
            return GlobalDefines.SUCCESS;
        }

        private void m_TxtBoxKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter applies the typed keyword: the current FilterName becomes the applied
                // filter, and the date check must pass before the filter runs.
                if ((Char)Keys.Enter == e.KeyChar)
                {
                    m_bBtnNextClick = false;
                    ClearReadingPane();
                    m_strAppliedFilter = FilterName;
                    // A -1 from the date check stops here, after the reading pane has already been
                    // cleared.
                    if (IsEnterDateCheked() == -1)
                    {
                        return;
                    }
                    OnApplyFilter();
                }
                // A space is swallowed when the text already ends with one, so the keyword cannot
                // gain repeated trailing spaces; the test looks at the end of the text, not at the
                // caret position.
                if (e.KeyChar == 32 && (((System.Windows.Forms.TextBox)(sender)).Text.EndsWith(" ")))
                    e.Handled = true;
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_TxtBoxKeyword_KeyPress()", err.Message, GlobalDefines.ERROR_WITH_CONTINUE_PROCESS);
            }
        }
    }
}
