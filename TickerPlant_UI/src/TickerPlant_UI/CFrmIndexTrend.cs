/*
 * Shows a paged grid of index trend figures for one chosen exchange, fetched in the background and
 * bound on the UI thread. Apply maps the combo text to segment and instrument ids, builds
 * m_stRequestStructure and starts the base async process. ProcessFunctionAsync fills
 * m_objDataSetMain, and CallBackOnMainThread binds its first table and reads an update stamp from
 * the second. Sorting, paging and field selection all rebuild the grid from m_objDataSetMain.
 * Chart and export read the hidden Key, SymbolForChart and SeriesForChart columns. SetAttributes
 * must run before the first request, because it builds columns, applies visual settings and fills
 * the exchange list.
 */
#region NAMESPACES

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using TickerPlant_Common;
using FennoRel;

using TickerPlant_UI.Properties;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmIndexTrend : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Point m_objFloatLocation;
        /// <summary>
        /// Size captured by the constructor, by Load and by each context-menu opening. The title
        /// toggle reapplies it after showing or hiding the caption, so the form keeps the size it
        /// had when the menu opened.
        /// </summary>
        private Size m_objFormSize;
        /// <summary>
        /// Visual-settings dialog kept in a field because the apply callback closes it from outside
        /// the method that opened it; the opener disposes it after ShowDialog returns.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Exchange text compared with each permitted exchange in FillExchangeComboBox. When it
        /// matches one that was added, that item is selected instead of the first; when it is empty
        /// or matches none, the first item wins.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region CONSTANTS

        /// <summary>
        /// Joined between the report caption and the last-update date in the window text, the Tag,
        /// the print header and the export header, so all four show the same stamp.
        /// </summary>
        private const string TICKER_PLANT_UI_LUT = " - LUT : ";       
       
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";
        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";

        public const string TERMINAL_TICKER_PLANT_UI_SELECT = "-SELECT-";

        private const string TICKERPLANT_EXCHANGE_NSE_EQUITY = "NSE";
        private const string TICKERPLANT_EXCHANGE_BSE_EQUITY = "BSE";
        private const string TICKERPLANT_EXCHANGE_MCXSE_EQUITY = "MCX-SX";

        private const string TERMINAL_COLUMN_CONTRACT_TYPE = "CONTRACTTYPE";
        private const string TERMINAL_COLUMN_STRIKE_PRICE = "STRIKEPRICE";

        private const int TERMINAL_TICKER_PLANT_UI_NUMBER_ZERO = 0;
        private const int TERMINAL_TICKER_PLANT_UI_NUMBER_ONE = 1;
        /// <summary>
        /// Rows per page in FillGridViewFromDataSet. Page N covers rows (N-1)*100 through N*100-1
        /// of the first response table; for example, page 2 covers rows 100 to 199.
        /// </summary>
        private const int TERMINAL_TICKER_PLANT_UI_MAX_RECORD_FOR_PAGING = 100;
        private const double TERMINAL_TICKER_PLANT_UI_NUMBER_DOUBLE_HUNDRED = 100.00D;

        private const string TERMINAL_TICKER_PLANT_UI_PRECISION_FOUR = "0.0000";
        private const string TERMINAL_TICKER_PLANT_UI_PRECISION_TWO = "0.00";

        /// <summary>
        /// Intermediate format produced by ConvertToDateTime, for example 02Jan1980 00:00:00.
        /// CallBackOnMainThread parses that text back into a DateTime before it applies the final
        /// format.
        /// </summary>
        private const string TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        /// <summary>
        /// Final last-update format. A parsed 02Jan1980 00:00:00 becomes 02-January-1980, dropping
        /// the time of day; the month name follows the current culture.
        /// </summary>
        private const string TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";

        /// <summary>
        /// Footnote text that the constructor writes into the header label, replacing the
        /// designer's text.
        /// </summary>
        private const string TERMINAL_BASED_ON_NUMBER_OF_DAYS = "* Based on number of days";

        #endregion

        #region DATA MEMBERS

        public delegate void ApplyPortfolioProfile(CFrmDailyPriceTrend f_objDailyPriceTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public delegate void m_DelLinked(Form m_objForm);
        public delegate void m_DelUnlinked(Form m_objForm);
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public delegate void m_objQRGetNSESeriesFromFTCode(int f_nFTCode, ref string f_strSeries);

        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        public event m_objQRGetNSESeriesFromFTCode m_eventQRGetNSESeriesFromFTCode;

        /// <summary>
        /// Raised with this form when linking is switched on, and also by SetAttributes when the
        /// form starts out linked, so listeners learn about restored links too.
        /// </summary>
        public event m_DelLinked m_eventLinked;
        /// <summary>
        /// Raised with this form when linking is switched off and again on every close, whether or
        /// not the form was linked at the time.
        /// </summary>
        public event m_DelUnlinked m_eventUnlinked;


        private int m_nIndexCount;
        /// <summary>
        /// Header clicks counted on the current sort column. An odd count sorts ascending and an
        /// even count descending; clicking a different column resets the count before incrementing
        /// it, so the first click on any column is ascending.
        /// </summary>
        private double m_nClickCount = 0.0;
        private string m_strSearchGrid = "";
        private DataView m_objDataView = new DataView();
        /// <summary>
        /// Keys gathered from every grid row by the market-watch export. Duplicates are skipped
        /// while gathering, and the list is cleared after each export so runs do not accumulate.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private string m_strReportTitle = "";

        /// <summary>
        /// Name of the column sorted last, compared on each header click to decide whether the
        /// click count starts over.
        /// </summary>
        private string m_strSortColName = "";
        private string m_strFolderPath = "";
        private string m_strTempRelationName = "";
        /// <summary>
        /// Last-update date text from the latest response, or empty when none came. It chooses
        /// between the two forms of the caption, Tag, print header and export header.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private string m_strLastUpdateTimeTitle = "";

        private string m_strPriceFilter = "";
        private string m_strVolumeFilter = "";
        private string m_strValueFilter = "";

        /// <summary>
        /// Exchange text copied from the combo when Apply runs. Chart titles, headers and key
        /// rewriting use this value rather than the live combo text, so changing the combo without
        /// applying does not affect them.
        /// </summary>
        private string m_strExchangeName = "";

        /// <summary>
        /// Link state behind IsLinkIndexTrend. The link button and menu item flip it, it decides
        /// the link menu text and button image, and grid double-clicks are forwarded only while it
        /// is true.
        /// </summary>
        public bool m_bIsLinkIndexTrend;
        private bool m_bIsPortfolioApplied;

        /// <summary>
        /// Request built by FormAndProcessRequest and passed to RaiseBaseEvent from
        /// ProcessFunctionAsync on the async path.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Segment and instrument ids chosen by the Apply handler from the exchange text and copied
        /// into the request; an unrecognised exchange text leaves the previous values in place.
        /// </summary>
        private int m_nSegmentId;
        private int m_nInstrumentId;

        private int m_nMsgTimeStamp;
        private int m_nCurrentFont;

        private string m_strPortfolioName = "";
        public string m_strTilteFromWorkSpace = "";


        public string m_strFormName = "CFrmIndexTrend";

        private int m_nScreenerReportType;
        private int m_nScreenerReportTypeValue;
        private long m_nVolumeFilter;
        /// <summary>
        /// Message type and view type handed unchanged to the chart event by the Chart menu item.
        /// </summary>
        private int m_nMsgType = 2;
        private string m_strViewType = "CompactChart";

        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Latest response set. The async call writes it, sorting replaces it with a sorted copy,
        /// and paging, field selection and the callback read it. It is also the lock object in
        /// ProcessFunctionAsync, so Apply creates a fresh instance before each request.
        /// </summary>
        private DataSet m_objDataSetMain;
        private bool m_bIsFilterCollapsed = false;

        private ArrayList m_objSegmentInstKeyArrayList = new ArrayList();

        public Hashtable m_objProfileKeyCollection = new Hashtable();
       
        private ToolTip m_objToolTip = new ToolTip();
        
        private DataSet m_objDataSet = new DataSet();
        private DataSet m_objDataSetBkp = new DataSet();      

        /// <summary>
        /// One-based page of the first table shown in the grid; FillGridViewFromDataSet derives the
        /// row range from it together with the page-size constant.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;

        #endregion

        #region PROPERTIES

        public bool IsLinkIndexTrend
        {
            get { return m_bIsLinkIndexTrend; }
            set { m_bIsLinkIndexTrend = value; }
        }
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }


        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Applies the shared grid settings, sizes the form from the base width and height, and
        /// records the grid's top position. Text and Tag get the same caption so the title toggle
        /// can restore the caption from Tag. No data is requested here; SetAttributes sends the
        /// first request.
        /// </summary>
        public CFrmIndexTrend()
        {
            InitializeComponent();

            SetGridProperties(m_dgvGridView, false);
            Size = new Size(m_nWidth, m_nHeight);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objFormSize = Size;
            IsLink = true;
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            Text = "Quantitative Analysis - Indices";
            Tag = "Quantitative Analysis - Indices";
            m_labelNoOfdays.Text = TERMINAL_BASED_ON_NUMBER_OF_DAYS; 
        }
        #endregion

        #region FUNCTIONS

        #region EVENT HANDLERS

        private void CFrmIndexTrend_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Captured again here because the size can change between construction and load.
                m_objFormSize = Size;
                // On a normal open SetAttributes builds the grid and sends the first request. On a
                // workspace restore it is skipped here; for a maximized window the default size
                // and location become the restore values instead.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();                    
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                    
                }                
                // Cleared after either path so that later loads are treated as normal opens.
                CheckWorkSpaceLoad = false;               

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmIndexTrend_Load()", ex.Message, 3);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Ctrl with
        /// either plus key zooms in, Ctrl with either minus key zooms out, and Return reruns Apply,
        /// including Return typed in the label box. The Escape check is separate from the chain
        /// below, so the later checks still run after Close.
        /// </summary>
        private void CFrmIndexTrend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control && (e.KeyCode == Keys.Add))
                    || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    this.m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract))
                    || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    this.m_BtnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    m_BtnApply_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmIndexTrend_KeyDown()", ex.Message, 3);
            }
        }
              
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the settings dialog modally, seeded from the current grid and label look.
                // The dialog reports back through m_objVisualSettings_SetNewVisualSettings, which
                // applies the values and closes it; the dialog is then disposed here.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Snapshots the current grid and label appearance for the settings dialog. Cell font size
        /// comes from DefaultCellStyle, which the zoom buttons change, while the font name and
        /// style come from the grid's Font. If a read throws, the partly filled structure is still
        /// returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objStructure = new CVisualSettingStructure();
            try
            {
                objStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objStructure.m_strFontName = m_dgvGridView.Font.Name;
                objStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objStructure.m_stGridColor = m_dgvGridView.GridColor;
                objStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //------Label--------
                objStructure.m_stLblBackColor = m_TextBoxLabel.BackColor;
                objStructure.m_stLblForeColor = m_TextBoxLabel.ForeColor;
                objStructure.m_strLblFontName = m_TextBoxLabel.Font.Name;
                objStructure.m_nLblFontSize = m_TextBoxLabel.Font.Size;
                objStructure.m_nLblFontStyle = m_TextBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }

            return (objStructure);
        }

        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The float size is rounded to an int, so 8.25 becomes 8. Sizes up to 20 grow by
                // 2: from 8 one click gives 10, and the largest reachable size is 22. Cell and
                // header fonts change together.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {

                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                }
                // The workspace copy takes the rounded size even when no step happened, so a later
                // save stores the integer value.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn_Click()", ex.Message, 3);
            }
        }

        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Sizes of 10 or more shrink by 2, so the floor is 8. At the designer size 8.25
                // the rounded value is 8 and nothing changes, though the workspace size still
                // becomes 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, Convert.ToSingle(m_nCurrentFont), m_dgvGridView.Font.Style);
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut_Click()", ex.Message, 3);
            }
        }

        //New added for bringing the form as foremost when clicked on Header
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, 3);
            }
        }


        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves focus to the body panel to end editing. Any other key first clears
                // the placeholder heading so typing replaces it; the box forces upper case, so the
                // comparison uses the upper-case text.
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                }
                else
                {
                    if (m_TextBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TextBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, 3);
            }

        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Selecting the placeholder lets the first keystroke overwrite it. The menu colors
                // mark the box as being edited until focus leaves and the lost-focus handler
                // restores the configured colors.
                if (m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TextBoxLabel.SelectAll();
                }
                m_TextBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TextBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strLabel is what SetAttributes copies back into the box, so each edit is kept
                // for later restores.
                m_strLabel = m_TextBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, 3);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colors from the workspace settings, which SetAttributes or
                // the settings callback sets. If they are still null, the resulting exception is
                // only logged and the edit colors remain.
                m_TextBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
            }
        }

        //New added for bringing the To Form as foremost when clicked On Grid

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Refreshes the menu state before the context menu shows, then selects the cell
                // under the pointer so Chart acts on that row. A click on a row header (column -1)
                // selects that row's first visible cell; clicks on the column headers or empty
                // space (row -1) leave the selection alone.
                if (e.Button == MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hit.RowIndex >= 0)
                    {
                        int l_nColumnIndex = hit.ColumnIndex >= 0 ? hit.ColumnIndex : m_dgvGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                        m_dgvGridView[l_nColumnIndex, hit.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)

        {
            try
            {
                // Only drags with the left button held are passed to the base grid handler; other
                // moves are ignored.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile from the grid after a column is moved, so the new display
                // order is kept in m_objColumnInfo.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }

        #endregion

        #region ContextMenuStripEVENTS

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Stores the new width in the profile entry found by the column's display
                // position.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, 3);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export is enabled only when every check passes: the privilege check is nonzero,
                // the grid has rows and more than three columns, and the global export switch is
                // on. Any failing check disables it.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // The link item shows the action a click would take: Unlink while linked, Link
                // otherwise.
                if (IsLinkIndexTrend)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (!IsLinkIndexTrend)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                // Saved here so the title toggle in this same menu restores the size the form had
                // when the menu opened.
                m_objFormSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Each of the four scroll-bar items routes to SetScrollBars, which also keeps exactly one
        /// of them checked.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking stores the current position and detaches the form from its MDI parent
                // before the base floating call. Unchecking puts back the stored position and
                // calls it again with false. m_bIsFloatWindow is what SetAttributes later uses to
                // set this check.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the caption restores its text from Tag, which the callback keeps current
                // with the last-update date; hiding clears the text and removes the control box.
                // m_bIsTitileVisible is read back by SetAttributes and checked by the callback.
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
                // Reapplies the size captured when the menu opened, after the caption change.
                Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The header panel holds the zoom, exchange, Apply and link controls; the flag is
                // restored into this check by SetAttributes.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The label panel holds the editable heading; the flag is restored into this check
                // by SetAttributes.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = "";
                // The header carries the applied exchange text and, when a response supplied one,
                // the last-update date with a fixed suffix.
                if (m_strLastUpdateTime != "")
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName + TICKER_PLANT_UI_LUT + m_strLastUpdateTime + " IST";

                }
                else
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName;

                }
                // The shared static export title is set to the form name just before the export
                // call receives it.
                frmUIBase.m_strExportToExcelTitle = m_strFormName;
                OpenExcelForCsvvString(m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, strHeader, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, 3);
            }
        }        

        #endregion

        #region FUNCTIONS

        private short FillExchangeComboBox()
        {
            try
            {
                // Stays -1 unless the preferred exchange matches an exchange the user is allowed
                // to see. Each exchange is added only when one of its privilege checks returns 1,
                // so the list can hold zero to three items in a fixed order.
                long lDefaultExchange = -1;
                m_TPComboBoxExchange.Items.Clear();
               
                  if ((CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1) || (CUIFunctions.IsUserPrivilegesAllowed(4, 7) == 1))
                 {
                     m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_EQUITY);
                      if (TICKERPLANT_EXCHANGE_NSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                     {
                         lDefaultExchange = (long)Globals.EXCHANGE_ID.NSEEQ;
                     }
                 }
                
                  if ((CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1) || (CUIFunctions.IsUserPrivilegesAllowed(3, 5) == 1))
                 {
                     m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_BSE_EQUITY);
                      if (TICKERPLANT_EXCHANGE_BSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                     {
                        lDefaultExchange = (long)Globals.EXCHANGE_ID.IEQ;
                     }
                 }

                if ((CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1))
                {
                    m_TPComboBoxExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_EQUITY);
                    if (TICKERPLANT_EXCHANGE_MCXSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                    {
                        lDefaultExchange = (long)Globals.EXCHANGE_ID.MCXEQ;
                    }
                }

                // For example, with two permitted exchanges and an empty preferred value, the
                // first item is selected. When no exchange was added, setting index 0 throws, the
                // exception is logged and -1 is returned.
                if (lDefaultExchange == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Columns are rebuilt from scratch and auto-generation is off, so only profile
                // columns appear, whatever the bound table contains.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns profile entries are used. Each entry's
                // name and display name are stored as ASCII bytes and decoded here.
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    m_dgvGridView.Columns.Add(
                        Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));
                    // DataPropertyName equals the column name, so binding matches grid columns to
                    // table columns by that name; a profile name with no matching table column
                    // stays empty.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].DataPropertyName = Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        );
                    // Width and alignment come from the profile, and the header cell uses the same
                    // alignment as the data cells.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;

                    // Known trend columns get a header tooltip from the shared constants;
                    // Description uses its own name.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))
                    {
                        case "Description":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = "Description";
                            break;
                        case "1DClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1DAY_CLOSE;
                            break;
                        case "1WClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1WEAK_CLOSE;
                            break;
                        case "1WChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1WEAK_CHANGE;
                            break;
                        case "1W%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1WEAK_PERCENTAGE_CHANGE;
                            break;
                        case "1MClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1MONTH_CLOSE;
                            break;
                        case "1MChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1MONTH_CHANGE;
                            break;
                        case "1M%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "3MClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3MONTH_CLOSE;
                            break;
                        case "3MChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3MONTH_CHANGE;
                            break;
                        case "3M%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "6MClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_6MONTH_CLOSE;
                            break;
                        case "6MChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_6MONTH_CHANGE;
                            break;
                        case "6M%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_6MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "1YClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1YEAR_CLOSE;
                            break;
                        case "1YChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1YEAR_CHANGE;
                            break;
                        case "1Y%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_1YEAR_PERCENTAGE_CHANGE;
                            break;
                        case "2YClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_2YEAR_CLOSE;
                            break;
                        case "2YChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_2YEAR_CHANGE;
                            break;
                        case "2Y%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_2YEAR_PERCENTAGE_CHANGE;
                            break;
                        case "3YClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3YEAR_CLOSE;
                            break;
                        case "3YChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3YEAR_CHANGE;
                            break;
                        case "3Y%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_3YEAR_PERCENTAGE_CHANGE;
                            break;
                        case "5YClose":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_5YEAR_CLOSE;
                            break;
                        case "5YChg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_5YEAR_CHANGE;
                            break;
                        case "5Y%Chg":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_5YEAR_PERCENTAGE_CHANGE;
                            break;
                        // Any other column gets an empty tooltip, so tooltips left by an earlier
                        // profile do not carry over.
                        default:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_btName
                        )].HeaderCell.ToolTipText = "";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Used by SetAttributes for restored or stored settings. Unlike the dialog
                // callback, it falls back to defaults where a value is missing. The grid
                // background matches the even-row color so space below the last row blends in.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                // An unset Color compares equal to new Color(), so missing label colors fall back
                // to the shared defaults.
                if (f_objVisualSettings.m_stLblBackColor != new Color())
                {
                    this.m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TextBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != new Color())
                {
                    this.m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TextBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // Without a stored label font name or size, the label falls back to 12-point bold;
                // FontStyle value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objFont1 = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    this.m_TextBoxLabel.Font = objFont1;
                }
                else
                {
                    Font objFont1 = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TextBoxLabel.Font = objFont1;
                }
                // Header colors are changed only when set, so otherwise the designer's header
                // style stays.
                if (f_objVisualSettings.m_objColumnBackColor != new Color())
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor != new Color())
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Keeps the label panel as tall as the text box after a font change, so the
                // heading is neither clipped nor padded.
                m_PanelLabel.Height = m_TextBoxLabel.Height;               

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the mode to the grid, clears every check in the submenu, and then checks
                // only the matching item, so exactly one stays checked. The mode is also copied to
                // the base ScrollBars property, which SetAttributes reads back.
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem menuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    menuItem.Checked = false;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, 3);
            }
        }
        #endregion

        #region Server Calls

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh set is created before each request; ProcessFunctionAsync locks on it and
                // passes it by ref to be filled.
                this.m_objDataSetMain = new DataSet();  
                m_strExchangeName = m_TPComboBoxExchange.Text;
                        // Two exchanges use the equity instrument, and the third uses the index
                        // instrument. Text that matches none leaves the previous segment and
                        // instrument ids, so the request repeats the last exchange.
                        switch (m_strExchangeName)
                        {
                            case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                                m_nSegmentId = (int)Globals.EXCHANGE_ID.NSEEQ;
                                m_nInstrumentId = (int)Globals.Instruments.EQUITY;
                                break;
                            case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                                m_nSegmentId = (int)Globals.EXCHANGE_ID.IEQ;
                                m_nInstrumentId = (int)Globals.Instruments.EQUITY;
                                break;
                            case TICKERPLANT_EXCHANGE_MCXSE_EQUITY:
                                m_nSegmentId = (int)Globals.EXCHANGE_ID.MCXEQ;
                                m_nInstrumentId = (int)Globals.Instruments.INDEX; 
                                break;
                        }

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, 3);
            }
        }

        public void FormAndProcessRequest()
        {
            try
            {
                // The filter-criteria segment name follows the applied exchange text.
                m_stFilterCriteria.m_strSegmentName = m_strExchangeName;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null, the message code selects the index-trend request,
                // and the filter criteria is an empty ASCII string, so only segment and instrument
                // narrow the query.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_INDEX_TREND);

                string strFilterCriteria = "";

                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentId;

                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }
        }
        /// <summary>
        /// The window and structure parameters are not used; the request is already in
        /// m_stRequestStructure, and this only starts the base async process.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Runs the base request with the prepared structure. The result comes back through the ref
        /// argument into m_objDataSetMain, which the main-thread callback then reads.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetMain)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetMain);
            }
        }

        /// <summary>
        /// Resets the stamp and unbinds the grid before reading the new result, so a response
        /// without a timestamp clears the old date instead of showing it.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            m_strLastUpdateTime = "";
            int nLastUpdateTime = 0;
            m_dgvGridView.DataSource = null;
            try
            {
                if (m_objDataSetMain != null)
                {
                    if (m_objDataSetMain.Tables.Count > 0)
                    {
                        // The first table holds the grid rows; it is paged by
                        // FillGridViewFromDataSet.
                        FillGridViewFromDataSet(m_objDataSetMain);
                    }
                    // The second table's first row carries the timestamp, read only when that
                    // table exists, has a row and the value is not blank.
                    if ((m_objDataSetMain.Tables.Count > 1) && (m_objDataSetMain.Tables[1].Rows.Count > 0) && (Convert.ToString(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != ""))
                    {
                        nLastUpdateTime = Convert.ToInt32(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                        // The stamp counts seconds from 1 Jan 1980. For example, 86400 becomes
                        // 02Jan1980 00:00:00, which is then reparsed and shown as 02-January-1980.
                        m_strLastUpdateTime = ConvertToDateTime(nLastUpdateTime);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_7);
                    }
                }

                // The visible caption is updated only while the title is shown. The Tag below is
                // always updated, so a later title toggle shows the current date.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        Text = "Quantitative Analysis - Indices" + TICKER_PLANT_UI_LUT + m_strLastUpdateTime + " IST";
                    }
                    else
                    {
                        Text = "Quantitative Analysis - Indices";
                    }
                }

                if (m_strLastUpdateTime != "")
                {
                    Tag = "Quantitative Analysis - Indices" + TICKER_PLANT_UI_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    Tag = "Quantitative Analysis - Indices";
                }               
            }            
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
            }
        }

        #endregion

        #region Select fields functionality
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                // Snapshots the current grid layout as the current profile, then loads the default
                // profile for this form name so the dialog can offer both.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                CUIColumnInfo columnInfoDefault = new CUIColumnInfo();

                ReturnDefaultProfile(ref columnInfoDefault, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(columnInfoDefault, m_objColumnInfo);
                // Chosen fields come back through the event handler while the dialog is open;
                // after it closes, the helper columns are hidden again in case the dialog left
                // them visible.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
                
                SetDataGridViewColumnsVisibility();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSelectField()", ex.Message, 3);
            }
        }

        private void saveColumnProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the grid layout into the profile and writes it to the XML settings
                // under the form name, then confirms with a top-most message box.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Strategy Tracker",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "saveColumnProfileToolStripMenuItem_Click()", ex.Message, 3);

            }
        }
       
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
              
                // Unbinds first so rebuilding the columns does not act on a bound table.
                m_dgvGridView.DataSource = null;
                
                m_objColumnInfo = f_objColumnInfo;
                this.UpdateColumnProfileInGridView(m_objColumnInfo);

                SetDataGridViewColumnsVisibility();
                // Refills from the current response and page, so the new columns show data without
                // another server request.
                this.FillGridViewFromDataSet(m_objDataSetMain);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }
        #endregion 

        // Set new visual settings and save and if required apply the same to workspace 
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies the dialog's values without the empty-value fallbacks SetVisualSetting
                // uses, so unset colors are applied as they are. Cell and header fonts are set
                // through styles, overriding any zoom.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, 
                    f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The label font and panel height change together, so the heading is neither
                // clipped nor padded.
                m_TextBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TextBoxLabel.Height;
                // These become the workspace settings that the zoom buttons and the label's
                // lost-focus handler read; the dialog is then closed from here.
                m_objVisualSettingWorkSpace = f_objVisualSettings;                
                m_objVisualSettings.Close();

                // Only a request to save writes the settings to XML under the form name; otherwise
                // they last for this session.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }       

        public void SetAttributes()
        {
            try
            {
                    // A profile already set, for example by a workspace restore, is kept;
                    // otherwise it is read from the stored settings for this form name.
                    if (m_objColumnInfo == null)
                    {
                        m_objColumnInfo = new CUIColumnInfo();
                        ReadWebUISettings(this.Name, ref m_objColumnInfo);

                    }
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    this.SetDataGridViewColumnsVisibility();
                    ContextMenuStrip = m_ContextMenuStrip;
                    // Workspace settings are reused when the base VisualSettings property is set;
                    // otherwise stored settings are read and become the workspace copy, so later
                    // handlers can rely on m_objVisualSettingWorkSpace.
                    if (VisualSettings != null)
                    {
                        CVisualSettingStructure objVisualSetting;
                        objVisualSetting = m_objVisualSettingWorkSpace;
                        SetVisualSetting(objVisualSetting);
                    }
                    else
                    {
                        m_objVisualSetting = new CVisualSettingStructure();
                        ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                        m_objVisualSettingWorkSpace = m_objVisualSetting;
                        SetVisualSetting(m_objVisualSetting);
                    }
                    ContextMenuStrip = m_ContextMenuStrip;
                // The exchange list must exist before a stored exchange name can be selected and
                // before Apply reads the combo text.
                FillExchangeComboBox();
                // While a workspace load is in progress, a stored exchange name other than empty,
                // null or "~" is selected, but only if it is one of the permitted items.
                if (CheckWorkSpaceLoad && ((ExchangeName != "") && (ExchangeName != null) && (ExchangeName != "~")))
                {
                    if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                    {
                        m_TPComboBoxExchange.Text = ExchangeName;
                    }
                }
                // A form restored as linked announces itself to listeners here and shows the
                // Unlink image; otherwise it shows the Link image.
                if (IsLinkIndexTrend)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    if (this.m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }

                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                // Setting these checks raises their CheckedChanged handlers when the value
                // changes, so header visibility, caption and floating follow the stored flags.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Reapplies the stored scroll-bar mode, which also syncs the submenu checks.
                this.SetScrollBars(ScrollBars);
                this.m_TextBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
            }
            // Outside the try block, so the first request is sent even when part of the setup
            // failed and was logged.
            m_BtnApply_Click(null, null);
        }

        #region Data Population

        private short FillGridViewFromDataSet(DataSet m_objDataSetMain)
        {
            try
            {                
                // Works on a copy so paging never changes the shared response set. The empty clone
                // keeps the schema, so the grid stays bound to the right columns even with no
                // rows.
                DataSet objDataSet = m_objDataSetMain.Copy();
                int nTotalRows = objDataSet.Tables[0].Rows.Count;
                // For page 1, the last index is 99 and the first is 0. For page 2, they are 199
                // and 100; with 150 rows the last is clamped to 149. A page past the end, such as
                // page 3 with 150 rows, gives first index 200 and last 149, so no rows are
                // imported.
                int nLimit = (CurrentPage * TERMINAL_TICKER_PLANT_UI_MAX_RECORD_FOR_PAGING) - TERMINAL_TICKER_PLANT_UI_NUMBER_ONE;
                int nCount = nLimit - TERMINAL_TICKER_PLANT_UI_MAX_RECORD_FOR_PAGING + TERMINAL_TICKER_PLANT_UI_NUMBER_ONE;

                if (nLimit >= nTotalRows)
                {
                    nLimit = (nTotalRows - TERMINAL_TICKER_PLANT_UI_NUMBER_ONE);
                }
                if (objDataSet.Tables.Count > 0)
                {
                    DataSet objDataSetBkp = objDataSet.Clone();
                    // With rows, the selected range is imported into the clone. With none, the
                    // empty clone is bound anyway, so the grid shows the columns without rows.
                    if (nTotalRows > 0)
                    {                        
                        for (Int32 nRowCount = nCount; nRowCount <= nLimit; nRowCount++)
                        {
                            objDataSetBkp.Tables[0].ImportRow(objDataSet.Tables[0].Rows[nRowCount]);
                        }
                        // Unbinding first makes the grid rebind to the new table instead of
                        // keeping its old one.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetBkp.Tables[0];
                        
                    }
                    else
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetBkp.Tables[0];
                       
                    }
                }
                
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", ex.Message, 3);
                return -1;
            }
        }
        #endregion

        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is exported when the grid has no rows. Otherwise each row's hidden Key
                // is collected once.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }

                string strTemp = m_strExchangeName;

                if (m_objKeyArrayList.Count != 0)
                {
                    // For the IEQ-segment exchange each key is rewritten before export; the other
                    // exchanges send the collected keys after InsertMsgCode updates them in place.
                    if (strTemp == TICKERPLANT_EXCHANGE_BSE_EQUITY)
                    {
                        string[] strKeyArray;
                        string strKeyFinalArray = "";
                        ArrayList objKeyArrayList = new ArrayList();
                        int nMsgCode = (int)MsgCode.CONTRACT_DETAILS;
                        int nSegmentID = 0;
                        int nInstrumentID = (int)Globals.BSEINSTRUMENTTYPE.INDEXFUTURES;
                        foreach (string strKeyValue in m_objKeyArrayList)
                        {
                            // Splits on the key separator, takes the second field as the segment
                            // id, and removes the first two fields. For example, A|12|B|C becomes
                            // 12 and B|C, then msgcode|12|instrument|B|C, with | standing for the
                            // separator.
                            strKeyArray = strKeyValue.Split(CGlobalVariables.g_chkeyssepBy7C);
                            nSegmentID = Convert.ToInt32(strKeyArray[1]);
                            strKeyFinalArray = strKeyValue.Remove(0, strKeyValue.IndexOf(CGlobalVariables.g_chkeyssepBy7C) + 1);
                            strKeyFinalArray = strKeyFinalArray.Remove(0, strKeyFinalArray.IndexOf(CGlobalVariables.g_chkeyssepBy7C) + 1);

                            strKeyFinalArray = nMsgCode.ToString() + CGlobalVariables.g_chkeyssepBy7C + nSegmentID.ToString() + CGlobalVariables.g_chkeyssepBy7C + nInstrumentID.ToString() + CGlobalVariables.g_chkeyssepBy7C + strKeyFinalArray;
                            objKeyArrayList.Add(strKeyFinalArray);
                        }

                        fireEventExportToMarketWatch(objKeyArrayList);
                    }
                    else
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                        fireEventExportToMarketWatch(m_objKeyArrayList);
                    }
                }
                // Cleared after every attempt, so the next export starts from the grid alone.
                m_objKeyArrayList.Clear();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 3);
            }

        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Charting needs rows and more than three columns. Otherwise nothing happens.
                if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }
                string strDDDateTime = "";
                string strKey = "";
                string strName = "";
                string strChartTitle = "";
                int nSelectedRowIndex;
                // Key, symbol and series are read from the row of the first selected cell, each
                // only when present and not empty. With no selection they stay empty and the event
                // is still raised.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != "")
                    {
                        strKey = m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value != "")
                    {
                        strName = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value != "")
                    {
                        strDDDateTime = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                    }
                    
                }

                // For the IEQ-segment exchange the title is just the series value; for the other
                // two it is a fixed exchange prefix, the trimmed symbol and the series.
                switch (m_strExchangeName)
                {
                    case TICKERPLANT_EXCHANGE_BSE_EQUITY:
                        strChartTitle = strDDDateTime;
                        break;
                    case TICKERPLANT_EXCHANGE_NSE_EQUITY:
                        strChartTitle = "NSE  " + strName.Trim() + " " + strDDDateTime;
                        break;
                    case TICKERPLANT_EXCHANGE_MCXSE_EQUITY:
                        strChartTitle = "MCX-SX  " + strName.Trim() + " " + strDDDateTime;
                        break;                    
                }
                fireApplychartevent(m_nMsgType, m_strViewType, strKey, strChartTitle);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexTrend", "m_ToolStripMenuItemChart_Click()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Adds the seconds to a base of 1 Jan 1980 midnight and formats the result as in the
        /// intermediate format. The base text reads the same with either day-month order.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string strInitial = "01/01/1980 00:00:00";
            DateTime date1;
            date1 = DateTime.Parse(strInitial);
            string strFinalDateTime = date1.AddSeconds(f_dblSeconds).ToString(TERMINAL_TICKER_PLANT_UI_DATE_TIME_FORMAT_6);
            return strFinalDateTime.Trim();
        }

        /// <summary>
        /// Any drag entering the grid is shown as a move.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print and preview share the export header. The Tag, which includes the
                // last-update date once one arrived, is passed as the title.
                string strHeader = "";
                if (m_strLastUpdateTime != "")
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName + TICKER_PLANT_UI_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = "";
                if (m_strLastUpdateTime != "")
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName + TICKER_PLANT_UI_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    strHeader = "Quantitative Analysis - Indices - " + m_strExchangeName;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string strDefaultColName = "";
            try
            {
                // Only header clicks (row -1) on a real column sort the grid; clicks on data cells
                // fall through.
                if ((e.ColumnIndex > -1) && (e.RowIndex == -1))
                {
                    // The view wraps the first table of the current response. When no response
                    // exists, the previous view is reused.
                    if (m_objDataSetMain != null)
                    {
                        if (m_objDataSetMain.Tables.Count > 0)
                        {
                            m_objDataView = m_objDataSetMain.Tables[0].DefaultView;
                        }
                    }
                    // The count restarts when a different column is clicked, so it always begins
                    // ascending.
                    if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        m_nClickCount = 0;
                    }
                    m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                    m_nClickCount = m_nClickCount + 1;

                    // Each named trend column is switched to programmatic sorting so the grid
                    // shows the sort glyph set below, and its name becomes the sort key.
                    switch (m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        case "Description":
                            m_dgvGridView.Columns["Description"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "Description";
                            break;
                        case "1DClose":
                            m_dgvGridView.Columns["1DClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1DClose";
                            break;
                        case "1DChg":
                            m_dgvGridView.Columns["1DChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1DChg";
                            break;
                        case "1D%Chg":
                            m_dgvGridView.Columns["1D%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1D%Chg";
                            break;
                        case "3DClose":
                            m_dgvGridView.Columns["3DClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3DClose";
                            break;
                        case "3DChg":
                            m_dgvGridView.Columns["3DChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3DChg";
                            break;
                        case TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE;
                            break;
                        case "5DClose":
                            m_dgvGridView.Columns["5DClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "5DClose";
                            break;
                        case "5DChg":
                            m_dgvGridView.Columns["5DChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "5DChg";
                            break;
                        case TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE;
                            break;
                        case "1WClose":
                            m_dgvGridView.Columns["1WClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1WClose";
                            break;
                        case "1WChg":
                            m_dgvGridView.Columns["1WChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1WChg";
                            break;
                        case "1W%Chg":
                            m_dgvGridView.Columns["1W%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1W%Chg";
                            break;
                        case "2WClose":
                            m_dgvGridView.Columns["2WClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2WClose";
                            break;
                        case "2WChg":
                            m_dgvGridView.Columns["2WChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2WChg";
                            break;
                        case "2W%Chg":
                            m_dgvGridView.Columns["2W%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2W%Chg";
                            break;
                        case "1MClose":
                            m_dgvGridView.Columns["1MClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1MClose";
                            break;
                        case "1MChg":
                            m_dgvGridView.Columns["1MChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1MChg";
                            break;
                        case "1M%Chg":
                            m_dgvGridView.Columns["1M%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1M%Chg";
                            break;
                        case "3MClose":
                            m_dgvGridView.Columns["3MClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3MClose";
                            break;
                        case "3MChg":
                            m_dgvGridView.Columns["3MChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3MChg";
                            break;
                        case "3M%Chg":
                            m_dgvGridView.Columns["3M%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3M%Chg";
                            break;
                        case "6MClose":
                            m_dgvGridView.Columns["6MClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "6MClose";
                            break;
                        case "6MChg":
                            m_dgvGridView.Columns["6MChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "6MChg";
                            break;
                        case "6M%Chg":
                            m_dgvGridView.Columns["6M%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "6M%Chg";
                            break;
                        case "1YClose":
                            m_dgvGridView.Columns["1YClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1YClose";
                            break;
                        case "1YChg":
                            m_dgvGridView.Columns["1YChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1YChg";
                            break;
                        case "1Y%Chg":
                            m_dgvGridView.Columns["1Y%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "1Y%Chg";
                            break;
                        case "2YClose":
                            m_dgvGridView.Columns["2YClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2YClose";
                            break;
                        case "2YChg":
                            m_dgvGridView.Columns["2YChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2YChg";
                            break;
                        case "2Y%Chg":
                            m_dgvGridView.Columns["2Y%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "2Y%Chg";
                            break;
                        case "3YClose":
                            m_dgvGridView.Columns["3YClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3YClose";
                            break;
                        case "3YChg":
                            m_dgvGridView.Columns["3YChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3YChg";
                            break;
                        case "3Y%Chg":
                            m_dgvGridView.Columns["3Y%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "3Y%Chg";
                            break;
                        case "5YClose":
                            m_dgvGridView.Columns["5YClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "5YClose";
                            break;
                        case "5YChg":
                            m_dgvGridView.Columns["5YChg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "5YChg";
                            break;
                        case "5Y%Chg":
                            m_dgvGridView.Columns["5Y%Chg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            strDefaultColName = "5Y%Chg";
                            break;
                    }
                    DataSet objDataSetSorted = new DataSet();
                    // The sorted rows replace the shared response with a set holding only that
                    // table. The current page is then refilled, so later pages and field changes
                    // keep this order.
                    if (m_nClickCount % 2 != 0)
                    {
                        m_objDataView.Sort = strDefaultColName + " ASC";
                        objDataSetSorted.Tables.Add(m_objDataView.ToTable().Copy());
                        m_objDataSetMain = objDataSetSorted;
                        FillGridViewFromDataSet(m_objDataSetMain);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        m_objDataView.Sort = strDefaultColName + " DESC";
                        objDataSetSorted.Tables.Add(m_objDataView.ToTable().Copy());
                        m_objDataSetMain = objDataSetSorted;
                        FillGridViewFromDataSet(m_objDataSetMain);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Key, SymbolForChart and SeriesForChart stay in the bound table for chart and export but
        /// are never shown; each is hidden only if the profile included it.
        /// </summary>
        public void SetDataGridViewColumnsVisibility()
        {
            try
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDataGridViewColumnsVisibility()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Flips the link state, raises the matching event with this form, and swaps the button
        /// image and tooltip. The image shows the action a click would take next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsLinkIndexTrend)
                {
                    IsLinkIndexTrend = true;
                    if (this.m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkIndexTrend)
                {
                    IsLinkIndexTrend = false;
                    if (this.m_eventUnlinked != null)
                    {
                        m_eventUnlinked(this);
                    }
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // Routes the menu item through the button handler so both paths update state, image
            // and listeners the same way.
            m_ButtonLinkUnlink_Click(null, null);
        }

        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicks reach the base grid handler only while the form is linked.
                if (IsLinkIndexTrend)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", ex.Message, 3);
            }
        }

        private void CFrmIndexTrend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close tells unlink listeners, so they stop tracking this form whatever its
            // link state.
            if (this.m_eventUnlinked != null)
            {
                m_eventUnlinked(this);
            }
        }              
        #endregion
        /// <summary>
        /// Returns the same string as the form's default m_strFormName value, without needing an
        /// instance.
        /// </summary>
        public static string GetIndexTrendString()
        {
            return "CFrmIndexTrend";
        }
    }
}
