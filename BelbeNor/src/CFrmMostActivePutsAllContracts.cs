/*
 * Shows a refreshing grid of the most active put contracts for one of two derivative segments,
 * picked by the short passed to the constructor, with one combo for the contract group and a
 * second that narrows the rows by expiry. FormAndProcessRequest turns the chosen group into
 * m_stRequestStructure, whose filter bytes carry the last update time, and starts the base class's
 * asynchronous step. ProcessFunctionAsync fills m_objDataSet under a lock, and CreateChartKey adds
 * hidden key, chart symbol and series columns and builds the expiry list. CallBackOnMainThread
 * then binds the grid, keeps a backup copy for expiry filtering, updates the title and restarts
 * the 90 second refresh timer, whose tick stops it and repeats the request. The other handlers
 * cover the column profile, visual settings, zoom, printing, export, show/hide and window options,
 * and pass the selected row's key to the chart, quote, time and sales and market watch events.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Text;

namespace BelbeNor
{
    public partial class CFrmMostActivePutsAllContracts : frmUIBaseAsync
    {
        #region Variables
        private object m_nLockVar = new object();
        private bool m_bIsFirstTime = false;
        public string m_strFormName = "CFrmMostActivePutsAllContracts";
        /// <summary>
        /// Holds the response: table 0 is the contract rows that the grid shows, and table 1, when
        /// present, carries the MAX_TIMESTAMP and MSG_TIMESTAMP values that the callback reads.
        /// ProcessFunctionAsync, CreateChartKey and CallBackOnMainThread lock on this field, so the
        /// fill, the key pass and the binding do not interleave.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Scratch value for the zoom buttons; each click reloads it from the grid's current cell
        /// font, so it holds no state between clicks.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Text appended to the title: CUIConstants.LUT plus the shifted timestamp, with
        /// CUIConstants.IST added when the offset is zero. It stays at its previous value until a
        /// response carries a non-empty MSG_TIMESTAMP.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private int m_nSelectedRowIndex = 0;
        private string m_strSegmentId = "";
        /// <summary>
        /// Segment of the last row that CreateChartKey processed, mapped to a segment constant
        /// where one matches. The chart handler switches on it, so it reflects the last row and not
        /// the selected one.
        /// </summary>
        private int m_nSegmentID = 0;
        /// <summary>
        /// Which derivative segment the form serves. It is compared with
        /// INFOFEED_DERIVATIVE_SEGMENT.NSE and .MCXSX throughout, and on a workspace restore
        /// SetAttributes replaces it with 2 or 1 based on ReportTypeCode.
        /// </summary>
        private short m_nSelectNSEAndMCXSE = 0;
        /// <summary>
        /// Message type and view name passed unchanged to fireApplychartevent by the chart handler.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Scratch list for the market watch export. It is filled with distinct row keys, sent, and
        /// then cleared again.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Last update time placed in the request filter. It starts at -1 and goes back to -1 when
        /// the group changes. After each response, CallBackOnMainThread stores that response's
        /// MAX_TIMESTAMP here so the next refresh sends it.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        /// <summary>
        /// Display name of the selected group. FormAndProcessRequest sets it, and the title, Tag,
        /// print headings and export names all read it.
        /// </summary>
        private string m_strTitle = "";
        /// <summary>
        /// Expiry choices for m_TPComboBoxExpiry: CUIConstants.FNO_ALL first, then each distinct
        /// C_EXPIRY_DATE text. CreateChartKey rebuilds this list and CallBackOnMainThread copies it
        /// into the combo.
        /// </summary>
        private ArrayList m_objArrryList = new ArrayList();
        /// <summary>
        /// Expiry the user last chose. It is kept across refreshes so the callback can reselect it
        /// and reapply the filter, and on a workspace restore Load seeds it from Volume.
        /// </summary>
        private string m_strSelectedExpiry = "";
        /// <summary>
        /// Copy of m_objDataSet taken at each binding. The expiry filter reads only from this copy,
        /// so filtering never changes the live response set.
        /// </summary>
        private DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Built by FormAndProcessRequest and read again by ProcessFunctionAsync when the base runs
        /// the asynchronous step, so it must be complete before StartAsyncProcess is called.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Select fields dialog. It is shown modally and disposed at the end of the same click
        /// handler.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        #endregion

        #region CTOR
        /*Constructor*/
        public CFrmMostActivePutsAllContracts(short f_nSelectNSEAndMCXSE)
        {
            // InitializeComponent must run first, because every following line uses controls that
            // it creates.
            InitializeComponent();
            m_nSelectNSEAndMCXSE = f_nSelectNSEAndMCXSE;
            // Width and height come from inherited fields. The resulting size is also kept in
            // m_objWindowTitleSize so that toggling the title can restore it.
            this.Size = new Size(m_nWidth, m_nHeight);
            // Grid setup and the chart and market watch options are inherited helpers; they run
            // before any data is bound.
            SetGridProperties(m_dgvGridView, false);
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            // Records the grid's laid-out Y position in the inherited field once
            // InitializeComponent has placed the grid.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }
        #endregion

        #region Public Functions
        /*This function is used for getting name of form*/
        public string GetWindowName()
        {
            return CUIConstants.FrmCFrmMostActivePutsAllContracts;
        }

        /*This function is used to format and process web request*/
        public void FormAndProcessRequest()
        {
            // Segment and instrument type depend only on m_nSelectNSEAndMCXSE; the group combo
            // decides just the message code and the title. Any value other than NSE falls through
            // to the MCX-SE constants.
            int nSegmentID = 0;
            int nInstrumentType = 0;

            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                nSegmentID = CNSEConstants.InfoFeedNSESegmentId;
                nInstrumentType = Convert.ToInt16(CNSEConstants.InfoFeedNSEInstrumentTypes.FUTIDX);
            }
            else
            {
                nSegmentID = CMCX_SE_Constants.InfoFeedMCXSESegmentId;
                nInstrumentType = Convert.ToInt16(CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTIDX);
            }

            // A fresh structure is built on every call, so no field from an earlier request
            // carries into this one; user id and key are left null.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;

            // The combo text is matched against the CUIConstants group names. Text that matches no
            // case leaves the message code as the fresh structure holds it, and leaves m_strTitle
            // at its previous value.
            string strIndexName = m_ComboBoxDerPuts.Text;

            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                switch (strIndexName)
                {
                    case CUIConstants.Derivative_NSE_AllContracts_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_ALL_CONTRACTS_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_AllContracts_Puts;
                        break;
                    case CUIConstants.Derivative_NSE_NIFTY_BANK_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTYBANK_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_BANK_Puts;
                        break;
                    case CUIConstants.Derivative_NSE_NIFTY_100_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTY100_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_100_Puts;
                        break;

                    case CUIConstants.Derivative_NSE_NIFTY_IT_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTYIT_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_IT_Puts;
                        break;

                    case CUIConstants.Derivative_NSE_NIFTY_NEXT_50_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTY_NEXT50_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_NEXT_50_Puts;
                        break;

                    case CUIConstants.Derivative_NSE_NIFTY_50_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTY50_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_50_Puts;
                        break;
                    case CUIConstants.Derivative_NSE_Stock_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTY50STOCK_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_Stock_Puts;
                        break;
                    case CUIConstants.Derivative_NSE_NIFTY_MIDCAP_50_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_NIFTY_MIDCAP_50_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_NIFTY_MIDCAP_50_Puts;
                        break;
                    case CUIConstants.Derivative_NSE_Mini_NIFTY_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_MINI_NIFTY_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_Mini_NIFTY_Puts;
                        break;
                }
            }
            else
            {
                switch (strIndexName)
                {
                    // The MCX-SE list reuses the NSE all contracts entry, so that choice sends
                    // eNSE_ALL_CONTRACTS_PUTS together with the MCX-SE segment id set below.
                    case CUIConstants.Derivative_NSE_AllContracts_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eNSE_ALL_CONTRACTS_PUTS);
                        m_strTitle = CUIConstants.Derivative_NSE_AllContracts_Puts;
                        break;
                    case CUIConstants.Derivative_MCXSX_SX40_Puts:
                        m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.eMCXSE_SX40_PUTS);
                        m_strTitle = CUIConstants.Derivative_MCXSX_SX40_Puts;
                        break;
                }
            }

            // The group title is also kept in the inherited filter criteria, beside the report
            // type code and expiry that other handlers store there.
            m_stFilterCriteria.m_strIndexName = m_strTitle;

            m_stRequestStructure.l_nSegmentId = nSegmentID;
            m_stRequestStructure.l_nInstrumentType = nInstrumentType;

            // The filter bytes are ASCII text of the form |a=15|b=t|, where a and b are the
            // integer values of InstrumentFilterCriteria.eMsgCode and eMsgLastUpdateTime and t is
            // m_nLastUpdateTime. On the first request after a group change t is -1, so the text
            // ends in =-1|. After a response, t is that response's MAX_TIMESTAMP.
            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes((Convert.ToString('|') +
                             (Convert.ToInt32(InstrumentFilterCriteria.eMsgCode)) +
                             "=" +
                             15 +
                             (Convert.ToString('|') +
                           (Convert.ToInt32(InstrumentFilterCriteria.eMsgLastUpdateTime)) +
                             "=" +
                             m_nLastUpdateTime +
                             (Convert.ToString('|')))
                             ));

            // Passes the form and the structure just built; ProcessWebRequest then starts the
            // asynchronous step, which reads m_stRequestStructure again.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /*This function is used for processing web request*/
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {

            // Exceptions here are swallowed. If anything before StartAsyncProcess throws, no
            // request goes out and no callback arrives to restart the refresh timer.
            try
            {
                // Until a response supplies a timestamp, the caption is Derivative plus the group
                // title plus the previous last update text; the callback adds the segment name
                // later. Tag is written even when the title is hidden, because the title toggle
                // reads the caption back from Tag.
                if (this.IsTitleVisible == true)
                {
                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                    {
                        this.Text = CUIConstants.Derivative + m_strTitle + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Text = CUIConstants.Derivative + m_strTitle + m_strLastUpdateTime;
                    }
                }
                this.Tag = CUIConstants.Derivative + m_strTitle + m_strLastUpdateTime;

                // Hides the three helper columns that CreateChartKey adds. With
                // AutoGenerateColumns off they exist in the grid only when the column profile
                // lists them, hence the Contains checks.
                if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                {
                    m_dgvGridView.Columns[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SYM_FOR_CHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SERIES_FOR_CHART].Visible = false;
                }

                // Hands off to the base class's asynchronous machinery; the overrides
                // ProcessFunctionAsync and CallBackOnMainThread below are its fill step and its
                // display step.
                StartAsyncProcess();

            }
            catch (Exception f_objException)
            {

            }
        }

        #endregion

        #region Events
        /*This function get called on load event of the form CFrmMostActivePutsAllContracts*/
        private void CfrmDerivativesMostActivePutsAllContracts_Load(object sender, EventArgs e)
        {
            try
            {
                // Marks the load so that the VisibleChanged handler that follows skips its own
                // request; that handler clears the flag again.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = this.Size;
                // On a normal open, SetAttributes builds the form and sends the first request. On
                // a workspace restore it is not called here, because its workspace branch works
                // only while CheckWorkSpaceLoad is still true; this handler then only picks up the
                // saved expiry and the default geometry.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();

                }
                else
                {
                    // Volume holds the saved expiry choice, which the callback reselects once the
                    // expiry combo has been filled.
                    if (!string.IsNullOrEmpty(this.Volume))
                    {
                        m_strSelectedExpiry = this.Volume;
                    }


                    // A form restored maximised takes the defaults as its restore size and
                    // location, so a later Restore has somewhere to return to.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }

                }

                // Cleared last, so anything that checks the flag afterwards treats the form as
                // normally opened.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f_objException)
            {

            }
        }

        /*This function get called on KeyDown event of the form CfrmDerivativesMostActivePutsAllContracts*/
        private void CfrmDerivativesMostActivePutsAllContracts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set on the form, so these keys arrive here even while the grid has
                // focus. Escape closes the form before the zoom checks run.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the keypad or the main keyboard plus or minus key reuses the
                // zoom button handlers, with the same size limits.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }

            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CfrmDerivativesMostActivePutsAllContracts_KeyDown()", f_objException.Message, (short)CUIConstants.MsgType.eERROR);
            }

        }

        /*This function get called on FormClosing event of the form CfrmDerivativesMostActivePutsAllContracts*/
        public void CfrmDerivativesMostActivePutsAllContracts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer so that no further requests are formed for a closed form.
            m_objRefreshTimer.Stop();
        }

        /*This function is used for initializing and starting auto refresh timer*/
        private void StartRefreshTimer()
        {
            // Only subscribes the tick handler and sets the interval, 90 * 1000 = 90000 ms.
            // Starting the timer is left to CallBackOnMainThread and the VisibleChanged handler.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32((90 * 1000));
        }

        /*This function get called when auto refresh timer get elapsed*/
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stops before requesting, so the timer stays quiet while a request is in flight.
            // CallBackOnMainThread starts it again, which puts 90 seconds between the handling of
            // one response and the next timed request.
            m_objRefreshTimer.Stop();

            FormAndProcessRequest();
        }

        /*This function is used for updating grid view*/
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Columns are rebuilt from scratch and auto generation is switched off, so only the
            // profile's columns appear even though the bound table has more.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            // Takes the first m_nNoOfSelectedColumns entries of m_objColumnAttr, whose names and
            // display names are ASCII byte arrays. For example, with 5 selected columns 5 grid
            // columns are added, each bound through DataPropertyName to the table column of the
            // same name, with its width and alignment copied to both the cells and the header.
            for (int _Increment = 0; _Increment < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; _Increment++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[_Increment].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[_Increment].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_Increment].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[_Increment].m_Alignment;
            }

        }

        /*This function get called on click event of menu item MenuItemSelectFields*/
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Snapshots the grid's current columns as the active profile and loads the default
            // profile by form name, so the dialog can offer both.
            CUIColumnInfo _objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref _objColumnInfo);

            m_objColumnInfo = _objColumnInfo;

            CUIColumnInfo _objLocalColumnInfo = new CUIColumnInfo();

            ReturnDefaultProfile(ref _objLocalColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(_objLocalColumnInfo, m_objColumnInfo);

            // The dialog applies its choice through this event while it is still open. It is
            // disposed as soon as ShowDialog returns.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

            m_objFrmUISelectFields.TopMost = true;

            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /*This function get called on click event of menu item MenuItemSaveColumnProfile*/
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Rebuilds the profile from the grid so the saved widths and order match what is on
            // screen, then writes it under the form name.
            CUIColumnInfo _objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref _objColumnInfo);

            m_objColumnInfo = _objColumnInfo;

            WriteXmlUISettings(this.Name, m_objColumnInfo);

            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", CUIConstants.TICKER_MVT_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /*This function get called when the select fields dialog applies a column profile*/
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns, then rebinds to the live table's DefaultView rather than
            // to the detached table that the expiry handler binds. Any expiry filter therefore
            // lands on that shared view.
            m_objColumnInfo = f_objColumnInfo;

            UpdateColumnProfileInGridView(m_objColumnInfo);

            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
            {
                DataView _objDataView = m_objDataSet.Tables[0].DefaultView;

                // With a specific expiry chosen, FilterOnExpDate sets RowFilter on this same view.
                // With FNO_ALL the filter is cleared and rows are sorted by nContractsTraded,
                // highest first.
                if (m_TPComboBoxExpiry.Text != CUIConstants.FNO_ALL)
                {
                    _objDataView = FilterOnExpDate(_objDataView);
                }
                else
                {
                    _objDataView.RowFilter = "";
                    _objDataView.Sort = "nContractsTraded DESC";
                }

                m_dgvGridView.DataSource = _objDataView;

                
                // Hides the helper columns again, since they reappear whenever the new profile
                // lists them.
                if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                {
                    m_dgvGridView.Columns[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SYM_FOR_CHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SERIES_FOR_CHART].Visible = false;
                }

                // The title refresh matches CallBackOnMainThread's, segment name included, so
                // applying a profile also updates the last update text when table 1 has a
                // timestamp.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains(CTouchlineConstants.MSG_TIMESTAMP))
                            {
                                if (m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP] != null && m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP].ToString() != "")
                                {
                                    // The timestamp text is parsed, shifted by
                                    // LORVADEX_TIME_ZONE_OFFSET seconds and formatted as
                                    // dd-MMMM-yyyy HH:mm. For example, with an offset of 0 it is
                                    // shown unshifted, with LUT before it and IST after it.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = CUIConstants.LUT + m_strLastUpdateTime;
                                    if ((CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0))
                                    {
                                        m_strLastUpdateTime += CUIConstants.IST;
                                    }
                                    if (this.IsTitleVisible == true)
                                    {
                                        if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                        {
                                            this.Text = CUIConstants.Derivative + CUIConstants.NSE + m_strTitle + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            this.Text = CUIConstants.Derivative + CUIConstants.MCXSX + m_strTitle + m_strLastUpdateTime;
                                        }
                                    }
                                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                    {
                                        base.Tag = CUIConstants.Derivative + CUIConstants.NSE + m_strTitle + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        base.Tag = CUIConstants.Derivative + CUIConstants.MCXSX + m_strTitle + m_strLastUpdateTime;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                // With no data loaded, only the helper columns are hidden and the grid keeps its
                // new, empty profile columns.
                if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                {
                    m_dgvGridView.Columns[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SYM_FOR_CHART].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                {
                    m_dgvGridView.Columns[CInfoFeedConstants.SERIES_FOR_CHART].Visible = false;
                }
            }
        }

        /*This function get called on click event of menu item exportToExcelToolStripMenuItem*/
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export name is the title plus the expiry when one other than FNO_ALL is chosen.
            // The combo text is upper-cased before it is compared with FNO_ALL.
            string strName = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != CUIConstants.FNO_ALL)
            {
                strName = strName + CUIConstants.ExPIRY_DATE + m_TPComboBoxExpiry.Text;
            }

            // The segment changes only the exchange label in the heading line; both calls pass the
            // same grid, title and empty last argument.
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, "Derivatives >> NSE " + strName + CUIConstants.GREATER_GREATER + m_strLastUpdateTime, "");
            }
            else
            {
                OpenExcelForCsvvString(m_dgvGridView, this,
                                       m_strTitle,
                                       "Derivatives >> MCX-SX " + strName + CUIConstants.GREATER_GREATER + m_strLastUpdateTime, 
                                       "");
            }
        }

        /*This function get called on click event of menu item ToolStripMenuItemVisualSettings*/
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog starts from the grid's current look through FillSettingStructure and
            // reports back through IntializeNewVisualSettings, whose handler also closes it.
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

        /*This function is used for setting visual settings*/
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Used during setup. Even rows and the grid background share one colour, and the same
            // fore colour goes to both row styles.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // Only the grid's Font is set here, not DefaultCellStyle.Font, which is what the zoom
            // buttons change and FillSettingStructure reads for size.
            Font _objGridCellFont = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = _objGridCellFont;

            // An empty label colour means none was saved, so the market watch default is used
            // instead.
            if (f_objVisualSettings.m_stLblBackColor != System.Drawing.Color.Empty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (f_objVisualSettings.m_stLblForeColor != System.Drawing.Color.Empty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            Font _objHeadeingCellFont;

            // A null font name or a zero size likewise falls back to the default Tahoma name, size
            // and style constants.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                _objHeadeingCellFont = new Font(CUIConstants.Terminal_MarketWatch_Default_Tahoma,
                                        Convert.ToSingle(CUIConstants.Terminal_MarketWatch_Default_LblFontSize),
                                        (FontStyle)Convert.ToInt32(CUIConstants.Terminal_MarketWatch_Default_LblFontStyle));

                m_TxtBoxLabel.Font = _objHeadeingCellFont;
            }
            else
            {
                _objHeadeingCellFont = new Font(f_objVisualSettings.m_strLblFontName,
                                          f_objVisualSettings.m_nLblFontSize,
                                          f_objVisualSettings.m_nLblFontStyle);

                m_TxtBoxLabel.Font = _objHeadeingCellFont;
            }

            // Header colours are overwritten only when a value was saved; otherwise the grid keeps
            // its current header style.
            if (f_objVisualSettings.m_objColumnBackColor != System.Drawing.Color.Empty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (f_objVisualSettings.m_objColumnForeColor != System.Drawing.Color.Empty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // Keeps the label panel as tall as the text box, whose height follows its font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /*This function is used for filling visual setting structure*/
        private CVisualSettingStructure FillSettingStructure()
        {
            // Captures the current appearance for the dialog. Font name and style come from the
            // grid's Font but the size comes from DefaultCellStyle.Font, so the dialog shows any
            // zoomed size.
            CVisualSettingStructure _objVisualSetting = new CVisualSettingStructure();

            _objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            _objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            _objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            _objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            _objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            _objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            _objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            _objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

            _objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            _objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            _objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            _objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            _objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            _objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            _objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return _objVisualSetting;
        }

        /*This function is used for applying visual settings chosen in the visual settings dialog*/
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, values are applied as given with no fallbacks. The font
            // goes to the grid, its cells and its headers, which also replaces any zoomed size.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font _objGridCellFont = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = _objGridCellFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);

            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                     f_objVisualSettings.m_nFontSize,
                                     f_objVisualSettings.m_nFontStyle);


            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            Font _objHeadeingCellFont = new Font(f_objVisualSettings.m_strLblFontName,
                                      f_objVisualSettings.m_nLblFontSize,
                                      f_objVisualSettings.m_nLblFontStyle);

            m_TxtBoxLabel.Font = _objHeadeingCellFont;

            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // Becomes the workspace copy that the label focus handlers and the zoom buttons read.
            // The dialog is then closed from inside its own event.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();

            // Written to the settings store only when the dialog asks for a save.
            if (f_bSave == true)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /*This function get called on click event of menu item PrintPreview*/
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Refresh repaints first so the grid is current. Base Tag supplies the heading title,
            // and the second line is the group, any expiry, and the last update text.
            this.Refresh();

            string strName = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != CUIConstants.FNO_ALL)
            {
                strName = strName + CUIConstants.ExPIRY_DATE + m_TPComboBoxExpiry.Text;
            }

            SetPrinterParameters(m_dgvGridView,
                           base.Tag.ToString(), strName + CUIConstants.GREATER_GREATER + m_strLastUpdateTime);
            PrintPreview();
        }

        /*This function get called on click event of menu item ToolStripMenuItemPrint*/
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Same headings as print preview, but printed directly without the preview.
            string strName = m_strTitle;
            if (m_TPComboBoxExpiry.Text.ToUpper() != CUIConstants.FNO_ALL)
            {
                strName = strName + CUIConstants.ExPIRY_DATE + m_TPComboBoxExpiry.Text;
            }

            SetPrinterParameters(m_dgvGridView,base.Tag.ToString(), strName + CUIConstants.GREATER_GREATER + m_strLastUpdateTime);
            Print();
        }

        /*This function get called on Checkedchanged event of menu item ToolStripMenuItemFloat*/
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating remembers the docked position and detaches from the MDI parent before the
            // base floats the window. Docking back restores that position first, then lets the
            // base re-dock.
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                base.FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                base.FloatChildWindow(false);
            }
        }

        /*This function get called on Checkedchanged event of menu item ToolStripMenuItemTitle*/
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // The caption is taken from Tag, which ProcessWebRequest and the callback keep current
            // even while the title is hidden. Size is reset afterwards to the size saved when the
            // menu opened, because showing or hiding the control box and caption can change the
            // window size.
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                this.Text = base.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }

            this.Size = m_objWindowTitleSize;
        }

        /*This function get called on Checkedchanged event of menu item ToolStripMenuItemHeader*/
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The visibility flags set here and in the other show/hide handlers are what
            // SetAttributes reads back into the menu checks.
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /*This function get called on Click event of button m_btnZoomIn*/
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Size is read from DefaultCellStyle.Font and rounded with Convert.ToInt32, which
            // rounds halves to even; for example, 8.25 gives 8 and then 10 is set. Growth stops
            // only when the size is above 20, so 20 can still step to 22.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont > 20)
            {
                return;
            }

            m_nCurrentFont = m_nCurrentFont + 2;
            m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

            // The workspace copy follows the zoom so that a saved workspace keeps the new size.
            if (null != m_objVisualSettingWorkSpace)
            {
                m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
            }
        }

        /*This function get called on Click event of button m_btnZoomOut*/
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Shrinking stops below 10: 10 steps down to 8, and 8 or 9 then stay where they are.
            if (m_nCurrentFont < 10)
            {
                return;
            }


            m_nCurrentFont = m_nCurrentFont - 2;
            m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

            if (null != m_objVisualSettingWorkSpace)
            {
                m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
            }

        }

        /*This function get called on Opening event of menu item ContextMenuStrip*/
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export Excel is enabled only when the privilege check is non-zero, the grid has rows
            // and more than 3 columns, and CUIFunctions.ExportToExcel is set. The same 3 column
            // floor guards the chart, quote and time and sales handlers.
            if (CUIFunctions.IsUserPrivilegesAllowed((Int32)WebServiceConstant.eReportsName.eDERIVATIVES, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {

                if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <= 3))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;

                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            // Also refreshes the saved window size that the title toggle restores.
            m_objWindowTitleSize = this.Size;
        }

        /*This function get called on ColumnWidthChanged event of the datagrid view*/
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Indexes the profile by the column's display position, so the entries in
            // m_objColumnAttr must follow display order for the width to land on the right column.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /*This function get called on MouseUp event of the datagrid view*/
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the grid or the header panel brings this child window to the front.
            this.BringToFront();
        }

        /*This function get called on MouseUp event of the Panel header PanelHeader*/
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /*This function is used for setting scrollbars*/
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Sets the grid, unchecks every item in the scroll bars submenu, records the choice in
            // the inherited ScrollBars property, and checks the one matching item. SetAttributes
            // calls this with that inherited value to restore a saved setting.
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem tsmi in this.m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                tsmi.Checked = false;
            }
            base.ScrollBars = f_objScrollBar;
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

        /*This function get called on Click event of menu item ToolStripMenuItemScrollBars*/
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /*This function get called on Click event of menu item ToolStripMenuItemScrollBarNone*/
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /*This function get called on Click event of menu item ToolStripMenuItemScrollBarHorizontal*/
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /*This function get called on Click event of menu item ToolStripMenuItemScrollBarVertical*/
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /*This function get called on Click event of menu item ToolStripMenuItemScrollBarBoth*/
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /*This function get called on ColumnDisplayIndexChanged event of the datagrid view*/
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Each reorder rebuilds the profile from the grid, so later width changes index
                // the new display order.
                CUIColumnInfo _objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref _objColumnInfo);

                m_objColumnInfo = _objColumnInfo;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, (short)CUIConstants.MsgType.eERROR);
            }

        }

        /*This function is used for setting class members*/
        public void SetAttributes()
        {
            // Performs the first full setup; m_bIsFirstTime is raised for its duration.
            m_bIsFirstTime = true;

            // Tag gets a fixed title until the first request replaces it.
            base.Tag = "Derivatives - Puts - All Contracts";

            // An existing profile, such as one restored with a workspace, is kept; otherwise one
            // is read by form name.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();

                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }

            UpdateColumnProfileInGridView(m_objColumnInfo);

            this.ContextMenuStrip = m_ContextMenuStrip;

            // Setting these checks raises the CheckedChanged handlers, which show or hide the
            // header and title and float or dock the window to match the saved flags. Setting a
            // check to its current value raises nothing.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // When the inherited VisualSettings is set, the workspace copy is applied. Otherwise
            // the settings are read by form name and become the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure _objVisualSettings = m_objVisualSettingWorkSpace;

                SetVisualSetting(_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                m_objVisualSettingWorkSpace = m_objVisualSetting;

                SetVisualSetting(m_objVisualSetting);
            }

            // Only wires the timer; it starts once the first response has been handled.
            StartRefreshTimer();

            // On a workspace restore the segment comes from ReportTypeCode: 2 stays 2 and any
            // other value becomes 1.
            if (CheckWorkSpaceLoad)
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

            m_stFilterCriteria.m_nReportTypeCode = m_nSelectNSEAndMCXSE;

            // Filling the combo selects an item, which raises SelectedIndexChanged and its own
            // request before the call below. A -1 return means the privilege check failed, and no
            // request is sent from here.
            int nRetrun = FillDerivativesPutsCombo();
            if (nRetrun == 0)
            {
                FormAndProcessRequest();
            }

            // Reapplies the inherited scroll bar choice, then the saved label text and label
            // visibility.
            SetScrollBars(ScrollBars);

            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            m_bIsFirstTime = false;

        }

        /*This function is used for creating chart keys*/
        private void CreateChartKey()
        {
            int nSegmentID = 0;
            string strSym = "";
            int nFTCode = 0;
            string strSeries = "";
            string s = "";

            int _nInstrumentField = 0;
            int _nStrikePriceField = 0;

            string strInstrument = "";
            string strStockOption = "";
            string strExpiryDateValue = "";

            int nInsType = 0;
            double nCalcStrikePrice = 0;

            int nUnderlyingPosUniqueIdentifier = 0;

            // C# locks are reentrant, so taking this lock again when called from
            // ProcessFunctionAsync, which already holds it, does not block.
            lock (m_objDataSet)
            {


                #region Create Chart Key

                // The expiry list restarts from FNO_ALL on every response.
                m_objArrryList.Clear();

                if (!m_objArrryList.Contains(CUIConstants.FNO_ALL))
                {
                    m_objArrryList.Add(CUIConstants.FNO_ALL);
                }



                nSegmentID = 0;
                nInsType = 0;
                strSym = "";
                nFTCode = 0;
                strSeries = "";
                s = "";
                strExpiryDateValue = "";

                _nInstrumentField = 0;
                _nStrikePriceField = 0;

                strInstrument = "";
                strStockOption = "";
                nUnderlyingPosUniqueIdentifier = 0;

                m_objArrayKeyCollection.Clear();

                // An empty table gets no helper columns and leaves the list holding only FNO_ALL.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {

                    // Adds the three helper columns as untyped columns when the response lacks
                    // them.
                    if (!m_objDataSet.Tables[0].Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CInfoFeedETIConstants.UNIQUE_IDENTIFIER);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CInfoFeedConstants.SYM_FOR_CHART);
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                    {
                        m_objDataSet.Tables[0].Columns.Add(CInfoFeedConstants.SERIES_FOR_CHART);
                    }

                    // The per-row values are declared outside the loop, so a column missing from
                    // the table leaves the previous row's value in use.
                    for (int _Increment = 0; _Increment < m_objDataSet.Tables[0].Rows.Count; _Increment++)
                    {

                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.SYMBOL))
                        {
                            strSym = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SYMBOL].ToString();
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SYM_FOR_CHART] = strSym;
                        }

                        // The segment text is matched both as a parsed number and against the
                        // LORVADEX segment code strings. A value equal to LORVADEX_SEGMENT_BSE or
                        // the number 3 becomes 3. Text that does not parse and matches no code
                        // leaves 0.
                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.SEGMENT_ID))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SEGMENT_ID].ToString();
                            int.TryParse(m_strSegmentId, out nSegmentID);
                            if (m_strSegmentId == CTerminalConstants.LORVADEX_SEGMENT_BSE || nSegmentID == 3)
                            {
                                nSegmentID = 3;
                            }
                            else if (m_strSegmentId == CTerminalConstants.LORVADEX_SEGMENT_NSE || nSegmentID == CNSEConstants.InfoFeedNSESegmentId)
                            {
                                nSegmentID = CNSEConstants.InfoFeedNSESegmentId;
                            }
                            else if (m_strSegmentId == CTerminalConstants.LORVADEX_SEGMENT_MCX_SE || nSegmentID == CMCX_SE_Constants.InfoFeedMCXSESegmentId)
                            {
                                nSegmentID = CMCX_SE_Constants.InfoFeedMCXSESegmentId;
                            }
                            m_nSegmentID = nSegmentID;
                        }

                        // nFTCode takes precedence over TPIL_CODE when both columns exist.
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            nFTCode = Convert.ToInt32((m_objDataSet.Tables[0].Rows[_Increment]["nFTCode"]));
                        }
                        else if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.TPIL_CODE))
                        {
                            nFTCode = Convert.ToInt32((m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.TPIL_CODE]));
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.INSTRUMENT_NAME))
                        {
                            strInstrument = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.INSTRUMENT_NAME].ToString();
                        }

                        // The strike price is kept in hundredths; for example, 1234.5 becomes
                        // 123450. DBNull or a missing column gives 0.
                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.STRIKE_PRICE))
                        {
                            if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.STRIKE_PRICE]))
                            {
                                _nStrikePriceField = 0;
                            }
                            else
                            {
                                nCalcStrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.STRIKE_PRICE]);
                                _nStrikePriceField = Convert.ToInt32(nCalcStrikePrice * 100);
                            }

                        }
                        else
                        { _nStrikePriceField = 0; }

                        // EXPIRY_DATE is read as an integer and passed as the key's instrument
                        // field.
                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.EXPIRY_DATE))
                        {
                            _nInstrumentField = Convert.ToInt32((m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.EXPIRY_DATE]));
                        }
                        else { _nInstrumentField = 0; }



                        // Without an option type column, CUIConstants.XX goes into the key.
                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.OPTION_TYPE))
                        {
                            strStockOption = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.OPTION_TYPE].ToString();
                        }
                        else
                        { strStockOption = CUIConstants.XX; }

                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.C_EXPIRY_DATE))
                        {
                            strExpiryDateValue = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.C_EXPIRY_DATE].ToString();
                        }

                        // Only the MCX-SX form reads the underlying identifier, which the MCX-SE
                        // key call takes.
                        if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSX))
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.UNDERLYING_UNIQUE_IDENTIFIER))
                            {
                                nUnderlyingPosUniqueIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.UNDERLYING_UNIQUE_IDENTIFIER]);
                            }
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.SERIES))
                        {
                            strSeries = m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SERIES].ToString();
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SERIES_FOR_CHART] = strSeries;
                        }

                        // Rows are keyed by segment. NSE rows use OPTSTKFNO with
                        // CNSEFAOTouchlineDetail.CreateKey, and MCX-SE rows use OPTFUT with
                        // CMCXSEFAOTouchlineDetail.CreateKey, whose argument order differs. Rows
                        // of any other segment get no key.
                        if (nSegmentID == CNSEConstants.InfoFeedNSESegmentId)
                        {
                            nInsType = CNSEConstants.InfoFeedETIInstrumentTypes.OPTSTKFNO;

                            // A -1 from CreateKey ends the whole pass, so the remaining rows get
                            // no key and the expiry list stays as built so far.
                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(
                                nSegmentID,
                                nInsType,
                                nFTCode,
                                Encoding.ASCII.GetBytes(strInstrument),
                                _nInstrumentField,
                                _nStrikePriceField,
                                Encoding.ASCII.GetBytes(strStockOption),
                                ref s))
                            {
                                return;
                            }
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedETIConstants.UNIQUE_IDENTIFIER] = s;
                            
                            // SERIES_FOR_CHART is overwritten with the expiry text, the whole
                            // strike and the option type. For example, 123450 / 100 is 1234 in
                            // integer division, giving the expiry, then 1234.00, then the trimmed
                            // option type.
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SERIES_FOR_CHART] = strExpiryDateValue + " " + 
                                Convert.ToString((_nStrikePriceField / 100)) + ".00 " + strStockOption.Trim();                            
                        }
                        else if (nSegmentID == CMCX_SE_Constants.InfoFeedMCXSESegmentId)
                        {
                            nInsType = CMCX_SE_Constants.InfoFeedETIInstrumentTypes.OPTFUT;


                            if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(
                                nSegmentID,
                                nInsType,
                                nFTCode,
                                nUnderlyingPosUniqueIdentifier,
                                Encoding.ASCII.GetBytes(strStockOption),
                                _nInstrumentField,
                                _nStrikePriceField,
                                ref s))
                            {
                                return;
                            }
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedETIConstants.UNIQUE_IDENTIFIER] = s;
                            m_objDataSet.Tables[0].Rows[_Increment][CInfoFeedConstants.SERIES_FOR_CHART] = strExpiryDateValue + " " +
                                Convert.ToString((_nStrikePriceField / 100)) + ".00 " + strStockOption.Trim();
                        }

                        #region Filling for ExpDate Combo

                        // When this row's expiry is new, the table is scanned through its
                        // DefaultView, sorted by EXPIRY_DATE, and each unseen C_EXPIRY_DATE is
                        // added. After the first row the list is normally complete and in
                        // ascending order. The sort is set on the table's shared DefaultView,
                        // which a grid bound to the table displays.
                        DataRow Row = m_objDataSet.Tables[0].Rows[_Increment];

                        if (!m_objArrryList.Contains(Convert.ToString(Row[CInfoFeedConstants.C_EXPIRY_DATE])))
                        {
                            DataView _objExpDataView = m_objDataSet.Tables[0].DefaultView;
                            _objExpDataView.Sort = CInfoFeedConstants.EXPIRY_DATE + CInfoFeedConstants.ASC;
                            for (int nViewIndex = 0; nViewIndex < _objExpDataView.Count; nViewIndex++)
                            {
                                if (!m_objArrryList.Contains(Convert.ToString(_objExpDataView[nViewIndex][CInfoFeedConstants.C_EXPIRY_DATE])))
                                    m_objArrryList.Add(Convert.ToString(_objExpDataView[nViewIndex][CInfoFeedConstants.C_EXPIRY_DATE]));
                            }
                        }

                        // XX or xx option types are blanked only after the key has been built, so
                        // the key still carries them.
                        if (m_objDataSet.Tables[0].Columns.Contains(CInfoFeedConstants.OPTION_TYPE))
                        {
                            if (Convert.ToString(Row[CInfoFeedConstants.OPTION_TYPE]) == CUIConstants.XX ||
                                Convert.ToString(Row[CInfoFeedConstants.OPTION_TYPE]) == CUIConstants.xx)
                            {
                                Row[CInfoFeedConstants.OPTION_TYPE] = DBNull.Value;
                            }
                        }

                        // Every cell that converts to a decimal 0 is set to DBNull, so zeros show
                        // blank. Cells that fail conversion, such as text or DBNull, throw and are
                        // skipped. This runs after the key and chart columns have been filled for
                        // the row.
                        for (int nIncrement = 0; nIncrement < m_objDataSet.Tables[0].Columns.Count; nIncrement++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(Row[nIncrement]) == 0)
                                {
                                    Row[nIncrement] = DBNull.Value;
                                }
                            }
                            catch (Exception ex)
                            { }
                        }

                        #endregion
                    }
                }

                #endregion
            }
        }

        /*This function get called on LostFocus event of TextBox m_TxtBoxLabel*/
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the workspace label colours that MouseDown replaced with menu colours
            // during editing.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;

            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /*This function get called on MouseDown event of TextBox m_TxtBoxLabel*/
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing.Upper makes the box's text upper case, so the placeholder is
            // compared in upper case and selected whole for overtyping.
            if (m_TxtBoxLabel.Text.Trim() == CUIConstants.ENTER_HEADING_HERE.ToUpper())
                m_TxtBoxLabel.SelectAll();

            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;

            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        /*This function get called on TextChanged event of TextBox m_TxtBoxLabel*/
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // m_strLabel is the saved label text that SetAttributes writes back into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /*This function get called on KeyDown event of TextBox m_TxtBoxLabel*/
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends editing and raises LostFocus. Any
            // other key first clears the placeholder so that typing replaces it.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else
                if (m_TxtBoxLabel.Text == CUIConstants.ENTER_HEADING_HERE.ToUpper())
                    m_TxtBoxLabel.Text = "";
        }

        /*This function get called on CheckedChanged event of menu item m_ToolStripMenuItemLabel*/
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the label strip and records the flag that SetAttributes restores.
            if (m_ToolStripMenuItemLabel.Checked == true)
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

        /*This function get called on Click event of menu item m_ToolStripMenuItemChart*/
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Needs rows and more than 3 columns. With no selected cell, the event still fires
            // with an empty key and symbol.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            string strExchange = "";
            string strKey = "";
            string strSymbol = "";
            string strChartSymbol = "";

            int nExpDate = 0;
            string strExpDate = "";
            string strInstrument = "";
            string strCaluclatedOption = "";

            double nCalcStrikePrice = 0.00;


            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                // The first selected cell decides the row. Right-clicking selects the cell under
                // the pointer, so the menu acts on that row.
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                try
                {
                    if (m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value != null)
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedConstants.SYM_FOR_CHART].Value != null)
                    {
                        strSymbol = m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedConstants.SYM_FOR_CHART].Value.ToString();
                    }

                    // The key is split on '|'. For MCX-SX, field 5 is the expiry seconds, field 4
                    // goes to strInstrument and field 6 is the strike in hundredths; for NSE,
                    // field 4 is the expiry, field 5 the strike and field 6 goes to strInstrument.
                    // These positions line up with the argument order of the two CreateKey calls.
                    // Any parse failure is swallowed, leaving whatever fields were set before it.
                    string[] strColl = strKey.Split('|');

                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSX))
                    {
                        strExpDate = strColl[5].ToString();
                        strInstrument = Convert.ToString(strColl[4]);

                        if (strColl[6] != null && strColl[6] != "")
                        {
                            nCalcStrikePrice = Convert.ToDouble(strColl[6]) / 100;
                        }
                        if (strExpDate != "" || strExpDate != null)
                        {
                            // Expiry seconds are added to a fixed base date, 01/01/1970 here and
                            // 01/01/1980 for NSE, and shown as ddMMMyyyy in upper case; for
                            // example, 86400 adds one day to the base. A strike field of 250000 /
                            // 100 gives 2500.00.
                            nExpDate = Convert.ToInt32(strExpDate);
                            DateTime aTime = Convert.ToDateTime("01/01/1970");
                            aTime = aTime.AddSeconds(nExpDate);
                            strExpDate = aTime.Date.ToString("ddMMMyyyy").ToUpper();
                        }                       
                    }
                    else if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                    {
                        strExpDate = strColl[4].ToString();
                        strInstrument = Convert.ToString(strColl[6]);                       

                        if (strColl[5] != null && strColl[5] != "")
                        {
                            nCalcStrikePrice = Convert.ToDouble(strColl[5]) / 100;
                        }
                        if (strExpDate != "" || strExpDate != null)
                        {
                            nExpDate = Convert.ToInt32(strExpDate);
                            DateTime aTime = Convert.ToDateTime("01/01/1980");
                            aTime = aTime.AddSeconds(nExpDate);
                            strExpDate = aTime.Date.ToString("ddMMMyyyy").ToUpper();
                        }                        
                    }

                    strCaluclatedOption = nCalcStrikePrice.ToString("0.00");
                }
                catch (Exception ex)
                {

                }

                // Only the segment values 4 and 34 build a chart symbol, made of the exchange
                // code, symbol, expiry, strike and strInstrument text joined by spaces. Any other
                // value leaves the symbol empty.
                switch (m_nSegmentID)
                {
                    case 4:
                        strExchange = CTerminalConstants.LORVADEX_SEGMENT_NSE;
                        strChartSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpDate + " " + strCaluclatedOption + " " + strInstrument;
                        break;

                    case 34:
                        strExchange = CTerminalConstants.LORVADEX_SEGMENT_MCX_SE;
                        strChartSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpDate + " " + strCaluclatedOption + " " + strInstrument;
                        break;
                }
            }
            fireApplychartevent(m_nMsgType, m_strViewType, strKey, strChartSymbol);
        }

        /*This function get called on Click event of menu item ToolStripMenuItemExportToMarketWatch*/
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0)
            {
                return;
            }

            // Collects each distinct key across all grid rows, in grid order. InsertMsgCode amends
            // the list by reference before it is sent, and the list is cleared afterwards so
            // nothing carries over to the next export.
            m_objKeyArrayList.Clear();
            for (int Increment = 0; Increment < m_dgvGridView.Rows.Count; Increment++)
            {
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[Increment].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value))
                {
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[Increment].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value);
                }
            }
            CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            this.fireEventExportToMarketWatch(m_objKeyArrayList);
            m_objKeyArrayList.Clear();
        }


        /*This function get called on mousedown event of grid view*/
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click refreshes the context menu's enabled state and selects the cell under
            // the pointer. A click outside any cell, such as on a header, selects nothing.
            if (e.Button == MouseButtons.Right)
            {
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
                {
                    return;
                }
                m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
            }
        }

        /*This function get called on mouse move event of grid view*/
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button held are passed to the base handler.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                base.m_DgvControl_MouseMove(sender, e);
            }
        }

        /*This function get called on get quote event of menu item*/
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {

            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            // nReportsName stays 0. The key comes from the row of the first selected cell; with no
            // key column, or a key equal to BLANK_STRING or null, no event is raised.
            int nReportsName = 0;
            string strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                {
                    strKey = m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value.ToString();
                }
            }

            if (strKey == CUIConstants.BLANK_STRING || strKey == null)
            {
                return;
            }

            AttachGetQuoteEvent(this, strKey, nReportsName);
        }

        /*This function get called on Time And Sales event of menu item*/
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {

            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            // Uses the same key lookup as Get Quote, passed to the time and sales event with
            // nReportsName 0.
            int nReportsName = 0;
            string strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                {
                    strKey = m_dgvGridView.Rows[nRowIndex].Cells[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Value.ToString();
                }
            }

            if (strKey == CUIConstants.BLANK_STRING || strKey == null)
            {
                return;
            }

            AttachTimeAndSalesEvent(strKey, nReportsName);
        }

        /*This function is used for raising event copy object*/
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and cut hand the whole form to the base events; a failure is logged under
                // the form's constant name.
                fireEventCopyObject(this);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(CUIConstants.FrmCFrmMostActivePutsAllContracts, "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)CUIConstants.MsgType.eERROR);
            }
        }

        /*This function is used for raising event cut object*/
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(CUIConstants.FrmCFrmMostActivePutsAllContracts, "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)CUIConstants.MsgType.eERROR);
            }
        }
        #endregion

        #region Private Functions

        /*This function is used for filling puts combo*/
        private int FillDerivativesPutsCombo()
        {
            // Each segment first passes a privilege check. A 0 result returns -1 before the combo
            // is touched, and SetAttributes then sends no request.
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                if ((int)(CUIFunctions.IsUserPrivilegesAllowed((Int32)WebServiceConstant.eReportsName.eDERIVATIVES_PUTS, 2)) == 0)
                {
                    return -1;
                }

                // Items are added only when absent, so calling this again adds no duplicates. NSE
                // gets nine groups in a fixed order and the other segment gets two.
                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_AllContracts_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_AllContracts_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_50_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_50_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_NEXT_50_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_NEXT_50_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_IT_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_IT_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_BANK_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_BANK_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_100_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_100_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_NIFTY_MIDCAP_50_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_NIFTY_MIDCAP_50_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_Mini_NIFTY_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_Mini_NIFTY_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_Stock_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_Stock_Puts);
                }
            }

            else
            {
                if ((int)(CUIFunctions.IsUserPrivilegesAllowed((Int32)WebServiceConstant.eReportsName.eMCXSX_DERIVATIVES_PUTS, 4)) == 0)
                {
                    return -1;
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_NSE_AllContracts_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_NSE_AllContracts_Puts);
                }

                if (!m_ComboBoxDerPuts.Items.Contains(CUIConstants.Derivative_MCXSX_SX40_Puts))
                {
                    m_ComboBoxDerPuts.Items.Add(CUIConstants.Derivative_MCXSX_SX40_Puts);
                }


            }
            // A saved IndexName that matches an item selects that group; otherwise the first item
            // is selected. Either change raises SelectedIndexChanged, and with it a request.
            if (IndexName != null && IndexName != "")
            {
                m_ComboBoxDerPuts.Text = IndexName;
            }
            else
            {
                m_ComboBoxDerPuts.SelectedIndex = 0;
            }

            return 0;
        }

        /*This function get called on SelectedIndexChanged event of combo ComboBoxDerPuts*/
        private void m_ComboBoxDerPuts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new group resets the last update time to -1 before requesting, so the filter does
            // not carry the previous group's timestamp.
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        /*This function used for the close form*/
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*This function used for the Minimize form*/
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising sets the minimised flag and clears the maximised one; Restore reads both.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /*This function used for the Maximize form*/
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared just before the test, so each click clears the minimised flag,
            // marks the form maximised and calls Maximise.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /*This function used for the Restore form*/
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore goes to the default size and location.
            // Later, a minimised form that is not maximised gets maximised, and a maximised one
            // returns to m_objRestoreSize and m_objLocation.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {

                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion

        public override void ProcessFunctionAsync()
        {
            // Runs under the dataset lock. The base fills m_objDataSet by reference from
            // m_stRequestStructure, and chart keys and the expiry list are built only when at
            // least one table came back, since CreateChartKey reads table 0 directly.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);


                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // The grid is bound to the live table and a copy is kept in
                        // m_objDataSetBKP for expiry filtering. The combo selection below usually
                        // rebinds the grid to a filtered copy.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_objDataSetBKP = m_objDataSet.Copy();

                        if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                        {
                            m_dgvGridView.Columns[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                        {
                            m_dgvGridView.Columns[CInfoFeedConstants.SYM_FOR_CHART].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                        {
                            m_dgvGridView.Columns[CInfoFeedConstants.SERIES_FOR_CHART].Visible = false;
                        }


                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains(CInfoFeedConstants.MAX_TIMESTAMP))
                                {
                                    // MAX_TIMESTAMP becomes the last update time that the next
                                    // request's filter sends.
                                    m_nLastUpdateTime = Convert.ToInt64((m_objDataSet.Tables[1].Rows[0][CInfoFeedConstants.MAX_TIMESTAMP]));
                                }
                                if (m_objDataSet.Tables[1].Columns.Contains(CTouchlineConstants.MSG_TIMESTAMP))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP] != null && m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP].ToString() != "")
                                    {
                                        // The server timestamp is shifted by
                                        // LORVADEX_TIME_ZONE_OFFSET seconds. The IST suffix is
                                        // added only when that offset is zero, that is, when the
                                        // time is shown unshifted.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][CTouchlineConstants.MSG_TIMESTAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = CUIConstants.LUT + m_strLastUpdateTime;
                                        if ((CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0))
                                        {
                                            m_strLastUpdateTime += CUIConstants.IST;
                                        }
                                        // With the title shown, the caption includes the segment
                                        // name. Tag always gets the same text, so the title toggle
                                        // can restore it.
                                        if (this.IsTitleVisible == true)
                                        {
                                            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                            {
                                                this.Text = CUIConstants.Derivative + CUIConstants.NSE + m_strTitle + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                this.Text = CUIConstants.Derivative + CUIConstants.MCXSX + m_strTitle + m_strLastUpdateTime;
                                            }
                                        }
                                        if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                        {
                                            base.Tag = CUIConstants.Derivative + CUIConstants.NSE + m_strTitle + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            base.Tag = CUIConstants.Derivative + CUIConstants.MCXSX + m_strTitle + m_strLastUpdateTime;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Columns.Contains(CInfoFeedETIConstants.UNIQUE_IDENTIFIER))
                        {
                            m_dgvGridView.Columns[CInfoFeedETIConstants.UNIQUE_IDENTIFIER].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SYM_FOR_CHART))
                        {
                            m_dgvGridView.Columns[CInfoFeedConstants.SYM_FOR_CHART].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains(CInfoFeedConstants.SERIES_FOR_CHART))
                        {
                            m_dgvGridView.Columns[CInfoFeedConstants.SERIES_FOR_CHART].Visible = false;
                        }
                    }

                    // The expiry combo is refilled on every response; an empty table resets the
                    // list to FNO_ALL alone.
                    m_TPComboBoxExpiry.Items.Clear();
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count == 0)
                        {
                            m_objArrryList.Clear();
                            if (!m_objArrryList.Contains(CUIConstants.FNO_ALL))
                            {
                                m_objArrryList.Add(CUIConstants.FNO_ALL);
                            }
                        }
                    }

                    for (int _Increment = 0; _Increment < m_objArrryList.Count; _Increment++)
                    {
                        if (!m_TPComboBoxExpiry.Items.Contains(Convert.ToString(m_objArrryList[_Increment])))
                        {
                            m_TPComboBoxExpiry.Items.Add(Convert.ToString(m_objArrryList[_Increment]));
                        }
                    }

                    // A remembered expiry that is still in the list is reselected, and the filter
                    // handler is run explicitly so the new rows are filtered. Otherwise the first
                    // entry is chosen, which is FNO_ALL whenever the list was rebuilt.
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

                    // The timer is restarted here and also in the catch below, so refreshes keep
                    // going even when handling a response fails.
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)CUIConstants.MsgType.eERROR);
                m_objRefreshTimer.Start();
            }

        }

        /*This function get called on visible changed event of window CFrmMostActivePutsAllContracts*/
        private void CFrmMostActivePutsAllContracts_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Becoming visible again, other than right after Load, sends a request and
                // restarts the timer; hiding stops the timer. The load flag is cleared either way.
                if (this.Visible)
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
            catch (Exception ex)
            { }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters go to the shared symbol search over the SYMBOL column; errors
                // are ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, CInfoFeedConstants.SYMBOL);
            }
            catch (Exception ex)
            { }
        }

        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataSet _objFilteredDataSet = new DataSet();
                DataView _objFilteredDataView = new DataView();
                int nRowCount = 0;
                // Works on the backup: its DefaultView is copied into a new table, that table's
                // view is filtered, and the matching rows are imported into an empty clone of the
                // backup's schema, which the grid then shows. The live dataset is never filtered
                // here.
                if (m_objDataSetBKP.Tables.Count > 0)
                {
                    _objFilteredDataView = m_objDataSetBKP.Tables[0].DefaultView;
                    _objFilteredDataSet.Tables.Add(_objFilteredDataView.ToTable());
                    _objFilteredDataView = _objFilteredDataSet.Tables[0].DefaultView;
                    _objFilteredDataSet = new DataSet();
                    _objFilteredDataSet = m_objDataSetBKP.Clone();

                    if (m_TPComboBoxExpiry.Text != CUIConstants.FNO_ALL)
                    {
                        _objFilteredDataView = FilterOnExpDate(_objFilteredDataView);
                    }

                    nRowCount = _objFilteredDataView.Count;
                    for (int i = 0; i < nRowCount; i++)
                    {
                        _objFilteredDataSet.Tables[0].ImportRow(_objFilteredDataView[i].Row);
                    }

                    m_dgvGridView.DataSource = _objFilteredDataSet.Tables[0];
                }

                // The choice is remembered for the next callback and stored as the filter
                // criteria's m_strVolume; Load reads Volume back into m_strSelectedExpiry.
                m_strSelectedExpiry = m_TPComboBoxExpiry.Text;

                m_stFilterCriteria.m_strVolume = m_TPComboBoxExpiry.Text;


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExpiry_SelectedIndexChanged()", ex.Message, (short)CUIConstants.MsgType.eERROR);
            }
        }

        private DataView FilterOnExpDate(DataView f_objDataView)
        {
            // Sets RowFilter on the view it is given and returns that same view. The combo text is
            // trimmed and single quotes are doubled; for example, A'B gives [sExpiryDateValue] =
            // 'A''B'. With FNO_ALL the view is returned unchanged.
            DataView _objDataView = new DataView();

            try
            {
                _objDataView = f_objDataView;

                if (m_TPComboBoxExpiry.Text != CUIConstants.FNO_ALL)
                {
                    _objDataView.RowFilter = "[sExpiryDateValue] = '" + m_TPComboBoxExpiry.Text.Trim().Replace("'", "''") + "'";
                }
            }
            catch (Exception ex)
            { }
            return _objDataView;

        }

    }
}
