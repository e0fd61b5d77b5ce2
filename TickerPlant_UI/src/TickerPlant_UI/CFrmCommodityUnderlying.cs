/*
 * Shows a polled grid of commodity underlyings for one selected segment, and lets the user chart a
 * row, send row keys to a market watch, export, print and restyle the window. A selection in the
 * exchange combo box, a refresh-timer tick or the form becoming visible again builds
 * m_stRequestStructure and calls ProcessWebRequest, which hands off to the base class's
 * StartAsyncProcess. ProcessFunctionAsync fills m_objDataSet through RaiseBaseEvent and adds
 * per-row chart keys with CreateChartKey. CallBackOnMainThread then binds table 0, keeps the
 * returned timestamp for the next request and restarts the timer that each tick stops, both steps
 * holding a lock on m_objDataSet. Column layout, visual settings, label text and window flags live
 * in base-class fields that SetAttributes reads when the form is set up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityUnderlying : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by most handlers here; KeyDown and the copy and
        /// cut handlers pass the same text as a literal.
        /// </summary>
        public string m_strFormName = "CFrmCommodityUnderlying";
        #region Member variables
        /// <summary>
        /// Holds the latest response: table 0 is bound to the grid and table 1, when present,
        /// carries MaxTimeStamp and MaxDateTime. The same object is the lock shared by
        /// ProcessFunctionAsync and CallBackOnMainThread.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private bool m_bIsFirstTime = false; //Added for work space save
        private object m_nLockVar = new object();
        /// <summary>
        /// Request read by ProcessFunctionAsync; FormAndProcessRequest and the exchange handler
        /// replace it with a new instance before each call to ProcessWebRequest.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        /// <summary>
        /// Instrument text that FillInstrumentComboBox sets to CUIConstants.TERMINAL_SPOT when the
        /// user holds the segment's SPOT privilege; otherwise it keeps its earlier value, starting
        /// from the empty string, before GetInstrumentTypeForString converts it.
        /// </summary>
        String l_strInstrumentType = "";
        /// <summary>
        /// Exchange combo box text captured at the last selection change; timer refreshes rebuild
        /// the request from this string rather than from the control.
        /// </summary>
        String l_strSegmentID = "";
        /// <summary>
        /// Numeric forms of the two strings above, recomputed at each request build and copied into
        /// the request structure.
        /// </summary>
        private int m_nSegmentID = 0;
        private int m_nInstrumentType = 0;

        /// <summary>
        /// Suffix of the form "   LUT : &lt;formatted time&gt;" built by CallBackOnMainThread,
        /// empty until a MaxDateTime arrives; it is appended to the caption and Tag and to the
        /// Excel export heading.
        /// </summary>
        private String m_strLastUpdateTime = "";
        /// <summary>
        /// Message type and view name passed unchanged with the chart request raised by the Chart
        /// menu item.
        /// </summary>
        private int m_nMsgType = 1;
        private String m_strViewType = "CompactChart";
        /// <summary>
        /// Select Fields dialog, created per menu click and disposed once its modal ShowDialog
        /// returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields = null;
        /// <summary>
        /// Rounded grid font size used by the zoom buttons; it is read again from the grid before
        /// each step, so a stale value here does no harm to the next zoom.
        /// </summary>
        private int m_nCurrentFont = 0;

        /// <summary>
        /// Scratch list of distinct row keys built for Export To MarketWatch; emptied after the
        /// event is raised and when the exchange changes.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        /// <summary>
        /// Form size captured at construction, at load and whenever the context menu opens; the
        /// Title toggle reapplies it.
        /// </summary>
        private Size l_ObjRestoreSize;
        /// <summary>
        /// Location saved when the window floats out of its MDI parent and restored when it is
        /// docked back.
        /// </summary>
        private System.Drawing.Point l_objLocation;

        /// <summary>
        /// Chart request shape: message type, view name, row key, and the text used as chart
        /// description.
        /// </summary>
        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);
        public event m_objApplyChart m_eventApplyChart;

        /// <summary>
        /// Shape of the hand-off of a list of row keys to a market watch window.
        /// </summary>
        public delegate void m_objApplyToMarketWatch(ArrayList f_objArrayKeyCollection);
        public event m_objApplyToMarketWatch m_eventApplyToMarketWatch;

        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Sent as the value in the request filter; CallBackOnMainThread replaces it with table 1's
        /// MaxTimeStamp and an exchange change puts it back to -1.
        /// </summary>
        Int64 m_nLastUpdateTime = -1; //Start from Jan 01 1970 Epoch time 
        #endregion

        #region Constructor
        public CFrmCommodityUnderlying()
        {
            InitializeComponent();
            try
            {

                // Base-class width and height give the initial size; the grid's starting Y is kept
                // in m_nGridViewStartYLocation and the resulting size is stored for the Title
                // toggle.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                //Set DataGridView Properties
                SetGridProperties(m_dgvGridView, true);
                SetUIChartAndMarketWatchProperties(true, true, false, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                l_ObjRestoreSize = Size;
            }
            catch (Exception e)
            {
                // A failure during setup is logged and construction still completes with whatever
                // was applied before the throw.
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityUnderlying()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        /// <summary>
        /// Stops polling on close so no later tick calls FormAndProcessRequest for this form.
        /// </summary>
        public void CFrmCommodityUnderlying_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopRefreshTimer();
        }
        #endregion

        #region Form Events
        private void CFrmCommodityUnderlying_Load(object sender, System.EventArgs e)
        {

            try
            {
                // Lets the first visibility change after loading skip its own request;
                // CFrmCommodityUnderlying_VisibleChanged reads the flag and then clears it.
                IsFormLoad = true;//Form Load
                l_ObjRestoreSize = Size;//Get Size of the Form
                //If work space not loaded
                if (CheckWorkSpaceLoad == false)
                {
                    // Without a workspace, SetAttributes builds columns, styles, exchange list,
                    // timer and label from stored settings, and its combo box selection sends the
                    // first request.
                    SetAttributes();
                }
                else
                {
                    //If window maximized
                    if (m_bMaximize)
                    {
                        // A workspace that restores this form maximized gets the default size and
                        // location as its restore target, so a later restore returns to default
                        // geometry.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared after load so later exchange changes run ResetFilterCriteria in
                // m_TPComboBoxExchange_SelectedIndexChanged.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityUnderlying_Load()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void CFrmCommodityUnderlying_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so these keys arrive here even while
                // the grid has focus. Escape closes; Ctrl with the keypad or main-row plus or
                // minus zooms through the button handlers, which also bring the form to front.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                //Zoom In
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }//Zoom Out
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l)
            {
                // Logged as a warning rather than an error, unlike most handlers in this class.
                CErrorLog.WriteLog("CFrmCommodityUnderlying", "CFrmCommodityUnderlying_KeyDown()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_WARNING));
            }
        }
        #endregion

        #region Fill Form
        //Fill the exchange combobox and make the request
        public void FormAndProcessRequest()
        {
            try
            {
                // Rebuilds the request from the stored segment text, so a timer tick repeats the
                // last selection. Called by the refresh timer tick and when the form becomes
                // visible again after load.
                m_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);
                FillInstrumentComboBox(m_nSegmentID);
                m_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(m_nSegmentID, l_strInstrumentType);

                // A new structure replaces the one ProcessFunctionAsync reads; user id and user
                // key are left null.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_UNDERLYINGS);
                m_stRequestStructure.l_nSegmentId = m_nSegmentID;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;
                // The filter is the ASCII text "1195=" followed by the last timestamp: before any
                // response, or after an exchange change, it is "1195=-1"; after a response whose
                // MaxTimeStamp is 12345 it becomes "1195=12345".
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(1195 + "=" + m_nLastUpdateTime);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        /// <summary>
        /// Fixed identifier for this window type, equal to the initial m_strFormName.
        /// </summary>
        public String GetWindowName()
        {
            return "CFrmCommodityUnderlying";
        }

        //Get Instrument type from segment selected
        private Int16 FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {
                // Touches no control: for FUTCOM_SEGMENT and COMDTY_SEGMENT it sets
                // l_strInstrumentType to TERMINAL_SPOT when the user holds that segment's SPOT
                // privilege; for other segment ids, or without the privilege, l_strInstrumentType
                // keeps its value. Returns 0, or -1 after logging an exception.
                switch (f_nSegmentId)
                {
                    case CUIConstants.FUTCOM_SEGMENT:

                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(CUIConstants.FUTCOM_SEGMENT, (int)CUIConstants.MCXInstrumentType.SPOT))
                        {
                            CCommonFunctions.GetStringForInstrument(CUIConstants.FUTCOM_SEGMENT, Convert.ToInt16(CUIConstants.MCXInstrumentType.SPOT), ref l_strInstrumentType);
                            l_strInstrumentType = CUIConstants.TERMINAL_SPOT;
                        }

                        break;

                    case CUIConstants.COMDTY_SEGMENT:

                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(CUIConstants.COMDTY_SEGMENT, (int)CUIConstants.NCDEXInstrumentType.SPOT))
                        {
                            CCommonFunctions.GetStringForInstrument(CUIConstants.COMDTY_SEGMENT, Convert.ToInt16(CUIConstants.NCDEXInstrumentType.SPOT), ref l_strInstrumentType);
                            l_strInstrumentType = CUIConstants.TERMINAL_SPOT;
                        }

                        break;

                    default:

                        break;
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
                return -1;
            }
            return 0;
        }

        //Get Exchange according to user privilage
        short FillExchangeComboBox()
        {
            try
            {
                // l_nCount ends as the segment id whose display string equals
                // m_strPreferredExchange, or -1 when none does. Items are added FUTCOM first, then
                // COMDTY, each when the user holds PREU_INST_TYPE_CONTRACTWISE for that segment.
                short l_nCount = -1;
                string l_strExchange = "";

                // Clearing first lets repeated calls rebuild the list instead of appending the
                // same entries again.
                m_TPComboBoxExchange.Items.Clear();

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(CUIConstants.FUTCOM_SEGMENT, (int)CUIConstants.PREU_INST_TYPE_CONTRACTWISE))
                {
                    l_strExchange = CCommonFunctions.GetStringForSegment(CUIConstants.FUTCOM_SEGMENT);
                    m_TPComboBoxExchange.Items.Add(l_strExchange);

                    if (0 == l_strExchange.CompareTo(m_strPreferredExchange))
                    {
                        l_nCount = CUIConstants.FUTCOM_SEGMENT; //MCX
                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(CUIConstants.COMDTY_SEGMENT, (int)CUIConstants.PREU_INST_TYPE_CONTRACTWISE))
                {
                    l_strExchange = CCommonFunctions.GetStringForSegment(CUIConstants.COMDTY_SEGMENT);
                    m_TPComboBoxExchange.Items.Add(l_strExchange);

                    if (0 == l_strExchange.CompareTo(m_strPreferredExchange))
                    {
                        l_nCount = CUIConstants.COMDTY_SEGMENT;//NCDEX
                    }
                }


                // With neither privilege the box stays empty, -1 is returned and no selection is
                // made here, so this method triggers no request.
                if (0 >= m_TPComboBoxExchange.Items.Count)
                {
                    return -1;
                }

                // Selection order: a non-empty ExchangeName (set from a workspace) wins, then
                // index 0 when no item matched the preferred exchange, else the preferred text.
                // Setting Text or SelectedIndex raises SelectedIndexChanged, which sends the
                // request. Example: both segments allowed and the preferred string equals the
                // COMDTY string, so l_nCount is COMDTY_SEGMENT and that item is selected by text.
                if ((null != ExchangeName) && ("" != ExchangeName))
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else if (l_nCount == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    if (0 == m_strPreferredExchange.CompareTo(""))
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                    }
                }
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
                return -1;
            }

            return 0;
        }

        //Exchange Selection Change
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load the restored filter criteria are kept; a change made by
                // the user resets them.
                if (false == CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                // The new segment starts from -1 so the old segment's timestamp is not sent with
                // it.
                m_nLastUpdateTime = -1;
                // Stored so timer refreshes rebuild the same request; also recorded in the filter
                // criteria.
                l_strSegmentID = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSegmentID;
                m_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);
                FillInstrumentComboBox(m_nSegmentID);
                m_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(m_nSegmentID, l_strInstrumentType);

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_UNDERLYINGS);
                m_stRequestStructure.l_nSegmentId = m_nSegmentID;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(1195 + "=" + m_nLastUpdateTime);
                ProcessWebRequest(this, m_stRequestStructure);
                // Keys gathered for the previous segment no longer apply, so the list is emptied.
                m_objKeyArrayList.Clear();
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Hides the three helper columns that CreateChartKey adds, when the current column
                // profile has put them in the grid, before handing off to StartAsyncProcess; the
                // request reaches RaiseBaseEvent from m_stRequestStructure in
                // ProcessFunctionAsync.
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
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region RefreshTimer
        /// <summary>
        /// Called on close; CFrmCommodityUnderlying_VisibleChanged stops the timer directly when
        /// the form is hidden.
        /// </summary>
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Wires the Tick handler and sets the interval without starting the timer; it is started
        /// by CallBackOnMainThread after a response and by CFrmCommodityUnderlying_VisibleChanged
        /// when the form is shown again.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Timer.Interval is in milliseconds; a value that fails to convert, or one of 0 or
                // less, throws and is logged, leaving the interval as it was.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping before the request keeps further ticks from firing while the response
                // is pending; CallBackOnMainThread starts the timer again, so each period runs
                // from the moment a response is shown.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Column Profile
        /// <summary>
        /// Rebuilds grid columns from a column profile, in profile order, for the first
        /// m_nNoOfSelectedColumns entries. Names and display names come as ASCII bytes; the name is
        /// used both as column name and as DataPropertyName so binding table 0 matches DataTable
        /// columns by name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();

                // With auto-generation off, binding shows just the profile's columns; DataTable
                // columns such as Key reach the grid only if the profile lists them, which is why
                // every hide step checks Contains first.
                m_dgvGridView.AutoGenerateColumns = false;

                for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                    
                    // Columns were cleared above, so index l_nIndex is the column just added;
                    // m_bIsSortingAllowed comes from the base class.
                    if(!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Show Hide
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating saves the location and detaches the form from its MDI parent;
                // unchecking puts that location back before FloatChildWindow(false).
                // m_bIsFloatWindow is what SetAttributes uses to set this item's check.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    l_objLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = l_objLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title restores the caption from Tag, which holds the fixed title
                // plus any LUT suffix; hiding removes both caption and control box.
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
                // Reapplies the size captured when the context menu opened, so toggling the
                // caption does not leave the form resized.
                this.Size = l_ObjRestoreSize;
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the strip with the zoom buttons and exchange combo box;
            // m_bIsHeaderVisible is read back by SetAttributes to set this item's check.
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
        #endregion

        #region Visual Settings
        /// <summary>
        /// Applies a stored visual-setting structure during setup, with fallbacks that
        /// m_objVisualSettings_SetNewVisualSettings does not have: empty label colors use the
        /// Terminal_MarketWatch defaults, a null label font name or size 0 gives Tahoma 12 bold,
        /// and header colors are applied just when set. The grid background takes the even-row
        /// color so space below the rows matches them.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                //Set Forecolor, backcolor, fontname, font size, style for the Gridview       
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Set the Border style for the cell
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // A stored font size of 0 or less makes the Font constructor throw; the catch logs
                // it and the label and header settings after this line are not applied.
                Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_objFont;
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty == true))
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty == true))
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font m_objFonttxt = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = m_objFonttxt;
                }
                else
                {
                    Font m_objFonttxt = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = m_objFonttxt;
                }

                if (false == f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (false == f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel height follows the text box, whose height follows its font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception m)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", m.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        /// <summary>
        /// Snapshots grid and label appearance into a new structure that seeds the Visual Settings
        /// dialog. Font name and style come from the grid Font and size from DefaultCellStyle.Font,
        /// which the zoom handlers keep equal; if reading throws, the partly filled structure is
        /// still returned after logging.
        /// </summary>
        CVisualSettingStructure FillSettingStructure()
        {

            //Get contents of the Settings struct of the CFrmUIVisualSettings object
            CVisualSettingStructure l_objSettingStructure = new CVisualSettingStructure();
            try
            {
                l_objSettingStructure.m_stColorEvenColor = (Color)m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objSettingStructure.m_stColorOddColor = (Color)m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objSettingStructure.m_stColorForeColor = (Color)m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                l_objSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objSettingStructure.m_stGridColor = (Color)m_dgvGridView.GridColor;
                l_objSettingStructure.m_objColumnForeColor = (Color)m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objSettingStructure.m_objColumnBackColor = (Color)m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }

            return l_objSettingStructure;
        }

        //Save Visual Setting and Close the Visual Setting Form
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            try
            {
                // Applies the dialog's structure with no fallbacks, so empty header colors and the
                // label font are taken as given; the grid font is set on the grid, its default
                // cell style and the column headers. A throw, for example from a label font size
                // of 0, is logged and skips the rest, including closing the dialog and saving.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Zoom and the label's LostFocus read this workspace copy, so it is replaced with
                // what is now on screen.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that raised this event;
                // m_ToolStripMenuItemVisualSettings_Click disposes it after ShowDialog returns.
                m_objVisualSettings.Close();

                if (f_bSave == true)
                {
                    // Persisted under the form's Name just when the dialog asks to save.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Excel
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export heading carries the LUT suffix once a response with MaxDateTime has
                // arrived; before that it ends with the exchange name.
                if (m_strLastUpdateTime != "")
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, "Commodity Underlyings", "Commodity >>Commodity Underlyings >>" + m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime, "");
                }
                else
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, "Commodity Underlyings", "Commodity >>Commodity Underlyings >>" + m_TPComboBoxExchange.Text, "");
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        #endregion

        #region Common Object Functions
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objFrmUISelectFieldsUnselectedColumn = new CUIColumnInfo();
                // The grid's current layout, including dragged order and changed widths, becomes
                // m_objColumnInfo before the dialog opens, so the dialog starts from what the user
                // sees; the default profile for this form Name is passed alongside.
                FillColumnProfile(m_dgvGridView, ref l_objFrmUISelectFieldsUnselectedColumn);
                m_objColumnInfo = l_objFrmUISelectFieldsUnselectedColumn;

                CUIColumnInfo l_objFrmUISelectFieldsDefaultColumn = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objFrmUISelectFieldsDefaultColumn, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objFrmUISelectFieldsDefaultColumn, m_objColumnInfo);
                // Changes come back through m_objFrmUISelectFields_m_eventApplySelectFields; the
                // dialog is modal and disposed after ShowDialog returns.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception m)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", m.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objUnselectedColumns = new CUIColumnInfo();
                // Saves the layout as currently shown, not the last stored profile, under the
                // form's Name.
                FillColumnProfile(m_dgvGridView, ref l_objUnselectedColumns);
                m_objColumnInfo = l_objUnselectedColumns;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE,
                                        "Ticker MVT™",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        //Apply selected fields
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilding columns drops the old bound layout, so table 0 is bound again when a
                // response exists; with no tables yet the grid stays empty until the next
                // callback.
                this.m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                // Hidden again because a profile that lists a helper column brings it back
                // visible.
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
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog each time, seeded from the live grid; its apply event goes to
                    // m_objVisualSettings_SetNewVisualSettings, which also closes it.
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints before the preview is built. The subtitle joins Tag, with any LUT
                // suffix, and the selected exchange; with nothing selected SelectedItem is null,
                // ToString throws and the error is just logged.
                this.Refresh();
                string l_strSubTitle = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strSubTitle);
                PrintPreview();
            }
            catch (Exception m)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", m.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same subtitle as Print Preview, but printing goes out without a preview.
                string l_strSubTitle = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strSubTitle);
                Print();
            }
            catch (Exception n)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", n.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the fractional size to the nearest whole number with ties
                // to even, so 9.5 reads as 10 and 10.5 also as 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Grows by 2 points while the rounded size is at most 20, so the largest reachable
                // size is 22; 10 becomes 12. The grid Font and DefaultCellStyle.Font are both set
                // so FillSettingStructure reads one size.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;

                    // Keeps the workspace copy in step so later readers of
                    // m_objVisualSettingWorkSpace see the zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Shrinks by 2 while the rounded size is at least 10, so the floor depends on the
                // start: 12 goes to 10 and then 8, while 11 goes to 9 and stays there.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export Excel is enabled just when IsUserPrivilegesAllowed(19, 21) is nonzero, the
            // grid has rows and more than 3 columns, and CUIFunctions.ExportToExcel is true; any
            // failed check disables it.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel == true)
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            // Also captures the size for the Title toggle. m_dgvGridView_MouseDown calls this with
            // null arguments, which are not read.
            l_ObjRestoreSize = this.Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by display position, which relies on m_objColumnInfo listing
                // columns in display order; m_dgvGridView_ColumnDisplayIndexChanged rebuilds the
                // profile after each drag to keep that true. A null profile or an index past its
                // end is logged and the width is not stored.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Overlapping MDI children: a click on the header strip or grid raises this window.
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the choice to the grid, mirrors it in the base-class ScrollBars property and
            // leaves exactly the matching menu item checked; SetAttributes passes the stored value
            // back in so the menu matches at setup.
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                item.Checked = false;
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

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

        //Update drag sequence
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A dragged column reorders the grid, so the profile is rebuilt from it; the width
                // handler and Save Column Profile both depend on that order.
                CUIColumnInfo l_objUnselectedColumns = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objUnselectedColumns);
                m_objColumnInfo = l_objUnselectedColumns;
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Variable Settings
        public void SetAttributes()
        {
            try
            {
                // Sets up columns, menu checks, visual settings, exchange list, timer and label
                // from stored or workspace values, with m_bIsFirstTime raised while it runs.
                m_bIsFirstTime = true;
                // The fixed title lives in Tag; CallBackOnMainThread later appends the LUT suffix
                // to it.
                this.Tag = "Commodity - Commodity Underlyings";

                // A null profile means none was supplied, so it is read from web settings for this
                // form Name; a supplied profile sets m_bCheckWorkSpaceLoad, which
                // m_ToolStripMenuItemRestore_Click consumes on its first use.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Setting Checked raises the CheckedChanged handlers when the stored value differs
                // from the current check, and those apply the header, title and float states to
                // the form.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                this.ContextMenuStrip = m_ContextMenuStrip;

                // With workspace visual settings present, the base-class workspace copy is
                // applied; otherwise settings are read from web settings for this form Name and
                // become the workspace copy.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Selecting an exchange here raises SelectedIndexChanged, which sends the first
                // request.
                FillExchangeComboBox();
                // Wires the timer; it starts when CallBackOnMainThread finishes a response or when
                // the form is shown again.
                StartRefreshTimer();
                SetScrollBars(this.ScrollBars);

                // Restores the heading text and label visibility kept in base-class fields.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Label Region
        //Show and hide label text box
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // m_bIsLabelVisible is read back by SetAttributes to set this item's check.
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

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the placeholder heading selects it so the first typed character replaces
            // it; the box shows menu colors while being edited, and CharacterCasing Upper makes
            // typed text match the upper-case placeholder.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;

        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, ending the edit so LostFocus restores the label
            // colors.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
                return;
            }
            // Any other key on the untouched placeholder clears it first, and the key then types
            // into the emptied box.
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores colors from the workspace copy; a null copy throws, is logged, and the
                // menu colors stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));

            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel current; SetAttributes writes it back into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }
        #endregion

        #region Chart Regions
        /// <summary>
        /// Runs under the m_objDataSet lock from ProcessFunctionAsync. For each row of table 0 it
        /// fills three helper columns, adding them when absent: SymbolForChart from Symbol,
        /// SeriesForChart from the series or a symbol-plus-expiry text, and Key from the segment's
        /// CreateKey; it then blanks numeric zero cells. Rows are left as they are when table 0 is
        /// empty.
        /// </summary>
        void CreateChartKey()
        {
            try
            {
                int l_nSegment = 0;
                int l_nInstrumentType = 0;
                string l_strInstrument = "";
                string l_strKey = "";

                int l_lStrikePrice;
                int l_nFTCode = 0;
                int l_lExpiryDate = 0;

                string l_lOptionTypeChar;
                string l_strSeries;
                int l_lInstrumentIdentifier = 0;
                int l_lInstrumentIdentifierForNSE = 0;

                string l_strSpotKey = "";
                string l_strSymbol = "";
                string strDate;
                string strExchange;

                m_objArrayKeyCollection.Clear();

                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (false == m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        // Added columns are string columns, so keys and texts of any shape can be
                        // stored in them.
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }

                    if (false == m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }

                    if (false == m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }

                    for (int l_nRowIndex = 0; l_nRowIndex < m_objDataSet.Tables[0].Rows.Count; l_nRowIndex++)
                    {
                        // l_strSymbol is declared outside the loop, so a table without Symbol
                        // reuses the previous value, starting from the empty string.
                        if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                        {
                            l_strSymbol = m_objDataSet.Tables[0].Rows[l_nRowIndex]["Symbol"].ToString();
                            m_objDataSet.Tables[0].Rows[l_nRowIndex]["SymbolForChart"] = l_strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME))
                        {
                            m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME].ToString();
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                        {
                            m_objDataSet.Tables[0].Rows[l_nRowIndex]["CompanyName"].ToString();
                        }

                        if ((l_strSymbol.Equals(l_strSymbol)) || (m_objDataSet.Tables[0].Rows[l_nRowIndex]["CompanyName"].ToString().Equals(l_strSymbol)))
                        {
                            // l_nSegment starts at 0 and carries over between rows, and each
                            // comparison also accepts the segment already chosen, so a row whose
                            // Segment text matches none of the three reuses the earlier row's
                            // segment.
                            if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                            {
                                strExchange = m_objDataSet.Tables[0].Rows[l_nRowIndex]["Segment"].ToString();

                                if (strExchange == "MCX" || l_nSegment == (int)CFutcom.GetPredefineValue(CFutcom.enmSegment.FUTCOM))
                                {
                                    l_nSegment = (int)CFutcom.GetPredefineValue(CFutcom.enmSegment.FUTCOM);
                                }
                                else if (strExchange == "NSE" || l_nSegment == (int)CNSE.GetPredefineValue(CNSE.enmSegment.NSEFO))
                                {
                                    l_nSegment = (int)CNSE.GetPredefineValue(CNSE.enmSegment.NSEFO);
                                }
                                else if (strExchange == "NCDEX" || l_nSegment == (int)CNCDEX.GetPredefineValue(CNCDEX.enmSegment.NCDEX_COMDTY))
                                {
                                    l_nSegment = (int)CNCDEX.GetPredefineValue(CNCDEX.enmSegment.NCDEX_COMDTY); ;
                                }
                            }

                            // Strike price is multiplied by 100 for the NSEFO key, so 1500 becomes
                            // 150000; Convert.ToInt32 rounds a fractional value first, and DBNull
                            // or an absent column gives 0.
                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    l_lStrikePrice = 0;
                                }
                                else
                                {
                                    l_lStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    l_lStrikePrice = l_lStrikePrice * 100;
                                }
                            }
                            else
                            {
                                l_lStrikePrice = 0;
                            }

                            // FTCode is used when present and TPILCode otherwise; with neither
                            // column l_nFTCode keeps the previous row's value, starting at 0.
                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_FTCODE))
                            {
                                l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_FTCODE]);
                            }
                            else
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                                {
                                    l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowIndex]["TPILCode"]);
                                }
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                            {
                                l_strInstrument = m_objDataSet.Tables[0].Rows[l_nRowIndex]["Instrument"].ToString();
                            }

                            // An empty or absent option type becomes "XX" before it is passed as
                            // bytes to the NSEFO key.
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                l_lOptionTypeChar = m_objDataSet.Tables[0].Rows[l_nRowIndex]["sOptionType"].ToString();

                                if (l_lOptionTypeChar == "")
                                {
                                    l_lOptionTypeChar = "XX";
                                }
                            }
                            else
                            {
                                l_lOptionTypeChar = "XX";
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                            {
                                l_lInstrumentIdentifierForNSE = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                            {
                                // Without the identifier column both identifiers keep their
                                // previous values, starting at 0.
                                l_lInstrumentIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                            }

                            // SeriesForChart takes the series text here; the segment branches
                            // below overwrite it with their own text.
                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SERIES))
                            {
                                l_strSeries = m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_SERIES].ToString();
                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["SeriesForChart"] = l_strSeries;
                            }

                            // Expiry becomes whole seconds since an epoch chosen by segment, the
                            // DateTime(1970, 1, 1) one for FUTCOM and DateTime(1980, 1, 1)
                            // otherwise, so one text gives different numbers per segment; a text
                            // one day after the chosen epoch gives 86400. An empty expiry keeps
                            // the previous row's seconds, and an unparsable one throws, ending the
                            // whole pass at that row.
                            if (m_objDataSet.Tables[0].Columns.Contains(CUIConstants.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                            {
                                if (l_nSegment == CFutcom.GetPredefineValue(CFutcom.enmSegment.FUTCOM))
                                {
                                    l_strSpotKey = m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    if (l_strSpotKey != null && l_strSpotKey != "")
                                    {
                                        DateTime l_objDateTimeSegment = new DateTime(1970, 1, 1);
                                        l_lExpiryDate = (int)Convert.ToDateTime(l_strSpotKey).Subtract(l_objDateTimeSegment).TotalSeconds;
                                    }
                                }
                                else
                                {
                                    l_strSpotKey = m_objDataSet.Tables[0].Rows[l_nRowIndex][CUIConstants.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    if (l_strSpotKey != null && l_strSpotKey != "")
                                    {
                                        DateTime l_objDateTimeSegment = new DateTime(1980, 1, 1);
                                        l_lExpiryDate = (int)Convert.ToDateTime(l_strSpotKey).Subtract(l_objDateTimeSegment).TotalSeconds;
                                    }
                                }
                            }
                            else
                            {
                                l_lExpiryDate = 0;
                            }

                            // Keys differ by segment: FUTCOM uses FTCode and instrument
                            // identifier, NCDEX_COMDTY the symbol bytes, NSEFO the instrument,
                            // expiry seconds, strike and option type. A -1 from CreateKey returns
                            // from the whole method, so later rows get no Key and keep their zero
                            // cells.
                            if (l_nSegment == CFutcom.GetPredefineValue(CFutcom.enmSegment.FUTCOM))
                            {
                                // An Instrument of "COM" sets the FUTCOM type; other values reuse
                                // the previous row's type, starting at 0.
                                if (l_strInstrument == "COM")
                                {
                                    l_nInstrumentType = (int)CFutcom.enmInstrumentType.FUTCOM;
                                }

                                if (-1 == CMCXSpotTouchlineDetail.CreateKey(l_nSegment, l_nInstrumentType, l_nFTCode, l_lInstrumentIdentifier, ref l_strKey))
                                    return;

                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["Key"] = l_strKey;
                                // SeriesForChart becomes the trimmed symbol, a space and the raw
                                // expiry text.
                                strDate = l_strSymbol.Trim() + " " + l_strSpotKey;
                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["SeriesForChart"] = strDate;
                            }
                            else if (l_nSegment == CNCDEX.GetPredefineValue(CNCDEX.enmSegment.NCDEX_COMDTY))
                            {
                                l_nInstrumentType = (int)CNCDEX.enmInstrumentType.FUTCOM;
                                if (-1 == CNCDEXSpotTouchlineDetail.CreateKey(l_nSegment, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strSymbol), ref l_strKey))
                                    return;

                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["Key"] = l_strKey;
                                // For this segment it is the trimmed symbol alone.
                                strDate = l_strSymbol.Trim();
                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["SeriesForChart"] = strDate;
                            }
                            else if (l_nSegment == CNSE.GetPredefineValue(CNSE.enmSegment.NSEFO))
                            {
                                l_nInstrumentType = (int)CFutcom.enmInstrumentType.FUTCOM;
                                if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegment, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strInstrument), l_lExpiryDate, l_lStrikePrice, Encoding.ASCII.GetBytes(l_lOptionTypeChar), ref l_strKey))
                                    return;
                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["Key"] = l_strKey;
                                strDate = l_strSymbol.Trim() + " " + l_strSpotKey;
                                m_objDataSet.Tables[0].Rows[l_nRowIndex]["SeriesForChart"] = strDate;
                            }
                        }

                        //To check 0 in row 
                        for (int l_nColIndex = 0; l_nColIndex < m_objDataSet.Tables[0].Columns.Count; l_nColIndex++)
                        {
                            try
                            {
                                // Each cell that converts to a decimal equal to zero becomes
                                // DBNull so zeros show blank; text that cannot convert throws into
                                // the empty catch and is kept. Numeric text such as "0" or "0.00"
                                // in a string column, helper columns included, is blanked too.
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nRowIndex][l_nColIndex]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[l_nRowIndex][l_nColIndex] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and more than 3 columns, the same thresholds the Export Excel rule
                // uses.
                if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
                    return;

                String l_strSelectedKey = "";
                String strDescription = "";
                String l_strCompanyname = "";
                String l_strFormattedExpiryDate = "";

                int l_nTotalSelectedRow;
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Uses the row of the first selected cell, which right-click sets in
                    // m_dgvGridView_MouseDown. A grid without Key or SymbolForChart throws here;
                    // that is logged and the request still goes out with an empty key or name.
                    l_nTotalSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["Key"].Value != "")
                        {
                            l_strSelectedKey = m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["Key"].Value.ToString();
                        }

                        if (m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["SymbolForChart"].Value != "")
                        {
                            l_strCompanyname = m_dgvGridView.Rows[l_nTotalSelectedRow].Cells["SymbolForChart"].Value.ToString();
                        }
                    }
                    catch (Exception m)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", m.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
                    }
                }

                // Description is the exchange text followed by the trimmed symbol; an exchange
                // text outside the three cases leaves it empty.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "MCX":
                        strDescription = "MCX  " + l_strCompanyname.Trim() + " " + l_strFormattedExpiryDate;
                        break;
                    case "NSE":
                        strDescription = "NSE  " + l_strCompanyname.Trim() + " " + l_strFormattedExpiryDate;
                        break;
                    case "NCDEX":
                        strDescription = "NCDEX " + l_strCompanyname.Trim() + " " + l_strFormattedExpiryDate;
                        break;
                }

                fireApplychartevent(m_nMsgType, m_strViewType, l_strSelectedKey, strDescription);
            }
            catch (Exception s)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", s.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        #endregion

        #region MarketWatch Region
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the Key of each grid row once: ArrayList.Contains compares with Equals,
                // so keys A, B, A give A, B, and rows with a null Key add a single null. Without a
                // Key column the indexer throws, which is logged, and nothing is sent.
                if (m_dgvGridView.RowCount <= 0)
                    return;

                m_objKeyArrayList.Clear();
                for (int l_nIndex = 0; l_nIndex < m_dgvGridView.Rows.Count; l_nIndex++)
                {
                    if (false == m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value);
                    }
                }
                // InsertMsgCode receives the list by ref before the event is raised; the list is
                // cleared after listeners return, so a listener that keeps the reference sees it
                // emptied.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }
        #endregion

        #region Menu Item Clicks

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Recomputes the Export Excel state before the menu shows.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo l_objHittest = m_dgvGridView.HitTest(e.X, e.Y);

                    // Header clicks give RowIndex -1 and are ignored, and so are row-header clicks
                    // (ColumnIndex -1).
                    if (l_objHittest.RowIndex >= 0 && l_objHittest.ColumnIndex >= 0)
                    {
                        // Selecting the clicked cell lets Chart act on the row under the pointer.
                        m_dgvGridView[l_objHittest.ColumnIndex, l_objHittest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception l)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", l.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_ERROR));
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Left-button drags go to the base class's m_DgvControl_MouseMove; the grid has
            // AllowDrop set in the designer.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing sets m_bMinimize and clears m_bMaximize so Restore knows the form is not
            // maximized.
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Clears any minimized flag, marks the form maximized and lets the base class's
            // Maximise size it.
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            // The first restore after a workspace-supplied column profile applies the default size
            // and location and clears the flag, so later restores take the paths below.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;

                m_bCheckWorkSpaceLoad = false;
                return;
            }

            // Traces: maximized gives size and location from m_objRestoreSize and m_objLocation
            // with both flags cleared; minimized but not maximized goes through Maximise; neither
            // flag changes nothing.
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

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the base-class copy event; failures are logged as warnings.
                fireEventCopyObject(this);
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog("CFrmCommodityUnderlying", "m_ToolStripMenuItemCopyObject_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_WARNING));
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the base-class cut event; failures are logged as warnings.
                fireEventCutObject(this);
            }
            catch (Exception f)
            {
                CErrorLog.WriteLog("CFrmCommodityUnderlying", "m_ToolStripMenuItemCutObject_Click()", f.Message, Convert.ToInt16(CErrorLog.enmErrorType.ERROR_TYPE_WARNING));
            }
        }
        #endregion

        #region Thread Functions
        public override void ProcessFunctionAsync()
        {
            // Holds the lock for the fetch and the key pass so CallBackOnMainThread cannot bind a
            // table CreateChartKey is still changing. RaiseBaseEvent gets the current request and
            // the data set by ref, and the key pass runs just when at least one table came back.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0)
                {
                    CreateChartKey();
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            // Binds the response, records the timestamp for the next request, updates caption and
            // Tag and restarts polling, all under the data set lock. Exceptions are swallowed
            // without logging; one thrown before Start leaves the timer stopped until the form is
            // shown again.
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // Rebinding replaces the grid rows with those of the latest table 0.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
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

                            // Timestamps are read when table 0 has rows and table 1 has a row and
                            // a column, so an empty response keeps the previous m_nLastUpdateTime
                            // and LUT text.
                            if ((m_objDataSet.Tables[0].Rows.Count > 0) && (m_objDataSet.Tables.Count > 1) && (m_objDataSet.Tables[1].Rows.Count > 0) && (m_objDataSet.Tables[1].Columns.Count > 0))
                            {
                                // A non-empty MaxTimeStamp becomes the value sent in the next
                                // request's filter; a value that is not a number throws into the
                                // silent outer catch.
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "") && (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null))
                                {
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }

                                if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                    {
                                        // MaxDateTime is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                        // seconds and formatted "dd-MMMM-yyyy HH:mm" with the full
                                        // month name, then prefixed "   LUT : "; with an offset of
                                        // 0 the " IST" suffix follows.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime =  "   LUT : " + m_strLastUpdateTime;
                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }
                                    }
                                    else
                                    {
                                        // An empty MaxDateTime clears the suffix.
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no tables the grid keeps its previous binding and the helper
                            // columns are hidden again.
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

                        // The caption changes only while the title is visible, but Tag gets the
                        // text either way, so the Title toggle and print subtitles can use it.
                        if (this.IsTitleVisible == true)
                        {
                            this.Text = "Commodity - Commodity Underlyings" + m_strLastUpdateTime;
                        }
                        this.Tag = "Commodity - Commodity Underlyings" + m_strLastUpdateTime;
                        // Pairs with the Stop in m_objRefreshTimer_Tick, starting the next polling
                        // period.
                        m_objRefreshTimer.Start();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Work on chart thread (Screen Flickering while coming from one instrument tab to other)
        private void CFrmCommodityUnderlying_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding stops polling. Showing again after load sends a request at once and
                // starts the timer; on the first show after CFrmCommodityUnderlying_Load the
                // IsFormLoad flag skips this, and the flag is then cleared. Exceptions are
                // swallowed without logging.
                if (this.Visible == true)
                {
                    if (false == IsFormLoad)//If form is loaded
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }

                IsFormLoad = false;
            }
            catch (Exception)
            {
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing in the grid searches the commodity-name column through
                // SearchSymbolInGrid; errors are ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for designer components such as the context menu, released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with a centered upper-case heading box, and a body
        /// holding a header strip (zoom buttons, exchange label and combo box) above the grid. The
        /// context menu is attached to the form later in SetAttributes, and KeyPreview lets
        /// CFrmCommodityUnderlying_KeyDown see keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCommodityUnderlying));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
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
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.SuspendLayout();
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
            this.m_PanelHeader.Size = new System.Drawing.Size(854, 32);
            this.m_PanelHeader.TabIndex = 14;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 15;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 14;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 10);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 3;
            this.m_LabelExchange.Text = CUIConstants.TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 4;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(854, 261);
            this.m_dgvGridView.TabIndex = 15;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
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
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 290);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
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
            this.m_ToolStripMenuItemTitle.Text = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(854, 23);
            this.m_PanelLabel.TabIndex = 16;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(854, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(854, 293);
            this.m_PanelBody.TabIndex = 17;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(854, 261);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // CFrmCommodityUnderlying
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCommodityUnderlying";
            this.Text = "Commodity - Commodity Underlying";
            this.Load += new System.EventHandler(this.CFrmCommodityUnderlying_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCommodityUnderlying_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityUnderlying_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityUnderlying_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created and wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        #endregion
    }//End of the class CFrmCommodityUnderlying
}//End of the namespace SolveLia
