/*
 * Shows banks' base rates in a grid that the user can narrow by sector, bank and rate, fetching
 * the data through a two-pass asynchronous request. The shared flag m_bFirstTime picks the pass.
 * FillFilterCriteria sets it from whether the sector combo is still empty, ProcessWebRequest
 * resets the matching dataset, ProcessFunctionAsync fills m_objDataSetFilter (sector, bank and
 * rate lists) or m_objDataSetmain (grid rows, timestamp, footnotes), and CallBackOnMainThread
 * consumes it. After the filter pass fills the combos, the callback sends the main request at
 * once, so a first load makes two round trips. Apply and the refresh timer both go through
 * FormAndProcessRequest.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TickerPlant_UI;
using FennoRel;//for the usage of CtickerPlanthbel
using System.Drawing.Drawing2D;
using System.Collections;
using TickerPlant_Common;
using System.Text;
using System.Drawing.Printing;
using TickerPlant_CCIL;

namespace DalvaRix
{
    public partial class FrmDebtMoneyBASERATE : TickerPlant_UI.frmUIBaseAsync
    {
        #region Terminal File Name
        /// <summary>
        /// Used as the source name when UpdateColumnProfileInGridView logs an error; the other
        /// handlers log under the literal form name instead.
        /// </summary>
        public const string TERMINAL_FILE_NAME_DEBT_MONEY_BASERATE = "FrmDebtMoneyBaseRate.cs";
        #endregion

        /// <summary>
        /// Result of the main request: table 0 holds the grid rows, table 1 a row with
        /// nMsgTimeStamp and table 2 a row with sFootNotes. ProcessWebRequest replaces it with a
        /// new DataSet before every main request.
        /// </summary>
        private DataSet m_objDataSetmain;
        /// <summary>
        /// Grid font size last taken from a visual settings structure, written by SetVisualSetting
        /// and by the visual settings dialog callback.
        /// </summary>
        private float m_nFontSizePainting = 0;
        /// <summary>
        /// Chooses the request pass. True means the next async round fetches the filter lists into
        /// m_objDataSetFilter; false means it fetches grid data into m_objDataSetmain. Load sets
        /// it, FillFilterCriteria overwrites it, and CallBackOnMainThread clears it when the filter
        /// pass returns.
        /// </summary>
        private bool m_bFirstTime = false;
        /// <summary>
        /// Request sent by the async round; it is rebuilt on every FormAndProcessRequest call and
        /// read by ProcessFunctionAsync on the worker side.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Integer font size used by the zoom handlers; it is re-read from the grid's cell font on
        /// each click, so it holds no state between clicks.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Sector text captured when the main request is built; it is shown in the print and export
        /// titles. It stays null until the first main request, and string concatenation renders
        /// null as empty.
        /// </summary>
        private string m_strSectorCode;
        /// <summary>
        /// Bank name text captured with the sector; used the same way in print and export titles.
        /// </summary>
        private string m_strBankName;
        /// <summary>
        /// Base rate text ("ALL" or a rate) captured with the sector, for print and export titles.
        /// </summary>
        private string m_strBaseRate;
        /// <summary>
        /// Created at field initialisation so that ProcessFunctionAsync always has an object to
        /// lock during the first filter pass.
        /// </summary>
        private DataSet m_objDataSetFilter = new DataSet();
        /// <summary>
        /// Footnote text from the last main response, or the default not-released note; it is
        /// passed to printing and to Excel export.
        /// </summary>
        private string m_strFooterText = "";
        /// <summary>
        /// Suffix added to the window title and Tag, of the form "   LUT : &lt;date time&gt;",
        /// optionally ending in " IST". It is emptied before each main request.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Message type passed with the selected row when the chart is launched.
        /// </summary>
        private int m_nMsgType = (int)CCDLConstants.CCDLMsgTypes.CHART_TABLE;
        /// <summary>
        /// View type passed along with the message type when the chart is launched.
        /// </summary>
        private string m_strViewType = "CompactChart";
        #region Constructor
        /// <summary>
        /// Builds the controls, applies the inherited default size and the grid settings, and
        /// records the grid's top Y and the window size for later layout restores. Any exception is
        /// only logged, so the form is still created.
        /// </summary>
        public FrmDebtMoneyBASERATE()
        {
            try
            {
                InitializeComponent();

                // m_nWidth and m_nHeight are inherited, so the designer size of 897 by 266 is
                // replaced here.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                this.Text = "Base Rate";
                this.Tag = "Base Rate";

                SetGridProperties(m_dgvGridView,false);
                SetUIChartAndMarketWatchProperties(true, false, false, false);
                // Grid start position recorded for the base class after the designer has laid the
                // grid out.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FrmDebtMoneyBASERATE()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Stops the refresh timer so that no further tick sends a request for a form that has
        /// closed.
        /// </summary>
        private void FrmDebtMoneyBASERATE_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FrmDebtMoneyBASERATE_FormClosed()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a grid cell or
        /// combo has focus. Escape closes the form. Ctrl with either the keypad plus or the
        /// main-row plus zooms in, and Ctrl with either minus key zooms out, by reusing the button
        /// handlers.
        /// </summary>
        private void FrmDebtMoneyBASERATE_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged with the NETWORK log type, unlike most handlers in this
                // form.
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FrmDebtMoneyBASERATE_KeyDown()", ex.Message, (short)(CErrorLog.LOGTYPE.NETWORK));
            }
        } 
        
        /**
         * Function : GetWindowName()
         * this function is used to get window name
         */
        public string GetWindowName()
        {
            // Fixed identifier for this window, independent of its title text.
            return "FrmDebtMoneyBASERATE";
        }
        /// <summary>
        /// Marks the first pass so the first request fetches the filter lists. A normal open calls
        /// SetAttributes, which sends that request. A workspace load skips it here and, if the
        /// window was saved maximised, resets the restore size and location to the defaults.
        /// </summary>
        private void FrmDebtMoneyBASERATE_Load(object sender, EventArgs e)
        {
            try
            {
                // store the window title size so that chart button should not disturb
                // the title size when clicking chart option.
                m_objWindowTitleSize = this.Size;
                // Must be set before SetAttributes, because SetAttributes sends the first request
                // only when this flag is true.
                m_bFirstTime = true;
                
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // For a maximised workspace window the saved size is the maximised one, so the
                    // defaults are used as the size to restore to.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FrmDebtMoneyBASERATE_Load()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion

        #region Class Functions
        /// <summary>
        /// Builds a fresh request with the base-rate message code and the same board type for
        /// segment and instrument, and leaves the user id and key null. It then encodes the filter
        /// string and hands the request to ProcessWebRequest. FillFilterCriteria must run first
        /// because it also sets m_bFirstTime, which decides which dataset the async round fills.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Stays empty if FillFilterCriteria throws before it assigns its result.
                String strFilterCriteria = "";
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GET_DEBT_MONEY_SINGLE_BPLR);
                    m_stRequestStructure.l_nSegmentId = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;
                    m_stRequestStructure.l_nInstrumentType = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;

                    // A return value of -1 stops the request before anything is sent.
                    if (-1 == FillFilterCriteria(ref strFilterCriteria))
                    {
                        return;
                    }
                    else
                    {
                        // The filter string holds only digits, '|', '=', '-' and the rate's
                        // decimal separator, so ASCII encoding keeps every character.
                        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria.ToCharArray());
                    }
                    ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FormAndProcessRequest()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /**
         * ProcessWebRequest() - This function resets the data sets and starts the asynchronous request
         */
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Only the dataset for the current pass is replaced, so the filter lists survive
                // main-data refreshes and the grid data survives a filter pass.
                if (m_bFirstTime)
                {
                    m_objDataSetFilter = new DataSet();
                    m_objDataSetFilter.Clear();
                }
                else
                {
                    // Cleared so that a response without a usable timestamp does not leave the
                    // previous refresh's time in the title.
                    m_strLastUpdateTime = "";
                    m_objDataSetmain = new DataSet();
                    m_objDataSetmain.Clear();
                }
                // Starts the inherited asynchronous round that runs ProcessFunctionAsync and
                // CallBackOnMainThread.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "ProcessWebRequest()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /**
         * SetAttributes() - This function is called in Form_Load() event and this function 
         *                   is used to set Attributes of the form.
         */
        public void SetAttributes()
        {
            // Prepares the form before its first request. It loads the column profile once, syncs
            // the Show/Hide menu checks with the saved flags, applies visual settings (the
            // workspace copy when one exists, otherwise the stored settings), restores scroll bars
            // and the header text, and configures the refresh timer. Finally it sends the first
            // request when the filter pass is due.
            try
            {
                this.Tag = "Base Rate of Banks ";

                // The profile is read from storage only when none is held. Later calls reuse
                // m_objColumnInfo, which the column width and order handlers keep current.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    // Read the Column Profile
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Assigns the Context Menu Strip to the Form
                ContextMenuStrip = m_ContextMenuStrip;

                // Show and Hide Header Based on the Current Settings
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                // Setting Checked raises CheckedChanged only when the value changes, and that
                // handler shows or hides the title bar.
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                // Checking this item floats the window out of its MDI parent through the float
                // handler.
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;

                // if it is a workspace load then set the Visual Setting from workspace else
                // from current Visual setting
                if (VisualSettings != null)
                {
                    // A workspace load supplies its own settings, so those are applied instead of
                    // reading the stored ones.
                    CVisualSettingStructure varVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(varVisualSettings);
                }
                else
                {
                    // Read the Visual Settings
                    m_objVisualSetting = new CVisualSettingStructure();
                    // The freshly read settings also become the workspace copy, so a later
                    // workspace save stores what is shown now.
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    // Visual Setting For Save WorkSpaces
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Set a Value for the Scroll Bars to  Either None,Horizaontal,VErtical Or Both 
                // and check the Corresponding Menu Items
                SetScrollBars(ScrollBars);

                // Only attaches the tick handler and sets the interval. The timer is started in
                // CallBackOnMainThread after a response has been handled.
                StartRefreshTimer();
                // Restores the saved header text into the label box; its TextChanged handler
                // writes it back into m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                // The designer creates the label hidden, so it appears only if this check changes
                // to true and raises CheckedChanged.
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
                // if it is checkWorkSpaceLoad then we can make m_bFirstTime true so that the form will
                // get reloaded with sector filter criteria
                if (m_bCheckWorkSpaceLoad)
                {
                    // A workspace load always starts with the filter pass, so the combos are
                    // rebuilt before its saved sector and bank are reselected in the callback.
                    m_bFirstTime = true;
                }

                // When the flag is false, no request is sent here, and the first data arrives
                // later from Apply or the timer.
                if (m_bFirstTime)
                {
                    FormAndProcessRequest();
                }
                // filter criteria for sectorcode,ftcode,bankname from the workspace
                if (m_nBPLRSectorCode != 0)
                { 
                    m_stFilterCriteria.m_nBPLRSectorCode = m_nBPLRSectorCode;
                }
                if (m_nBPLRFTCode != 0)
                {
                    m_stFilterCriteria.m_nBPLRFTCode = m_nBPLRFTCode;
                }  

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "SetAttributes()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }

        /// <summary>
        /// Blanks every cell in the grid table whose value converts to decimal zero, by replacing
        /// it with DBNull, so zero values show as empty cells. For example "0.00" becomes blank
        /// while "8.50" stays. Cells that fail conversion, such as text, or DBNull, which throws on
        /// conversion, are skipped by the empty catch. It runs on the worker side before the table
        /// is bound.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int RowCount = 0; RowCount < m_objDataSetmain.Tables[0].Rows.Count; RowCount++)
            {
                for (int ColumnCount = 0; ColumnCount < m_objDataSetmain.Tables[0].Columns.Count; ColumnCount++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objDataSetmain.Tables[0].Rows[RowCount][ColumnCount]) == 0)
                        {
                            m_objDataSetmain.Tables[0].Rows[RowCount][ColumnCount] = DBNull.Value;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// Builds the pipe-delimited filter string and sets m_bFirstTime as a side effect. While
        /// the sector combo is empty, it asks only for the filter lists with the load sector code.
        /// Otherwise it reads the three combos and records their texts for titles. The result has
        /// four key=value pairs, for example sector 3, bank ALL and rate ALL give
        /// "|&lt;SECTOR_CODE&gt;=&lt;FA_NPA_ENQUIRY&gt;|&lt;SECTMSGCODE&gt;=3|&lt;COMPANYCODE&gt;=-1|&lt;BPLR&gt;=-1|".
        /// It returns 0 on success and also after a logged exception.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                

             string strFilterCriteria;
             if (m_ComboBoxSector.Items.Count == 0)
             {
                 // An empty sector combo means the lists have not arrived yet, so this request is
                 // the filter pass.
                 m_bFirstTime = true;
                 strFilterCriteria = '|'.ToString() + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.SECTOR_CODE + "=" + Convert.ToString((int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.NPA_LOAD_SECTOR_CODE) + '|';
             }
                else
             {
                 // Once the lists exist, every request, including timer refreshes, is a main-data
                 // request that uses the current combo selections.
                 m_bFirstTime = false;
                 m_strSectorCode = m_ComboBoxSector.Text;
                 // The ALL rows carry the value -1, so choosing ALL sends -1 for sector or bank.
                 m_stFilterCriteria.m_nBPLRSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                 m_stFilterCriteria.m_nBPLRFTCode = Convert.ToInt32(m_ComboBoxBankName.SelectedValue);
                 m_strBankName = m_ComboBoxBankName.Text;
                 // The rate combo holds "ALL" followed by numeric rates; ALL is sent as -1 and any
                 // other text is parsed, so "7.50" is sent as 7.5.
                 if (m_ComboBoxBaseRate.Text != "ALL")
                 {
                     m_stFilterCriteria.m_nBPLRRate = Convert.ToDouble(m_ComboBoxBaseRate.Text);
                     m_strBaseRate = m_ComboBoxBaseRate.Text;
                 }
                 else 
                 {
                     m_stFilterCriteria.m_nBPLRRate = -1;
                     m_strBaseRate = m_ComboBoxBaseRate.Text;
                 }


                 strFilterCriteria = '|'.ToString() + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.SECTOR_CODE +
                    "=" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.FA_NPA_ENQUIRY + '|' +
                    Convert.ToString((int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_SECTMSGCODE) + "=" + m_stFilterCriteria.m_nBPLRSectorCode + '|' +
                    Convert.ToString((int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_COMPANYCODE) + "=" + m_stFilterCriteria.m_nBPLRFTCode + '|' +
                    Convert.ToString((int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR) + "=" + m_stFilterCriteria.m_nBPLRRate + '|';
                    
                }
             // Only reached when no exception occurred; otherwise the caller's string is left
             // unchanged.
             f_strFilter = strFilterCriteria;

                 
             
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FillFilterCriteria()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
            return 0;
        }

        /// <summary>
        /// Binds the sector combo to filter table 0 (columns sSecName and nSecCode) with an ALL
        /// entry, code -1, at the top, and selects ALL. It returns -1 when table 0 has no rows or
        /// an exception occurs, and 0 otherwise, including when the dataset has no tables.
        /// </summary>
        private short FillSectorCombo()
        { 
            try
            {
                if (m_objDataSetFilter.Tables.Count > 0)
                {
                    if ((m_objDataSetFilter.Tables[0].Rows.Count > 0))
                    { 
                        // The combo is detached before the bound table is edited, so the row
                        // insertion below is not applied to a live binding.
                        m_ComboBoxSector.DataSource = null;
                        if (m_objDataSetFilter.Tables[0].Rows[0][0] != DBNull.Value)
                        {
                            // The first column of the first row is compared with "ALL", so the
                            // entry is inserted only once even if the same table is bound again.
                            if (Convert.ToString(m_objDataSetFilter.Tables[0].Rows[0][0]) != "ALL")
                            {
                                DataRow dr = m_objDataSetFilter.Tables[0].NewRow();
                                dr["sSecName"] = "ALL";
                                dr["nSecCode"] = -1;
                                m_objDataSetFilter.Tables[0].Rows.InsertAt(dr, 0);
                            }
                        }

                        m_ComboBoxSector.DisplayMember = "sSecName";
                        m_ComboBoxSector.ValueMember = "nSecCode";
                        // Binding through DefaultView shows the table's rows in their current
                        // order, ALL first.
                        m_ComboBoxSector.DataSource = m_objDataSetFilter.Tables[0].DefaultView;
                        
                        if (m_ComboBoxSector.Items.Count >= 0)
                        {
                            // Selecting -1 picks the ALL row.
                            m_ComboBoxSector.SelectedValue = -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FillSectorCombo()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Binds the bank combo to filter table 1 (sCompanyName, nFTCode, nSecCode) with ALL, code
        /// -1, first and selected. A sector code of -1 shows every bank. Any other code shows a
        /// copy holding only that sector's banks, for example code 5 applies the filter "nSecCode =
        /// 5". It returns -1 when table 1 has no rows or an exception occurs, and 0 otherwise.
        /// </summary>
        private short FillBankNameCombo(int f_nSectorCode)
        {
            try
            {
                if (m_objDataSetFilter.Tables.Count >1)
                { 
                    if ((m_objDataSetFilter.Tables[1].Rows.Count > 0))
                    {
                        m_ComboBoxBankName.DataSource = null;
                        // As with sectors, the first column of the first row is checked so that
                        // ALL is inserted into the full table only once.
                        if (m_objDataSetFilter.Tables[1].Rows[0][0] != DBNull.Value)
                        {
                            if (Convert.ToString(m_objDataSetFilter.Tables[1].Rows[0][0]) != "ALL")
                            {
                                DataRow dr = m_objDataSetFilter.Tables[1].NewRow();
                                dr["sCompanyName"] = "ALL";
                                dr["nFTCode"] = -1;
                                m_objDataSetFilter.Tables[1].Rows.InsertAt(dr, 0);
                            }
                        }
                        m_ComboBoxBankName.DisplayMember = "sCompanyName";
                        m_ComboBoxBankName.ValueMember = "nFTCode";
                        if (f_nSectorCode != -1)
                        {
                            DataTable dtbl = m_objDataSetFilter.Tables[1];
                            DataView dv = new DataView(dtbl);
                            // ToTable makes an independent copy, so adding ALL below does not
                            // touch the shared filter table.
                            dv.RowFilter = "nSecCode" + " = " + f_nSectorCode;
                            DataTable dt = dv.ToTable();

                            // The copy gets its own ALL row at the top when the combo's items do
                            // not contain the string "ALL".
                            if (!m_ComboBoxBankName.Items.Contains("ALL"))
                            {
                                DataRow dr = dt.NewRow();
                                dr["sCompanyName"] = "ALL";
                                dr["nFTCode"] = -1;
                                dt.Rows.InsertAt(dr, 0);
                            }
                            m_ComboBoxBankName.DataSource = dt;
                        }
                        else
                        {
                            m_ComboBoxBankName.DataSource = m_objDataSetFilter.Tables[1].DefaultView;
                        }
                        // Selecting -1 picks the ALL row in whichever source was bound.
                        if (m_ComboBoxBankName.Items.Count >= 0)
                        {
                            m_ComboBoxBankName.SelectedValue = -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FillBankNameCombo()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
                return -1;
            }
            return 0;
        }
        
        /// <summary>
        /// Fills the rate combo from the nBPLRPercent column of filter table 2, sorted ascending
        /// and preceded by "ALL", then selects ALL. For example rows 8.5, 7.25 and 9 become "ALL",
        /// 7.25, 8.5, 9; duplicate rates are kept. It returns -1 when table 2 has no rows or an
        /// exception occurs, and 0 otherwise.
        /// </summary>
        private short FillBaseRateCombo()
        {
                ArrayList arrBplrRate = new ArrayList();
            try
            {
                if (m_objDataSetFilter.Tables.Count >2)
                {
                    if ((m_objDataSetFilter.Tables[2].Rows.Count > 0))
                    {
                        m_ComboBoxBaseRate.Items.Clear();
                        for (int i = 0; i < m_objDataSetFilter.Tables[2].Rows.Count; i++)
                        {
                            arrBplrRate.Add(m_objDataSetFilter.Tables[2].Rows[i]["nBPLRPercent"]);
                        }
                        // Sorting happens before "ALL" is added, because sorting a list that mixes
                        // a string with numeric values would throw.
                        arrBplrRate.Sort();
                        arrBplrRate.Insert(0, "ALL");
                        // The combo is bound to the list; each item's text is the string form of
                        // its value, and that text is later parsed back in FillFilterCriteria and
                        // Apply.
                        m_ComboBoxBaseRate.DataSource = arrBplrRate;
                        // Setting the text to "ALL" selects the first entry.
                        if (m_ComboBoxBaseRate.Items.Count >= 0)
                        {
                            m_ComboBoxBaseRate.Text = "ALL";
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "FillBPLRRateCombo()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
                return -1;
            }
            return 0;
        }
      
        /**
        * UpdateColumnProfileInGridView() - This function is used to update the Column Profile of the
        *                                   Grid View i.e. it sets the width of the columns, 
        *                                   adds and displays the required number of columns, moves the columns
        *                                   as per the user defined settings and also assign the data property
        *                                   names to the DataGridView columns. 
        * 
        */
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from the profile. For each selected column, the ASCII name
            // becomes both the column name and its DataPropertyName, so the grid shows only table
            // columns with the same name, since auto-generation is off. Width, cell and header
            // alignment come from the profile, and sorting is disabled. Two hidden columns, Key
            // and SymbolForChart, are always added and are read by the chart handler.
            try
            {

                // Clearing first means the index used for SortMode below is always the column just
                // added.
                m_dgvGridView.Columns.Clear();
                // Without this, binding a table would also add a column for every field the server
                // returns.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nColumnCount = 0; nColumnCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCount++)
                {

                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName),
                            Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DataPropertyName =
                      Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].Width =
                            f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DefaultCellStyle.Alignment =
                            f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                    m_dgvGridView.Columns[nColumnCount].SortMode = DataGridViewColumnSortMode.NotSortable;//CR-Unnessesary Sorting Functionality
                }




                // Key is bound but hidden; if the profile already names it, only its visibility is
                // changed.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                else
                {
                    m_dgvGridView.Columns.Add("Key", "Key");
                    m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                // SymbolForChart is handled the same way; its value becomes part of the chart
                // window title.
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                else
                {
                    m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                    m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DEBT_MONEY_BASERATE, "UpdateColumnProfileInGridView()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }

        #endregion
        #region Context Menus
        #region Context menu Manu item Scroll Bars
        
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each scroll bar menu item passes its mode to SetScrollBars, which updates the grid and
        /// moves the check mark.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {

                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {

            try
            { SetScrollBars(ScrollBars.Horizontal); }

            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }


        //Function : SetScrollBars 
        //Description : This function sets the visible scroll bars for the grid view based on the users 
        //              selection (None,Horizontal,Vertical and Both), It also checks the corresponding menu 
        //              item accordingly 
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the scroll bar mode to the grid, stores it in the inherited ScrollBars
            // property for later saving, and leaves only the matching menu item checked. Every
            // item in the Scroll Bars submenu must be a ToolStripMenuItem, because the loop casts
            // each one; any other item type would throw and the error would be logged.
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem objMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }

                // Storing the mode lets SetAttributes restore it on the next open.
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "SetScrollBars()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion

        #region Context menu Item Visual Settings
        //Function  : Click Event of context menu item VisualSettings 
        //Description : This function calls the constructor of CFrmUIVisualSettings Class and passes the 
        //              current Columns ,Cell and Label settings of the Form to the constructor and shows the
        //              Visual Settings form as a modal dialog box 
        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the visual settings dialog modally, seeded with the grid's and label's current
            // look. The dialog calls m_objVisualSettings_SetNewVisualSettings to apply new values,
            // and that callback closes it. The dialog is disposed after ShowDialog returns.
            try
            {
                if (null != m_dgvGridView)
                {

                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();

                }

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }


        /** SetVisualSetting  Function - This function takes CColumnCellandLabelVisualSettings
         * structure as a input parameter and sets the Column Cell and Label Settings 
         */
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies stored settings to the grid and the header label. Empty label colours fall
            // back to the default constants, and a missing label font name or a zero size falls
            // back to Tahoma 12. Header column colours are applied only when set, otherwise the
            // designer defaults stay.
            try
            {

                // Setting Visual Settings for Columns and Cell
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor; //Sets the color to the area below the last row in the dataview grid.
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;



                // Only the grid's Font is set here, not DefaultCellStyle.Font, which the zoom
                // buttons read and change.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                Font varFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = varFont;


                // Setting Visual Settings for Header Label

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if ((null == f_objVisualSettings.m_strLblFontName) || (0 == f_objVisualSettings.m_nLblFontSize))
                {
                    // FontStyle value 1 is Bold, so the fallback matches the designer's label
                    // font.
                    Font objFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objFont;
                }
                else
                {
                    Font objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmBankDepositRates", "SetVisualSetting()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /** FillSettingStructure Function - This function fills the Column Cell and Label structure and
         * returns to the calling function 
         */
        private CVisualSettingStructure FillSettingStructure()
        {
            // Collects the current look of the grid and label into a new structure for the dialog.
            // The font size comes from the cell style, so a zoom level set by the buttons is
            // reflected, while the font name and style come from the grid's Font. If any read
            // throws, the error is logged and the structure is returned with only the fields
            // filled so far.
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();
            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // Setting Visual Settings for Label Setting
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmBankDepositRates", "FillSettingStructure()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
            return f_objVisualSettings;
        }

        /** m_objVisualSettings_SetNewVisualSettings() - This is the Event handler function of Event SetNewVisualSetting of 
         *  Visual Settings Form
         *                                        Here the Details Columns, Cell and Label are set 
         *                                        To New Visual Settings
         */
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {

            try
            {

                //Apply Colums Cell and Label visual settings to UI at form Level
                #region Terminal UI implettation
                #region  Column cell Setting

                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor; //Sets the color to the area below the last row in the dataview grid.

                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                
                Font varFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = varFont;
                // Setting the cell style font matters because the zoom buttons read their starting
                // size from it.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle); 
                #endregion

                #region Label Setting
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle); 
                #endregion
                #endregion

                // Apply settings to the current custom variable;

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Close the Visual Settings Form
                m_objVisualSettings.Close();
                // Unsaved changes last only for this window, through the workspace copy.
                if (f_bSave)
                {
                    // Write the Settings to XML File
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmBankDepositRates", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }


        }
        #endregion
        #endregion
        #region Event Handlers

        #region Header Events
        /**
         * m_TxtBoxLabel_TextChanged()- this function gets called whenever user changes the label text in header
         *                              It calls the frmUIBase.SetLabelText(), to set the m_strLabel variable to current
         *                              text in the header
         */
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with the header text, so the text survives a workspace
                // save.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_TxtBoxLabel_TextChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /**
         * m_TxtBoxLabel_MouseDown()- this function gets called when user sets the mouse at
         *                              text Label
         */
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim().Equals("ENTER HEADING HERE".ToUpper()))
                    m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_TxtBoxLabel_MouseDown()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }

        /**
         * m_TxtBoxLabel_LostFocus()- this function gets called when user focus goes from header 
         *                             
         */
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_TxtBoxLabel_LostFocus()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelHeader.Focus();
                    return;
                }

                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_TxtBoxLabel_KeyDown()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion
        #region RefreshTimer Events
        /*Function : Start Timer 
         * settings for timer 
         */
        private void StartRefreshTimer()
        {
            // Sets a 90000 ms (90 second) refresh interval and attaches the tick handler without
            // starting the timer. Each call attaches the handler again.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(90000);
        }

        /// <summary>
        /// Stops the timer before requesting, so no second tick fires while a refresh is pending.
        /// The refresh reuses the current combo selections through FillFilterCriteria.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {

                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_objRefreshTimer_Tick()", ex.Message, (short)(CErrorLog.LOGTYPE.NETWORK));
            }
        }

        #endregion
        #region Form Toolstrip Event handling
        //Funtion : m_ToolStripMenuItemExportExcel_Click 
        //Description : This function is used to export the current dataview to excel 
        //              and show the excel
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the grid to Excel with a two-line title. The first line holds the heading
            // and the sector, bank and rate captured at the last request, for example " FI&MM -
            // Base Rate of Banks >> Sector :ALL >> BankName :ALL >> Base Rate :ALL". The second
            // line adds the reported-on date, and the footnote text is passed as the footer.
            try
            {

                //To print Title
                String strTitle = " FI&MM - Base Rate of Banks ";//CR-Excel Header
                String strTitleString = "Base Rate of Banks     Reported On : " + m_LabelUpdatedOnValue.Text; //CR-Excel Header
                                               
                strTitle = strTitle + ">> Sector :" + m_strSectorCode + " >> BankName :" + m_strBankName  + " >> Base Rate :" + m_strBaseRate;
                String strExportedTitle = strTitle;
                strTitle = strExportedTitle + '\n' + strTitleString;
                String strFootnoteText; strFootnoteText = m_strFooterText;
                // The shared export title field is set to this form's name before it is passed on,
                // so the export identifies this window.
                frmUIBase.m_strExportToExcelTitle = "FrmDebtMoneyBASERATE";
                OpenExcelForCsvvString(m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, strTitle, strFootnoteText);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.NETWORK));
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            if (m_bMinimize)
            {
                m_bMinimize = false;
            }
            m_bMaximize = true;
            Maximise(this);
        }
        /** Event handler for m_ToolStripMenuItemRestore 
         */
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        /** Event handler for header label 
         */
        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the editable header text box and records the choice in
            // m_bIsLabelVisible for saving.
            try
            {
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxLabel.Visible = true;
                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }

            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_objToolStripLabelMenuItem_CheckedChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /** Event handler for Float mdi window in desktop
         */
        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this item records the docked position, detaches the form from its MDI
            // parent and floats it. Unchecking it re-docks the form at the recorded position and
            // restores the size saved at the last context-menu opening.
            try
            {

                if (m_ToolStripFloatMenuItem.Checked)
                {
                    // used to store the current dock location when the window is in Mdi state.
                    m_objDockLocation = this.Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);

                }
                else
                {

                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                    this.Size = m_objWindowTitleSize;
                }
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /** Event handler for Title bar menu toolstrip menu item
         */
        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the title clears the caption and the control box. Showing it again restores
            // the caption from Tag, which CallBackOnMainThread keeps current with the last-update
            // time.
            try
            {
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                //store this in this structure to maintain the same size of the Window when clicking chart option
                // because chart button makes the form size to appear bigger when title is not visible
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }

        }

        /// <summary>
        /// Shows or hides the whole upper panel: zoom buttons, the sector, bank and rate selectors,
        /// Apply and the reported-on strip.
        /// </summary>
        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    m_PanelBaseRateHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {

                    m_PanelBaseRateHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        /** Event handler for gridview column profile change
         */
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Rebuilds the column profile from the grid after every column move, so a later
            // SetAttributes call restores the new order.
            try
            {
                /**
             * These lines of code fills the User defined ColumnProperties in GridView.
             */
                CUIColumnInfo columnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref columnInfo);
                m_objColumnInfo = columnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.NETWORK));
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The column's display position is used as its index into the profile attributes,
                // so the entries are expected in display order.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion
        #region FormControl Events
        /**
         * Event for Sector Combo SelectedIndexChanged  
         */
        private void m_ComboBoxSector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the bank list for the newly selected sector; selecting ALL (-1) shows every
            // bank.
            if (m_ComboBoxSector.Items.Count > 0)
            {
                int nSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                FillBankNameCombo(nSectorCode);
            }
        }
        /**
         * Event for apply button 
         */ 
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            // Stores the chosen sector, bank and rate in m_stFilterCriteria, with -1 for any ALL
            // choice, and sends a main-data request. For example sector 4, bank ALL and rate
            // "7.50" store 4, -1 and 7.5.
            try
            {
                m_bIsFirstTime = false;
                if (Convert.ToInt32(m_ComboBoxSector.SelectedValue) != -1)
                {
                    m_stFilterCriteria.m_nBPLRSectorCode = Convert.ToInt32(m_ComboBoxSector.SelectedValue);
                }
                else
                {
                    m_stFilterCriteria.m_nBPLRSectorCode = -1;
                }
                if (Convert.ToInt32(m_ComboBoxBankName.SelectedValue) != -1)
                {
                    m_stFilterCriteria.m_nBPLRFTCode = Convert.ToInt32(m_ComboBoxBankName.SelectedValue);
                }
                else
                {
                    m_stFilterCriteria.m_nBPLRFTCode = -1;
                }
                if (m_ComboBoxBaseRate.Text != "ALL")
                {
                    m_stFilterCriteria.m_nBPLRRate = Convert.ToDouble(m_ComboBoxBaseRate.Text);
                }
                else
                {
                    m_stFilterCriteria.m_nBPLRRate = -1;
                }

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_BtnApply_Click()", ex.Message, (short)(CErrorLog.LOGTYPE.NETWORK));
            }
        }
        #endregion
        #region context menu events
        /**
         * Function to increase the window font 
         */ 
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            // Enlarges the grid cell and header fonts by 2 points, up to a cap. The current size
            // is rounded to an int first, so 8.25 becomes 8 and then 10. Growth happens only from
            // 20 or below, so the largest size reached is 22. The workspace settings record the
            // new size so it is saved.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style); ;
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        /**
         * Function to decrease the window font size 
         */
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            // Shrinks the cell and header fonts by 2 points only when the rounded size is 10 or
            // more, so the smallest size reached is 8. A starting size of 8.25 rounds to 8 and is
            // left unchanged.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style); ;
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        /**
         * Event handler for menu options like print, print preview, toggle on menu items, excel, chart etc.,
         */ 
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Whenever the context menu opens it calchaied the form size the window titlebar also gets add to size
            // so i have stored the size that whereever the case maximize or restore its used.
            try
            {
                // Excel export is enabled only when the user holds the export privilege for this
                // feature, the grid has rows, and export is globally allowed. Otherwise the item
                // is greyed out.
                m_objWindowTitleSize = this.Size;
                if (CUIFunctions.IsUserPrivilegesAllowed((int)TERMINAL_CODE_ENUM.FEATURE_DEBT_MONEY_BASERATE, (int)TERMINAL_CODE_ENUM.DEBT_MONEY_BPLR_OPTION_EXPORT_TO_EXCEL) == 0)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripExportToExcelMenuItem.Enabled = false;
                    }
                    else if (CUIFunctions.ExportToExcel)
                    {

                        m_ToolStripExportToExcelMenuItem.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripExportToExcelMenuItem.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "m_ContextMenuStrip_Opening()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
            }
        }
        #endregion 
        #region Context Menu Printing Region
        /**
         *  Event for print
         */ 
        private void m_ToolStripPrintMenuItem_Click(object sender, EventArgs e)
        {
            // Prints the grid with a title naming the captured sector, bank and rate on a second
            // line, and the footnote text as footer.
            string strTitle;
            strTitle = " FI&MM - Base Rate of Banks " + "\n Sector :" + m_strSectorCode + " >> BankName :" + m_strBankName + " >> Base Rate :" + m_strBaseRate;
            SetPrinterParameters(m_dgvGridView, this.Text.ToString(), strTitle, m_strFooterText);//CR-Print Header
            Print();
        }

        /**
         * Event for print Preview
         */ 
        private void m_ToolStripPrintPreviewMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints the form first so the preview reflects the current grid, then uses the same
            // title and footer as printing.
            this.Refresh();
            string strTitle;
            strTitle = " FI&MM - Base Rate of Banks " + "\n Sector :" + m_strSectorCode + " >> BankName :" + m_strBankName + " >> Base Rate :" + m_strBaseRate;
            SetPrinterParameters(m_dgvGridView, this.Text.ToString(), strTitle, m_strFooterText);//CR-Print Header
            PrintPreview();
        }
        #endregion
        #endregion
        #region Virtual Functions
        /**
         * ProcessFunctionAsync() - virtual function
         *                          this function requests the data on the worker thread
         *                          and fills the filter or the main data set.
         */
        public override void ProcessFunctionAsync()
        {
            // Worker-side half of the async round. m_bFirstTime chooses the target: the filter
            // dataset during the filter pass, the main dataset otherwise. The dataset is locked
            // while RaiseBaseEvent fills it through a ref parameter. Zero values are blanked here,
            // before the table reaches the UI thread.
            if (m_bFirstTime)
            {
                lock (m_objDataSetFilter)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetFilter);
                }
            }
            else
            {
                lock (m_objDataSetmain)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetmain);
                    // Zero blanking runs only when a dataset with at least one table came back.
                    if (null != m_objDataSetmain)
                    {
                        if (m_objDataSetmain.Tables.Count != 0)
                        {
                            
                            SetZeroToBlank();
                        }
                    }

                }
            }
        }

        /** 
        * CallBackOnMainThread()- virtual function
        *                         this function is after receiving data is to be binded to the 
        *                         grid view.
        */
        public override void CallBackOnMainThread()
        {
            // UI-side half of the async round. After a filter pass it fills the combos in order:
            // sector, then banks for the selected sector, then rates. It reselects a workspace's
            // saved values and sends the main request at once. After a main pass it binds table 0
            // to the grid, shows the timestamp and footnotes, and updates the header, caption and
            // Tag.
            try
            {
                if (m_bFirstTime)
                {
                    // Cleared before the combos are filled, so handlers that fire during binding
                    // already see the main-data state.
                    m_bFirstTime = false;
                    lock (m_objDataSetFilter)
                    {
                        if (null != m_objDataSetFilter)
                        {
                            if (m_objDataSetFilter.Tables.Count > 0)
                            {
                                // If any list fails to fill, the rest of the callback, including
                                // the main request, is skipped.
                                if (-1 == FillSectorCombo())
                                {
                                    return;
                                }

                                // The sector combo was just set to ALL, so the bank list is first
                                // filled with every bank.
                                if (-1 == FillBankNameCombo(Convert.ToInt32(m_ComboBoxSector.SelectedValue)))
                                {
                                    return;
                                }

                                if (-1 == FillBaseRateCombo())
                                {
                                    return;
                                }
                            }

                            if ((m_ComboBoxSector.Items.Count > 0) && (m_ComboBoxBankName.Items.Count > 0))
                            {
                                // On a workspace load, the saved sector, bank and rate are
                                // reselected. Zero codes are skipped, and the rate is formatted
                                // with two decimals, for example 8.5 gives "8.50".
                                if (m_bCheckWorkSpaceLoad)
                                {
                                    if (m_nBPLRSectorCode != 0)
                                    { 
                                        m_ComboBoxSector.SelectedValue = m_nBPLRSectorCode;
                                    }
                                    if (m_nBPLRFTCode != 0)
                                    {
                                        m_ComboBoxBankName.SelectedValue = m_nBPLRFTCode;
                                    }
                                    if (Convert.ToString(m_nBPLRRate) != "")
                                    {
                                        m_ComboBoxBaseRate.Text = m_nBPLRRate.ToString("0.00");
                                    }
                                }
                            }
                            // FillFilterCriteria now finds the sector combo filled, clears
                            // m_bFirstTime and builds the full filter, so this round fetches the
                            // grid data.
                            FormAndProcessRequest();
                        }
                    }
                }
                else
                {
                    lock (m_objDataSetmain)
                    {
                        if (m_objDataSetmain.Tables.Count != 0)
                        {
                            if (m_objDataSetmain.Tables.Count > 0)
                            {

                                // The grid is detached first, so it drops the previous table's
                                // binding before the new table is attached.
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSetmain.Tables[0];
                            }
                            if (m_objDataSetmain.Tables.Count > 1)
                            {
                                if ((m_objDataSetmain.Tables[1].Rows.Count > 0) && (m_objDataSetmain.Tables[0].Rows.Count != 0))
                                {
                                    // A timestamp of "0" or an empty one is treated as absent.
                                    if (Convert.ToString(m_objDataSetmain.Tables[1].Rows[0]["nMsgTimeStamp"]) != "0" && (Convert.ToString(m_objDataSetmain.Tables[1].Rows[0]["nMsgTimeStamp"])) != "")
                                    {
                                        // The reported-on label shows only the date, without the
                                        // time-zone offset.
                                        m_LabelUpdatedOnValue.Text = Convert.ToDateTime(m_objDataSetmain.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMM-yyyy");

                                        // The last-update text adds the configured offset in
                                        // seconds and keeps the time to the minute, with " IST"
                                        // appended only when the offset is zero.
                                        this.m_strLastUpdateTime = Convert.ToDateTime(m_objDataSetmain.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds
                            (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }

                                    }
                                }
                                else
                                {
                                    m_LabelUpdatedOnValue.Text = "";
                                    m_strLastUpdateTime = "";
                                }

                            }
                            //CR-Footnote
                            if (m_objDataSetmain.Tables.Count > 2)
                            {
                                // Footnotes are replaced only when the response has a non-empty
                                // note and the grid has rows. When the note row is missing and the
                                // grid is empty, the not-released note is used; otherwise the
                                // previous note stays.
                                if ((m_objDataSetmain.Tables[2].Rows.Count > 0) && (m_objDataSetmain.Tables[0].Rows.Count != 0))
                                {
                                    if (Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]) != "")
                                    {
                                        m_RichTextBoxFootNotes.Text = Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]);
                                        m_strFooterText = Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]);
                                        frmUIBase.m_strDebtMoneyBPLRFootNotes = Convert.ToString(m_objDataSetmain.Tables[2].Rows[0]["sFootNotes"]);
                                    }
                                }
                                else
                                {
                                    if (!(m_dgvGridView.Rows.Count > 0))
                                    {
                                        m_RichTextBoxFootNotes.Text = "Notes:\n(#NR#) : Data Yet To Be Released.\n";
                                        frmUIBase.m_strDebtMoneyBPLRFootNotes = "Notes:\n(#NR#) : Data Yet To Be Released.\n";
                                        m_strFooterText = "Notes:\n(#NR#) : Data Yet To Be Released.\n";
                                    }
                                }
                            }
                        }

                        // An empty result adds the (#NR#) marker to the header label.
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            m_LabelFormHeader.Text = "Base Rate of Banks " ;
                        }
                        else
                        {
                            m_LabelFormHeader.Text = "Base Rate of Banks  - (#NR#)";
                        }
                        // The caption changes only while the title bar is shown, but Tag always
                        // gets the new text so that showing the title later restores it.
                        if (IsTitleVisible)
                        {
                            this.Text = "Base Rate of Banks  " + m_strLastUpdateTime;
                        }
                        this.Tag = "Base Rate of Banks  " + m_strLastUpdateTime;
                    }
                }
                // The refresh timer is restarted here, or in the catch below if binding throws.
                // Every tick stops the timer before sending a request, so there is never more than
                // one request in flight from the timer.
                m_objRefreshTimer.Start();
                // After the first response is handled, later rounds are no longer treated as part
                // of a workspace load.
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmDebtMoneyBASERATE", "CallBackOnMainThread()", ex.Message, (short)(CErrorLog.LOGTYPE.ERROR));
                // The timer is restarted even after an error, so refreshing continues.
                m_objRefreshTimer.Start();
            }
        }
        #endregion
        #region Chart Event handling
        /** Event for chart
         **/
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Opens a chart for the row of the first selected cell, using that row's hidden Key
            // and SymbolForChart values. The grid always has those two hidden columns, so more
            // than two columns means at least one visible data column. The chart is requested only
            // when the row has a non-empty Key, and the symbol is shown as "MoneyMkt  " followed
            // by the trimmed SymbolForChart.
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                    return;

                String strMarketWatchKey, strSymbolForChart, strSymbolName;
                int nRowIndex;

                strMarketWatchKey = "";
                strSymbolForChart = "";
                strSymbolName = "";

                String strTickerWindowTitle;
                strTickerWindowTitle = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    // If reading the hidden cells throws, the key stays empty and no chart is
                    // opened.
                    try
                    {
                        if (m_dgvGridView.Columns.Contains("Key") == true)
                        {
                            strMarketWatchKey = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value);
                        }

                        if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                        {
                            strSymbolForChart = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value);
                        }
                    }
                    catch (Exception)
                    {

                    }
                    strTickerWindowTitle = "MoneyMkt  " ;
                    strSymbolName = strTickerWindowTitle + strSymbolForChart.Trim();
                }
                if (strMarketWatchKey != "")
                {
                    // Passes the chart message type and view type with the row's key and display
                    // name to the inherited chart event.
                    fireApplychartevent(m_nMsgType, m_strViewType, strMarketWatchKey, strSymbolName);
                }
            }
            catch (Exception)
            {
            }
        } 
        #endregion
    }
}
