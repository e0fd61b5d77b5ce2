/*
 * Builds lookup keys for three kinds of profile request, and handles this window's context menu,
 * grid clicks, closing, date conversion, input-filter layout and profile combo filling. Each
 * CreateKeyFor* method joins request fields with '|' and puts every entry of
 * m_objSegmentInstKeyArrayList in front, giving one key per entry. Grid clicks cache the clicked
 * row's message and strategy in fields. The radio-button handlers switch between a profile panel
 * and a segment panel and move the buttons. AddInProfileCombo rebuilds the profile combo from
 * predefined index names or from saved portfolio files, and re-ticks items whose Tag is in
 * m_ArrListCheckedPortfolio.
 */
#region Includes.
using System;
using System.IO;

using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Net.Sockets;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using System.Drawing;
#endregion

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : TickerPlant_UI.frmUIBase
    {
        #region struct
        /// <summary>
        /// Returns one key per entry of m_objSegmentInstKeyArrayList, in list order: the entry,
        /// '|', then StudyType|DataDurationPeriod|zPercent|ConditionType|QueryIndicator|NoOfBars.
        /// For example, entry "A" with fields 1,2,3,4,5,6 gives "A|1|2|3|4|5|6". An empty list
        /// gives an empty ArrayList, but any exception is logged and gives null, so callers must
        /// handle both.
        /// </summary>
        private ArrayList CreateKeyForPVT(tagInfoFeedPVTProfileReq f_stInfoFeedPVTProfileReq)
        {
            try
            {
                ArrayList alKey = new ArrayList();
                string strPKey = "";
                // The field order is part of the key, so reordering these terms changes every key
                // this method produces.
                string strKey = Convert.ToString(f_stInfoFeedPVTProfileReq.StudyType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPVTProfileReq.DataDurationPeriod) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPVTProfileReq.zPercent) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPVTProfileReq.ConditionType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPVTProfileReq.QueryIndicator) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPVTProfileReq.NoOfBars);
                foreach (string strInstKey in m_objSegmentInstKeyArrayList)
                {
                    strPKey = strInstKey + Convert.ToString('|') + strKey;
                    alKey.Add(strPKey);
                }
                return alKey;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForPVT()", e.Message, 47);
                return null;
            }
        }
        /// <summary>
        /// Same scheme as CreateKeyForPVT, with only four request fields (no zPercent or NoOfBars).
        /// For example, entry "A" with fields 1,2,4,5 gives "A|1|2|4|5". It returns null on
        /// exception.
        /// </summary>
        private ArrayList CreateKeyForOPM(tagInfoFeedOPMProfileReq f_stInfoFeedOPMProfileReq)
        {
            try
            {
                ArrayList alKey = new ArrayList();
                string strPKey = "";
                string strKey = Convert.ToString(f_stInfoFeedOPMProfileReq.StudyType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedOPMProfileReq.DataDurationPeriod) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedOPMProfileReq.ConditionType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedOPMProfileReq.QueryIndicator);
                foreach (string strInstKey in m_objSegmentInstKeyArrayList)
                {
                    strPKey = strInstKey + Convert.ToString('|') + strKey;
                    alKey.Add(strPKey);
                }
                return alKey;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForOPM()", e.Message, 47);
                return null;
            }
        }
        /// <summary>
        /// Uses the same four-field layout as CreateKeyForOPM, so an OPM request and a PowerBlaster
        /// request with equal StudyType, DataDurationPeriod, ConditionType and QueryIndicator
        /// values produce identical keys. It returns null on exception.
        /// </summary>
        private ArrayList CreateKeyForPowerBlaster(tagInfoFeedPowerBlasterProfileReq f_stInfoFeedPowerBlasterProfileReq)
        {
            try
            {
                ArrayList alKey = new ArrayList();
                string strPKey = "";
                string strKey = Convert.ToString(f_stInfoFeedPowerBlasterProfileReq.StudyType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPowerBlasterProfileReq.DataDurationPeriod) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPowerBlasterProfileReq.ConditionType) + Convert.ToString('|') + Convert.ToString(f_stInfoFeedPowerBlasterProfileReq.QueryIndicator);
                foreach (string strInstKey in m_objSegmentInstKeyArrayList)
                {
                    strPKey = strInstKey + Convert.ToString('|') + strKey;
                    alKey.Add(strPKey);
                }
                return alKey;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForPowerBlaster()", e.Message, 47);
                return null;
            }
        }
        #endregion struct

        #region Events

        #region Button And ContextMenu Events
        #region Context Menu Events

        //function to set the window as always on top 
        private void m_contextMenuAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only copies the menu item's check state into m_bAlwaysOnTopFlag. The window's
                // top-most setting is not changed here.
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    m_bAlwaysOnTopFlag = true;
                }
                else
                {
                    m_bAlwaysOnTopFlag = false;
                }
            }
            catch (Exception ex) { CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_CheckedChanged()", ex.Message, 47); }
        }

        /// <summary>
        /// Toggles the item's CheckState by hand. When the checked value changes, this raises
        /// CheckedChanged, and the handler above then updates m_bAlwaysOnTopFlag.
        /// </summary>
        private void m_contextMenuAlwaysOnTop_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
                }
                else
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
                }
            }
            catch (Exception ex) { CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_Click()", ex.Message, 47); }
        }

        #endregion Context Menu Events

        #region DataGrid Events
        private void m_dgvGridView_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row index is stored before anything can fail. A click on the column header
                // (row -1) therefore leaves m_nrowindex at -1, while the dt.Rows[-1] lookup below
                // throws and is logged, so m_strmsg and m_strStrategy keep their previous values.
                m_nrowindex = e.RowIndex;
                // Column -1 is the row header. The last real column index is kept instead of being
                // overwritten with -1.
                if (-1 != e.ColumnIndex)
                {
                    m_nColumnCount = Convert.ToInt16(e.ColumnIndex);
                }

                // Requires the grid to be bound to a DataTable that has "sMessage" and "sStrategy"
                // columns. Any other binding or a missing column throws, and the exception is only
                // logged.
                DataTable dt = (DataTable)m_dgvGridView.DataSource;
                m_strmsg = dt.Rows[e.RowIndex]["sMessage"].ToString();
                m_strStrategy = dt.Rows[e.RowIndex]["sStrategy"].ToString();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", ex.Message, 47);
            }
        }
        #endregion DataGrid Events
        #endregion Button Events

        #region Form Events
        /// <summary>
        /// Sets the flag first so that SendDeleteBCastRequest cancels every broadcast, not just
        /// some of them, and only then tells the owner through m_eventUnlinked that this window is closing.
        /// </summary>
        public void CFrmQueryModuleOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_bSendDelBCastReqForAll = true;
                SendDeleteBCastRequest();
                // Skipped when no handler is attached. Exceptions are logged, and e.Cancel is
                // never set, so the form still closes.
                if (m_eventUnlinked != null)
                    m_eventUnlinked.Invoke(this);
            }
            catch (Exception ex) { CErrorLog.WriteLog("CFrmQueryModuleOutput", "CFrmQueryModuleOutput_FormClosing()", ex.Message, 47); }
        }
        #endregion Form Events

        #region Date Functions
        private string GetBaseLineDate()
        {
            string strBaseDate = "";
            try
            {
                // Segment IDs 2 and 34 count seconds from 1 January 1970. Every other segment
                // counts from 1 January 1980. Day and month are both 01, so DateTime.Parse reads
                // the string the same way whether the culture puts day or month first.
                switch (m_nSegmentID)
                {
                    case 2:		//BSE
                    case 34:	//MCX
                        strBaseDate = "01/01/1970 00:00:00";
                        break;
                    default:
                        strBaseDate = "01/01/1980 00:00:00";
                        break;
                }
            }
            catch (Exception ex) { CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_CheckedChanged()", ex.Message, 47); }

            return strBaseDate;
        }

        /// <summary>
        /// Adds the seconds to the segment's base date, formats the result with
        /// TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_5 and upper-cases it. For example, segment 2 and
        /// 86400 seconds give 2 January 1970. A result outside the DateTime range, or any other
        /// error, is logged and gives "".
        /// </summary>
        private string ConvertToDate(double f_dblSeconds)
        {
            string strDate = "";
            try
            {
                string strBaseDate = GetBaseLineDate();
                // ToUpper only affects letters that the format produces, such as month or AM/PM
                // text. Digits are unchanged.
                strDate = DateTime.Parse(strBaseDate).AddSeconds(f_dblSeconds).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_5).ToUpper();
                return strDate.Trim();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDate()", ex.Message, 47);
                return "";
            }
        }
        /// <summary>
        /// Always uses the 1980 base, whatever m_nSegmentID is, and has no try/catch, so
        /// out-of-range input throws to the caller. For example, 3600 seconds gives 1 January 1980
        /// 01:00:00 before it is formatted with TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string strBaseDate = "01/01/1980 00:00:00";
            string strDateTime = DateTime.Parse(strBaseDate).AddSeconds(f_dblSeconds).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6);
            return strDateTime.Trim();
        }
        #endregion Date Functions

        #region Input Filter Events

        private void m_rbPortfolioBased_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Portfolio mode enables the profile combo, clears any exchange selection, swaps
                // panels and puts the three buttons on a fixed row at y=85 inside a 120-pixel-high
                // top panel.
                if (this.m_rbPortfolioBased.Checked)
                {
                    m_ComboProfile.Enabled = true;
                    this.m_chkExchange.SelectedItems.Clear();
                    m_PanelProfile.Visible = true;
                    m_PanelSegment.Visible = false;
                    this.m_BtnBuilder.Location = new System.Drawing.Point(6, 85);
                    this.m_btnStrategy.Location = new System.Drawing.Point(56, 85);
                    this.m_BtnApply.Location = new System.Drawing.Point(116, 85);
                    this.m_PanelStrategyTop.Size = new System.Drawing.Size(173, 120);
                    this.m_BtnApply.Visible = true;

                }
                else
                {
                    // Leaving portfolio mode only swaps the panels and hides Apply. The button
                    // positions and panel sizes for exchange mode are set in
                    // m_rbExchangeBased_CheckedChanged.
                    m_PanelProfile.Visible = false;
                    m_PanelSegment.Visible = true;
                    this.m_BtnApply.Visible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_rbPortfolioBased_CheckedChanged()", ex.Message, 47);
            }
        }

        private void m_rbExchangeBased_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int y = 60;
                // Each exchange item takes 14 pixels. The item count is read when the radio
                // changes, so items added later do not resize the layout until the next change.
                int height = m_chkExchange.Items.Count;

                if (this.m_rbExchangeBased.Checked == true)
                {
                    m_PanelProfile.Visible = false;
                    m_PanelSegment.Visible = true;
                    // For example, with 5 items the buttons move to y=60+70=130, the segment panel
                    // becomes 28+70=98 pixels high and the top panel becomes 90+70=160 pixels
                    // high.
                    this.m_BtnBuilder.Location = new System.Drawing.Point(30, y + (height * 14));
                    this.m_btnStrategy.Location = new System.Drawing.Point(83, y + (height * 14));
                    this.m_BtnApply.Location = new System.Drawing.Point(116, y + (height * 14));
                    this.m_PanelSegment.Size = new System.Drawing.Size(155, 28 + (height * 14));
                    this.m_PanelStrategyTop.Size = new System.Drawing.Size(173, 90 + (height * 14));
                    // Apply is hidden in exchange mode by both radio handlers and shown only in
                    // portfolio mode.
                    this.m_BtnApply.Visible = false;

                }
                else
                {
                    // Repeats the portfolio-mode setup from m_rbPortfolioBased_CheckedChanged but
                    // leaves the buttons where they are.
                    this.m_ComboProfile.Enabled = true;
                    this.m_chkExchange.SelectedItems.Clear();
                    m_PanelProfile.Visible = true;
                    m_PanelSegment.Visible = false;
                    this.m_BtnApply.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_rbExchangeBased_CheckedChanged()", ex.Message, 47);
            }
        }

        #region Predefined/User Defined
        private void m_ComboProfile_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Only the user-defined list is rebuilt each time the drop-down opens, so newly
                // saved portfolio files appear. The predefined list is not refreshed from here.
                if (!m_ChkBoxPredefined.Checked)
                    AddInProfileCombo();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboProfile_MouseEnter()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Clears the combo, then fills it with either predefined index names or user portfolio
        /// names, depending on m_ChkBoxPredefined. Each item's position argument is the current
        /// item count, and each item's check state is restored when its Tag is found in
        /// m_ArrListCheckedPortfolio.
        /// </summary>
        public void AddInProfileCombo()
        {
            CTPCheckComboBoxItemMVT cboxItem = null;
            try
            {
                cboxItem = null;

                if (m_ChkBoxPredefined.Checked)
                {
                    this.m_ComboProfile.Items.Clear();

                    #region Predefined
                    // A source with no handler is skipped. When its delay flag is set, the list
                    // stays empty and that source adds nothing.
                    if ((object)m_eventGetGarnoTecNames != null)
                    {
                        ArrayList alPreDefNames = new ArrayList();
                        if (!m_bDelayForBSE)
                        {
                            m_eventGetGarnoTecNames.Invoke(alPreDefNames);
                        }
                        // The names from this source are sorted, but no entries are filtered out,
                        // unlike the two sources below.
                        alPreDefNames.Sort();

                        foreach (string strName in alPreDefNames)
                        {
                            // The item text and its Tag are the same string, "#" + name + suffix.
                            // That string is what m_ArrListCheckedPortfolio is matched against, so
                            // changing the format here would lose the saved ticks.
                            cboxItem = new CTPCheckComboBoxItemMVT("#" + strName + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME, this.m_ComboProfile.Items.Count);
                            cboxItem.Tag = "#" + strName + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME;
                            if (m_ArrListCheckedPortfolio.Contains(cboxItem.Tag))
                                this.m_ComboProfile.Items.Add(cboxItem, true);
                            else
                                this.m_ComboProfile.Items.Add(cboxItem, false);
                        }
                    }
                    if ((object)m_eventGetNSEIndexNames != null)
                    {
                        ArrayList alPreDefNames = new ArrayList();
                        if (!m_bDelayForNSEEq)
                        {
                            m_eventGetNSEIndexNames.Invoke(alPreDefNames);
                        }
                        alPreDefNames.Sort();
                        // The three FUT entries are removed after sorting. Each is removed only if
                        // present, and Remove deletes only the first match.
                        if (alPreDefNames.Contains("NSE FUT NEAR"))
                        {
                            alPreDefNames.Remove("NSE FUT NEAR");
                        }
                        if (alPreDefNames.Contains("NSE FUT NEXT"))
                        {
                            alPreDefNames.Remove("NSE FUT NEXT");
                        }
                        if (alPreDefNames.Contains("NSE FUT FAR"))
                        {
                            alPreDefNames.Remove("NSE FUT FAR");
                        }
                        foreach (string strName in alPreDefNames)
                        {
                            cboxItem = new CTPCheckComboBoxItemMVT("#" + strName + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME, this.m_ComboProfile.Items.Count);
                            cboxItem.Tag = "#" + strName + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME;
                            if (m_ArrListCheckedPortfolio.Contains(cboxItem.Tag))
                                this.m_ComboProfile.Items.Add(cboxItem, true);
                            else
                                this.m_ComboProfile.Items.Add(cboxItem, false);
                        }
                    }
                    if ((object)m_eventGetMCXSEEQIndexSymbols != null)
                    {
                        ArrayList alPreDefNames = new ArrayList();
                        if (!m_bDelayForMCXSXEq)
                        {
                            m_eventGetMCXSEEQIndexSymbols.Invoke(alPreDefNames);
                        }
                        alPreDefNames.Sort();
                        if (alPreDefNames.Contains("MCX FUT NEAR"))
                        {
                            alPreDefNames.Remove("MCX FUT NEAR");
                        }
                        if (alPreDefNames.Contains("MCX FUT NEXT"))
                        {
                            alPreDefNames.Remove("MCX FUT NEXT");
                        }
                        if (alPreDefNames.Contains("MCX FUT FAR"))
                        {
                            alPreDefNames.Remove("MCX FUT FAR");
                        }
                        foreach (string strName in alPreDefNames)
                        {
                            cboxItem = new CTPCheckComboBoxItemMVT("#" + strName + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME, this.m_ComboProfile.Items.Count);
                            cboxItem.Tag = "#" + strName + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME;
                            if (m_ArrListCheckedPortfolio.Contains(cboxItem.Tag))
                                this.m_ComboProfile.Items.Add(cboxItem, true);
                            else
                                this.m_ComboProfile.Items.Add(cboxItem, false);
                        }
                    }
                    #endregion
                }
                else
                {
                    #region User Defined
                    string[] strPortfolioId = new string[2];
                    string[] strarri = null;
                    string strPortfolioFilename = "";
                    int i = 0;
                    string strFilePath = "";
                    // Portfolio files are read from <startup path>\<m_strUserId>\Portfolio\Market
                    // Watch. If the folder does not exist, the combo stays empty after the Clear
                    // below.
                    strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Market Watch";
                    this.m_ComboProfile.Items.Clear();
                    XmlDocument XDoc = new XmlDocument();
                    bool bOperation = false;
                    try
                    {
                        if (System.IO.Directory.Exists(strFilePath))
                        {
                            // Enumerates the files in the Market Watch folder by passing its
                            // parent directory and a pattern made from the folder name.
                            foreach (string strPFName in System.IO.Directory.GetFiles(Path.GetDirectoryName(strFilePath), Path.GetFileName(strFilePath) + "\\*"))
                            {
                                strarri = null;
                                strPortfolioId = "".Split(new char[1] { '.' });
                                // The item name is the file name up to its first '.'. For example,
                                // "...\Market Watch\Banks.v1.xml" gives "Banks".
                                strarri = strPFName.Split(new char[1] { '\\' });
                                strPortfolioFilename = strarri[strarri.Length - 1];
                                strPortfolioId = strPortfolioFilename.Split(new char[1] { '.' });
                                string strItemName = strPortfolioId[0];
                                try
                                {
                                    // A file is listed only if its whole text parses as XML. A
                                    // file that fails to parse is logged and skipped. The loaded
                                    // document is not otherwise used here, and each load replaces
                                    // the previous content of XDoc.
                                    XDoc.LoadXml(File.ReadAllText(strPFName));
                                    bOperation = true;
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", ex.Message, 47);
                                    bOperation = false;
                                }

                                if (bOperation)
                                {
                                    cboxItem = new CTPCheckComboBoxItemMVT(strItemName, this.m_ComboProfile.Items.Count);
                                    cboxItem.Tag = strItemName;
                                    if (m_ArrListCheckedPortfolio.Contains(cboxItem.Tag))
                                        this.m_ComboProfile.Items.Add(cboxItem, true);
                                    else
                                        this.m_ComboProfile.Items.Add(cboxItem, false);
                                    // Counts the files that were added. The early return below has
                                    // no further effect because nothing follows it in this branch.
                                    i++;
                                }
                            }
                        }
                        if (i == 0)
                        {
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", e.Message, 47);
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Any failure while filling either list is logged, and the combo keeps whatever
                // items were added before the failure.
                CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", e.Message, 47);
            }
        }
        #endregion Predefined/User Defined

        #endregion Combobox Events
        #endregion Events
    }
}
