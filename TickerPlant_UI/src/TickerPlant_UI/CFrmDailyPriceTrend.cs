/*
 * Shows a daily price trend report for one exchange in a paged grid, and requests the data through
 * the base window's asynchronous pipeline. m_BtnApply_Click records the exchange, portfolio and
 * date basis. FormAndProcessRequest builds the request, and ProcessFunctionAsync fills
 * m_objDataSetMain off the UI thread. CallBackOnMainThread then narrows that data to the portfolio
 * keys, pages it at 100 rows, sets the titles and restarts the refresh timer; the timer's tick
 * stops it and requests again. Paging, header-click sorting, export, print, chart, quote and link
 * actions all read the shared m_objDataSetMain, m_strExchangeName and page counters.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using TickerPlant_Common;
using System.IO;
using System.Data;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using TickerPlant_GeneralFeed;
using FennoRel;
using TickerPlant_UI.Properties;

namespace TickerPlant_UI
{
    public partial class CFrmDailyPriceTrend : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsHeaderPanelVisible;
        /// <summary>
        /// Location saved when the window floats out of its MDI parent, and restored when Float is
        /// unchecked again.
        /// </summary>
        private Point m_objFormLocation;
        /// <summary>
        /// Size recorded in the constructor, on load and whenever the context menu opens. The Title
        /// toggle reapplies it after adding or removing the caption bar.
        /// </summary>
        private Size m_objFormSize;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Drives automatic refresh. StartRefreshTimer sets its interval and handler,
        /// CallBackOnMainThread starts it after each response, the tick handler stops it before
        /// requesting again, and FormClosing stops it.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Exchange that FillExchangeComboBox tries to preselect. While it is empty none of the
        /// comparisons match, so the first permitted exchange is selected.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region ...... Variables ......

        /// <summary>
        /// Separator placed between the report title and the last update time in the caption, the
        /// Tag, the print titles and the Excel titles.
        /// </summary>
        private const string SOLVELIA_LUT = " - LUT : ";

        #region Symbol Series Constant

        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = "\\";       //Constant used for seperating boat Symbol from Settelment Date

        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';

        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';

        /// <summary>
        /// Suffixes appended to predefined index names for BSE, NSE and MCX-SX, after a leading
        /// '#', to form portfolio combo entries. For example, an index named X under BSE becomes
        /// "#X.B" and under NSE becomes "#X.N".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";

        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";

        public const string TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME = ".SX";

        #endregion
        /// <summary>
        /// Placeholder inserted as item 0 of the portfolio combo on every rebuild. m_BtnApply_Click
        /// treats index 0 as no portfolio.
        /// </summary>
        public const string TERMINAL_SOLVELIA_SELECT = "-SELECT-";

        /// <summary>
        /// Exchange names shown in the exchange combo. The code compares them with the combo text
        /// and with m_strExchangeName to choose segment and instrument ids, index lists and chart
        /// keys, so they must match what FillExchangeComboBox adds.
        /// </summary>
        private const string LORVADEX_EXCHANGE_NSE_EQUITY = "NSE";

        private const string LORVADEX_EXCHANGE_BSE_EQUITY = "BSE";

        private const string LORVADEX_EXCHANGE_MCXSE_EQUITY = "MCX-SX";

        private const string TERMINAL_COLUMN_CONTRACT_TYPE = "CONTRACTTYPE";

        private const string TERMINAL_COLUMN_STRIKE_PRICE = "STRIKEPRICE";

        private const string TERMINAL_BASED_ON_CALENDER_DATES = "*Based on Calendar dates";

        private const string TERMINAL_BASED_ON_EXACT_DATES = "*Based on Exact dates";

        private const int TERMINAL_SOLVELIA_NUMBER_ZERO = 0;

        private const int TERMINAL_SOLVELIA_NUMBER_ONE = 1;

        private const int TERMINAL_SOLVELIA_MAX_RECORD_FOR_PAGING = 100;

        /// <summary>
        /// Divisor kept as a double so the page count is not computed by integer division: 250 rows
        /// give 2.5, which Math.Ceiling turns into 3 pages.
        /// </summary>
        private const double TERMINAL_SOLVELIA_NUMBER_DOUBLE_HUNDRED = 100;

        private const string TERMINAL_SOLVELIA_PRECISION_FOUR = "0.0000";

        private const string TERMINAL_SOLVELIA_PRECISION_TWO = "0.00";

        /// <summary>
        /// Format ConvertToDateTime writes timestamps in; for example, 86400 seconds becomes
        /// 02Jan1980 00:00:00.
        /// </summary>
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";

        /// <summary>
        /// Format the last update time is rewritten in for titles, for example 02-January-1980.
        /// </summary>
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";

        private string m_strSearchGrid = "";

        /// <summary>
        /// View whose Sort property drives header-click sorting. On each header click it is taken
        /// from the main table's DefaultView when data exists.
        /// </summary>
        private DataView m_objDataView = new DataView();
      
        private int m_nIndexCount;
      
        /// <summary>
        /// Header clicks counted on the current sort column: an odd count sorts ascending and an
        /// even count descending. The count resets to 0 when another column is clicked.
        /// </summary>
        private double m_nClickCount;
        
        private DataSet m_objDataSet = new DataSet();
      
        private DataSet m_objDataSetBkp = new DataSet();
      
        /// <summary>
        /// One-based page shown in the grid. FillGridViewFromDataSet turns it into a slice of 100
        /// rows.
        /// </summary>
        private int m_nCurrentPage = 1;
      
        /// <summary>
        /// Page count that CallBackOnMainThread computes from the row count after portfolio
        /// filtering.
        /// </summary>
        private int m_nTotalPage = 1;
      
        /// <summary>
        /// Date basis written into the request filter: 1 for calendar dates, 2 for exact dates. It
        /// is taken from the radio buttons.
        /// </summary>
        private int m_nIsBasedOnCalenderDates = 1;
      
        /// <summary>
        /// Scratch list of row keys for Export To MarketWatch, cleared after every export so each
        /// export starts empty.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Set by m_BtnApply_Click when a portfolio other than the placeholder is chosen. It makes
        /// CallBackOnMainThread drop rows whose Key is not in m_objProfileKeyCollection, and makes
        /// Refresh raise the portfolio event again.
        /// </summary>
        private bool m_bIsPortfolioApplied;

        private string m_strReportTitle = "";

        /// <summary>
        /// Name of the column last sorted by a header click, used to detect a switch to another
        /// column.
        /// </summary>
        private string m_strSortColName = "";

        private string m_strFolderPath = "";

        private string m_strTempRelationName = "";

        /// <summary>
        /// Last update time shown in titles. It is cleared at the start of each callback and set
        /// only when the response carries a non-blank timestamp.
        /// </summary>
        private string m_strLastUpdateTime = "";

        private string m_strLastUpdateTimeTitle = "";

        private string m_strPriceFilter = "";

        private string m_strVolumeFilter = "";

        private string m_strValueFilter = "";

        /// <summary>
        /// Exchange captured at the last Apply. Refresh, chart keys and titles use it rather than
        /// the combo's current text, so they follow the data actually shown.
        /// </summary>
        private string m_strExchangeName = "";

        /// <summary>
        /// Portfolio name passed to the portfolio event and shown in the Excel export title.
        /// </summary>
        private string m_strPortfolioName = "";

        public string m_strTilteFromWorkSpace = "";

        /// <summary>
        /// Source name written to every error log entry, and the value stored as the export title
        /// key before exporting.
        /// </summary>
        public string m_strFormName = "CFrmDailyPriceTrend";

        /// <summary>
        /// Message type and view type that the Chart menu item passes unchanged to
        /// fireApplychartevent.
        /// </summary>
        private int m_nMsgType = 1;

        private string m_strViewType = "CompactChart";

        private ArrayList m_objSegmentInstKeyArrayList = new ArrayList();

        /// <summary>
        /// Keys of the applied portfolio. CallBackOnMainThread keeps a row only when the row's Key
        /// text is a key here. m_BtnApply_Click clears it just before raising the portfolio event,
        /// which receives this form.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();
      
        /// <summary>
        /// Tooltip on the link button, switched between "Link" and "Unlink" together with the
        /// button image.
        /// </summary>
        private ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// Request built by FormAndProcessRequest on the UI thread and read by ProcessFunctionAsync
        /// on the background thread.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Segment and instrument ids chosen from the exchange name: NSE gives 4 and 1, BSE gives 3
        /// and 1, MCX-SX gives 34 and 3.
        /// </summary>
        private int m_nSegmentId;
	
        private int m_nInstrumentId;

        private int m_nMsgTimeStamp;

        /// <summary>
        /// Font size the zoom buttons last computed, also copied into the workspace visual
        /// settings.
        /// </summary>
        private int m_nCurrentFont;
		
        private int m_nScreenerReportType;
		
        private int m_nScreenerReportTypeValue;
		
        private long m_nVolumeFilter;
		
        private static bool m_bExcelOpen;

        /// <summary>
        /// Select Fields dialog. Its apply event replaces the column profile and rebuilds the grid
        /// columns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Data set of the last response after portfolio filtering. Paging, Excel export and
        /// rebinding read it, and header sorting replaces it with a sorted copy.
        /// </summary>
        private DataSet m_objDataSetMain;
      
        private bool m_bIsFilterCollapsed;
      
        /// <summary>
        /// Link state behind IsLinkDailyPriceTrend. It decides whether link events are attached,
        /// which button image and menu text show, and whether double clicks reach the base handler.
        /// </summary>
        public bool m_bIsLinkDailyPriceTrend;

        #endregion

        #region Controls

        /// <summary>
        /// Container owning designer components such as the two context menus; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        /// <summary>
        /// Grid showing one page of m_objDataSetMain. Its columns come from the column profile, not
        /// from the bound table.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.TextBox m_TextBoxLabel;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.Panel m_PanelFooter;
        private FennoRel.CTickerPlantRichTextBox m_RichTextBoxConfig;
        private System.Windows.Forms.GroupBox m_GBPages;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        /// <summary>
        /// Read-only box showing "current Of total". EnableDisableButton treats empty text as no
        /// data.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        private System.Windows.Forms.Button m_BtnPortfolio;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_RefreshToolStripMenuItem;
        /// <summary>
        /// Date basis radios in the same header panel, so checking one clears the other. Calendar
        /// maps to 1 and exact to 2.
        /// </summary>
        private FennoRel.CTickerPlantRadioButton m_RadioBtnBasedOnCalendarDates;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnBasedOnExactDates;

        #endregion

        #region Delegates

        /// <summary>
        /// Each of these index-name delegates receives an empty list for the handler to fill with
        /// one exchange's index names. The portfolio code then sorts the names and adds the
        /// exchange suffix.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);

        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);

        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);

        /// <summary>
        /// Raised with this form, a portfolio name and a key list passed by reference when a
        /// portfolio is applied or refreshed.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmDailyPriceTrend f_objDailyPriceTrend, String f_strPortfolioName, ref ArrayList f_objKeyCollection);

        public delegate void m_objQRGetNSESeriesFromFTCode(int f_nFTCode, ref string f_strSeries);

        #endregion 
        #region Events

        /// <summary>
        /// The three index-name events are raised only after a null check, from the portfolio combo
        /// rebuild and from the exchange selection handler.
        /// </summary>
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;

        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;

        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public event m_objQRGetNSESeriesFromFTCode m_eventQRGetNSESeriesFromFTCode;

        #endregion 

        #region Public Properties

        /// <summary>
        /// Plain wrapper for the link flag. Callers attach or detach link events and update the
        /// button themselves.
        /// </summary>
        public bool IsLinkDailyPriceTrend
        {
            get
            {
                return m_bIsLinkDailyPriceTrend;
            }
              set
            {
                  m_bIsLinkDailyPriceTrend = value;
            }
        }

        /// <summary>
        /// Setting the page does not refresh the grid. Paging handlers call FillGridViewFromDataSet
        /// and ChangeCounterInfo after changing it.
        /// </summary>
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        /// <summary>
        /// Set from the row count in CallBackOnMainThread. ChangeCounterInfo pulls CurrentPage back
        /// to it when it is exceeded.
        /// </summary>
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }

        /// <summary>
        /// A value of 1 selects calendar dates and 2 exact dates. FormAndProcessRequest checks the
        /// matching radio and writes the value into the request filter.
        /// </summary>
        public int IsBasedOnCalenderDates
        {
            get { return m_nIsBasedOnCalenderDates; }
            set { m_nIsBasedOnCalenderDates = value; }
        }

        #endregion

        #region ...... Constructor ......
        /// <summary>
        /// public CFrmDailyPriceTrend() :
        /// constructor
        /// </summary>
        public CFrmDailyPriceTrend()
        {
            // The controls must exist before the grid setup, size and captions below are applied.
            InitializeComponent();

            SetGridProperties(m_dgvGridView , false);

            // The size comes from the base window's width and height fields, replacing the
            // designer's client size.
            Size = new System.Drawing.Size(m_nWidth, m_nHeight);

            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

            // Baseline size that the Title toggle restores.
            m_objFormSize = Size;

            SetUIChartAndMarketWatchProperties(true, true, true , true);

            IsLink = true;

            this.Text = "Quantitative Analysis - Price";

            // The Tag keeps the plain caption. The Title toggle copies it back into Text, and
            // printing passes it to SetPrinterParameters.
            this.Tag = "Quantitative Analysis - Price";
        }

        #endregion

        #region ...... Static Methods ......

        /// <summary>
        /// Returns the literal type name of this form as a string.
        /// </summary>
        public static String GetDailyPriceTrendString()
        {
            return "CFrmDailyPriceTrend";
        }

        #endregion

        #region ...... Form Events ......
        /// <summary>
        /// private void CFrmDailyPriceTrend_Load(object sender, EventArgs e) : 
        /// On load of this form this method will call and make webrequest
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDailyPriceTrend_Load(object sender, EventArgs e)
        {
            try
            {
                m_objFormSize = this.Size;
                // A fresh window gets its attributes and requests data. A window restored from a
                // workspace only has its restore bounds reset when it is maximized.
                if (!CheckWorkSpaceLoad)
                {
                    // SetAttributes ends by calling m_BtnApply_Click with the radio taken from
                    // IsBasedOnCalenderDates, which defaults to 1. A fresh window therefore sends
                    // one request for calendar dates before the lines below switch to exact dates
                    // and send a second one.
                    SetAttributes();
                    // Checking exact dates clears the calendar radio in the same panel, so the
                    // test below yields 2.
                    m_RadioBtnBasedOnExactDates.Checked = true;

                    if (m_RadioBtnBasedOnCalendarDates.Checked == true)
                    {
                        IsBasedOnCalenderDates = 1;
                    }
                    else
                    {
                        IsBasedOnCalenderDates = 2;
                    }
                    // Apply reads the radios again itself, so this call sends the request for
                    // exact dates.
                    this.m_BtnApply_Click(null, null);
                }
                else
                {
                    // A maximized workspace window gets its restore size and location reset to the
                    // defaults.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared so that later calls to SetAttributes skip the workspace restore block.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmDailyPriceTrend_Load()", e1.Message, 3);
            }
        }

        /// <summary>
        /// private void CFrmDailyPriceTrend_KeyDown(object sender, KeyEventArgs e) :
        /// to handle the events of key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDailyPriceTrend_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form before the focused control.
                // Escape closes the window, Ctrl with plus or minus (keypad or main row) zooms,
                // and Enter reapplies the filters.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // && binds tighter than ||, so each side of the test is Ctrl together with one
                // key.
                if (e.Control && e.KeyCode == Keys.Add || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_BtnZoomIn_Click(sender, e);
                }

                else if (e.Control && e.KeyCode == Keys.Subtract || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_BtnZoomOut_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter anywhere in the window, including the heading text box, sends a new
                    // request.
                    this.m_BtnApply_Click(null, null);
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmDailyPriceTrend_KeyDown()", e1.Message, 3);
            }
        }

        /// <summary>
        /// private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e) :
        /// to show the window of Visual Settings to allow the user to change visual setting of selected tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                //Gets the name of the form on which the visual setting is called
                if ((m_dgvGridView) != null)
                {
                    // A new dialog is created for each use. It is filled from the grid's current
                    // look, its apply event is wired to m_objVisualSettings_SetNewVisualSettings,
                    // it is shown modally, and it is disposed when it returns.
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this;

                    //Fills the visual settings structure with properties for the selected data grid view
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    // The handler closes the dialog through m_objVisualSettings, so this field
                    // must still point at the dialog while it is shown.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                    m_objVisualSettings.TopMost = true;

                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Copies the grid and label appearance into a new structure for the visual settings
        /// dialog. If reading fails, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();

            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The cell font size comes from DefaultCellStyle, which the zoom buttons change,
                // while the font name and style come from the grid's own font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stLblBackColor = m_TextBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TextBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TextBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TextBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TextBoxLabel.Font.Style;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", e1.Message, 3);
            }
            return l_objVisualSetting;
        }

        /// <summary>
        /// Grows the cell and header fonts by 2 points while the rounded size is at most 20, so the
        /// largest reachable size is 22. For example, 8.25 rounds to 8 and becomes 10.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the float size, so fractions such as the .25 of the
                // designer's 8.25 are lost.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                // Keeps the workspace copy of the visual settings in step with the zoom.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception e1) 
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Shrinks by 2 points while the rounded size is at least 10, so the smallest reachable
        /// size is 8. A designer size of 8.25 rounds to 8 and is left as it is.
        /// </summary>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception e1) 
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Clicks on the header panel or on the grid bring this window in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Enter moves focus to the body panel. Any other key first clears the placeholder heading,
        /// so the typed character replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                }
                else if (m_TextBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TextBoxLabel.Text = "";
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Selecting the placeholder lets the first keystroke replace it. The menu colors mark the
        /// box as being edited until LostFocus restores the saved label colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TextBoxLabel.SelectAll();
                }
                //Change the format
                m_TextBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TextBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Mirrors the heading into m_strLabel, which SetAttributes writes back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TextBoxLabel.Text;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Restores the label colors held in m_objVisualSettingWorkSpace once editing ends.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                //Change the back font from context menu
                m_TextBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", e1.Message, 3);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", e1.Message, 3);
            }
        }

        /// <summary>
        /// On a right click, refreshes the menu item states through the Opening handler and selects
        /// the cell under the pointer. That cell then joins the selection that Chart, Get Quote and
        /// Time And Sales read through SelectedCells[0].
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                
                    DataGridView.HitTestInfo l_objInfo = m_dgvGridView.HitTest(e.X, e.Y);

                    // Hits on headers or row headers give -1 indexes and select nothing.
                    if (l_objInfo.RowIndex >= 0 && l_objInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objInfo.ColumnIndex, l_objInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", e1.Message, 3);
            }
        }

        /// <summary>
        /// While the left button is held, mouse moves are passed to the base handler
        /// m_DgvControl_MouseMove.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", e1.Message, 3);
            }
        }

        /// <summary>
        /// After a column is moved, m_objColumnInfo is replaced by a profile that FillColumnProfile
        /// builds from the grid. The width handler below indexes that profile by DisplayIndex.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objNewColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref l_objNewColumnInfo);
                m_objColumnInfo = l_objNewColumnInfo;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", e1.Message, 3);
            }

        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's DisplayIndex. An index past
        /// the profile's attributes throws, and the exception is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", e1.Message, 3);
            }
        }

        #region Context Menu Events

        /// <summary>
        /// Export Excel is enabled only when privilege (19, 21) is granted, the grid has rows and
        /// more than 3 columns, and CUIFunctions.ExportToExcel is true. The link item's text names
        /// the action a click would perform.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    //CPE_System(21) means Export Excel
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == TERMINAL_SOLVELIA_NUMBER_ZERO || m_dgvGridView.ColumnCount <= 3)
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

                //menu items for link/unlink
                if (IsLinkDailyPriceTrend == true)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkDailyPriceTrend == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }

                // Records the size that the Title toggle restores.
                m_objFormSize = Size;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", e1.Message, 3);
            }
        }


        /// <summary>
        /// Each scroll bar menu item goes through SetScrollBars, which also moves the check mark to
        /// the chosen item.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", e1.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", e1.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", e1.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Floating stores the location, detaches the window from its MDI parent and hands over to
        /// FloatChildWindow(true). Docking back restores the stored location before calling
        /// FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objFormLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objFormLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Showing the title restores the caption from Tag and brings back the control box; hiding
        /// clears both. The stored size is reapplied afterwards because adding or removing the
        /// caption bar can change the window's size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else if (m_ToolStripMenuItemTitle.Checked == false)
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                Size = m_objFormSize;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Header visibility is mirrored into m_bIsHeaderPanelVisible, which SetAttributes copies
        /// back into the menu check.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderPanelVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderPanelVisible = false;
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Label visibility is mirrored into m_bIsLabelVisible, which SetAttributes copies back
        /// into the menu check.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Builds the export title from the exchange, an optional portfolio, the date basis and the
        /// last update time. It then passes m_objDataSetMain, holding every filtered row rather
        /// than only the shown page, and the grid to the base export routine. For example, NSE with
        /// no portfolio, calendar dates and a known time gives "Quantitative Analysis - Price
        /// &gt;&gt; NSE &gt;&gt; Based On Calender Dates - LUT : &lt;time&gt; IST".
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strCalenderTitle = "";
                if (IsBasedOnCalenderDates == 1)
                {
                    l_strCalenderTitle = "Based On Calender Dates";
                }
                else
                {
                    l_strCalenderTitle = "Based On Exact Dates";
                }
                string l_strTitle = "";
                if (m_bIsPortfolioApplied == true)
                {
                    l_strTitle = "Quantitative Analysis - Price >> " + m_strExchangeName + " >> " + m_strPortfolioName + " >> " + l_strCalenderTitle + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                }
                else if (m_strLastUpdateTime != "")
                {
                    l_strTitle = "Quantitative Analysis - Price >> " + m_strExchangeName + " >> " + l_strCalenderTitle + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    l_strTitle = "Quantitative Analysis - Price >> " + m_strExchangeName + " >> " + l_strCalenderTitle;
                }
                // The static export title field is set to this form's name before the export call.
                frmUIBase.m_strExportToExcelTitle = m_strFormName;
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetMain, m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, l_strTitle, "");
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", e1.Message, 3);
            }
        }

        #endregion
        #endregion

        #region ...... Sub_Routines .......

        /// <summary>
        /// private short FillExchangeComboBox() :
        /// to fill the combo boxes with exchange
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            try
            {
                // Adds each exchange the user's privileges allow, in the order NSE, BSE, MCX-SX,
                // and records in nValueResult whether one matches m_strPreferredExchange. The
                // matching exchange is shown; otherwise the first item is selected. With no
                // permitted exchange, selecting index 0 of an empty list throws, the catch logs
                // it, and -1 is returned.
                long nValueResult = -1;
                m_TPComboBoxExchange.Items.Clear();
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                {
                    m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_NSE_EQUITY);
                    if (LORVADEX_EXCHANGE_NSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nValueResult = 4;
                    }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1)
                {
                    m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_BSE_EQUITY);
                    if (LORVADEX_EXCHANGE_BSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nValueResult = 3;
                    }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1)
                {
                    m_TPComboBoxExchange.Items.Add(LORVADEX_EXCHANGE_MCXSE_EQUITY);
                    if (LORVADEX_EXCHANGE_MCXSE_EQUITY.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nValueResult = 34;
                    }
                }
                // A value of -1 means no permitted exchange matched the preference, for instance
                // while the preference is empty.
                if (nValueResult == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    // In a drop-down list, setting Text selects the item with that text.
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", e1.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo) :
        /// to update the column profile in grid according to the selection of columns in a data grid view
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from the profile. Each column's name is also its
            // DataPropertyName, so it binds only to a table column of the same name.
            // AutoGenerateColumns is off, so table columns outside the profile are not shown.
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns attributes are used. Names and display
                // names are stored as ASCII bytes and decoded here.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Header tooltips are chosen by column name; names not listed get an empty
                    // tooltip.
                    switch (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                        case "Description":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = "Description";
                            break;
                        case "nLTP":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = "Last Traded Price";
                            break;
                        case "1DClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1DAY_CLOSE;
                            break;
                        case "1DChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1DAY_CHANGE;
                            break;
                        case "1D%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1DAY_PERCENTAGE_CHANGE;
                            break;
                        case "3DClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3DAY_CLOSE;
                            break;
                        case "3DChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3DAY_CHANGE;
                            break;
                        case TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3DAY_PERCENTAGE_CHANGE;
                            break;
                        case "5DClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_5DAY_CLOSE;
                            break;
                        case "5DChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_5DAY_CHANGE;
                            break;
                        case TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_5DAY_PERCENTAGE_CHANGE;
                            break;

                        case "1WClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1WEAK_CLOSE;
                            break;
                        case "1WChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1WEAK_CHANGE;
                            break;
                        case "1W%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1WEAK_PERCENTAGE_CHANGE;
                            break;
                        case "2WClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_2WEAK_CLOSE;
                            break;
                        case "2WChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_2WEAK_CHANGE;
                            break;
                        case "2W%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_2WEAK_PERCENTAGE_CHANGE;
                            break;
                        case "1MClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1MONTH_CLOSE;
                            break;
                        case "1MChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1MONTH_CHANGE;
                            break;
                        case "1M%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "3MClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3MONTH_CLOSE;
                            break;
                        case "3MChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3MONTH_CHANGE;
                            break;
                        case "3M%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_3MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "6MClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_6MONTH_CLOSE;
                            break;
                        case "6MChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_6MONTH_CHANGE;
                            break;
                        case "6M%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_6MONTH_PERCENTAGE_CHANGE;
                            break;
                        case "1YClose":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1YEAR_CLOSE;
                            break;
                        case "1YChg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1YEAR_CHANGE;
                            break;
                        case "1Y%Chg":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = TERMINAL_COLUMN_TOOL_TIP_1YEAR_PERCENTAGE_CHANGE;
                            break;
                        default:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText
                                = "";
                            break;
                    }
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", e1.Message, 3);
            }
        }

        /// <summary>
        /// private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings) :
        /// to apply the visual settings to the grid and the label
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies stored settings when attributes are first set, with fallbacks. Empty label
            // colors take the market watch defaults, a missing label font name or a zero size
            // gives Tahoma 12 bold, and empty header colors leave the current ones in place.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // This sets the grid's own font, whereas the zoom buttons and the dialog handler
                // set DefaultCellStyle.Font.
                Font l_objFontGridView = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFontGridView;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TextBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TextBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // FontStyle value 1 is Bold.
                    Font l_objDefaultLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TextBoxLabel.Font = l_objDefaultLabelFont;
                }
                else
                {
                    Font l_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TextBoxLabel.Font = l_objLabelFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height, which changes with the label font.
                m_PanelLabel.Height = m_TextBoxLabel.Height;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", e1.Message, 3);
            }
        }

        /// <summary>
        /// private void SetScrollBars(ScrollBars f_objScrollBar) :
        /// to set the scroll bars of the grid and check the related menu item
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the setting to the grid and stores it in the ScrollBars property for
            // SetAttributes to reapply. It then clears every check in the submenu and checks only
            // the matching item.
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objMenuItem.Checked = false;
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
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", e1.Message, 3);
            }
        }

        /// <summary>
        /// public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings) :
        /// to set  new setting of visual for each components of the selected tab
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Handler for the dialog's apply event. It copies every value directly, with no
            // fallbacks, keeps the structure as m_objVisualSettingWorkSpace for the label focus
            // and zoom handlers, and closes the dialog. When f_bSave is true it also writes the
            // settings under this form's Name.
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
                Font l_objFontGridView = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TextBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TextBoxLabel.Height;


                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closing here ends the ShowDialog call in
                // m_ToolStripMenuItemVisualSettings_Click, which then disposes the dialog.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", e1.Message, 3);
            }
        }

        /// <summary>
        /// public void SetAttributes() :
        /// to set the visual settings for related components of the UI (Like column, label, context menu and webservice call)
        /// </summary>
        public void SetAttributes()
        {
            // The order of steps matters. The column profile is built before the visual settings.
            // The exchange list is filled before the portfolio list, whose predefined entries
            // depend on the exchange text. Workspace values are restored next, then radios, link
            // state and menus. The final Apply runs outside the try block.
            try
            {
                #region setAttributes
                // The column profile is read only once. Later calls reuse m_objColumnInfo,
                // including any changes made through Select Fields.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Hides Key, SymbolForChart and SeriesForChart, which the context menu actions
                // still read.
                SetDataGridViewColumnsVisibility();
                this.ContextMenuStrip = m_ContextMenuStrip;
                // When the base VisualSettings is set, the settings already held in
                // m_objVisualSettingWorkSpace are applied. Otherwise they are read for this form's
                // Name and stored there.
                if (VisualSettings != null)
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
                this.ContextMenuStrip = m_ContextMenuStrip;

                #endregion
                FillExchangeComboBox();
                this.m_TPComboBoxPortfolio_Click(null, null);
                #region checkWorkSpaceload
                // Workspace restore: an empty value or "~" marks a value that was not saved, and
                // names are applied only if the combos contain them.
                if (CheckWorkSpaceLoad)
                {
                    if (ExchangeName != "" && ExchangeName != null && ExchangeName != "~")
                    {
                        if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                        {
                            m_TPComboBoxExchange.Text = ExchangeName;
                        }
                    }
                    // LeftCollapsed and RightCollapsed restore the user-defined and predefined
                    // portfolio modes, which m_BtnApply_Click saves from these menu items.
                    if (LeftCollapsed)
                    {
                        m_MenuItemUserDefined.Checked = LeftCollapsed;
                    }
                    if (RightCollapsed)
                    {
                        m_MenuItemPreDefined.Checked = RightCollapsed;
                    }
                    // The list is rebuilt again after the exchange and mode may have changed, so
                    // that the saved group name can be found.
                    this.m_TPComboBoxPortfolio_Click(null, null);
                    if (GroupName != "" && GroupName != null && GroupName != "~")
                    {
                        if (m_TPComboBoxPortfolio.Items.Contains(GroupName))
                        {
                            m_TPComboBoxPortfolio.SelectedItem = GroupName;
                        }
                    }
                }
                #endregion
                // Only 2 selects exact dates; any other value checks calendar dates.
                if (IsBasedOnCalenderDates == 2)
                {
                    m_RadioBtnBasedOnExactDates.Checked = true;
                }
                else
                {
                    m_RadioBtnBasedOnCalendarDates.Checked = true;
                }
                #region checkLink
                // A linked window attaches its link events here. An unlinked window only shows the
                // Link image and tooltip.
                if (IsLinkDailyPriceTrend == true)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                #endregion
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderPanelVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Reapplies the stored scroll setting through SetScrollBars so that the menu check
                // matches it.
                SetScrollBars(ScrollBars);
                m_TextBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", e1.Message, 3);
            }
            // Outside the try block, so the request is sent even if a step above threw.
            this.m_BtnApply_Click(null, null);

        }

        /// <summary>
        /// Rebuilds the portfolio list on each click. The current text is kept, and the list
        /// becomes the placeholder plus either the user-defined portfolio files or the predefined
        /// index names of the selected exchange. The kept text is reselected if still present;
        /// otherwise the placeholder is. With neither mode checked, only the placeholder remains.
        /// </summary>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            string l_strTemp = m_TPComboBoxPortfolio.Text;
            if (m_TPComboBoxPortfolio.Items.Count > 0)
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            #region Predefined and userdefined
            // User-defined portfolios are the files under the startup path, the user folder, then
            // Portfolio\Market Watch. Only files whose text loads as XML are listed; others are
            // logged and skipped.
            if (m_MenuItemUserDefined.Checked)
            {
                //File Path
                string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";

                string[] l_strFile = null;
                string l_strFileName = "";
                XmlDocument l_xsltXML = new XmlDocument();
                if (Directory.Exists(l_strFilePath))
                {

                    foreach (string l_strPath in Directory.GetFiles(l_strFilePath))
                    {
                        string[] l_strSplit = null;
                        string l_strFileNameWithoutExtension = "";

                        l_strFile = l_strPath.Split('\\');

                        // The listed name is the text before the first dot, so a file named
                        // "A.b.xml" lists as "A".
                        l_strFileName = l_strFile[l_strFile.Length - 1];

                        l_strSplit = l_strFileName.Split('.');

                        l_strFileNameWithoutExtension = l_strSplit[0];

                        try
                        {
                            // Loading only checks that the file parses as XML. The same document
                            // object is reused for every file, and its content is not kept.
                            l_xsltXML.LoadXml(File.ReadAllText(l_strPath));

                            m_TPComboBoxPortfolio.Items.Add(l_strFileNameWithoutExtension);
                        }
                        catch (Exception e1)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", e1.Message, 3);
                        }
                    }
                }
            }
            else if (m_MenuItemPreDefined.Checked)
            {
                // Predefined entries are the selected exchange's index names, sorted, with the
                // listed future entries removed for NSE and MCX-SX. Each is written as '#' plus
                // the name plus the exchange suffix, so "X" under MCX-SX becomes "#X.SX".
                if ((m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_BSE_EQUITY) && (m_eventGetGarnoTecNames != null))
                {
                    ArrayList l_ArrayListBSEEQIndexMaster = new ArrayList();
                    m_eventGetGarnoTecNames(l_ArrayListBSEEQIndexMaster);

                    l_ArrayListBSEEQIndexMaster.Sort();

                    foreach (string l_strBSE in l_ArrayListBSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strBSE + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                    }
                }

                if ((m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_NSE_EQUITY) && (m_eventGetNSEIndexNames != null))
                {
                    ArrayList l_ArrayListNSEEQIndexMaster = new ArrayList();

                    m_eventGetNSEIndexNames(l_ArrayListNSEEQIndexMaster);

                    l_ArrayListNSEEQIndexMaster.Sort();
                    //32889 NSE Index not in Listed
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT NEAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT NEAR");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT NEXT"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT NEXT");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT FAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT FAR");
                    //33106 : Nifty Index Not in Liked in Technical Contexts
                    if (l_ArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT NEAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT NEAR");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT NEXT"))
                        l_ArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT NEXT");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NIFTY50 FUT FAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NIFTY50 FUT FAR");
                    foreach (string l_strNSE in l_ArrayListNSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strNSE + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
                    }
                }


                if ((m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY) && (m_eventGetMCXSEIndexNames != null))
                {
                    ArrayList l_ArrayListMCXSEEQIndexMaster = new ArrayList();

                    m_eventGetMCXSEIndexNames(l_ArrayListMCXSEEQIndexMaster);

                    l_ArrayListMCXSEEQIndexMaster.Sort();
                    //33129 C : MCXSE Index not listed  
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEAR"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEAR");
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEXT"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEXT");
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT FAR"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT FAR");

                    foreach (string l_strMCXSE in l_ArrayListMCXSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strMCXSE + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
                    }
                }
            }
            #endregion
            // Reselects the earlier choice if the rebuilt list still has it. A name that is no
            // longer listed falls back to the placeholder, which m_BtnApply_Click reads as no
            // portfolio.
            if (l_strTemp != "")
            {
                if (m_TPComboBoxPortfolio.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxPortfolio.Text = l_strTemp;
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
            l_strTemp = "";
        }

        /// <summary>
        /// Binds one page of 100 rows to the grid: page n covers rows (n-1)*100 to n*100-1, clipped
        /// to the last row. For example, page 2 of 150 rows gives end 199 and begin 100, and the
        /// end is clipped to 149, so rows 100 to 149 are imported. The parameter hides the field of
        /// the same name.
        /// </summary>
        private short FillGridViewFromDataSet(DataSet m_objDataSetMain)
        {
            try
            {
                // Works on a copy, so the data set passed in is not changed while rows are
                // imported.
                DataSet objLocalDataSet = m_objDataSetMain.Copy();
                int l_nTotalRecords = objLocalDataSet.Tables[0].Rows.Count;
                int l_nEndRecordToDisplay = CurrentPage * 100 - 1;
                int l_nBeginRecordTodisplay = l_nEndRecordToDisplay - 100 + 1;

                if (l_nEndRecordToDisplay >= l_nTotalRecords)
                {
                    l_nEndRecordToDisplay = l_nTotalRecords - 1;
                }
                if (objLocalDataSet.Tables.Count > 0)
                {

                    // Clone copies the schema without any rows, so the page table has the column
                    // names the grid columns bind to.
                    DataSet l_objDataSetToDisplay = objLocalDataSet.Clone();

                    if (l_nTotalRecords > 0)
                    {
                        for (int i = l_nBeginRecordTodisplay; i <= l_nEndRecordToDisplay; i++)
                        {
                            l_objDataSetToDisplay.Tables[0].ImportRow(objLocalDataSet.Tables[0].Rows[i]);
                        }

                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = l_objDataSetToDisplay.Tables[0];
                    }
                    else
                    {
                        // With no rows, the empty clone is bound, which empties the grid while its
                        // profile columns remain.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = l_objDataSetToDisplay.Tables[0];
                    }
                }

                return 0;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", e1.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Jumps to page 1 unless already there, then refills the grid and updates the counter and
        /// buttons.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > TERMINAL_SOLVELIA_NUMBER_ONE)
                {
                    m_nCurrentPage = TERMINAL_SOLVELIA_NUMBER_ONE;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Steps back one page. Reaching page 1 updates the buttons and returns early; other pages
        /// refill the grid and fall through to the same button update.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage > TERMINAL_SOLVELIA_NUMBER_ONE)
                {
                    CurrentPage = CurrentPage - TERMINAL_SOLVELIA_NUMBER_ONE;
                    if (CurrentPage == TERMINAL_SOLVELIA_NUMBER_ONE)
                    {
                        FillGridViewFromDataSet(m_objDataSetMain);
                        ChangeCounterInfo();
                        EnableDisableButton();
                        return;
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetMain);
                        ChangeCounterInfo();
                    }
                }
                EnableDisableButton();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Advances one page while a later page exists. The buttons are updated even when the page
        /// does not change.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = m_nCurrentPage + TERMINAL_SOLVELIA_NUMBER_ONE;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Jumps to the last page unless already there. The buttons are updated either way.
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;
                    FillGridViewFromDataSet(m_objDataSetMain);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Pulls CurrentPage back to TotalPage when it is exceeded, then shows the counter text,
        /// for example "2 Of 3".
        /// </summary>
        private short ChangeCounterInfo()
        {
            try
            {
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string l_strPlaceHolder = System.Convert.ToString(CurrentPage) + " Of " + System.Convert.ToString(TotalPage);

                m_TextBoxCounter.Text = l_strPlaceHolder;

                return 0;
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", e1.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Empty counter text resets both page counters to 1 and disables all four buttons.
        /// Otherwise Next and Last are disabled on the last page, and First and Previous on page 1,
        /// so a single page disables all four.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = TERMINAL_SOLVELIA_NUMBER_ONE;
                    m_nCurrentPage = TERMINAL_SOLVELIA_NUMBER_ONE;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    if (CurrentPage == TotalPage)
                    {
                        m_BtnNext.Enabled = false;
                        m_BtnLastPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnNext.Enabled = true;
                        m_BtnLastPosition.Enabled = true;
                    }
                    if (CurrentPage == TERMINAL_SOLVELIA_NUMBER_ONE)
                    {
                        m_BtnPrevious.Enabled = false;
                        m_BtnFirstPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnPrevious.Enabled = true;
                        m_BtnFirstPosition.Enabled = true;
                    }
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", e1.Message, 47);
            }
        }

        /// <summary>
        /// Collects the Key of each row in the grid, which holds only the current page, skipping
        /// duplicates. The list goes by reference through CUIFunctions.InsertMsgCode to
        /// fireEventExportToMarketWatch, and is then cleared for the next export.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= TERMINAL_SOLVELIA_NUMBER_ZERO)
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
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Builds chart keys from the row of the first selected cell. Chart_key comes from Key, and
        /// key2 depends on the last applied exchange. For BSE it is the series alone. For NSE and
        /// MCX-SX it is the exchange name, two spaces, the trimmed symbol, a space and the series,
        /// so symbol "X " and series "Y" under NSE give "NSE  X Y". Other exchanges leave key2
        /// empty.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {

                // Nothing is charted when the grid is empty or has 3 columns or fewer.
                if ((m_dgvGridView.RowCount <= TERMINAL_SOLVELIA_NUMBER_ZERO) || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }
                string key2 = "";
                string Chart_key = "";
                string Chart_Symbol = "";
                string Chart_Series = "";

                int i;
                if (m_dgvGridView.SelectedCells.Count > 0) //Check value in the collection has atleast one cell.
                {
                    i = m_dgvGridView.SelectedCells[0].RowIndex;
                    if ((m_dgvGridView.Rows[i].Cells["Key"].Value != null) &
                        (m_dgvGridView.Rows[i].Cells["Key"].Value != ""))

                        Chart_key = m_dgvGridView.Rows[i].Cells["Key"].Value.ToString();

                    if ((m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value != null) &
                        (m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value != ""))

                        Chart_Symbol = m_dgvGridView.Rows[i].Cells["SymbolForChart"].Value.ToString();

                    if ((m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value != null) &
                       (m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value != ""))

                        Chart_Series = m_dgvGridView.Rows[i].Cells["SeriesForChart"].Value.ToString();
                }
                switch (m_strExchangeName)
                {
                    case LORVADEX_EXCHANGE_BSE_EQUITY:
                        key2 = Chart_Series;
                        break;
                    case LORVADEX_EXCHANGE_NSE_EQUITY:
                        key2 = "NSE" + "  " + Chart_Symbol.Trim() + " " + Chart_Series;
                        break;
                    case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                        key2 = "MCX-SX" + "  " + Chart_Symbol.Trim() + " " + Chart_Series;
                        break;
                }
                fireApplychartevent(m_nMsgType, m_strViewType, Chart_key, key2);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemChart_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Passes the selected row's Key, with 0, to the base Get Quote routine. It returns early
        /// when the grid is empty, has 3 columns or fewer, has no selection, or the key is empty.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_dgvGridView.RowCount <= TERMINAL_SOLVELIA_NUMBER_ZERO) || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }

                int l_nTemp = 0;
                string l_strKey = "";

                if (m_dgvGridView.SelectedCells.Count > 0) //Check value in the collection has atleast one cell.
                {
                    int i = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = Convert.ToString(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }
                AttachGetQuoteEvent(this, l_strKey, l_nTemp);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", e1.Message, 3);
            }
        }

        //Context Menu item of Time and sales
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                // Same guards as Get Quote. The selected row's Key is then passed, with 0, to
                // AttachTimeAndSalesEvent.
                if ((m_dgvGridView.RowCount <= TERMINAL_SOLVELIA_NUMBER_ZERO) || (m_dgvGridView.ColumnCount <= 3))
                {
                    return;
                }
                int l_nTemp = 0;
                string l_strKey = "";

                if (m_dgvGridView.SelectedCells.Count > 0) //Check value in the collection has atleast one cell.
                {
                    int i = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = Convert.ToString(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }

                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }
                AttachTimeAndSalesEvent(l_strKey, l_nTemp);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Turns a count of seconds since 01/01/1980 00:00:00 into "ddMMMyyyy HH:mm:ss" text; for
        /// example, 86400 gives "02Jan1980 00:00:00".
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string l_strDateTimeStart = "01/01/1980 00:00:00";
            DateTime l_dtDateTimeStart = DateTime.Parse(l_strDateTimeStart);
            string l_strdate = l_dtDateTimeStart.AddSeconds(f_dblSeconds).ToString(TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6);
            return l_strdate.Trim();
        }

        #endregion

        #region ...... Events ......

        /// <summary>
        /// Any drag over the grid is offered as a move.
        /// </summary>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The print title is the caption, the exchange and, when known, the last update time, for
        /// example "Quantitative Analysis - Price - BSE - LUT : &lt;time&gt; IST". The Tag caption
        /// and this title go to SetPrinterParameters before the base Print runs.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "";
                if (m_strLastUpdateTime != "")
                {
                    l_strTitle = "Quantitative Analysis - Price" + " - " + m_strExchangeName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    l_strTitle = "Quantitative Analysis - Price" + " - " + m_strExchangeName;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                this.Print();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Builds the same title as Print, then opens the base print preview instead of printing.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "";
                if (m_strLastUpdateTime != "")
                {
                    l_strTitle = "Quantitative Analysis - Price" + " - " + m_strExchangeName + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    l_strTitle = "Quantitative Analysis - Price" + " - " + m_strExchangeName;
                }

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                this.PrintPreview();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", e1.Message, 3);
            }
        }

        //39971:to make the single click make ascending and descending
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string l_strColumnName = "";
            try
            {
                // Handles header clicks only (row -1, column 0 or more). The whole
                // m_objDataSetMain is sorted through its DefaultView and replaced by a new set
                // holding the sorted table, and the current page is bound again. For example, the
                // first click on 1DChg gives count 1 and ASC, and a second click gives DESC.
                if (e.ColumnIndex > -1 && e.RowIndex == -1)
                {
                    if (m_objDataSetMain != null && m_objDataSetMain.Tables.Count != 0)
                    {
                        m_objDataView = m_objDataSetMain.Tables[0].DefaultView;
                    }
                    // Switching to another column restarts the count, so the new column begins
                    // ascending.
                    if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        m_nClickCount = 0;
                    }
                    m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                    m_nClickCount++;
                    // Listed columns switch to programmatic sorting so the grid does not sort
                    // itself; the name chosen here becomes the sort key.
                    switch (m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        case "Description":
                            m_dgvGridView.Columns["Description"].SortMode
                                = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "Description";
                            break;
                        case "1DClose":
                            m_dgvGridView.Columns["1DClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1DClose";
                            break;
                        case "1DChg":
                            m_dgvGridView.Columns["1DChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1DChg";
                            break;
                        case "1D%Chg":
                            m_dgvGridView.Columns["1D%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1D%Chg";
                            break;
                        case "3DClose":
                            m_dgvGridView.Columns["3DClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "3DClose";
                            break;
                        case "3DChg":
                            m_dgvGridView.Columns["3DChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "3DChg";
                            break;
                        case TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE;
                            break;
                        case "5DClose":
                            m_dgvGridView.Columns["5DClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "5DClose";
                            break;
                        case "5DChg":
                            m_dgvGridView.Columns["5DChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "5DChg";
                            break;
                        case TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE;
                            break;

                        case "1WClose":
                            m_dgvGridView.Columns["1WClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1WClose";
                            break;
                        case "1WChg":
                            m_dgvGridView.Columns["1WChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1WChg";
                            break;
                        case "1W%Chg":
                            m_dgvGridView.Columns["1W%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1W%Chg";
                            break;
                        case "2WClose":
                            m_dgvGridView.Columns["2WClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "2WClose";
                            break;
                        case "2WChg":
                            m_dgvGridView.Columns["2WChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "2WChg";
                            break;
                        case "2W%Chg":
                            m_dgvGridView.Columns["2W%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "2W%Chg";
                            break;
                        case "1MClose":
                            m_dgvGridView.Columns["1MClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1MClose";
                            break;
                        case "1MChg":
                            m_dgvGridView.Columns["1MChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1MChg";
                            break;
                        case "1M%Chg":
                            m_dgvGridView.Columns["1M%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1M%Chg";
                            break;
                        case "3MClose":
                            m_dgvGridView.Columns["3MClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "3MClose";
                            break;
                        case "3MChg":
                            m_dgvGridView.Columns["3MChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "3MChg";
                            break;
                        case "3M%Chg":
                            m_dgvGridView.Columns["3M%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "3M%Chg";
                            break;
                        case "6MClose":
                            m_dgvGridView.Columns["6MClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "6MClose";
                            break;
                        case "6MChg":
                            m_dgvGridView.Columns["6MChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "6MChg";
                            break;
                        case "6M%Chg":
                            m_dgvGridView.Columns["6M%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "6M%Chg";
                            break;
                        case "1YClose":
                            m_dgvGridView.Columns["1YClose"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1YClose";
                            break;
                        case "1YChg":
                            m_dgvGridView.Columns["1YChg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1YChg";
                            break;
                        case "1Y%Chg":
                            m_dgvGridView.Columns["1Y%Chg"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "1Y%Chg";
                            break;
                        case "nLTP":
                            m_dgvGridView.Columns["nLTP"].SortMode
                               = DataGridViewColumnSortMode.Programmatic;
                            l_strColumnName = "nLTP";
                            break;
                    }
                    // The old data set is replaced, and later paging, export and chart actions
                    // read the sorted one. The page number is kept, so the grid shows the same
                    // page of the new order.
                    m_objDataSetMain = new DataSet();

                    #region Sorting
                    //for the sorting is done on the grid numeric vslues of grid are sorted in Descending and Ascending
                    if (m_nClickCount % 2 != 0)
                    {
                        // ToTable applies the view's sort order, and the copy becomes the only
                        // table of the new set.
                        m_objDataView.Sort = l_strColumnName + " ASC";
                        m_objDataSetMain.Tables.Add(m_objDataView.ToTable().Copy());
                        FillGridViewFromDataSet(m_objDataSetMain);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        m_objDataView.Sort = l_strColumnName + " DESC";
                        m_objDataSetMain.Tables.Add(m_objDataView.ToTable().Copy());
                        FillGridViewFromDataSet(m_objDataSetMain);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    #endregion
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Hides the helper columns Key, SymbolForChart and SeriesForChart when present. Their
        /// values stay in the rows for the context menu actions.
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
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetDataGridViewColumnsVisibility()", e1.Message, 3);
            }
        }

        /// <summary>
        /// The user-defined and predefined modes exclude each other: checking one unchecks the
        /// other and resets the portfolio combo to the placeholder.
        /// </summary>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }
 
        /// <summary>
        /// Leaving the mode menu closes it and rebuilds the portfolio list for the chosen mode.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            this.m_TPComboBoxPortfolio_Click(null, null);
        }

        /// <summary>
        /// AutoClose is off so the mode menu stays open while its items are toggled; MouseLeave
        /// closes it.
        /// </summary>
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;

                Point l_objPoint = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, l_objPoint);
            }
        }

        /// <summary>
        /// Toggles linking. It attaches or detaches link events through the base class and swaps
        /// the button image and tooltip to the opposite action.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkDailyPriceTrend == false)
                {
                    IsLinkDailyPriceTrend = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkDailyPriceTrend == true)
                {
                    IsLinkDailyPriceTrend = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch ;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", e1.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// Double clicks reach the base handler only while the window is linked.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkDailyPriceTrend == true)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Raises the portfolio event with this form and m_strPortfolioName. CallBackOnMainThread
        /// filters on m_objProfileKeyCollection, which m_BtnApply_Click clears before this call and
        /// Refresh does not.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList l_objKeyArrayList = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_strPortfolioName, ref l_objKeyArrayList);
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Sends the request again for the exchange of the last Apply, raising the portfolio event
        /// first if a portfolio was applied. The combo selections and the timer are left as they
        /// are.
        /// </summary>
        private void m_RefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (m_bIsPortfolioApplied == true)
            {
                FillKeyInArrayList();
            }


            switch (m_strExchangeName)
            {
                case LORVADEX_EXCHANGE_NSE_EQUITY:
                    m_nSegmentId = 4;
                    m_nInstrumentId = 1;
                    break;
                case LORVADEX_EXCHANGE_BSE_EQUITY:
                    m_nSegmentId = 3;
                    m_nInstrumentId = 1;
                    break;
                case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                    m_nSegmentId = 34;
                    m_nInstrumentId = 3;
                    break;
                // Any exchange other than NSE, BSE or MCX-SX returns here and sends no request.
                default:
                    return;
            }
            FormAndProcessRequest();
        }

        /// <summary>
        /// Rebuilds the portfolio combo with the predefined index names of the newly selected
        /// exchange, whatever portfolio mode is checked. For NSE it removes the three NSE FUT
        /// entries, and for MCX-SX the three MCX FUT entries.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
            {
                string l_strTemp = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;

                if (m_eventGetGarnoTecNames != null)
                {
                    ArrayList l_ArrayListBSEEQIndexMaster = new ArrayList();
                    m_eventGetGarnoTecNames(l_ArrayListBSEEQIndexMaster);

                    l_ArrayListBSEEQIndexMaster.Sort();

                    foreach (String l_strBSE in l_ArrayListBSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strBSE + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                    }
                }
            }
            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
            {
                string l_strTemp = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;

                if (m_eventGetNSEIndexNames != null)
                {
                    ArrayList l_ArrayListNSEEQIndexMaster = new ArrayList();

                    m_eventGetNSEIndexNames(l_ArrayListNSEEQIndexMaster);

                    l_ArrayListNSEEQIndexMaster.Sort();
                    //32889 NSE Index not in Listed
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT NEAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT NEAR");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT NEXT"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT NEXT");
                    if (l_ArrayListNSEEQIndexMaster.Contains("NSE FUT FAR"))
                        l_ArrayListNSEEQIndexMaster.Remove("NSE FUT FAR");

                    foreach (string l_strNSE in l_ArrayListNSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strNSE + TERMINAL_QUERY_MODULE_NSE_INDEX_NAME);
                    }
                }
            }
            if (m_TPComboBoxExchange.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
            {
                string l_strTemp = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;

                if (m_eventGetMCXSEIndexNames != null)
                {
                    ArrayList l_ArrayListMCXSEEQIndexMaster = new ArrayList();

                    m_eventGetMCXSEIndexNames(l_ArrayListMCXSEEQIndexMaster);

                    l_ArrayListMCXSEEQIndexMaster.Sort();

                    //33129 C : MCXSE Index not listed  
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEAR"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEAR");
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT NEXT"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT NEXT");
                    if (l_ArrayListMCXSEEQIndexMaster.Contains("MCX FUT FAR"))
                        l_ArrayListMCXSEEQIndexMaster.Remove("MCX FUT FAR");
                    foreach (string l_strMCXSE in l_ArrayListMCXSEEQIndexMaster)
                    {
                        m_TPComboBoxPortfolio.Items.Add(System.Convert.ToString('#') + l_strMCXSE + TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME);
                    }
                }
            }
        }


        /// <summary>
        /// Detaches the link events and stops the refresh timer so that no timer-driven request
        /// starts after the window closes.
        /// </summary>
        private void CFrmDailyPriceTrend_FormClosing(object sender, FormClosingEventArgs e)
        {
            AttachUnLinkEvent(this);
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Removing the handler before adding it keeps a single Tick handler however often Apply
        /// runs. The timer is not started here; CallBackOnMainThread starts it after a response.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick -= new System.EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);

                // The interval is read from LORVADEX_REFRESH_TIMER_FREQUENCY and is in
                // milliseconds, as Timer.Interval expects.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmTechnical", "StartRefreshTimer()", e1.Message, 1);
            }
        }

        /// <summary>
        /// Stopping first means no further tick fires until a later callback restarts the timer, so
        /// automatic refreshes wait for the previous response.
        /// </summary>
        private void m_objRefreshTimer_Tick(Object myObject, EventArgs myEventArgs)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmTechnical", "m_objRefreshTimer_Tick()", e1.Message, 1);
            }
        }
       

        #endregion

        #region ...... Web Request and SERVICE Call ......

        /// <summary>
        /// private void m_BtnApply_Click(object sender, EventArgs e) :
        /// to apply the selected exchange, portfolio and date basis and request the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            // Reads the date basis from the radios, empties the previous data, records the
            // portfolio choice and filter criteria, and maps the exchange to segment and
            // instrument ids. It then sends the request and wires the timer handler.
            try
            {
                if (m_RadioBtnBasedOnCalendarDates.Checked == true)
                {
                    IsBasedOnCalenderDates = 1;
                }
                else
                {
                    IsBasedOnCalenderDates = 2;
                }
                // A fresh empty data set replaces the previous response. ProcessFunctionAsync
                // locks on it and passes it by reference to RaiseBaseEvent.
                m_objDataSetMain = new DataSet();
                // Index 0 is the placeholder and means no portfolio. The mode flags are saved in
                // the filter criteria either way.
                if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
                {
                    m_objProfileKeyCollection.Clear();
                    m_bIsPortfolioApplied = true;
                    m_strPortfolioName = m_TPComboBoxPortfolio.Text;
                    FillKeyInArrayList();
                    m_stFilterCriteria.m_strGroupName = m_TPComboBoxPortfolio.Text;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }
                else
                {
                    m_bIsPortfolioApplied = false;
                    m_stFilterCriteria.m_strGroupName = "";
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                }
                m_strExchangeName = m_TPComboBoxExchange.Text;
                // An exchange outside the three names leaves the previous ids in place.
                switch (m_strExchangeName)
                {
                    case LORVADEX_EXCHANGE_NSE_EQUITY:
                        m_nSegmentId = 4;
                        m_nInstrumentId = 1;
                        break;
                    case LORVADEX_EXCHANGE_BSE_EQUITY:
                        m_nSegmentId = 3;
                        m_nInstrumentId = 1;
                        break;
                    case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                        m_nSegmentId = 34;
                        m_nInstrumentId = 3;
                        break;
                }
                FormAndProcessRequest();
                StartRefreshTimer();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// public void FormAndProcessRequest() :
        /// to form the request and  Process Web request
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Checks the radio matching IsBasedOnCalenderDates, so timer refreshes show the basis
            // being sent. It then builds the request from the message code, the segment and
            // instrument ids and the filter text, with user id and key left null.
            try
            {
                if (IsBasedOnCalenderDates == 1)
                {
                    m_RadioBtnBasedOnCalendarDates.Checked = true;
                }
                else
                {
                    m_RadioBtnBasedOnExactDates.Checked = true;
                }
                m_stFilterCriteria.m_strSegmentName = m_strExchangeName;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = (Int16)WebServiceConstant.MsgCode.TERMINAL_EQUITY_DAILY_PRICE_TREND;

                // The filter text is "|10043=" followed by the date basis and "|", for example
                // "|10043=1|" for calendar dates, and it is sent as ASCII bytes.
                String l_strFilterCriteria = '|' + "10043" + "=" + IsBasedOnCalenderDates + '|';

                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentId;
                m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilterCriteria);

                // ProcessWebRequest starts the base async process, and the background step reads
                // the request from m_stRequestStructure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e1.Message, 3);
            }
        }
        /// <summary>
        /// private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure) :
        /// to process the request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Starts the base class's asynchronous run; the two overrides below supply its
            // background step and its UI-thread step.
            try
            {
                //Makes the call for request
                StartAsyncProcess();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", e1.Message, 3);
            }
        }

        /// <summary>
        /// public override void ProcessFunctionAsync() : 
        /// executes the back ground functions
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Background step: RaiseBaseEvent fills m_objDataSetMain by reference, using the
            // request held in m_stRequestStructure.
            lock (m_objDataSetMain)
            {

                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetMain);

            }
        }
        /// <summary>
        /// public override void CallBackOnMainThread() : 
        /// execute the call backOn Main Thread
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // UI-thread step. It clears the grid and the update time, filters by portfolio if one
            // is applied, and computes the page count. It then shows page 1, reads the timestamp
            // from the second table, sets the caption and Tag, and restarts the refresh timer.
            m_strLastUpdateTime = "";
            int l_nDataRows = 0;
            int l_nDtTimeStamp = 0;
            m_dgvGridView.DataSource = null;
            try
            {
                if (m_objDataSetMain != null)
                {

                    if (m_objDataSetMain.Tables.Count > 0)
                    {
                        if (m_bIsPortfolioApplied == true)
                        {
                            // Rows are filtered from a copy. The original table is emptied, and
                            // each copied row whose Key text is in m_objProfileKeyCollection is
                            // imported back. With an empty key collection, no rows are kept.
                            DataSet l_objDataSetMain = m_objDataSetMain.Copy();
                            DataView l_objDataView = l_objDataSetMain.Tables[0].DefaultView;

                            m_objDataSetMain.Tables[0].Rows.Clear();
                            if (this.m_objProfileKeyCollection.Count > 0)
                            {
                                for (int i = 0; i < l_objDataView.Table.Rows.Count; i++)
                                {
                                    // Key is read as text, so the keys in
                                    // m_objProfileKeyCollection must be strings for ContainsKey to
                                    // match.
                                    String l_strSymbol = Convert.ToString(l_objDataView[i]["Key"]);

                                    if (m_objProfileKeyCollection.ContainsKey(l_strSymbol))
                                    {
                                        m_objDataSetMain.Tables[0].ImportRow(l_objDataView[i].Row);
                                    }
                                }
                            }
                        }
                        l_nDataRows = m_objDataSetMain.Tables[0].Rows.Count;
                        // Up to 100 rows make one page; more rows make ceiling(rows / 100), so 250
                        // rows give 3 pages. Zero rows still give 1 page.
                        if (l_nDataRows > 100)
                        {
                            TotalPage = Convert.ToInt32(System.Math.Ceiling(l_nDataRows / TERMINAL_SOLVELIA_NUMBER_DOUBLE_HUNDRED));
                        }
                        else
                        {
                            TotalPage = TERMINAL_SOLVELIA_NUMBER_ONE;
                        }

                        // Every new response starts on page 1.
                        CurrentPage = TERMINAL_SOLVELIA_NUMBER_ONE;
                        ChangeCounterInfo();
                        EnableDisableButton();


                        FillGridViewFromDataSet(m_objDataSetMain);
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // Setting CurrentCell and then deselecting it leaves the grid at the
                            // top with no cell highlighted.
                            m_dgvGridView.CurrentCell = m_dgvGridView[0, 0];
                            m_dgvGridView.Rows[0].Cells[0].Selected = false;
                        }
                    }

                    // The update time comes from the first row of the second table when present
                    // and non-blank. It is converted from seconds since 1980 and rewritten as
                    // dd-MMMM-yyyy.
                    if (m_objDataSetMain.Tables.Count > 1 && m_objDataSetMain.Tables[1].Rows.Count > 0 &&
                       Convert.ToString(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != "")
                    {
                        l_nDtTimeStamp = Convert.ToInt32(m_objDataSetMain.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                        m_strLastUpdateTime = ConvertToDateTime(l_nDtTimeStamp);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7);
                    }
                }
                // The caption shows the update time only while the title is visible. The Tag is
                // updated either way, so showing the title later copies the current text back.
                if (IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        this.Text = "Quantitative Analysis - Price" + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                    }
                    else
                    {
                        this.Text = "Quantitative Analysis - Price";
                    }
                }
                if (m_strLastUpdateTime != "")
                {
                    this.Tag = "Quantitative Analysis - Price" + SOLVELIA_LUT + m_strLastUpdateTime + " IST";
                }
                else
                {
                    this.Tag = "Quantitative Analysis - Price";
                }
                // Reached only if everything above succeeded; after an exception the timer stays
                // stopped until a later callback succeeds.
                m_objRefreshTimer.Start();
            }

            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", e1.Message, 3);
            }
        }
        #endregion

        #region Select Field

        /// <summary>
        /// Copies the grid's layout into m_objColumnInfo, then opens the Select Fields dialog
        /// modally with the default profile for this form's Name and the current profile. After it
        /// closes, the helper columns are hidden again.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objNewColumInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objNewColumInfo);
                m_objColumnInfo = l_objNewColumInfo;

                CUIColumnInfo l_objDefaultColumInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                //Bug Id - 25512
                m_objFrmUISelectFields.TopMost = true;

                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

                SetDataGridViewColumnsVisibility();
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSelectField()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Saves the grid's current column layout under this form's Name and confirms with a
        /// message box that stays on top.
        /// </summary>
        private void saveColumnProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objNewColumInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objNewColumInfo);
                m_objColumnInfo = l_objNewColumInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                TickerPlant_Common.CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Strategy Tracker",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "saveColumnProfileToolStripMenuItem_Click()", e1.Message, 3);
            }
        }

        /// <summary>
        /// Applies the chosen columns: the grid is unbound, columns are rebuilt from the new
        /// profile, helper columns are hidden, and the current page is bound again.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetDataGridViewColumnsVisibility();
                FillGridViewFromDataSet(m_objDataSetMain);
            }
            catch (Exception e1)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e1.Message, 3);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components before disposing the base form.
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
        /// Lays out the label panel on top, a body panel with the filter header over the grid, and
        /// a footer with the config box and paging buttons. It also wires every event handler used
        /// above. The calendar radio starts checked and KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDailyPriceTrend));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TextBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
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
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_RichTextBoxConfig = new FennoRel.CTickerPlantRichTextBox();
            this.m_GBPages = new System.Windows.Forms.GroupBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TextBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RadioBtnBasedOnCalendarDates = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnBasedOnExactDates = new FennoRel.CTickerPlantRadioButton();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelFooter.SuspendLayout();
            this.m_GBPages.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TextBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1028, 22);
            this.m_PanelLabel.TabIndex = 0;
            // 
            // m_TextBoxLabel
            // 
            this.m_TextBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TextBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TextBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TextBoxLabel.Name = "m_TextBoxLabel";
            this.m_TextBoxLabel.Size = new System.Drawing.Size(1028, 21);
            this.m_TextBoxLabel.TabIndex = 1;
            this.m_TextBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TextBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TextBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TextBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TextBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 22);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1028, 373);
            this.m_PanelBody.TabIndex = 1;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 30);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1028, 343);
            this.m_PanelGridView.TabIndex = 2;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.Size = new System.Drawing.Size(1028, 343);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.TabStop = false;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_RadioBtnBasedOnCalendarDates);
            this.m_PanelHeader.Controls.Add(this.m_RadioBtnBasedOnExactDates);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1028, 30);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(783, 3);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 10;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(279, 4);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(124, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 15;
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnPortfolio.Image")));
            this.m_BtnPortfolio.Location = new System.Drawing.Point(251, 4);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(25, 21);
            this.m_BtnPortfolio.TabIndex = 14;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(190, 9);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(55, 13);
            this.m_LabelPortfolio.TabIndex = 85;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(116, 5);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 4;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(728, 3);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(49, 23);
            this.m_BtnApply.TabIndex = 7;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(80, 10);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(36, 13);
            this.m_LabelExchange.TabIndex = 8;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_DISPLAY_NAME_EXCH;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(44, 4);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 3;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(12, 4);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 2;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_RefreshToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 290);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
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
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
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
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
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
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.H;
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time And Sales";
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_RefreshToolStripMenuItem
            // 
            this.m_RefreshToolStripMenuItem.Name = "m_RefreshToolStripMenuItem";
            this.m_RefreshToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.m_RefreshToolStripMenuItem.Text = "Refresh";
            this.m_RefreshToolStripMenuItem.Click += new System.EventHandler(this.m_RefreshToolStripMenuItem_Click);
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_RichTextBoxConfig);
            this.m_PanelFooter.Controls.Add(this.m_GBPages);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 395);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(1028, 27);
            this.m_PanelFooter.TabIndex = 17;
            // 
            // m_RichTextBoxConfig
            // 
            this.m_RichTextBoxConfig.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_RichTextBoxConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RichTextBoxConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxConfig.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxConfig.Multiline = false;
            this.m_RichTextBoxConfig.Name = "m_RichTextBoxConfig";
            this.m_RichTextBoxConfig.ReadOnly = true;
            this.m_RichTextBoxConfig.Size = new System.Drawing.Size(810, 23);
            this.m_RichTextBoxConfig.TabIndex = 82;
            this.m_RichTextBoxConfig.TabStop = false;
            this.m_RichTextBoxConfig.Text = "";
            // 
            // m_GBPages
            // 
            this.m_GBPages.Controls.Add(this.m_BtnFirstPosition);
            this.m_GBPages.Controls.Add(this.m_BtnLastPosition);
            this.m_GBPages.Controls.Add(this.m_TextBoxCounter);
            this.m_GBPages.Controls.Add(this.m_BtnPrevious);
            this.m_GBPages.Controls.Add(this.m_BtnNext);
            this.m_GBPages.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_GBPages.Location = new System.Drawing.Point(810, 0);
            this.m_GBPages.Name = "m_GBPages";
            this.m_GBPages.Size = new System.Drawing.Size(214, 23);
            this.m_GBPages.TabIndex = 81;
            this.m_GBPages.TabStop = false;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnFirstPosition.Image")));
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(3, 2);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_BtnFirstPosition.TabStop = false;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnLastPosition.Image")));
            this.m_BtnLastPosition.Location = new System.Drawing.Point(192, 2);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_BtnLastPosition.TabStop = false;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TextBoxCounter
            // 
            this.m_TextBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TextBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxCounter.Location = new System.Drawing.Point(43, 2);
            this.m_TextBoxCounter.Name = "m_TextBoxCounter";
            this.m_TextBoxCounter.ReadOnly = true;
            this.m_TextBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TextBoxCounter.TabIndex = 6;
            this.m_TextBoxCounter.TabStop = false;
            this.m_TextBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnPrevious.Image")));
            this.m_BtnPrevious.Location = new System.Drawing.Point(23, 2);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.TabStop = false;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnNext.Image")));
            this.m_BtnNext.Location = new System.Drawing.Point(172, 2);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.TabStop = false;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(142, 48);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // m_RadioBtnBasedOnCalendarDates
            // 
            this.m_RadioBtnBasedOnCalendarDates.AutoSize = true;
            this.m_RadioBtnBasedOnCalendarDates.Checked = true;
            this.m_RadioBtnBasedOnCalendarDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnBasedOnCalendarDates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnBasedOnCalendarDates.Location = new System.Drawing.Point(409, 7);
            this.m_RadioBtnBasedOnCalendarDates.Name = "m_RadioBtnBasedOnCalendarDates";
            this.m_RadioBtnBasedOnCalendarDates.Size = new System.Drawing.Size(163, 17);
            this.m_RadioBtnBasedOnCalendarDates.TabIndex = 88;
            this.m_RadioBtnBasedOnCalendarDates.TabStop = true;
            this.m_RadioBtnBasedOnCalendarDates.Text = "Based on Calendar dates";
            this.m_RadioBtnBasedOnCalendarDates.UseVisualStyleBackColor = true;
            // 
            // m_RadioBtnBasedOnExactDates
            // 
            this.m_RadioBtnBasedOnExactDates.AutoSize = true;
            this.m_RadioBtnBasedOnExactDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnBasedOnExactDates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnBasedOnExactDates.Location = new System.Drawing.Point(578, 6);
            this.m_RadioBtnBasedOnExactDates.Name = "m_RadioBtnBasedOnExactDates";
            this.m_RadioBtnBasedOnExactDates.Size = new System.Drawing.Size(144, 17);
            this.m_RadioBtnBasedOnExactDates.TabIndex = 87;
            this.m_RadioBtnBasedOnExactDates.TabStop = true;
            this.m_RadioBtnBasedOnExactDates.Text = "Based on Exact dates";
            this.m_RadioBtnBasedOnExactDates.UseVisualStyleBackColor = true;
            // 
            // CFrmDailyPriceTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 422);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_PanelFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDailyPriceTrend";
            this.Text = "Quantitative Analysis - Price";
            this.Load += new System.EventHandler(this.CFrmDailyPriceTrend_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmDailyPriceTrend_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDailyPriceTrend_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelFooter.ResumeLayout(false);
            this.m_GBPages.ResumeLayout(false);
            this.m_GBPages.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
