/*
 * Shows a grid of call contracts for one exchange, NSE or MCX-SX as chosen by the constructor
 * argument, and refreshes it on a timer. FormAndProcessRequest turns the index combo choice into a
 * request structure and starts the base form's asynchronous process. ProcessFunctionAsync passes
 * m_objDataSet by reference to RaiseBaseEvent, and CreateChartKey then adds hidden key, symbol and
 * series columns and collects the expiry values. CallBackOnMainThread binds the table, keeps a
 * backup copy, stores the latest timestamp for the next request, rebuilds the expiry combo and
 * restarts the timer. The expiry combo filters the backup copy instead of sending a new request,
 * and the remaining handlers cover printing, Excel export, column and visual profiles, chart,
 * quote, time and sales, and window placement.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using System.Data.Sql;
namespace BelbeNor
{
    public partial class CFrmMostActiveCallsAllContracts : frmUIBaseAsync
    {
        #region Private Variable
        private object m_nLockVar = new object();
        /// <summary>
        /// True only while SetAttributes runs. It stops the index combo's SelectedIndexChanged,
        /// which fires as FillDerivativesCallsCombo selects an entry, from sending a request of its
        /// own, because SetAttributes sends one itself.
        /// </summary>
        private bool m_bIsFirstTime = false;
        public string m_strFormName = "CFrmMostActiveCallsAllContracts";
        /// <summary>
        /// Filled on the async side by ProcessFunctionAsync and bound on the main side by
        /// CallBackOnMainThread, and both lock on it. Table 0 holds the contract rows. Table 1,
        /// when present, holds the timestamps read for the title and for the next request.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Last font size set by the zoom buttons, rounded to a whole point.
        /// </summary>
        int m_nCurrentFont = 0;
        int m_nSelectedRowIndex = 0;
        /// <summary>
        /// Text of the form "   LUT : " plus a formatted time, appended to the title, Tag, export
        /// and print headings. It stays empty until a response carries nMsgTimeStamp.
        /// </summary>
        string m_strLastUpdateTime = "";
        string m_strSegmentId = "";
        /// <summary>
        /// Segment id parsed from the last row CreateChartKey visited. The chart command switches
        /// on it to choose its NSE or MCX-SX prefix. A non-numeric segment value leaves it 0
        /// because TryParse fails.
        /// </summary>
        int m_nSegmentID = 0;
        /// <summary>
        /// Exchange selector, compared against INFOFEED_DERIVATIVE_SEGMENT.NSE and MCX. When the
        /// request is built and the index combo is filled, any value other than NSE is treated as
        /// MCX-SX.
        /// </summary>
        Int16 m_nSelectNSEAndMCXSE = 0;
        /// <summary>
        /// Message type and view type, passed unchanged with every chart request.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        /// <summary>
        /// Scratch list of distinct row keys for the market watch export, cleared after each
        /// export.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        string m_strTitle = "";
        /// <summary>
        /// Timestamp sent in the filter criteria of each request. It is -1 on the first request and
        /// after a new index choice; otherwise it holds MaxTimeStamp from the last response.
        /// </summary>
        private Int64 m_nLastUpdateTime = -1;
        /// <summary>
        /// Expiry values for the expiry combo: "ALL" first, then each distinct sExpiryDateValue
        /// ordered by sExpiryDate. Built by CreateChartKey.
        /// </summary>
        ArrayList m_objArrryList = new ArrayList();
        /// <summary>
        /// Expiry chosen by the user, kept across refreshes so CallBackOnMainThread can reselect
        /// it. Load seeds it from Volume when a workspace is loaded.
        /// </summary>
        string m_strSelectedExpiry = "";
        /// <summary>
        /// Copy of the last bound data set. The expiry combo filters this copy, so changing the
        /// expiry never needs a new request.
        /// </summary>
        DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync, so a request must be
        /// formed before the async process runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        #endregion
        #region Control Event
        /// <summary>
        /// Sets the exchange before anything reads it and sizes the window from the base form's
        /// default width and height. It also records the grid's top and the window size that the
        /// title toggle later restores.
        /// </summary>
        public CFrmMostActiveCallsAllContracts(Int16 f_nSelectNSEAndMCXSE)
        {
            InitializeComponent();
            m_nSelectNSEAndMCXSE = f_nSelectNSEAndMCXSE;
            Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView,false);
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = Size;
        }
        public string GetWindowName()
        {
            return "CFrmMostActiveCallsAllContracts";
        }
        #region Derivativescontrol
        #region Event
        /// <summary>
        /// On a normal open, SetAttributes loads the profiles and sends the first request. On a
        /// workspace load, only the saved expiry is taken and, for a maximised window, the restore
        /// size and location are reset to the defaults. m_bIsFormLoad makes the next VisibleChanged
        /// skip its own request.
        /// </summary>
        private void FrmMostActiveCallsAllContracts_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                m_objWindowTitleSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (!string.IsNullOrEmpty(Volume))
                    {
                        m_strSelectedExpiry = Volume;
                    }
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared here so that a later SetAttributes call does not take the exchange from
                // ReportTypeCode as it does during a workspace load.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus. Ctrl with
        /// either plus key (numpad Add or main-row Oemplus) zooms in, and Ctrl with either minus
        /// key zooms out.
        /// </summary>
        private void FrmMostActiveCallsAllContracts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes the window. The zoom checks below still run, but they cannot
                    // match because KeyCode is Escape.
                    Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmMostActiveCallsAllContracts", "FrmMostActiveCallsAllContracts_KeyDown()", ee.Message, 1);
            }
        }
        public void FrmMostActiveCallsAllContracts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer so no Tick sends a request for a closed window.
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region Function
        /// <summary>
        /// Builds m_stRequestStructure from the exchange and the index combo text, then hands it to
        /// ProcessWebRequest. Segment and instrument type are fixed per exchange: FAO with FUTIDX
        /// for NSE, SX with FUTIDX otherwise. The combo text picks the message code and m_strTitle;
        /// text matching no case leaves the message code as the new structure holds it and
        /// m_strTitle unchanged.
        /// </summary>
        public void FormAndProcessRequest()
        {
            int l_nSegmentId = 0, l_nInstrumentType = 0;
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                l_nSegmentId = (int)CNSEConstants.InfoFeedNSESegmentName.FAO;
                l_nInstrumentType = (int)CNSEConstants.InfoFeedNSEInstrumentTypes.FUTIDX;
            }
            else
            {
                l_nSegmentId = (int)CMCX_SE_Constants.InfoFeedMCXSESegmentName.SX;
                l_nInstrumentType = (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTIDX;
            }
            // A fresh structure for each request, so only the fields set below carry request data.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            string l_strComboSelection = m_ComboBoxDerCalls.Text;
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                // Case labels must match exactly the strings FillDerivativesCallsCombo adds,
                // because the switch compares the combo's text.
                switch(l_strComboSelection)
                {
                    case ("All Contracts Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_ALL_CONTRACTS_CALLS);
                        m_strTitle = "All Contracts Calls";
                        break;
                    case ("NIFTY BANK Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY_BANK_CALLS);
                        m_strTitle = "NIFTY BANK Calls";
                        break;
                    case ("NIFTY 100 Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY100_CALLS);
                        m_strTitle = "NIFTY 100 Calls";
                        break;
                    case ("NIFTY IT Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY_IT_CALLS);
                        m_strTitle = "NIFTY IT Calls";
                        break;
                    case ("NIFTY NEXT 50 Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY_NEXT_50_CALLS);
                        m_strTitle = "NIFTY NEXT 50 Calls";
                        break;
                    case ("NIFTY 50 Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY_CALLS);
                        m_strTitle = "NIFTY 50 Calls";
                        break;
                    case ("Stock Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_STOCK_CALLS);
                        m_strTitle = "Stock Calls";
                        break;
                    case("NIFTY MIDCAP 50 Calls"):
                          m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_NIFTY_MIDCAP_50_CALLS);
                        m_strTitle = "NIFTY MIDCAP 50 Calls";
                        break;
                    case("Mini NIFTY Calls"):
                          m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_MINI_NIFTY_CALLS);
                        m_strTitle = "Mini NIFTY Calls";
                        break;
                }
            }
            else
            {
                // MCX-SX offers only two choices, and any other text leaves the message code as
                // the new structure holds it.
                switch (l_strComboSelection)
                {
                    case ("All Contracts Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_ALL_CONTRACTS_CALLS);
                        m_strTitle = "All Contracts Calls";
                        break;
                    case ("SX40 Calls"):
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSG_MCX_SX_SENSEX_CALLS);
                        m_strTitle = "SX40 Calls";
                        break;
                }
            }
            // The title is also stored in the filter criteria as the index name.
            m_stFilterCriteria.m_strIndexName = m_strTitle;
            m_stRequestStructure.l_nSegmentId = l_nSegmentId;
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
            // The filter criteria are ASCII text of pipe-delimited tag=value pairs. The first pair
            // is the UNDERLYING tag with DER_UI_INDEXWISE, and the second is DER_UI_LASTUPDATETIME
            // with m_nLastUpdateTime, each constant written as its Int16 number. With
            // m_nLastUpdateTime at -1 the string ends in "=-1|".
            m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes('|'.ToString() + (Int16)CCommonConstants.FIXTAGS.UNDERLYING + "=" + (Int16)TickerPlant_UIConstant.CDerivativeValueConstant.DER_UI_INDEXWISE + '|'.ToString() + (Int16)TickerPlant_UIConstant.CDerivativeValueConstant.DER_UI_LASTUPDATETIME + "=" + m_nLastUpdateTime + '|'.ToString());
            ProcessWebRequest(this, m_stRequestStructure);
        }
        /// <summary>
        /// Sets the title and Tag before the data arrives, hides the three helper columns if the
        /// grid already has them, then calls the base form's StartAsyncProcess. An exception here
        /// is swallowed, and in that case this method restarts no timer.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                #region Send Request
                if (IsTitleVisible)
                {
                    // This title has a single space and no exchange name until
                    // CallBackOnMainThread replaces it with the NSE or MCX-SX form.
                    this.Text = "Derivatives " + m_strTitle + m_strLastUpdateTime;
                }
                Tag = "Derivatives " + m_strTitle + m_strLastUpdateTime;
                // Key, SymbolForChart and SeriesForChart are helper columns that CreateChartKey
                // adds for the chart, quote and export commands. They are hidden wherever the grid
                // is rebound.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                StartAsyncProcess();
                #endregion

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Subscribes the Tick handler and sets the interval to 90000 without starting the timer.
        /// CallBackOnMainThread and VisibleChanged start it.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = 90000;
        }
        /// <summary>
        /// Stops the timer before requesting, so no second Tick fires while a request is in flight.
        /// CallBackOnMainThread starts it again once the response is handled.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }
        /// <summary>
        /// Rebuilds the grid columns from a column profile, using only the first
        /// m_nNoOfSelectedColumns attributes. AutoGenerateColumns is turned off so binding adds no
        /// columns beyond the profile. Each column's name and DataPropertyName are the ASCII field
        /// name, so it binds to the table column of that name, with header text, width and
        /// alignment taken from the profile.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            #region ColumnSetting
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
            {
                m_dgvGridView.Columns.Add(System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName), (System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName)));
                m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
            }
            #endregion
        }
        /// <summary>
        /// Captures the current grid layout as the selected profile and the default profile as the
        /// full field list, then shows the field picker modally. Its apply event runs
        /// m_objFrmUISelectFields_m_eventApplySelectFields, and the dialog is disposed once
        /// ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            CUIColumnInfo l_objAllColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objAllColumnInfo,Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objAllColumnInfo,m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }
        /// <summary>
        /// Saves the current grid layout under the form's Name. The designer hides this menu item.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Applies a new column profile, then rebinds the current data through table 0's default
        /// view. A non-ALL expiry filters that view. ALL clears the filter and sorts by
        /// nContractsTraded, highest first. The title and Tag are then rebuilt from table 1's
        /// nMsgTimeStamp when it is present.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[0] != null)
            {
                DataView l_objDataView = m_objDataSet.Tables[0].DefaultView;
                // Filtering here sets the RowFilter of table 0's DefaultView itself, so that view
                // stays filtered afterwards.
                if (m_TPComboBoxExpiry.Text != "ALL")
                {
                    l_objDataView = FilterOnExpDate(l_objDataView);
                }
                else
                {
                    l_objDataView.RowFilter = "";
                    l_objDataView.Sort = "nContractsTraded DESC";
                }
                m_dgvGridView.DataSource = l_objDataView;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    // nMsgTimeStamp is parsed as a date, shifted by
                                    // LORVADEX_TIME_ZONE_OFFSET seconds and formatted as
                                    // dd-MMMM-yyyy HH:mm. " IST" is appended only when that offset
                                    // is 0.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                    if (IsTitleVisible)
                                    {
                                        if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                        {
                                            this.Text = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            this.Text = "Derivatives  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                        }
                                    }
                                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                    {
                                        base.Tag = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        base.Tag = "Derivatives  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no rows to show, only the helper columns are hidden and the grid's data
                // source is left as it was.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
        }
        /// <summary>
        /// The export heading is the title, then a " &gt;&gt; Expiry Date: " part unless ALL is
        /// selected, then the last update text. Example: NSE with title "Stock Calls" and expiry
        /// ALL gives "Derivatives&gt;&gt; NSE Stock Calls &gt;&gt; " followed by
        /// m_strLastUpdateTime.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strMenuHeading;
            l_strMenuHeading = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
            {
                l_strMenuHeading = l_strMenuHeading + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
            }
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, "Derivatives>> NSE " + l_strMenuHeading + " >> " + m_strLastUpdateTime, "");
            }
            else
            {
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, "Derivatives>> MCX-SX " + l_strMenuHeading + " >> " + m_strLastUpdateTime, "");
            }
        }
        /// <summary>
        /// Opens the visual settings dialog, preloaded from the grid and label. Applying runs
        /// m_objVisualSettings_SetNewVisualSettings, which also closes the dialog, and the dialog
        /// is disposed here afterwards.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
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
        /// <summary>
        /// Applies stored visual settings during SetAttributes. Unlike the dialog handler it falls
        /// back to defaults: empty label colours become the terminal defaults, a missing label font
        /// name or zero size becomes Tahoma 12 bold, and empty header colours leave the current
        /// header colours alone.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            #region GridVisualSettings
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_Font;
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
            Font l_Font2;
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                // (FontStyle)1 is FontStyle.Bold, so this default label font is Tahoma 12 bold.
                l_Font2 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_Font2;
            }
            else
            {
                l_Font2 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_Font2;
            }
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            #endregion
            // The label panel takes the text box's new height after the font change, so the two
            // stay the same size.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        /// <summary>
        /// Snapshot of the current grid and label appearance, used to preload the dialog.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            #region Grid
            l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSetting.m_nFontSize = m_dgvGridView.Font.Size;
            l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
            l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            #endregion
            l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return l_objVisualSetting;
        }
        /// <summary>
        /// Applies the dialog's settings with no fallbacks, so empty colours are applied as they
        /// are. Besides the grid font it sets the cell and header fonts, which the zoom buttons
        /// read. The structure becomes m_objVisualSettingWorkSpace, which the label's LostFocus and
        /// the zoom buttons also use. With f_bSave it is also written under the form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_Font;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closes the dialog from inside its own apply event; the caller disposes it after
            // ShowDialog returns.
            m_objVisualSettings.Close();
            if (f_bSave == true)
            {
                WriteXMLVisualSettings(Name, f_objVisualSettings);
            }
        }

        #endregion
        #region PrintControl
        /// <summary>
        /// Refresh repaints the form before the preview is built. The print title is Tag, which
        /// holds the latest Derivatives title. The subtitle follows the Excel export heading
        /// without the exchange prefix.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            Refresh();
            string l_strMenuHeading;
            l_strMenuHeading = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
            {
                l_strMenuHeading = l_strMenuHeading + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
            }
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strMenuHeading + " >> " + m_strLastUpdateTime);
            PrintPreview();
        }
        /// <summary>
        /// Same heading as the preview, sent straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string l_strMenuHeading;
            l_strMenuHeading = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
            {
                l_strMenuHeading = l_strMenuHeading + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
            }
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strMenuHeading + " >> " + m_strLastUpdateTime);
            Print();
        }
        #endregion
        #region ScrollBarControl
        /// <summary>
        /// Applies a scroll bar choice to the grid and stores it in the base ScrollBars property,
        /// which SetAttributes reapplies. It leaves exactly one of the four menu items checked. The
        /// loop casts every drop-down item to ToolStripMenuItem, which holds because all four are
        /// menu items.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_objmenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objmenuItem.Checked = false;
            }
            ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each scroll bar item goes through SetScrollBars so the grid and the check marks stay in
        /// step.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion
        #region ShowHideControl
        /// <summary>
        /// Floating saves the docked location and detaches the form from its MDI parent. Unfloating
        /// moves it back to that location before FloatChildWindow(false). m_bIsFloatWindow lets
        /// SetAttributes restore the state.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        /// <summary>
        /// Hiding the title clears Text and ControlBox; showing it takes the text back from Tag.
        /// Size is then reset to m_objWindowTitleSize, recorded when the context menu opened, so
        /// toggling the title bar does not change the window's outer size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objWindowTitleSize;
        }
        /// <summary>
        /// The header panel holds the zoom buttons and both combos. Its visibility is stored for
        /// SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_panelForHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_panelForHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        #endregion
        #region FontSizeControl
        /// <summary>
        /// Reads the cell font size rounded to an integer and raises it by 2 while it is 20 or
        /// less, so these buttons never take it above 22. Example: 8.25 rounds to 8 and becomes 10.
        /// The new size is copied into m_objVisualSettingWorkSpace so the stored settings carry it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        /// <summary>
        /// Lowers the size by 2 only from 10 or more, so these buttons never take it below 8.
        /// Example: at 9 nothing changes, and 10 becomes 8.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        #endregion
        #region MenuStripControl
        /// <summary>
        /// Export to Excel is enabled only when four conditions hold: the privilege check passes,
        /// the grid has rows, it has more than three columns, and the global ExportToExcel switch
        /// is on. The current size is recorded for the title toggle. The handler ignores its
        /// arguments, which lets the grid's MouseDown call it with nulls.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            m_objWindowTitleSize = Size;
        }
        #endregion
        #region ColumnProfile
        /// <summary>
        /// Writes the new width into the profile entry at the column's display index, so it relies
        /// on that array following display order. ColumnDisplayIndexChanged rebuilds the array from
        /// the grid after each reorder.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// Clicks on the grid or the header panel bring this window above its siblings.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }
        private void m_panelForHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }
        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a column move, keeping it in display order
        /// for the width handler. Errors are logged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objUIColumnInfo);
                m_objColumnInfo = l_objUIColumnInfo;
            }
            catch (Exception eee)
            {
                CErrorLog.WriteLog("CFrmMostActiveCallsAllContracts", "m_dgvGridView_ColumnDisplayIndexChanged()", eee.Message, 1);
            }
        }
        #endregion
        #endregion

        #region Override Function
        /// <summary>
        /// Full setup: column profile, context menu, show/hide states, visual settings, timer
        /// wiring, exchange, index combo with first request, scroll bars and label. m_bIsFirstTime
        /// brackets it so that filling the combo sends no request. The request is sent once here,
        /// and only when FillDerivativesCallsCombo returns 0, that is, when its privilege check
        /// passes.
        /// </summary>
        public void SetAttributes()
        {
            this.m_bIsFirstTime = true;
            Tag = "Derivatives - Calls - All Contracts";
            // The profile is read from saved settings only when none is set yet, so a profile
            // assigned earlier is kept.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // When VisualSettings is set, the settings applied come from
            // m_objVisualSettingWorkSpace. Otherwise they are read from saved settings and become
            // the workspace settings.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            StartRefreshTimer();
            // During a workspace load the exchange comes from ReportTypeCode, overriding the
            // constructor argument: 2 selects 2 and anything else selects 1.
            if (CheckWorkSpaceLoad == true)
            {
                if (ReportTypeCode == 2)
                {
                    m_nSelectNSEAndMCXSE = 2;
                }
                else
                {
                    m_nSelectNSEAndMCXSE = 1;
                }
            }
            // The report type code in the filter criteria mirrors the chosen exchange.
            m_stFilterCriteria.m_nReportTypeCode = m_nSelectNSEAndMCXSE;
            if (FillDerivativesCallsCombo() == 0)
            {
                // Reset so the first request sends -1 as its last update time.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            // Reapplies the stored scroll bar choice and its check mark.
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            m_bIsFirstTime = false;
        }

        #endregion
        #region Additional Function
        /// <summary>
        /// Annotates each row of table 0 for the chart, quote, time and sales, and market watch
        /// commands, and builds the expiry list. Per row it copies sSymbol into SymbolForChart and
        /// Series into SeriesForChart, normalises the segment, and builds a key with the NSE or
        /// MCX-SX CreateKey. SeriesForChart is then replaced with expiry, strike and option type.
        /// Finally, an XX option type and any value that converts to decimal zero become DBNull, so
        /// they show blank.
        /// </summary>
        private void CreateChartKey()
        {
            Int32 l_nSegmentId = 0, l_nInstrumentType = 0, l_nFTCode = 0, l_nExpiryDate = 0, l_nStrkPrce = 0,l_nMCXUnderlying=0;
            string l_strScripName = "", l_strCompanyName = "", l_strKey = "", l_strSymbol = "", l_strSeries = "", l_strOptionTypeStr = "", l_strExpiryDate="";
            try
            {
                lock (m_objDataSet)
                {
                    // The expiry list is rebuilt from scratch for each response, with ALL first.
                    m_objArrryList.Clear();
                    if (!m_objArrryList.Contains("ALL"))
                    {
                        m_objArrryList.Add("ALL");
                    }
                    m_objArrayKeyCollection.Clear();
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Helper columns are added only once. Columns.Add with just a name creates
                        // string columns.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int l_nCount = 0; l_nCount < m_objDataSet.Tables[0].Rows.Count; l_nCount++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                l_strSymbol = m_objDataSet.Tables[0].Rows[l_nCount]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[l_nCount]["SymbolForChart"] = l_strSymbol;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sCompanyName"))
                            {
                                l_strCompanyName = m_objDataSet.Tables[0].Rows[l_nCount]["sCompanyName"].ToString();
                            }
                            string l_strComboSelcetion = l_strSymbol;
                            if (l_strSymbol.Equals(l_strComboSelcetion) || l_strCompanyName.Equals(l_strComboSelcetion))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                                {
                                    m_strSegmentId = m_objDataSet.Tables[0].Rows[l_nCount]["nSegmentId"].ToString();
                                    int.TryParse(m_strSegmentId, out m_nSegmentID);
                                    
                                    l_nSegmentId = m_nSegmentID;
                                    // The segment column may hold either a name such as "NSE" or a
                                    // numeric id. Both are normalised to the id the key builders
                                    // expect. A name parses as 0 above and is matched by the name
                                    // checks.
                                    if (m_strSegmentId == "BSE" || l_nSegmentId == (int)CCommonConstants.INFOFEED_UDPSEGMENT_TYPE.BSEFO)
                                    {
                                        l_nSegmentId = (int)CCommonConstants.INFOFEED_UDPSEGMENT_TYPE.BSEFO;
                                    }
                                    else if (m_strSegmentId == "NSE" || l_nSegmentId == (int)CNSEConstants.InfoFeedNSESegmentName.FAO)
                                    {
                                        l_nSegmentId = (int)CNSEConstants.InfoFeedNSESegmentName.FAO;
                                    }
                                    else if (m_strSegmentId == "MCX-SX" || l_nSegmentId == (int)CMCX_SE_Constants.InfoFeedMCXSESegmentName.SX)
                                    {
                                        l_nSegmentId = (int)CMCX_SE_Constants.InfoFeedMCXSESegmentName.SX;
                                    }
                                }
                                // The instrument code comes from nFTCode, or from TPILCode when
                                // nFTCode is absent. With neither column present, the previous
                                // row's value is kept, since these locals are not reset per row.
                                if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                {
                                    l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["nFTCode"]);
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                                {
                                    l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["TPILCode"]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    l_strScripName = m_objDataSet.Tables[0].Rows[l_nCount]["sInstrumentName"].ToString();
                                }

                                // The strike is scaled by 100 to an integer: 1250.5 becomes
                                // 125050. DBNull or a missing column gives 0.
                                if (m_objDataSet.Tables[0].Columns.Contains("nStrikePrice"))
                                {
                                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[l_nCount]["nStrikePrice"]))
                                    {
                                        l_nStrkPrce = 0;
                                    }
                                    else
                                    {
                                        Double l_dStrkPrce = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nCount]["nStrikePrice"]);
                                        l_nStrkPrce = Convert.ToInt32(l_dStrkPrce * 100);
                                    }
                                }
                                else
                                {
                                    l_nStrkPrce = 0;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDate"))
                                {
                                    // sExpiryDate must hold a whole number because it is converted
                                    // straight to Int32. A non-numeric value throws, and the outer
                                    // catch ends annotation of all remaining rows.
                                    l_nExpiryDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["sExpiryDate"]);
                                }
                                else
                                {
                                    l_nExpiryDate = 0;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    l_strOptionTypeStr = m_objDataSet.Tables[0].Rows[l_nCount]["sOptionType"].ToString();
                                }
                                else
                                {
                                    // Without an option type column XX is used; the code further
                                    // down clears XX to DBNull.
                                    l_strOptionTypeStr = "XX";
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDateValue"))
                                {
                                    l_strExpiryDate = m_objDataSet.Tables[0].Rows[l_nCount]["sExpiryDateValue"].ToString();
                                }
                                // The underlying identifier is read only for MCX; its CreateKey
                                // takes it where the NSE one takes the instrument name.
                                if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCX))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("nUnderlyingUniqueIdentifier"))
                                    {
                                        l_nMCXUnderlying = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["nUnderlyingUniqueIdentifier"]);
                                    }
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("Series"))
                                {
                                    l_strSeries = m_objDataSet.Tables[0].Rows[l_nCount]["Series"].ToString();
                                    m_objDataSet.Tables[0].Rows[l_nCount]["SeriesForChart"] = l_strSeries;
                                }
                                if (l_nSegmentId == (int)CNSEConstants.InfoFeedNSESegmentName.FAO)
                                {
                                    l_nInstrumentType = (int)CNSEConstants.InfoFeedNSEInstrumentTypes.FUTIDX;
                                    // A key failure ends annotation here. Rows already processed
                                    // keep their keys, the rest get none, and the expiry list
                                    // stays as built so far.
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, ASCIIEncoding.ASCII.GetBytes(l_strScripName), l_nExpiryDate, l_nStrkPrce, ASCIIEncoding.ASCII.GetBytes(l_strOptionTypeStr), ref l_strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[l_nCount]["Key"] = l_strKey;
                                    // SeriesForChart becomes expiry text, strike and option type.
                                    // The strike is integer-divided by 100 and ".00" appended, so
                                    // 125050 gives "1250.00".
                                    m_objDataSet.Tables[0].Rows[l_nCount]["SeriesForChart"] =l_strExpiryDate +" "+ Convert.ToString(l_nStrkPrce / 100)+".00 "+l_strOptionTypeStr.Trim();
                                }
                                else if (l_nSegmentId == (int)CMCX_SE_Constants.InfoFeedMCXSESegmentName.SX)
                                {
                                    l_nInstrumentType = (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTIDX;
                                    // The MCX-SX key takes the underlying identifier and puts the
                                    // option type before expiry and strike. The chart command
                                    // reads the split key's positions 4 to 6 in this same argument
                                    // order for MCX.
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType,  l_nFTCode, l_nMCXUnderlying, ASCIIEncoding.ASCII.GetBytes(l_strOptionTypeStr), l_nExpiryDate, l_nStrkPrce, ref l_strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[l_nCount]["Key"] = l_strKey;
                                    m_objDataSet.Tables[0].Rows[l_nCount]["SeriesForChart"] =l_strExpiryDate +" "+ Convert.ToString(l_nStrkPrce / 100) +".00 "+l_strOptionTypeStr.Trim();
                                }
                            }
                            // The first row whose expiry is missing from the list sorts the
                            // default view by sExpiryDate. It then adds every distinct
                            // sExpiryDateValue in that order, so later rows find theirs already
                            // present. Sorting on sExpiryDate rather than the display text sets
                            // the combo's order.
                            if (!m_objArrryList.Contains(Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["sExpiryDateValue"])))
                            {
                                DataView l_objDataView = m_objDataSet.Tables[0].DefaultView;
                                l_objDataView.Sort = "sExpiryDate ASC";
                                for (int l_nDataCount = 0; l_nDataCount < l_objDataView.Count; l_nDataCount++)
                                {
                                    if (!m_objArrryList.Contains(Convert.ToString(l_objDataView[l_nDataCount]["sExpiryDateValue"])))
                                        m_objArrryList.Add(Convert.ToString(l_objDataView[l_nDataCount]["sExpiryDateValue"]));
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                // Both cases of XX are cleared so no placeholder option type is
                                // displayed.
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["sOptionType"]) == "XX" || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["sOptionType"]) == "xx")
                                {
                                    m_objDataSet.Tables[0].Rows[l_nCount]["sOptionType"] = DBNull.Value;
                                }
                            }
                            // Every cell that converts to decimal zero is cleared. Cells that do
                            // not convert, such as text, throw and are left as they are. This runs
                            // after the key is built, so keys use the original values. Example: 0
                            // or 0.00 becomes blank, ABC stays.
                            for (int l_nColumnCount = 0; l_nColumnCount < m_objDataSet.Tables[0].Columns.Count; l_nColumnCount++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nCount][l_nColumnCount]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[l_nCount][l_nColumnCount] = DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region Label
        /// <summary>
        /// Restores the label colours from the workspace settings when editing ends.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        /// <summary>
        /// On click, the placeholder heading is selected whole so typing replaces it, and the box
        /// takes menu colours while being edited. The text box forces upper case, hence the ToUpper
        /// comparison.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        /// <summary>
        /// Keeps m_strLabel, which SetAttributes writes back into the box, in step with every edit.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and triggers LostFocus. Any
        /// other key first clears the placeholder.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }
        /// <summary>
        /// Shows or hides the label panel and stores the state for SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        #endregion
        #region Chart
        /// <summary>
        /// Sends a chart request for the row of the first selected cell, and needs rows and more
        /// than three columns. The row's hidden Key is split on '|', and expiry, strike and option
        /// type are read at exchange-specific positions. The strike is divided by 100 back to a
        /// price and formatted as 0.00.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;
            string l_strMenuHeading = "";
            string l_strStockId = "";
            string l_strSymbol = "";
            Int32 l_nExpiryDate = 0;
            string l_strOption = "";
            string l_strExpiryDate = "";
            string l_strOptionType = ""; Double l_dStrkPrce = 0.00;
            string l_strFormattedStrkprce = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                try
                {
                    if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null)
                    {
                        l_strStockId = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null)
                    {
                        l_strSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                    }

                    string[] l_strSubStrings = l_strStockId.Split('|');
                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCX))
                    {
                        l_strExpiryDate = l_strSubStrings[5].ToString();
                        l_strOptionType = Convert.ToString(l_strSubStrings[4]);
                        if (l_strSubStrings[6] != null && l_strSubStrings[6] != "")
                        {
                            l_dStrkPrce = Convert.ToDouble(l_strSubStrings[6]) / 100;
                        }
                        if (l_strExpiryDate != "" && l_strExpiryDate != null)
                        {
                            // MCX expiry is a count of seconds added to the base date parsed on
                            // the next line, then formatted as ddMMMyyyy in upper case.
                            l_nExpiryDate = Convert.ToInt32(l_strExpiryDate);
                            DateTime dt1 = Convert.ToDateTime("01/01/1970");
                            dt1 = dt1.AddSeconds(l_nExpiryDate);
                            l_strExpiryDate = dt1.Date.ToString("ddMMMyyyy").ToUpper();
                        }
                    }
                    else if(m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                    {
                        l_strExpiryDate = l_strSubStrings[4].ToString();
                        l_strOptionType = Convert.ToString(l_strSubStrings[6]);
                        if (l_strSubStrings[5] != null && l_strSubStrings[5] != "")
                        {
                            // The strike in the key is scaled by 100: 125050 becomes 1250.5 and is
                            // shown as 1250.50.
                            l_dStrkPrce = Convert.ToDouble(l_strSubStrings[5]) / 100;
                        }
                        if (l_strExpiryDate != "" && l_strExpiryDate != null)
                        {
                            // NSE expiry seconds are added to a different base date than for MCX,
                            // and the result uses the same ddMMMyyyy upper-case form.
                            l_nExpiryDate = Convert.ToInt32(l_strExpiryDate);
                            DateTime dt1 = Convert.ToDateTime("01/01/1980");
                            dt1 = dt1.AddSeconds(l_nExpiryDate);
                            l_strExpiryDate = dt1.Date.ToString("ddMMMyyyy").ToUpper();
                        }
                    }
                    l_strFormattedStrkprce = l_dStrkPrce.ToString("0.00");
                }
                catch (Exception) { }
                // The prefix depends on m_nSegmentID from the last row CreateChartKey processed,
                // not on the selected row. Any other segment leaves l_strOption empty.
                switch (m_nSegmentID)
                {
                    case (int)CCommonConstants.INFOFEED_UDPSEGMENT_TYPE.NSEFO:
                        l_strMenuHeading = "NSE";
                        l_strOption = l_strMenuHeading + " " + l_strSymbol.Trim() + " " + l_strExpiryDate + " " + l_strFormattedStrkprce + " "+ l_strOptionType;
                        break;
                    case (int)CCommonConstants.INFOFEED_UDPSEGMENT_TYPE.MCXSXFO:
                        l_strMenuHeading = "MCX-SX";
                        l_strOption = l_strMenuHeading + " " + l_strSymbol.Trim() + " " + l_strExpiryDate + " " + l_strFormattedStrkprce +" " + l_strOptionType;
                        break;
                }
            }
            // Sent even when nothing is selected, with an empty key and option text.
            fireApplychartevent(m_nMsgType, m_strViewType, l_strStockId, l_strOption);
        }
        #endregion
        #region MarketWatch
        /// <summary>
        /// Collects the distinct Key values of every grid row and lets CUIFunctions.InsertMsgCode
        /// work on the list. It then raises the market watch export event and clears the list so
        /// the next export starts empty.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0)
                return;
            m_objKeyArrayList.Clear();
            for (int l_nCount = 0; l_nCount < m_dgvGridView.Rows.Count; l_nCount++)
            {
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nCount].Cells["Key"].Value))
                {
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nCount].Cells["Key"].Value);
                }
            }
            CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            fireEventExportToMarketWatch(m_objKeyArrayList);
            m_objKeyArrayList.Clear();
        }
        #endregion
        #region Event
        /// <summary>
        /// A right click refreshes the menu's enabled state and selects the cell under the pointer,
        /// so the menu commands act on that row. Clicks outside the cells change no selection.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo l_hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                if (l_hitTest.RowIndex >= 0 && l_hitTest.ColumnIndex >= 0)
                {
                    m_dgvGridView[l_hitTest.ColumnIndex, l_hitTest.RowIndex].Selected = true;
                }
            }
        }
        /// <summary>
        /// Left-button drags go to the base form's drag handler. The designer sets AllowDrop on the
        /// grid.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {                
                m_DgvControl_MouseMove(sender, e);
            }
        }
        /// <summary>
        /// Sends the selected row's Key to the quote window with 0 as the segment id. It does
        /// nothing when the key is empty.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {

            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;
            int l_nSegmentID = 0;
            string l_strStockId = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strStockId = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
               
            }
            if (l_strStockId == "" || l_strStockId == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, l_strStockId, l_nSegmentID);
        }

        /// <summary>
        /// Same selection rule as Get Quote, for the time and sales window.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;
            
            Int32 l_nSegmentID = 0;
            string l_strStockId = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strStockId = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
                
            }
            if (l_strStockId == "" || l_strStockId == null)
            {
                return;
            }
            AttachTimeAndSalesEvent(l_strStockId, l_nSegmentID);
        }
        

        #endregion
        #region MovingWindow
        /// <summary>
        /// Copy and cut hand the whole form to the base events, and failures are logged.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmMostActiveCallsAllContracts", "m_ToolStripMenuItemCopyObject_Click()", ee.Message, 1);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmMostActiveCallsAllContracts", "m_ToolStripMenuItemCutObject_Click()", ee.Message, 1);
            }
        }
        #endregion

        #region DerivativesCalls
        /// <summary>
        /// Fills the index combo for the chosen exchange and selects an entry. It returns -1
        /// without touching the combo when the privilege check fails, so SetAttributes sends no
        /// request; otherwise it returns 0. Items are added only when absent, so repeated calls do
        /// not duplicate them. A saved IndexName is selected by its text; otherwise index 0 is
        /// selected, which is All Contracts Calls on a first fill.
        /// </summary>
        private int FillDerivativesCallsCombo()
        {
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 0)
                {
                    return -1;
                }
                if (!m_ComboBoxDerCalls.Items.Contains("All Contracts Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("All Contracts Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY 50 Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY 50 Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY NEXT 50 Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY NEXT 50 Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY IT Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY IT Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY BANK Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY BANK Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY 100 Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY 100 Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("NIFTY MIDCAP 50 Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("NIFTY MIDCAP 50 Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("Mini NIFTY Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("Mini NIFTY Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("Stock Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("Stock Calls");
                }

            }
            else
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 0)
                {
                    return -1;
                }
                if (!m_ComboBoxDerCalls.Items.Contains("All Contracts Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("All Contracts Calls");
                }
                if (!m_ComboBoxDerCalls.Items.Contains("SX40 Calls"))
                {
                    m_ComboBoxDerCalls.Items.Add("SX40 Calls");
                }
            }
            if (IndexName != null && IndexName != "")
            {
                m_ComboBoxDerCalls.Text = IndexName;
            }
            else
            {
                m_ComboBoxDerCalls.SelectedIndex = 0;
            }
            return 0;
        }
        /// <summary>
        /// A new index choice starts again with -1 as the last update time. Outside SetAttributes
        /// the request goes out at once; during SetAttributes, m_bIsFirstTime holds it back.
        /// </summary>
        private void m_ComboBoxDerCalls_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nLastUpdateTime = -1;
            if (!m_bIsFirstTime)
            {
                FormAndProcessRequest();
            }
        }
        #endregion
        #region TopRightCornerButton
       /// <summary>
       /// The designer hides the window option items. These handlers keep m_bMinimize and
       /// m_bMaximize in step with the window state.
       /// </summary>
       private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Minimising clears the maximised flag.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// Because m_bMaximize is cleared just before the test, every click takes the first branch:
        /// the minimised flag is cleared, the window is marked maximised and Maximise(this) runs.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        /// <summary>
        /// After a workspace load, the first restore returns to the default size and location.
        /// Otherwise a maximised window returns to m_objRestoreSize and m_objLocation, while a
        /// minimised window that is not maximised is maximised.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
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
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion
#endregion
        #region Core Function
        /// <summary>
        /// Runs the data request for m_stRequestStructure with m_objDataSet passed by reference,
        /// and annotates the rows when table 0 has any. The lock keeps CallBackOnMainThread from
        /// binding the set while it is being filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        CreateChartKey();
                    }
                }
            }
        }
        /// <summary>
        /// Binds the response to the grid and updates dependent state under the same lock. That
        /// state is the backup copy for expiry filtering, MaxTimeStamp for the next request, the
        /// title and Tag with the LUT text, and the expiry combo. The timer is restarted at the end
        /// and also in the catch, so one failed response does not stop refreshing.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0]; 
                            // The backup is taken right after binding, and the expiry combo
                            // filters it, so filtering works on the latest bound response.
                            m_objDataSetBKP = m_objDataSet.Copy();
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        // Stored as the last update time that the next timer
                                        // request sends.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                            if (IsTitleVisible)
                                            {
                                                if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                                {
                                                    this.Text = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                                }
                                                else
                                                {
                                                    this.Text = "Derivatives  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                                }
                                            }
                                            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                            {
                                                base.Tag = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                base.Tag = "Derivatives  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                        }

                    }
                    else
                    {
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                    // The expiry combo is rebuilt from m_objArrryList. When table 0 is empty, that
                    // list is first reset to ALL alone.
                    m_TPComboBoxExpiry.Items.Clear();                    
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count == 0)
                        {
                            m_objArrryList.Clear();
                            if (!m_objArrryList.Contains("ALL"))
                            {
                                m_objArrryList.Add("ALL");
                            }
                        }
                    }
                  
                    for (int l_nCount = 0; l_nCount < m_objArrryList.Count; l_nCount++)
                    {
                        if (!m_TPComboBoxExpiry.Items.Contains(Convert.ToString(m_objArrryList[l_nCount])))
                        {
                            m_TPComboBoxExpiry.Items.Add(Convert.ToString(m_objArrryList[l_nCount]));
                        }
                    }
                    // A previous expiry that is still listed is reselected, and the filter handler
                    // is called directly so the new backup data is filtered. Otherwise index 0 is
                    // selected, which is ALL whenever the list was rebuilt.
                    if (m_strSelectedExpiry != "")
                    {
                        if (m_TPComboBoxExpiry.Items.Contains(m_strSelectedExpiry))
                        {
                            m_TPComboBoxExpiry.Text = m_strSelectedExpiry;
                            m_TPComboBoxExpiry_SelectedIndexChanged(null, null);
                        }
                        else
                        {
                            m_TPComboBoxExpiry.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_TPComboBoxExpiry.SelectedIndex = 0;
                    }
                    // The next refresh is scheduled only after the grid and combos are updated.
                    m_objRefreshTimer.Start();
                }
                
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmMostActiveCallsAllContracts", "CallBackOnMainThread()", ee.Message, 1);
                m_objRefreshTimer.Start();
            }
        }

        #endregion
        /// <summary>
        /// Showing the window sends a request and starts the timer, except while m_bIsFormLoad is
        /// still set from Load. Hiding the window stops the timer, so a hidden window does not
        /// refresh. The flag is cleared after the first change either way.
        /// </summary>
        private void CFrmMostActiveCallsAllContracts_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                m_bIsFormLoad = false;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Each typed character goes, with the grid and the sSymbol column name, to
        /// CCommonFunctions.SearchSymbolInGrid. Errors are ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView,e,"sSymbol");
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Rebinds the grid to the backup rows matching the chosen expiry, without a new request.
        /// The backup's default view is first copied to a standalone table, so filtering never
        /// touches the backup. Matching rows are imported into an empty clone of the backup's
        /// schema, which the grid binds to. The choice is saved for reselection after refresh and
        /// in the filter criteria.
        /// </summary>
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataSet l_objDataSet = new DataSet();
                DataView l_objDataView =new DataView();
                int l_nTotalCount = 0;
                if (m_objDataSetBKP.Tables.Count > 0)
                {
                    l_objDataView = m_objDataSetBKP.Tables[0].DefaultView;
                    l_objDataSet.Tables.Add(l_objDataView.ToTable());
                    l_objDataView = l_objDataSet.Tables[0].DefaultView;
                    // Clone copies the backup's tables and columns but no rows.
                    l_objDataSet = new DataSet();
                    l_objDataSet = m_objDataSetBKP.Clone();
                    if (m_TPComboBoxExpiry.Text != "ALL")
                    {
                        l_objDataView = FilterOnExpDate(l_objDataView);
                    }
                    l_nTotalCount = l_objDataView.Count;
                    for (int l_Count = 0; l_Count < l_nTotalCount; l_Count++)
                    {
                        l_objDataSet.Tables[0].ImportRow(l_objDataView[l_Count].Row);
                    }
                    m_dgvGridView.DataSource = l_objDataSet.Tables[0];
                }
                m_strSelectedExpiry = m_TPComboBoxExpiry.Text;
                m_stFilterCriteria.m_strVolume = m_TPComboBoxExpiry.Text;
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExpiry_SelectedIndexChanged()", ee.Message, 1);
            }
        }
        /// <summary>
        /// Sets a RowFilter on the view it is given, matching sExpiryDateValue to the combo text,
        /// which changes that view in place, and returns the same view. Single quotes are doubled
        /// inside the filter expression, so O'X becomes 'O''X'. For ALL, or if setting the filter
        /// throws, the view comes back unchanged.
        /// </summary>
        private DataView FilterOnExpDate(DataView f_objDataView)
        {
            DataView l_objDataView = new DataView();
            try
            {
                l_objDataView = f_objDataView;
                if (m_TPComboBoxExpiry.Text != "ALL")
                {
                    l_objDataView.RowFilter = "[sExpiryDateValue] = '" + m_TPComboBoxExpiry.Text.Trim().Replace("'", "''") + "'";
                }
            }
            catch (Exception)
            {
            }
            return l_objDataView;
        }
    }
}
