/*
 * Shows mutual fund portfolio rows in a grid that refreshes on a timer. The Apply button, the
 * combo box's Enter key or a workspace load resets the sort and timestamp state and raises
 * m_eventApplyProfile with the chosen portfolio name. FormAndProcessRequest then turns the keys of
 * m_objHashTableMutualFundPortfolio into a pipe-delimited filter and starts the base class's async
 * process. ProcessFunctionAsync fills m_objDataSet through RaiseBaseEvent and blanks non-positive
 * numbers; CallBackOnMainThread binds the first table, builds the title suffix from the second,
 * reapplies any header sort and restarts the timer. Both share m_objDataSet under
 * m_objDataSetLock, while menu handlers adjust columns, colors, fonts, scroll bars, title, label
 * and floating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TorveZo
{
    public partial class CFrmProfileBasedMutualFund : frmUIBaseAsync
    {
        #region Private Members

        public const string TERMINAL_COLUMN_MESSAGE_CODE = "MessageCode";
        /// <summary>
        /// Highest server timestamp seen so far, read from the MaxTimeStamp column of the second
        /// result table and sent back as the TERMINAL_MAX_TIMESTAMP_FOR_REPORTS filter value. -1
        /// means none yet, and every Apply restores it, so the first request after Apply carries
        /// -1.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        /// <summary>
        /// True when the last header click was on nLastTradedDate; such sorts run on the hidden
        /// nDateTime column, and only the glyph is shown on nLastTradedDate.
        /// </summary>
        private bool m_bIsDateTimeClicked = false;
        /// <summary>
        /// Set by the first header click and cleared by Apply; while true, CallBackOnMainThread and
        /// the Select Fields handler reapply m_strSortColName and m_objSortDirection after
        /// rebinding the grid.
        /// </summary>
        private bool m_bIsSortApply = false;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync when it raises
        /// the base event, so it has to be assigned before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Consecutive header clicks on the same column: odd counts sort ascending and even counts
        /// descending, and a click on a different column resets it to 0 first.
        /// </summary>
        private Double m_nClickCount = 0;
        private string m_strSortColName = "";
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Message type and view name handed unchanged to fireApplychartevent by the Chart menu
        /// item.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Filter operation written into the request; FillFilterCriteria sets it to IN whenever
        /// scheme codes exist.
        /// </summary>
        private int m_nOperationCode = 0;
        /// <summary>
        /// Portfolio entries keyed by pipe-separated strings whose fourth field (index 3)
        /// GetSchemeCodes takes as a scheme code. Within this class the table is only cleared (by
        /// Apply) and read; it is public so other code can fill it.
        /// </summary>
        public Hashtable m_objHashTableMutualFundPortfolio = new Hashtable();
        /// <summary>
        /// Font size in whole points, as last computed by the zoom buttons.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Title suffix of the form "   LUT : &lt;time&gt;" built in CallBackOnMainThread, or
        /// empty; also appended to the export heading.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Tick and row colors copied from the active visual settings; GridColorChange uses them to
        /// recolor sMessage cells.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        /// <summary>
        /// Tick colors captured by FillSettingStructure just before the settings dialog opens, so
        /// GridColorChange can recognise cells still painted in the previous colors.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Select Fields dialog, created on each menu click and disposed after ShowDialog returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        private ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Latest result set: table 0 holds the grid rows, and table 1, when present, holds
        /// MaxDateTime and MaxTimeStamp. Reads and replacements go through m_objDataSetLock.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Guards m_objDataSet across ProcessFunctionAsync, CallBackOnMainThread and the Select
        /// Fields handler.
        /// </summary>
        private readonly object m_objDataSetLock = new object();
        /// <summary>
        /// Copy of m_objDataSet taken at each bind in CallBackOnMainThread; the Select Fields
        /// handler binds it when a sort was active but its column has since been removed.
        /// </summary>
        private DataSet m_objTempDataSet = new DataSet();
        /// <summary>
        /// Raised by RequestData with the portfolio name and this form before the request is
        /// formed.
        /// </summary>
        public delegate void m_objApplyProfile(string f_strProfileName, CFrmProfileBasedMutualFund f_objFrmProfileBasedMutualFund);
        public event m_objApplyProfile m_eventApplyProfile;
        /// <summary>
        /// Base caption. CallBackOnMainThread appends m_strLastUpdateTime to it, while Tag keeps
        /// the plain title for printing and title toggling.
        /// </summary>
        private string m_strTitle = "Mutual Funds - Portfolio";
        private ToolTip m_objToolTip = new ToolTip();
        /// <summary>
        /// True only while SetAttributes runs with a column profile already present; during that
        /// call AddInMutualFundComboBox selects Descr instead of PortfolioName.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;

        private string m_strPortFolioFolderPath = "";
        private string m_strPortfolioName = "";
        public bool m_bIsLinkProfileBasedMutualFund = false;

        /// <summary>
        /// Designer container; it owns the context menu and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        private DataGridViewControl m_dgvGridView;
        private Panel m_PanelHeader;
        private Button m_BtnApply;
        private CTickerPlantComboBox m_ComboBoxProfiles;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private Panel m_PanelFootNotes;
        private RichTextBox m_RichTextBoxFootNotes;
        private Panel panel1;

        #endregion

        #region public Memebers

        /// <summary>
        /// Name of the selected portfolio. RequestData, SetAttributes and the combo box's
        /// SelectedIndexChanged write it, and AddInMutualFundComboBox uses it to reselect the entry
        /// after rebuilding the list.
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return m_strPortfolioName;
            }

            set
            {
                m_strPortfolioName = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls, applies the shared grid and chart settings from the base class, and
        /// sizes the form from m_nWidth and m_nHeight. A failure is logged and leaves the form
        /// partly initialised instead of throwing.
        /// </summary>
        public CFrmProfileBasedMutualFund()
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, true);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                Size = new Size(m_nWidth, m_nHeight);

                // Added for moving position of Grid Relative to added Older Items
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // Remembered so that toggling the title bar can restore this size.
                m_objWindowTitleSize = Size;
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "CFrmProfileBasedMutualFund()", err.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Stops periodic refresh so no tick requests data after the form has closed.
        /// </summary>
        public void CFrmProfileBasedMutualFund_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// With KeyPreview on, these keys reach the form even when a child control has focus.
        /// </summary>
        private void CFrmProfileBasedMutualFund_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                // && binds tighter than ||, so each alternative needs Control: Ctrl with numpad +
                // or the main-keyboard plus key zooms in, and the matching minus pair below zooms
                // out.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "CFrmProfileBasedMutualFund_KeyDown()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// On a normal open, SetAttributes reads saved column and visual settings and fills the
        /// portfolio list. On a workspace load, SetAttributes is skipped and Apply runs directly to
        /// fetch data; a maximised window also gets the default size and location as its restore
        /// bounds.
        /// </summary>
        private void CFrmProfileBasedMutualFund_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;

                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    m_BtnApply_Click(null, null);
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Helper columns for keys, charting and sorting are hidden; the Contains checks
                // keep this from failing when the current profile lacks a column.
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
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("IsIndexColumn"))
                {
                    m_dgvGridView.Columns["IsIndexColumn"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }
                // Cleared after use so the flag affects only this load.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "CFrmProfileBasedMutualFund_Load()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Applies the mode to both the grid and the inherited ScrollBars property, unchecks all
        /// four submenu items, then checks the one that matches; any other value leaves none
        /// checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem Item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    Item.Checked = false;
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
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "SetScrollBars()", ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Attaches the tick handler and sets the interval but does not start the timer;
        /// CallBackOnMainThread and VisibleChanged start it. Each call attaches the handler again,
        /// so a second call would make each tick run the refresh twice.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
        }

        /// <summary>
        /// Stops the timer before requesting so ticks do not pile up while a request is pending;
        /// CallBackOnMainThread starts it again after the response is bound, or after an error
        /// there.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        /// <summary>
        /// Does nothing for a blank selection. If the event has subscribers, names starting with
        /// '#' are ignored entirely; otherwise subscribers get the name and this form before the
        /// filter description and PortfolioName are updated. With no subscribers, the '#' check is
        /// not made and only the description and name are set.
        /// </summary>
        public void RequestData()
        {
            try
            {
                if (m_ComboBoxProfiles.Text == "")
                {
                    return;
                }
                if (m_eventApplyProfile != null)
                {
                    if (m_ComboBoxProfiles.Text.StartsWith("#"))
                    {
                        return;
                    }
                    m_eventApplyProfile(m_ComboBoxProfiles.Text, this);
                }
                m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
                PortfolioName = m_ComboBoxProfiles.Text;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "RequestData()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Builds a mutual-fund portfolio request for the equity instrument type in the mutual fund
        /// segment, with user id and key left null. A non-empty filter starts the async fetch; an
        /// empty one clears the grid and the title suffix instead.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilter = "";
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_btUserId = null; //returned by response end
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_PORTFOLIO);
                m_stRequestStructure.l_nSegmentId = (int)IEnumSegmentName.SegmentName.MUTUAL_FUND;
                m_stRequestStructure.l_nInstrumentType = (int)IEnumInstrType.InstrType.EQUITY;

                // The return value is not needed: FillFilterCriteria writes through the ref
                // argument and returns 0 on every path.
                if (-1 == FillFilterCriteria(ref strFilter)) { }
                // FillFilterCriteria always appends the timestamp and offset pairs, so the filter
                // is empty only when it failed before assigning its result.
                if (strFilter.Trim() != "")
                {
                    // The filter travels as ASCII bytes, so any character outside ASCII is
                    // replaced during encoding.
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);
                    ProcessWebRequest(this, m_stRequestStructure);
                }
                else
                {
                    m_dgvGridView.DataSource = null;
                    m_strLastUpdateTime = "";
                    if (IsTitleVisible)
                    {
                        Text = m_strTitle + m_strLastUpdateTime;
                    }
                    Tag = m_strTitle;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "FormAndProcessRequest()", ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region public Method
        
        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent, passing it by reference so the base can
        /// supply a new set, then blanks non-positive numeric cells before the grid sees them.
        /// Holding the lock makes CallBackOnMainThread and the Select Fields handler wait until the
        /// set is complete.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetLock)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }
        }

        /// <summary>
        /// Binds the first result table to the grid and keeps a copy in m_objTempDataSet. When rows
        /// exist and the second table has a non-empty MaxDateTime, the suffix becomes "   LUT : "
        /// plus that time shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds in dd-MMMM-yyyy HH:mm
        /// form, with " IST" added only when the offset is 0. The timer restarts here, so the next
        /// refresh waits a full interval after each response.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Clearing DataSource first makes the grid rebind from scratch even when a
                        // table is assigned again.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_objTempDataSet = m_objDataSet.Copy();
                        // Title parsing needs at least one grid row; with an empty first table,
                        // the previous suffix stays.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                        else
                                        {
                                            // An empty MaxDateTime clears the suffix; when table
                                            // 1, its rows or the column are missing, the previous
                                            // suffix is kept.
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (IsTitleVisible)
                    {
                        Text = m_strTitle + m_strLastUpdateTime;
                    }
                    Tag = m_strTitle;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nDateTime"))
                    {
                        m_dgvGridView.Columns["nDateTime"].Visible = false;
                    }

                    m_objRefreshTimer.Start();
                }
                // A non-null, non-empty MaxTimeStamp becomes the timestamp that the next
                // FillFilterCriteria sends; otherwise the previous value stays.
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                        {
                            if (!(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] == System.DBNull.Value))
                            {
                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                {
                                    m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }
                            }
                        }
                    }
                }
                // Reapplies the user's header sort, because binding a new table drops it. A date
                // sort goes through nDateTime, and the glyph is set on nLastTradedDate by hand
                // because that column is not the one sorted.
                if (m_bIsSortApply)
                {
                    if (m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                if (m_bIsDateTimeClicked)
                                {
                                    m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                                    if (m_objSortDirection == ListSortDirection.Ascending)
                                    {
                                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                    }
                                    else if (m_objSortDirection == ListSortDirection.Descending)
                                    {
                                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                    }
                                }
                                else
                                {
                                    m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                }
                            }
                        }
                    }
                }
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "CallBackOnMainThread()", ex.Message, EnumErrorLevel.SEVERE);
                // Restarting here keeps periodic refresh alive after a failed bind, since the tick
                // handler stopped the timer.
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Joins the fourth pipe-separated field of each portfolio key with ''~'' and wraps the
        /// result in doubled single quotes; keys with fewer than four fields are skipped. For keys
        /// "a|b|c|X1" and "d|e|f|X2" the result is ''X1''~''X2'', in Hashtable enumeration order,
        /// which is not defined. No keys gives an empty string. A non-string key throws, and the
        /// partial, unwrapped result is returned after logging.
        /// </summary>
        string GetSchemeCodes()
        {
            string strSchemeCodes = "";
            try
            {
                foreach (string strKeys in m_objHashTableMutualFundPortfolio.Keys)
                {
                    string[] strArrayKeys = strKeys.Split('|');
                    if (strArrayKeys.Length > 3)
                    {
                        if (strSchemeCodes.Trim() == "")
                        {
                            strSchemeCodes = strArrayKeys[3];
                        }
                        else
                        {
                            strSchemeCodes = strSchemeCodes + "''~''" + strArrayKeys[3];
                        }
                    }
                }
                if (strSchemeCodes.Trim() != "")
                {
                    strSchemeCodes = "''" + strSchemeCodes + "''";
                }
                return strSchemeCodes;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "GetSchemeCodes()", Ex.Message, EnumErrorLevel.SEVERE);
                return strSchemeCodes;
            }
        }

        #endregion

        #region Process Web Request

        /// <summary>
        /// Writes the filter into f_strFilter as id=value pairs separated by '|', each id being the
        /// integer of its WebServiceConstant.FilterCriteria member. With scheme codes it reads
        /// |OPERATIONCODE=IN|SCHEME_CODE=''X1''~''X2''|MAX_TIMESTAMP=-1|TIME_OFFSET=0|; without
        /// them, only MAX_TIMESTAMP=-1|TIME_OFFSET=0| with no leading pipe. After a logged failure,
        /// f_strFilter keeps its incoming value.
        /// </summary>
        short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strFilter = "";
                string strSchemeCodes = GetSchemeCodes();
                if (strSchemeCodes.Trim() != "")
                {
                    m_nOperationCode = (int)WebServiceConstant.FilterCriteriaOperationType.IN;
                    if (m_nOperationCode == (int)WebServiceConstant.FilterCriteriaOperationType.IN && strSchemeCodes != "")
                    {
                        strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MF_OPERATIONCODE).ToString() + "=" + m_nOperationCode + "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MF_SCHEME_CODE).ToString() + "=" + strSchemeCodes + "|";
                    }
                }
                strFilter = strFilter + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS).ToString() + "=" + m_nLastUpdateTime + "|";
                strFilter = strFilter + ((int)WebServiceConstant.FilterCriteria.TERMINAL_TIME_OFFSET).ToString() + "=" + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET + "|";
                f_strFilter = strFilter;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "FillFilterCriteria()", Ex.Message, EnumErrorLevel.SEVERE);
            }
            return 0;
        }

        /// <summary>
        /// Hides m_PanelFront and hands over to the base class's StartAsyncProcess;
        /// ProcessFunctionAsync takes the request from m_stRequestStructure.
        /// </summary>
        void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_PanelFront.Visible = false;
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "ProcessWebRequest()", ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Set Attributes
        /// <summary>
        /// Sets up the form for a normal open. A null column profile is read from saved web UI
        /// settings; a profile already present marks the call as a workspace restore, which steers
        /// the combo selection. Visual settings come from the workspace copy when VisualSettings is
        /// set; otherwise they are read from saved settings, which then become the workspace copy.
        /// Menu check marks and the label are synced from inherited flags, and the workspace flag
        /// is cleared at the end so it affects only this call.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";
                this.Text = m_strTitle;
                this.Tag = m_strTitle;

                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                ContextMenuStrip = m_ContextMenuStrip;
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Only wires the tick handler; the timer itself is started elsewhere.
                StartRefreshTimer();

                AddInMutualFundComboBox();
                // A saved Descr overrides PortfolioName so the workspace's portfolio is
                // reselected; the filter description takes whatever text the combo now shows.
                if (Descr != null && Descr != "")
                {
                    this.Text = m_strTitle;
                    this.Tag = m_strTitle;
                    PortfolioName = Descr;
                    m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
                }
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                
                m_bIsComingFromWorkSpace = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "SetAttributes()", ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Rebuilds the portfolio list from the user's Portfolio\Market Watch folder, keeping a
        /// blank entry at index 0. Each file that parses as XML contributes its name up to the
        /// first dot, so "Growth.v2.xml" gives "Growth"; unreadable files are logged as warnings
        /// and skipped, and repeated names appear once. Selection changes only when at least one
        /// name was added: Descr on a workspace restore, otherwise PortfolioName, falling back to
        /// the blank entry. Because it also runs on every MouseEnter, the list picks up files added
        /// while the form is open.
        /// </summary>
        public void AddInMutualFundComboBox()
        {
            int nCounter = 0;
            string[] strPathArray = null;
            string strPortFolioName = "";
            m_ComboBoxProfiles.Items.Clear();
            m_ComboBoxProfiles.Items.Add("");
            XmlDocument objInstrumentListXmlDocument = new XmlDocument();
            // No resolver, so external references inside the files are not fetched during the
            // parse check.
            objInstrumentListXmlDocument.XmlResolver = null;
            Boolean IsLoaded = false;
            // Setting the text before the rebuild lets the restored name show even when no file is
            // found, since selection is left alone in that case.
            if (m_bIsComingFromWorkSpace)
            {
                if (Descr != null && Descr != "")
                {
                    m_ComboBoxProfiles.Text = Descr;
                }
            }
            string strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";
            if (Directory.Exists(strPortFolioFolderPath))
            {
                // Lists the folder's files by searching its parent directory with the folder name
                // as part of the pattern.
                string[] lobjFiles = Directory.GetFiles(Path.GetDirectoryName(strPortFolioFolderPath), Path.GetFileName(strPortFolioFolderPath) + "\\*");
                foreach (string listFile in lobjFiles)
                {
                    string[] strFileArray = null;
                    string strPortFolioNameNew = "";
                    strPathArray = listFile.Split('\\');
                    strPortFolioName = strPathArray[strPathArray.Length - 1];
                    strFileArray = strPortFolioName.Split('.');
                    strPortFolioNameNew = strFileArray[0];
                    try
                    {
                        // Used only to test that the file parses; the next file overwrites the
                        // loaded document.
                        objInstrumentListXmlDocument.LoadXml(File.ReadAllText(listFile));
                        IsLoaded = true;
                    }
                    catch (Exception Ex)
                    {
                        CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "AddInMutualFundComboBox()", Ex.Message, EnumErrorLevel.WARNING);
                        IsLoaded = false;
                    }
                    if (IsLoaded)
                    {
                        if (!m_ComboBoxProfiles.Items.Contains(strPortFolioNameNew))
                        {
                            m_ComboBoxProfiles.Items.Add(strPortFolioNameNew);
                            nCounter++;
                        }
                    }
                }
            }
            if (nCounter != 0)
            {
                if (m_bIsComingFromWorkSpace)
                {
                    if (Descr != null && Descr != "")
                    {
                        m_ComboBoxProfiles.Text = Descr;
                    }
                    else
                    {
                        m_ComboBoxProfiles.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (PortfolioName != "")
                    {
                        m_ComboBoxProfiles.Text = PortfolioName;
                    }
                    else
                    {
                        m_ComboBoxProfiles.SelectedIndex = 0;
                    }
                }
            }
        }
        #endregion

        #region Change Profile Dynamically

        /// <summary>
        /// Rebuilds grid columns from the profile. Each selected attribute becomes a column whose
        /// name and DataPropertyName are its ASCII name, so it binds to the same-named DataTable
        /// column, with the saved header text, width and alignment. Turning AutoGenerateColumns off
        /// keeps result columns outside the profile from appearing. IsIndexColumn is appended
        /// unless it is already last, and a hidden nDateTime column is always ensured because date
        /// sorting relies on it; with zero selected columns, only nDateTime is added.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int icounter = 0; icounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; icounter++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[icounter].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[icounter].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[icounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[icounter].m_Alignment;
                    // Index icounter is the column just added, because the collection was cleared
                    // first.
                    if (m_bIsSortingAllowed == false) m_dgvGridView.Columns[icounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns != 0)
                {
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - 1].m_btName) != "IsIndexColumn")
                    {
                        m_dgvGridView.Columns.Add("IsIndexColumn", "IsIndexColumn");
                        m_dgvGridView.Columns["IsIndexColumn"].DataPropertyName = "IsIndexColumn";
                        m_dgvGridView.Columns["IsIndexColumn"].Width = 80;
                        m_dgvGridView.Columns["IsIndexColumn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["IsIndexColumn"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // m_nNoOfSelectedColumns is the index of the IsIndexColumn just appended.
                        if (m_bIsSortingAllowed == false) m_dgvGridView.Columns[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                if (!m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns.Add("nDateTime", "nDateTime");
                    // Declared Int64; it serves as the sort key behind nLastTradedDate.
                    m_dgvGridView.Columns["nDateTime"].ValueType = System.Type.GetType("System.Int64");
                    m_dgvGridView.Columns["nDateTime"].DataPropertyName = "nDateTime";
                    m_dgvGridView.Columns["nDateTime"].Width = 80;
                    m_dgvGridView.Columns["nDateTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nDateTime"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (m_bIsSortingAllowed == false) m_dgvGridView.Columns["nDateTime"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }
                
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "UpdateColumnProfileInGridView()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        
        /// <summary>
        /// Captures the grid's current layout as m_objColumnInfo, loads the default profile for
        /// this form's Name, and opens the Select Fields dialog modally with both. Choices come
        /// back through m_objFrmUISelectFields_m_eventApplySelectFields, and the dialog is disposed
        /// once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                CUIColumnInfo l_objDefaultProfile = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultProfile, Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultProfile, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_MenuItemSelectFields_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Set Zeroed values to blank

        /// <summary>
        /// In table 0, every non-empty cell of a column that is neither String nor DateTime and
        /// whose value is zero or negative becomes DBNull, so the grid shows it blank; for example,
        /// 0 and -1.5 become blank while 2.3 stays. DBNull prints as empty, so cells already null
        /// are skipped, and a value that cannot convert to decimal is left as is. Runs under
        /// m_objDataSetLock from ProcessFunctionAsync, before binding.
        /// </summary>
        void SetZeroToBlank()
        {
            for (int indexRows = 0; indexRows < m_objDataSet.Tables[0].Rows.Count; indexRows++)
            {
                for (int indexCol = 0; indexCol < m_objDataSet.Tables[0].Columns.Count; indexCol++)
                {
                    try
                    {
                        if (m_objDataSet.Tables[0].Rows[indexRows][indexCol].ToString().Trim() != "")
                        {
                            if (m_objDataSet.Tables[0].Columns[indexCol].DataType.Name != "String")
                            {
                                if (m_objDataSet.Tables[0].Columns[indexCol].DataType.Name != "DateTime")
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[indexRows][indexCol]) <= (Decimal)0)
                                    {
                                        m_objDataSet.Tables[0].Rows[indexRows][indexCol] = System.DBNull.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #endregion

        #region Select Fields

        /// <summary>
        /// Applies a new column profile from the Select Fields dialog: rebuilds the columns,
        /// forgets a sort column that no longer exists, rebinds the data under the lock, hides
        /// helper columns and reapplies the sort. When a sort had been applied but its column was
        /// removed, the m_objTempDataSet copy from the last response is bound instead.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (!m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    m_strSortColName = "";
                }
                lock (m_objDataSetLock)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        // The grid is bound to a new copy, which also replaces m_objDataSet;
                        // m_objTempDataSet keeps the copy from the last response.
                        m_objDataSet = m_objDataSet.Copy();
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("IsIndexColumn"))
                {
                    m_dgvGridView.Columns["IsIndexColumn"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }

                if (m_bIsSortApply)
                {
                    if (m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                if (m_bIsDateTimeClicked)
                                {
                                    m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                                    
                                    if (m_objSortDirection == ListSortDirection.Ascending)
                                    {
                                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                    }
                                    else if (m_objSortDirection == ListSortDirection.Descending)
                                    {
                                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                    }
                                }
                                else
                                {
                                    m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                }
                            }
                        }
                        else
                        {
                            if (m_objTempDataSet != null)
                            {
                                if (m_objTempDataSet.Tables.Count != 0)
                                {
                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objTempDataSet.Tables[0];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception EXP)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_objFrmUISelectFields_m_eventApplySelectFields()", EXP.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Export To Excel
        /// <summary>
        /// Exports the grid through the base helper; the heading carries the current LUT suffix,
        /// which is empty before the first response.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Profile Based - Mutual Fund", "Profile Based - Mutual Fund >>" + m_strLastUpdateTime, "");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "exportToExcelToolStripMenuItem_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Printing

        /// <summary>
        /// Refresh repaints the form before the preview; the plain title in Tag serves as both
        /// heading and portfolio name.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                string m_strPortFolioName = Tag.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), m_strPortFolioName);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string m_strPortFolioName = Tag.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), m_strPortFolioName);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemPrint_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Visual Settings
        /// <summary>
        /// Opens the settings dialog seeded with the grid's current look. FillSettingStructure also
        /// records the current tick colors so the apply handler can recolor cells. The dialog is
        /// modal and is disposed when it returns.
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, EnumErrorLevel.WARNING);
            }
        }

        /// <summary>
        /// Applies stored settings at startup: row, alternate, fore and grid colors, border style
        /// and font, keeping the tick and row colors for GridColorChange. Empty label colors fall
        /// back to CUIConstants defaults, a missing label font name or a size of 0 falls back to
        /// Tahoma 12 bold, and empty header colors leave the header unchanged. The label panel is
        /// then resized to the label's height.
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
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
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

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objFontCaption = new Font(Convert.ToString("Tahoma"), Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = objFontCaption;
                }
                else
                {
                    Font objFontCaption = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFontCaption;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "SetVisualSetting()", Ex.Message, EnumErrorLevel.WARNING);
            }
        }

        /// <summary>
        /// Snapshot of the grid and label look for the settings dialog; font size comes from
        /// DefaultCellStyle, while name and style come from Font. As a side effect it copies the
        /// current tick colors into the m_*OldColor fields, which GridColorChange compares against
        /// once new ones are applied. A failure is logged and the partly filled structure is
        /// returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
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
                f_objVisualSettings.m_stColorDownTick = m_DownTickColor;
                f_objVisualSettings.m_stColorUpTick = m_UpTickColor;
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "FillSettingStructure()", Ex.Message, EnumErrorLevel.WARNING);
            }
            return f_objVisualSettings;
        }

        /// <summary>
        /// Callback from the settings dialog. It applies every value without the empty-color
        /// fallbacks used by SetVisualSetting, recolors sMessage cells, stores the settings as the
        /// workspace copy and closes the dialog; when f_bSave is true, it also writes them under
        /// this form's Name.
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
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Must come after the new tick colors are stored and after FillSettingStructure
                // saved the old ones, since it maps old colors to new.
                GridColorChange();
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, EnumErrorLevel.WARNING);
            }
        }

        /// <summary>
        /// In each row, an sMessage cell painted in the old up-tick color takes the new up-tick
        /// color, one in the old down-tick color takes the new down-tick color, and any other takes
        /// the row fore color. Nothing happens when the grid has no sMessage column.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int icounter = 0; icounter < m_dgvGridView.Rows.Count; icounter++)
                {
                    if (m_dgvGridView.Columns.Contains("sMessage"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[icounter].Cells["sMessage"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[icounter].Cells["sMessage"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[icounter].Cells["sMessage"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[icounter].Cells["sMessage"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[icounter].Cells["sMessage"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "GridColorChange()", Ex.Message, EnumErrorLevel.WARNING);
            }
        }
        #endregion

        #region Grid Events

        private void m_dgvGridView_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F6 opens the chart for the selected row, the same as the Chart menu item.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    if (m_ToolStripMenuItemChart != null)
                    {
                        m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_KeyDown()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Left-button drags over a grid with a selection are passed to the base
        /// m_DgvControl_MouseMove.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        m_DgvControl_MouseMove(sender, e);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_MouseMove()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// A right-click recomputes which menu items are enabled before the menu opens, then
        /// selects the cell under the pointer; headers and empty space give negative indices and
        /// select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_MouseDown()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a column is dragged, so the stored profile
        /// keeps the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display index; a missing
        /// profile or an out-of-range index is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_ColumnWidthChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Clicking in the grid brings this window in front of its siblings.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_dgvGridView_MouseUp()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_PanelHeader_MouseUp()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Label
        /// <summary>
        /// Restores the label colors from the workspace settings after editing, since MouseDown
        /// switched them to menu colors.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_TxtBoxLabel_LostFocus()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body panel, which raises LostFocus. Any other
        /// key first clears the placeholder; the box uppercases its input, so the check compares
        /// against the uppercase text.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_TxtBoxLabel_KeyDown()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Clicking the placeholder selects all of it so typing replaces it, and the label shows
        /// menu colors while being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_TxtBoxLabel_MouseDown()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Keeps the inherited m_strLabel in step with the text; SetAttributes writes it back into
        /// the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_TxtBoxLabel_TextChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        #endregion

        #region Zooming
        /// <summary>
        /// The current size is rounded to a whole number, and sizes up to 20 grow by 2: 8.25 rounds
        /// to 8 and becomes 10, and 20 becomes 22, after which it grows no further. The new size is
        /// also written into the workspace settings.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace) m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_btnZoomIn_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Sizes of 10 and above shrink by 2, so 10 becomes 8, while anything below 10 is left
        /// unchanged. The result is also written into the workspace settings.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace) m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_btnZoomOut_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Request Button

        /// <summary>
        /// Starts a fresh load. It clears the grid, title suffix and sort state, resets the
        /// timestamp to -1 and empties the portfolio table, so subscribers to the event raised by
        /// RequestData see an empty table. FormAndProcessRequest then builds the filter from
        /// whatever the table holds.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_strLastUpdateTime = "";
                m_bIsSortApply = false;
                m_strSortColName = "";
                m_nLastUpdateTime = -1;
                m_objHashTableMutualFundPortfolio.Clear();
                RequestData();
                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_BtnApply_Click()", Ex.Message, EnumErrorLevel.WARNING);
            }
        }

        #endregion

        #region Float Window

        /// <summary>
        /// Floating remembers the docked location, detaches the form from its MDI parent and lets
        /// the base FloatChildWindow do the rest; unchecking puts the location back before docking
        /// again.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Context Menu(Visual Settings)

        /// <summary>
        /// Chart is enabled only with rows and more than four columns. Export also needs the
        /// MARKETWATCH export privilege (a result of 0 disables it) and CUIFunctions.ExportToExcel.
        /// The current size is recorded for the title toggle.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.UserPermissionCode.MARKETWATCH, (int)WebServiceConstant.UserSubPermissionCode.EXPORT_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                        m_ToolStripMenuItemChart.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                        m_ToolStripMenuItemChart.Enabled = true;
                    }
                }
                m_objWindowTitleSize = Size;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ContextMenuStrip_Opening()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Showing the title restores the caption from Tag, so the LUT suffix is absent until the
        /// next response; hiding it removes both caption and control box. The stored size is
        /// reapplied afterwards.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                Size = m_objWindowTitleSize;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Keeps m_bIsHeaderVisible in step with the panel; SetAttributes reads it to set the check
        /// mark.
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemScrollBarNone_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemScrollBarHorizontal_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemScrollBarVertical_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemScrollBarBoth_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Keeps m_bIsLabelVisible in step with the label panel; SetAttributes reads it to set the
        /// check mark.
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemLabel_CheckedChanged()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Needs at least one row, three or more columns, and a selected cell whose row has
        /// non-blank Key and SymbolForChart values; the chart request carries m_nMsgType and
        /// m_strViewType. A grid without a Key or SymbolForChart column throws here, and the error
        /// is logged.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }
                string strKey = "";
                string strSymbolForChart = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int indexOfSelectedItem = m_dgvGridView.SelectedCells[0].RowIndex;
                    strKey = Convert.ToString(m_dgvGridView.Rows[indexOfSelectedItem].Cells["Key"].Value);
                    strSymbolForChart = Convert.ToString(m_dgvGridView.Rows[indexOfSelectedItem].Cells["SymbolForChart"].Value);
                }
                if (strKey.Trim() == "")
                {
                    return;
                }
                if (strSymbolForChart.Trim() == "")
                {
                    return;
                }
                fireApplychartevent(m_nMsgType, m_strViewType, strKey, strSymbolForChart);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemChart_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Context Menu

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemCopyObject_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmProfileBasedMutualFund", "m_ToolStripMenuItemCutObject_Click()", Ex.Message, EnumErrorLevel.SEVERE);
            }
        }
        #endregion

        #region ComboBox

        /// <summary>
        /// Enter in the combo box acts like Apply.
        /// </summary>
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_BtnApply_Click(null, null);
            }
        }

        /// <summary>
        /// Rescans the portfolio folder each time the pointer enters, keeping the current choice
        /// through PortfolioName.
        /// </summary>
        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            AddInMutualFundComboBox();
        }

        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Tracks the choice so a later rebuild of the list can reselect it.
        /// </summary>
        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            PortfolioName = m_ComboBoxProfiles.Text;
        }

        #endregion

        /// <summary>
        /// Header clicks (row -1) drive sorting. Repeated clicks on one column alternate: first
        /// ascending, second descending, third ascending again; clicking another column resets the
        /// count. nLastTradedDate is sorted through the hidden nDateTime column with its glyph set
        /// by hand. The sort fields keep this state so refreshes and column changes can reapply it.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex > -1) && (e.RowIndex == -1))
            {
                m_bIsDateTimeClicked = false;
                m_objSortDirection = ListSortDirection.Ascending;
                if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedDate")
                {
                    m_bIsDateTimeClicked = true;
                }
                if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                {
                    m_nClickCount = 0;
                }
                m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                m_nClickCount++;
                if ((m_nClickCount % 2) == 0)
                {
                    m_objSortDirection = ListSortDirection.Descending;
                }
                if (m_bIsDateTimeClicked)
                {
                    m_dgvGridView.Columns["nDateTime"].SortMode = DataGridViewColumnSortMode.Programmatic;
                    m_dgvGridView.Columns["nLastTradedDate"].SortMode = DataGridViewColumnSortMode.Programmatic;
                    m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                    
                    if (m_objSortDirection == ListSortDirection.Ascending)
                    {
                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else if (m_objSortDirection == ListSortDirection.Descending)
                    {
                        m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
                else
                {
                    m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                }
                m_bIsSortApply = true;
            }
        }

        /// <summary>
        /// Showing the window again refreshes at once and starts the timer, except on a change that
        /// arrives while m_bIsFormLoad is set; hiding it stops refresh. The flag is cleared on
        /// every call.
        /// </summary>
        private void CFrmProfileBasedMutualFund_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (m_bIsFormLoad == false)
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer components, including the context menu, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the label panel and the header panel dock at the top, and panel1 fills
        /// the rest with the grid above a fixed footnote box. All control event wiring lives here,
        /// and KeyPreview is on so the form's KeyDown sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmProfileBasedMutualFund));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ComboBoxProfiles = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelFootNotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelFootNotes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(882, 27);
            this.m_PanelLabel.TabIndex = 2;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(882, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(882, 33);
            this.m_PanelBody.TabIndex = 3;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxProfiles);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(882, 32);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(253, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 19;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ComboBoxProfiles
            // 
            this.m_ComboBoxProfiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_ComboBoxProfiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxProfiles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProfiles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProfiles.FormattingEnabled = true;
            this.m_ComboBoxProfiles.Location = new System.Drawing.Point(69, 6);
            this.m_ComboBoxProfiles.Name = "m_ComboBoxProfiles";
            this.m_ComboBoxProfiles.Size = new System.Drawing.Size(183, 21);
            this.m_ComboBoxProfiles.TabIndex = 18;
            this.m_ComboBoxProfiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_ComboBoxProfiles_MouseUp);
            this.m_ComboBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProfiles_SelectedIndexChanged);
            this.m_ComboBoxProfiles.MouseEnter += new System.EventHandler(this.m_ComboBoxProfiles_MouseEnter);
            this.m_ComboBoxProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfiles_KeyDown);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(34, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 7;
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
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(882, 209);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(882, 209);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.Move += new System.EventHandler(this.m_dgvGridView_Move);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(156, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            this.m_ToolStripMenuItemShowHide.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelFootNotes
            // 
            this.m_PanelFootNotes.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_PanelFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFootNotes.Location = new System.Drawing.Point(0, 209);
            this.m_PanelFootNotes.Name = "m_PanelFootNotes";
            this.m_PanelFootNotes.Size = new System.Drawing.Size(882, 39);
            this.m_PanelFootNotes.TabIndex = 2;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.WindowText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.White;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(882, 39);
            this.m_RichTextBoxFootNotes.TabIndex = 0;
            this.m_RichTextBoxFootNotes.Text = "Note : Returns upto 1 year are absolute and over 1 year it is CAGR, returns displayed above is for Growth option of the respective scheme.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_PanelGridView);
            this.panel1.Controls.Add(this.m_PanelFootNotes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(882, 248);
            this.panel1.TabIndex = 4;
            // 
            // CFrmProfileBasedMutualFund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 308);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmProfileBasedMutualFund";
            this.Load += new System.EventHandler(this.CFrmProfileBasedMutualFund_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmProfileBasedMutualFund_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmProfileBasedMutualFund_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmProfileBasedMutualFund_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelFootNotes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
