/*
 * Shows a market turnover table for one exchange segment in a child window and keeps it current by
 * polling. Picking an exchange, a timer tick or the window becoming visible again builds a request
 * in m_stRequestStructure and starts the base class's asynchronous process. ProcessFunctionAsync
 * fills m_objDataSet under a lock and blanks zero-valued cells. CallBackOnMainThread then binds
 * the first table to the grid, keeps a copy for row painting, stores the server's MaxTimeStamp for
 * the next request, updates caption and Tag, and starts the timer again. The timer stops itself on
 * each tick, so the next request is only sent after the previous reply has been shown. The
 * remaining handlers keep columns, appearance, label, scroll bars and window state in step with
 * base-class fields such as m_bIsHeaderVisible and m_strLabel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using TickerPlant_Common;
using FennoRel;
using System.Windows.Forms;
using System.Threading;

namespace TickerPlant_UI
{
    public partial class CFrmMarketTurnOver : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Size l_ObjRestoreTempSize;
        /// <summary>
        /// Location saved when the window is floated and put back when the Float item is unchecked.
        /// </summary>
        private Point l_objFloatLocation;
        /// <summary>
        /// Set in Load so that the first VisibleChanged after loading sends no request of its own.
        /// VisibleChanged clears it after every change.
        /// </summary>
        private bool m_bSkipVisibleRefresh;

        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Compared with each segment name that FillExchangeComboBox adds. On a match, the combo is
        /// set to this text instead of the first entry.
        /// </summary>
        private string m_strPreferredExchange = "";

        /// <summary>
        /// Raised at the start of SetAttributes and lowered at its end.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Request shared by FormAndProcessRequest, the exchange handler and ProcessFunctionAsync.
        /// The async step reads this field, not the argument passed to ProcessWebRequest, so it
        /// must be filled before the process starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Whole-number point size last set by zoom or by the visual settings dialog. CellPainting
        /// uses it for highlighted rows and falls back to the grid font size while it is 0.
        /// </summary>
        private int m_nCurrentFont;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private System.Threading.Timer m_TimerGrid;
        private TimerCallback m_TimerCallBackGrid;
        private System.ComponentModel.IContainer components;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private Label m_LabelExchange;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Panel m_PanelHeader;
        private Panel m_PanelGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelBody;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private object m_nLockVar = new object();
        /// <summary>
        /// Source name passed to every CErrorLog entry written by this window.
        /// </summary>
        public string m_strFormName = "CFrmMarketTurnOver";
        /// <summary>
        /// Instrument name chosen by FillInstrumentComboBox. It keeps its previous value when the
        /// new segment grants no matching privilege.
        /// </summary>
        private string l_strInstrumentType = "";
        /// <summary>
        /// Filled by RaiseBaseEvent in ProcessFunctionAsync and bound in CallBackOnMainThread, and
        /// both lock on it. Table 0 holds the turnover rows and table 1 holds the timestamps.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Copy of the last bound dataset, read by CellPainting. Painting therefore reads a
        /// snapshot rather than the dataset that ProcessFunctionAsync refills.
        /// </summary>
        private DataSet m_objDataSetBkp = new DataSet();
        /// <summary>
        /// Suffix such as "   LUT : ..." added to the caption, Tag and export caption. It stays
        /// empty until a reply carries a service time.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Server MaxTimeStamp from the last reply, sent back as the filter value. It starts at -1
        /// and is set to -1 again whenever the exchange changes, so a new exchange never receives
        /// an older exchange's timestamp.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        string m_strSearchGrid = "";
        #region Constructor
        public CFrmMarketTurnOver()
        {
            try
            {
                InitializeComponent();
                // Base-class width and height replace the designer's client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                // Records where the grid starts vertically, for use by base-class layout code.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Baseline size for the title toggle until Load or the context menu records a
                // newer one.
                l_ObjRestoreTempSize = this.Size;
            }
            catch (Exception ex)
            {
                // As in every handler here, the error is logged as nonfatal and swallowed, so a
                // failed setup still yields a form.
                CErrorLog.WriteLog(this.m_strFormName, "CFrmMarketTurnOver()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Rebuilds the turnover request from the exchange now shown and the last server timestamp,
        /// then starts the asynchronous fetch. The refresh timer and VisibleChanged call it. Unlike
        /// the exchange handler it keeps m_nLastUpdateTime, so each poll sends the timestamp
        /// received last.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strSegment = "";
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                l_strSegment = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegment);
                // Only its side effect on l_strInstrumentType matters here; the return value is
                // not read.
                FillInstrumentComboBox(l_nSegmentId);
                l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // No user id or key is put into the request here.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_MARKET_TURNOVER);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                // The filter is the ASCII text "<column index>=<timestamp>". For example, with
                // m_nLastUpdateTime at -1 it ends in "=-1", and after a reply with MaxTimeStamp
                // 123456 it ends in "=123456".
                m_stRequestStructure.l_btFilterCriteria = UTF8Encoding.ASCII.GetBytes(
                                (int)CUIConstants.SERVER_COLUMN_INDEX.TERMINAL_IFEED_MARKET_TURNOVER_MAX_TIMESTAMP + "=" + m_nLastUpdateTime);
                // ProcessWebRequest does not read its arguments; the async step uses the
                // m_stRequestStructure field set above.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FormAndProcessRequest()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Fills no control. It sets l_strInstrumentType for the given segment from the user's
        /// privileges. For NSE capital market, equity takes precedence over F&amp;O, and BSE
        /// capital market and NSE currency each have one choice. An unmatched segment or a missing
        /// privilege leaves the previous value as it was. Returns 0, or -1 after a logged
        /// exception.
        /// </summary>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {

            try
            {
                switch (f_nSegmentId)
                {
                    case (int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET, 
                                (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_EQUITY))
                            {
                                CCommonFunctions.GetStringForInstrument(
                                    (int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET,
                                    (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_EQUITY, 
                                    ref l_strInstrumentType);
                                // The literal set here replaces what GetStringForInstrument wrote
                                // through ref. It is the text that GetInstrumentTypeForString
                                // later maps to the request's instrument type; the same pattern
                                // holds in the branches below.
                                l_strInstrumentType = "EQUITY";
                            }
                            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET, 
                                (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_FNO))
                            {
                                CCommonFunctions.GetStringForInstrument(
                                    (int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET,
                                    (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_FNO,
                                    ref l_strInstrumentType);
                                l_strInstrumentType = "F&O";
                            }
                        }
                        break;
                    case (int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_EQUITY))
                            {
                                CCommonFunctions.GetStringForInstrument((int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_EQUITY, ref l_strInstrumentType);
                                l_strInstrumentType = "EQUITY";
                            }
                        }
                        break;
                    case (int)CCommonConstants.SEGMENT_TYPE.NSE_CURRENCY:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CURRENCY, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CURRENCY_FUTURE))
                            {
                                CCommonFunctions.GetStringForInstrument((int)CCommonConstants.SEGMENT_TYPE.NSE_CURRENCY, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CURRENCY_FUTURE, ref l_strInstrumentType);
                                l_strInstrumentType = "FUTURE";
                            }
                        } 
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillInstrumentComboBox()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
                return -1;
            }
            return 0;
        }
        #endregion
        #region Private Functions

        /// <summary>
        /// Returns the same literal that InitializeComponent assigns to Name.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMarketTurnOver";
        }
        /// <summary>
        /// Adds one entry for each segment the user may see, in the order NSE capital market, BSE
        /// capital market, NSE currency, and then picks the starting entry. Choosing an entry
        /// raises SelectedIndexChanged, which sends the first request. Returns -1 when no entry was
        /// added and no ExchangeName is set, or after a logged exception; otherwise 0.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Only compared with -1 below. Any other value just records that an added name
                // matched m_strPreferredExchange.
                short l_nSelectedIndex = -1;
                string l_strAddItem = "";
                // A segment is listed when either of its two checked instrument privileges is
                // granted.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_EQUITY) ||
                     1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CAPITAL_MARKET_FNO))
                {
                    l_strAddItem = CCommonFunctions.GetStringForSegment((int)CCommonConstants.SEGMENT_TYPE.NSE_CAPITAL_MARKET);
                    m_TPComboBoxExchange.Items.Add(l_strAddItem);
                    if (l_strAddItem.CompareTo(m_strPreferredExchange) == 0)
                        l_nSelectedIndex = 4;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_EQUITY) ||
                     1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_BSE_CAPITAL_MARKET_INDEX))
                {
                    l_strAddItem = CCommonFunctions.GetStringForSegment((int)CCommonConstants.SEGMENT_TYPE.BSE_CAPITAL_MARKET);
                    m_TPComboBoxExchange.Items.Add(l_strAddItem);
                    if (l_strAddItem.CompareTo(m_strPreferredExchange) == 0)
                        l_nSelectedIndex = 3;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.SEGMENT_TYPE.NSE_CURRENCY, (int)CCommonConstants.INSTRUMENT_TYPE.INSTRUMENT_TYPE_NSE_CURRENCY_FUTURE))
                {
                    l_strAddItem = CCommonFunctions.GetStringForSegment((int)CCommonConstants.SEGMENT_TYPE.NSE_CURRENCY);
                    m_TPComboBoxExchange.Items.Add(l_strAddItem);
                    if (l_strAddItem.CompareTo(m_strPreferredExchange) == 0)
                        l_nSelectedIndex = 34;
                }
                // An exchange name held by the base class takes priority over both the preferred
                // entry and the first entry.
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = this.ExchangeName;
                }
                else
                {
                    if (m_TPComboBoxExchange.Items.Count > 0)
                    {
                        // No added name matched the preferred exchange, so the first listed
                        // segment is shown.
                        if (l_nSelectedIndex == -1)
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            if (m_strPreferredExchange.CompareTo("") == 0)
                                m_TPComboBoxExchange.SelectedIndex = 0;
                            else
                                m_TPComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                    else
                    {
                        // No segment is permitted. SetAttributes ignores this result, so the
                        // window stays open without having sent a request.
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillExchangeComboBox()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Starts the base class's asynchronous process. The arguments are not read, so callers
        /// must set m_stRequestStructure before calling.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "ProcessWebRequest()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Runs whenever the shown exchange changes, including when FillExchangeComboBox sets it
        /// during setup. It resets m_nLastUpdateTime to -1, clears the base filter criteria unless
        /// a workspace is loading, and stores the segment name in them. It then sends a request
        /// built the same way as in FormAndProcessRequest.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_nLastUpdateTime = -1;
                // While a workspace is loading, the saved filter criteria are kept.
                if (!this.CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string l_strSegmentName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSegmentName;
                string l_strSegment = "";
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                l_strSegment = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegment);
                FillInstrumentComboBox(l_nSegmentId);
                l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_MARKET_TURNOVER);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                m_stRequestStructure.l_btFilterCriteria = UTF8Encoding.ASCII.GetBytes(
                                (int)CUIConstants.SERVER_COLUMN_INDEX.TERMINAL_IFEED_MARKET_TURNOVER_MAX_TIMESTAMP + "=" + m_nLastUpdateTime);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// For a new window, applies all settings through SetAttributes. When a workspace is
        /// loading, it keeps what the workspace set and only resets the restore bounds of a
        /// maximized window.
        /// </summary>
        private void FrmMarketTurnOver_Load(object sender, EventArgs e)
        {
            try
            {
                // Suppresses the refresh that VisibleChanged would otherwise send when the form is
                // first shown.
                m_bSkipVisibleRefresh = true;
                
                // Baseline size for m_ToolStripMenuItemTitle_CheckedChanged.
                l_ObjRestoreTempSize = this.Size;
                if (!this.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A maximized window gets the default size and location as its restore bounds.
                    if (this.m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared so that later exchange changes reset the filter criteria and the Restore
                // item takes its normal path.
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FrmMarketTurnOver_Load()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        #endregion
        #region Events
        public void CFrmMarketTurnOver_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops polling when the window closes.
                StopRefreshTimer();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmMarketTurnOver_FormClosed()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }

        /// <summary>
        /// Receives keys at form level because KeyPreview is set in InitializeComponent. Escape
        /// closes the window, Ctrl with either plus key zooms in, and Ctrl with either minus key
        /// zooms out.
        /// </summary>
        private void CFrmMarketTurnOver_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so each side is a Ctrl-plus-key pair: keypad Add or
                // main-keyboard Oemplus, and below, keypad Subtract or OemMinus.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmMarketTurnOver_KeyDown()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Only hooks Tick and sets the interval; it does not start the timer. CallBackOnMainThread
        /// starts it after each reply, and VisibleChanged starts it when the window is shown again.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Interval takes milliseconds as an int, hence the conversion of the base
                // constant.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "StartRefreshTimer()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void StopRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "StopRefreshTimer()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Stops the timer before requesting, so no further tick fires while the reply is pending.
        /// The timer runs again once CallBackOnMainThread has shown the reply.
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
                CErrorLog.WriteLog(this.m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Rebuilds the grid's columns from a column profile. Each selected entry becomes one
        /// column that is named and bound by the entry's ASCII name and headed by its display name,
        /// with the entry's width and alignment for both cells and header. AutoGenerateColumns is
        /// turned off so that binding a DataTable adds no columns beyond the profile.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns attributes are used. For example, with 5
                // selected, attributes 0 to 4 become columns and any later ones are ignored.
                for (int l_nCntrIndex = 0; l_nCntrIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCntrIndex++)
                {
                    m_dgvGridView.Columns.Add(UTF8Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName),
                        UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btDisplayName));
                    // A DataPropertyName equal to the column name binds the column to the table 0
                    // column with the same name.
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName)].DataPropertyName =
                        UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName);
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_nWidth;
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_Alignment;
                    m_dgvGridView.Columns[UTF8Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntrIndex].m_Alignment;
                    // Indexing by position works because the columns were added in order right
                    // after Clear.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[l_nCntrIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// When checked, it remembers the location and detaches the window from the MDI parent
        /// before the base floats it. When unchecked, it puts the saved location back and calls the
        /// base with false.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    l_objFloatLocation = Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = l_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Shows or hides the caption and control box. When shown, the caption comes from Tag,
        /// which CallBackOnMainThread keeps as the title plus the last-update suffix.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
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
                // Restores the size recorded at load or when the context menu last opened, so the
                // caption change leaves the window at that size.
                this.Size = l_ObjRestoreTempSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Shows or hides the header panel holding the zoom buttons and the exchange combo. The
        /// choice is recorded in the base flag that SetAttributes reads back into this menu item.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Copies the grid's current layout into m_objColumnInfo, loads the default profile for
        /// this form's Name, and opens the field chooser modally with both. Its apply event lands
        /// in m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_ObjTempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_ObjTempColumnInfo);
                this.m_objColumnInfo = l_ObjTempColumnInfo;
                CUIColumnInfo l_objColumnProfileDefault = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objColumnProfileDefault, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnProfileDefault, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Captures the grid layout and writes it with WriteXmlUISettings under this form's Name,
        /// then confirms with a message box. InitializeComponent hides the menu item that calls
        /// this handler.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_ObjTempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_ObjTempColumnInfo);
                this.m_objColumnInfo = l_ObjTempColumnInfo;
                WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, CCommonConstants.TICKERPLACE_MVT, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Makes the chosen profile current, rebuilds the columns, and rebinds table 0 so the new
        /// columns fill at once rather than on the next reply.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Skipped before the first reply, while the dataset still has no tables.
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }

            catch (Exception ex)
            {

                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The caption path is built from the shown exchange and the last-update suffix,
                // for example "Equity >>Market TurnOver >><exchange> >>   LUT : ...".
                OpenExcelForCsvvString(m_dgvGridView, this, "Equity-Market TurnOver", "Equity >>Market TurnOver >>" + m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime,"");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Opens the visual settings dialog modally, pre-filled by FillSettingStructure. Its apply
        /// event lands in m_objVisualSettings_SetNewVisualSettings, which also closes it.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Applies a stored settings structure to the grid and the label. Empty label colors fall
        /// back to the market watch defaults, and a label font with no name or size 0 falls back to
        /// Tahoma 12 bold. Empty header colors leave the header colors unchanged.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_fontDataGridView = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_fontDataGridView;

                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // FontStyle value 1 is Bold.
                    Font l_fontLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_fontLabel;
                }
                else
                {
                    Font l_fontLabel = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_fontLabel;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel's height follows the text box, whose height changes with its
                // font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Reads the current appearance back into a new structure to pre-fill the dialog. The grid
        /// font size comes from DefaultCellStyle.Font, which zooming changes, while the name and
        /// style come from the grid Font. After an exception, the partly filled structure is still
        /// returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
            return l_objVisualSettings;
        }
        /// <summary>
        /// Handles apply from the visual settings dialog. Unlike SetVisualSetting, it applies every
        /// value without fallbacks and sets the grid, cell and header fonts together. It records
        /// the size in m_nCurrentFont for zoom and painting and keeps the structure as the
        /// workspace copy. It then closes the dialog and writes the structure to XML only when
        /// f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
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
                Font l_fontDataGridView = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_fontDataGridView;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // The size is rounded to a whole number; for example, 9.75 becomes 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                //for m_TxtBoxLabel
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing the dialog here lets ShowDialog in the menu handler return and dispose
                // it.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints first so that the preview reflects the current grid.
                this.Refresh();
                // The region line reads "<Tag> >> <exchange>". With no exchange selected,
                // SelectedItem is null and the resulting exception is logged.
                string l_strregion = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strregion);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same title and region line as the preview, but prints without the
                // repaint.
                string l_strregion = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strregion);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Raises the cell and header font by 2 points, up to 22: 20 becomes 22, while 21 or more
        /// stays as it is. Name and style are taken from the grid Font, which itself is left
        /// unchanged. The new size is also written into the workspace settings when they exist.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is rounded first, so 20.4 counts as 20 and can still grow to 22.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomIn_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Lowers the cell and header font by 2 points, down to 8: 10 becomes 8, while 9 or less
        /// stays as it is. Rounding, the source of name and style, and the workspace update work as
        /// in zoom-in.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomOut_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Export is enabled only when the Excel export privilege for the module is granted, the
        /// grid has rows, and CUIFunctions.ExportToExcel is true. Failing any of these disables it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.MODULE_TYPE.EQUITY_PRICE_ANALYSIS, (int)CUIConstants.MODULE_FEATURE.EXCELEXPORT))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    else
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Recorded here so that the title toggle, which is reached through this menu, can
                // put the size back.
                l_ObjRestoreTempSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's display position. The profile is kept in
                // that order by m_dgvGridView_ColumnDisplayIndexChanged, which rebuilds it after a
                // reorder.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A click on the grid brings this child window to the front.
            this.BringToFront();
        }
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }

        
        /// <summary>
        /// Applies one scroll-bar mode to the grid and to the base ScrollBars property. It then
        /// clears all four menu items and checks only the one matching the mode.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // DropDownItems holds exactly the four scroll-bar items, all of them
                // ToolStripMenuItem, so the foreach cast holds.
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetScrollBars()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each scroll-bar item handler passes its own mode to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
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
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars((ScrollBars.Both));
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a column is dragged, so the profile's
        /// positions match the display order again for width changes and later saves.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_ObjTempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_ObjTempColumnInfo);
                this.m_objColumnInfo = l_ObjTempColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Full setup for a window that is not being restored from a workspace. It sets Tag, loads
        /// the column profile if none is set, builds the columns, attaches the context menu and
        /// applies the visual settings. It then fills the exchange combo, which sends the first
        /// request, hooks the refresh timer, and pushes the base flags into the menus and the
        /// label.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Equity - Market TurnOver";
                // A profile already assigned to m_objColumnInfo is kept; otherwise one is read
                // with ReadWebUISettings.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // With VisualSettings present, the workspace copy is applied. Otherwise settings
                // are read with ReadWebVisualSettings and become the workspace copy.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Runs after the columns exist, so the reply to the request it triggers can bind
                // to them.
                FillExchangeComboBox();
                // The timer is only hooked here. It first runs after CallBackOnMainThread handles
                // the first reply.
                StartRefreshTimer();
                // Setting Checked raises the CheckedChanged handlers only when the value differs
                // from the designer default, and those handlers then apply the visibility.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(this.ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetAttributes()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Shows or hides the label panel and records the choice in the base flag that
        /// SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the text into the base m_strLabel, which SetAttributes writes back into
                // the box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // CharacterCasing.Upper stores the text in capitals, so the placeholder is
                // compared in upper case. Clicking it selects all of it so that typing replaces
                // it.
                if (m_TxtBoxLabel.Text.Trim() == CCommonConstants.ENTERHEADING.ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Editing colors stay in place until LostFocus restores the configured ones.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which ends editing and raises LostFocus.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                // Any other key first clears the untouched placeholder, so the typed character
                // starts a fresh label.
                if (m_TxtBoxLabel.Text == CCommonConstants.ENTERHEADING.ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Takes the label colors from the workspace settings, or the market watch defaults
                // where those colors are empty.
                m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {

            // Minimizes the window and sets the base flags to minimized and not maximized.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }
        /// <summary>
        /// Clears the minimized flag, marks the window as maximized, and lets the base Maximise
        /// size it. InitializeComponent hides the Window Option menu that holds this item.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first use resets the window to the default size and
            // location and clears the load flag.
            if (true == m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            // A window that is not maximized is maximized again only if it was minimized. A
            // maximized window returns to m_objRestoreSize and m_objLocation.
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
                return;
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
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this window to the base copy-object event; the Cut item does the same
                // with the cut-object event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemCutObject_Click()", ex.Message, (int)CCommonConstants.ERROR_TYPE.NONFATAL);
            }
        }
        /// <summary>
        /// Fetches the reply into m_objDataSet through RaiseBaseEvent with the current request. It
        /// then blanks every zero-valued cell of table 0, so the grid shows empty cells instead of
        /// zeros. CallBackOnMainThread takes the same lock before binding, so it never binds a
        /// half-processed table.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                        {
                            try
                            {
                                // Only values whose text contains a digit are tried as decimals.
                                // For example, "0.00" becomes DBNull and "12.5" stays; "NSE" is
                                // skipped; "A1" throws in ToDecimal and is left as it is by the
                                // empty catch.
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("1")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("2")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("3")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("4")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("5")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("6")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("7")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("8")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("9")
                                   || Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]).Contains("0"))
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        // If a column does not allow nulls, this assignment
                                        // throws, the catch swallows it, and the zero stays.
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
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
        /// <summary>
        /// Shows the reply: binds table 0 to the grid, keeps a copy for CellPainting, and reads the
        /// first row of table 1 for the next timestamp and the last-update text. It then sets the
        /// caption and Tag and starts the refresh timer again. Any exception is swallowed.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // A copy rather than a reference, so later refills of m_objDataSet do
                            // not change what painting reads.
                            m_objDataSetBkp = m_objDataSet.Copy();
                            // Timestamps are read only when table 0 has rows and table 1 has at
                            // least one row. Otherwise the previous timestamp and suffix stay.
                            if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count>1 && m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                // An empty MaxTimeStamp keeps the previous m_nLastUpdateTime, so
                                // the next request repeats the last filter.
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                {
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }
                                if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                    {
                                        // The service time is shifted by LORVADEX_TIME_ZONE_OFFSET
                                        // seconds and then formatted. For example, with an offset
                                        // of 0, "2015-03-04 10:05:00" becomes "04-March-2015
                                        // 10:05", and the next lines turn it into "   LUT :
                                        // 04-March-2015 10:05 IST".
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            m_strLastUpdateTime += " IST";
                                    }
                                    else
                                    {
                                        // An empty service time clears the suffix.
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                        // The caption is updated only while the title is shown. Tag always gets
                        // the suffix, so turning the title back on restores it from Tag.
                        if (IsTitleVisible)
                        {
                            this.Text = "Equity - Market TurnOver" + m_strLastUpdateTime;
                        }
                        this.Tag = "Equity - Market TurnOver" + m_strLastUpdateTime;
                        // The timer starts before the "Total" check below, so polling continues
                        // even when that row lookup throws on an empty table 0.
                        m_objRefreshTimer.Start();
                        // When the first row is a "Total" row with no traded volume, the caption
                        // drops the last-update suffix while Tag keeps it.
                        if (m_objDataSet.Tables[0].Rows[0]["sDescription"].ToString() == "Total" && 
                            m_objDataSet.Tables[0].Rows[0]["nTradedVolume"].ToString()=="" && IsTitleVisible) 
                        {
                            this.Text = "Equity - Market TurnOver"; 
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Highlights rows whose sHeading in the backup copy is "OT", "IIDX" or "GIDX", drawing
        /// them in light blue bold at m_nCurrentFont, or at the grid font size while that value is
        /// 0. The backup row is looked up by grid row index, so this relies on the grid rows being
        /// in table order.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have index -1 and are skipped, as are grids without backup rows or
                // without an sHeading column.
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && m_objDataSetBkp.Tables.Count > 0 && m_objDataSetBkp.Tables[0].Rows.Count > 0 && m_objDataSetBkp.Tables[0].Columns.Contains("sHeading"))
                {
                    if (Convert.ToString(m_objDataSetBkp.Tables[0].Rows[e.RowIndex]["sHeading"]) == "OT" || Convert.ToString(m_objDataSetBkp.Tables[0].Rows[e.RowIndex]["sHeading"]) == "IIDX" || Convert.ToString(m_objDataSetBkp.Tables[0].Rows[e.RowIndex]["sHeading"]) == "GIDX")
                    {
                        m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                        m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont, m_dgvGridView.Font.Style | FontStyle.Bold);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When the window is hidden, polling stops. When it is shown again, it sends a request
        /// with the stored timestamp and starts the timer, except on the first showing after Load.
        /// </summary>
        private void CFrmMarketTurnOver_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible == true)
                {
                    if (!m_bSkipVisibleRefresh)
                    {

                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                // Cleared after every change, so only the first change after Load is skipped.
                m_bSkipVisibleRefresh = false;
            }
            catch (Exception)
            {
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters search the sDescription column through
                // CCommonFunctions.SearchSymbolInGrid.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sDescription");
            }
            catch (Exception)
            { }
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu. When disposing is false, only the base cleanup
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMarketTurnOver));
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(124, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(66, 10);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 3;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(671, 156);
            this.m_dgvGridView.TabIndex = 11;
            this.m_dgvGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_ColumnHeaderMouseClick);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 224);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show /Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(671, 32);
            this.m_PanelHeader.TabIndex = 12;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(671, 156);
            this.m_PanelGridView.TabIndex = 13;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(671, 188);
            this.m_PanelBody.TabIndex = 14;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(671, 27);
            this.m_PanelLabel.TabIndex = 15;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(671, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // CFrmMarketTurnOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 215);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMarketTurnOver";
            this.Text = "Equity - Market TurnOver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMarketTurnOver_FormClosed);
            this.Load += new System.EventHandler(this.FrmMarketTurnOver_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmMarketTurnOver_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMarketTurnOver_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
     }
}
