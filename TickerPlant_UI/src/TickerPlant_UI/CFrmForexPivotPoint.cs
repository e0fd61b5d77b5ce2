/*
 * Shows a paged grid of pivot-point levels (R1 to R3, PP, S1 to S3) for the currency segments the
 * user is allowed to see. Apply, which Load also calls, checks the inputs and copies them into
 * m_stFilterCriteria. FormAndProcessRequest then puts the segment, message code and a
 * pipe-separated filter string into m_stRequestStructure, and ProcessWebRequest rebuilds the grid
 * columns and calls StartAsyncProcess. ProcessFunctionAsync passes the request and m_objDataSet to
 * RaiseBaseEvent, and CallBackOnMainThread turns the rows of m_objDataSet into formatted rows in
 * m_objDataSetBkp. That backup set feeds paging, Excel export and the grid, while the menu and key
 * handlers work from the hidden Key column of the rows on screen.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// The form Implements to show All Forex Pivot Point Report
    /// </summary>
    public partial class CFrmForexPivotPoint : frmUIBaseAsync
    {
        #region Local Constant Members

        /// <summary>
        /// Window caption set by the designer code; CallBackOnMainThread later replaces the caption
        /// with its own text.
        /// </summary>
        private const string TERMINAL_COMMODITY_PIVOT_POINT = "Forex - Pivot Point";

        private const Int32 TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        private const Int32 TERMINAL_PIVOT_POINT_NUMBER_ONE = 1;
        /// <summary>
        /// Page size for the grid. CallBackOnMainThread uses it as the threshold for more than one
        /// page, and FillGridViewFromDataSet uses it to cut out each page's slice of
        /// m_objDataSetBkp.
        /// </summary>
        private const int TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING = 100;

        /// <summary>
        /// Divisor for the page count in CallBackOnMainThread. It has the same value as the page
        /// size, so the page count and the 100-row slices agree; if one is changed, the other must
        /// change with it.
        /// </summary>
        private const double TERMINAL_PIVOT_POINT_NUMBER_HUNDRED = 100.00;
        private const double TERMINAL_PIVOT_POINT_DOUBLE_HUNDRED = 100.00;

        private const string SOLVELIA_LUT = " - LUT : ";

        /* Value */
        private const string PIVOT_POINT_LUT = " - LUT : ";

        /// <summary>
        /// Sentinel formula text. Apply skips the request when the formula combo shows it, and the
        /// print and export captions leave the formula out when it is set.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_SELECT = "-SELECT-";

        /* Pivot Point Formula */
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + P.Close)";
        /// <summary>
        /// These texts are the formula combo items and also the case labels in FillFilterCriteria.
        /// Load restores a saved formula only if the saved text is exactly one of them; otherwise
        /// the first formula, chosen by FillFormulaComboBox, stays selected.
        /// </summary>
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT = "Avg(P.High + P.Low + P.Close + Open)";
        private const string PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT = "Avg(P.High + P.Low + Open)";


        /// <summary>
        /// FORMAT_1 is the string form that ConvertToDateTime produces. CallBackOnMainThread parses
        /// that string back and formats it with FORMAT_2 to give the day shown after the LUT marker
        /// in the title.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2 = "dd-MMMM-yyyy";
        /// <summary>
        /// Four-decimal format for the level columns, so a server value of 1.23456 is shown as
        /// 1.2346.
        /// </summary>
        private const string TERMINAL_PIVOT_POINT_PRECISION_FOUR = "0.0000";

        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_SOLVELIA_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";

        /* Error log level */
        private const short LOG_ERR_FATAL = 3;

        /* Segments */
        private const int FOREX_SEGMENT_ID = 34;
        private const int NSE_CURRENCY_SEGMENT_ID = 35;
        /// <summary>
        /// Segment and privilege numbers passed to CUIFunctions.IsUserPrivilegesAllowed when the
        /// context menu opens. A result of 0 disables the Export Excel item.
        /// </summary>
        private const int EXPORT_EXCEL_PRIVILEGE_SEGMENT_ID = 19;
        private const int EXPORT_EXCEL_PRIVILEGE_ID = 21;

        /* Exchange names and instrument types */
        private const string EXCHANGE_MCX_SX = "MCX-SX";
        /// <summary>
        /// The switches in FillSymbolComboBox, the exchange change handler and the chart handler
        /// compare the exchange combo text with these names. Text that matches neither leaves the
        /// previous segment and instrument strings unchanged.
        /// </summary>
        private const string EXCHANGE_NSE_CUR = "NSE-CUR";
        private const string INSTRUMENT_TYPE_CDS = "CDS";
        private const string INSTRUMENT_TYPE_FNO = "F&O";

        /* Filter criteria ids */
        private const int FILTER_ID_FORMULA_TYPE = 1228;
        /// <summary>
        /// Keys written as "id=value" into the filter string built by FillFilterCriteria.
        /// </summary>
        private const int FILTER_ID_HISTORICAL_DATE = 1128;
        private const int FILTER_ID_VOLUME = 1203;
        private const int FILTER_ID_PRICE = 1202;
        private const int FILTER_ID_DATA_SOURCE = 1040;

        #endregion

        #region Members

        /// <summary>
        /// Selections copied from the header controls by Apply. m_strSegmentId and
        /// m_strInstrumentId are set from the exchange text and passed to the symbol event.
        /// </summary>
        private string m_strExchange = "";
        private string m_strInstName = "";
        private string m_strOptionType = "";
        private string m_strCurrencyPair = "";
        private string m_strSegmentId = "";
        private string m_strInstrumentId = "";

        private bool m_bCheckFormLoad = false;
        private int m_nFTCode = 0;
        private int m_nSPContractsCount = 0;
        /// <summary>
        /// Paging state. Both values start at 1, CallBackOnMainThread resets them for each result,
        /// and the four paging buttons move CurrentPage between 1 and TotalPage.
        /// </summary>
        private int m_nCurrentPage = 1;
        private int m_nTotalPage = 1;

        /// <summary>
        /// Timer, callback and token for the type-ahead search. Each key press replaces all three,
        /// and the token lets a timer that fires late see that it has been replaced.
        /// </summary>
        private System.Threading.Timer m_TimerGrid;
        private TimerCallback m_TimerCallBackGrid;
        private object m_objGridSearchToken;

        /// <summary>
        /// Name written into the error log by most handlers.
        /// </summary>
        public string m_strFormName = "CFrmForexPivotPoint";

        /// <summary>
        /// Day of the last update, shown in the title and Tag. It is cleared at the start of each
        /// callback, so a result without a timestamp table shows the plain title.
        /// </summary>
        private string m_strLastUpdateTime = "";

        private Boolean m_bIsFirstTime = false;

        private Int16 m_nRequestId;

        /// <summary>
        /// Upper-case text typed so far for the type-ahead search in the grid.
        /// </summary>
        private string m_strSearchGrid = "";

        /// <summary>
        /// Message type and view type passed unchanged to fireApplychartevent by the Chart menu
        /// item.
        /// </summary>
        private int m_nMsgType = 1;

        private int m_nSegmentId;
        private int m_nInstrumentId;

        private string m_strViewType = "CompactChart";

        private int m_nCurrentFont;

        /// <summary>
        /// Scratch list of distinct row keys for Export To MarketWatch. It is filled and emptied
        /// within that one handler.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Symbols returned through m_objEventGetSymbol. Each call to FillSymbolInArrayList
        /// replaces the list.
        /// </summary>
        private ArrayList m_objSymbolArrayList = new ArrayList();

        /// <summary>
        /// m_objDataSet receives the raw server result. m_objDataSetBkp holds the formatted rows
        /// that paging, export and the grid read. m_objDataTable only gets its column layout in
        /// SetAttributes.
        /// </summary>
        private System.Data.DataTable m_objDataTable;
        private System.Data.DataSet m_objDataSet;
        private System.Data.DataSet m_objDataSetBkp;

        private string m_strExcelTitle = "FOREX - Market Report";

        private tagInfoFeedRequestStructure m_stRequestStructure;

        private CUIVisualSettings m_objUIVisualSettings = null;

        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Messages shown when Apply rejects the historical date. Apply measures the 30-day window
        /// from today's date.
        /// </summary>
        private string m_strSelectPrevDate = "Date should not be more than 30 days ago";
        private string m_strSelectFutureDate = "Date should not be greater than current date";

        private int m_nSegmentID = 0;
        private string m_strExchangeTemp = "";
        private int m_nSPTotalRowPos = 0;
        private Size l_ObjRestoreSize;
        private string m_strFormulaType = "";
        private int m_nMsgTimeStamp = 0;
        private Point l_objLocation;
        /// <summary>
        /// Current 1-based page. FillGridViewFromDataSet multiplies it by the page size to find the
        /// rows to show.
        /// </summary>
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
        /// <summary>
        /// True while the second header row (price, volume and date filters) is hidden. The first
        /// toggle in SetAttributes sets it to true.
        /// </summary>
        private bool m_bIsFilterCollapsed = false;

        /// <summary>
        /// Parsed filter values sent by FillFilterCriteria. Empty boxes give 0, and ticking the
        /// date box clears both boxes, so a historical request sends 0 for both.
        /// </summary>
        private long m_nVolumeFilter = 0;
        private double m_dPriceFilter = 0;
        private string m_strPriceFilter = "";
        private string m_strVolumeFilter = "";
        /// <summary>
        /// Date taken from the picker by Apply. It reaches the filter string only while the picker
        /// is enabled; the default value is never sent.
        /// </summary>
        private DateTime m_nHistoricalDateTimeStamp = new DateTime(1980, 01, 01);

        #endregion

        #region Event
        /// <summary>
        /// Callback the host uses to fill the symbol list for a segment and instrument string. The
        /// list is passed by ref, so the handler may add to it or replace it.
        /// </summary>
        public delegate void m_objGetSymbol(string f_strSegmentId, string f_strInstrumentId,
                                           ref ArrayList f_objSymbolArrList);

        /// <summary>
        /// FillSymbolInArrayList invokes this event directly, so a handler must be attached before
        /// an exchange is selected; with no handler the call throws.
        /// </summary>
        public event m_objGetSymbol m_objEventGetSymbol;

        #endregion

        #region Enumeration
        /// <summary>
        /// Numeric formula codes that FillFilterCriteria writes as the value of the formula-type
        /// filter.
        /// </summary>
        public enum InfoFeedPivotPointFormulaType
        {
            HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3 = 1,
            HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4 = 2,
            HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3 = 3
        }
        #endregion

        #region Constructor And Load
        /// <summary>
        /// Builds the controls and sets up the grid through the base class. The date picker starts
        /// disabled, so the first request uses data source 1 with no date. Empty data sets are
        /// created so that the lock and copies made later always have objects to work on. Any
        /// exception is logged and construction goes on.
        /// </summary>
        public CFrmForexPivotPoint()
        {
            try
            {
                InitializeComponent();

                this.Size = new Size(m_nWidth, m_nHeight);
                this.SetGridProperties(m_dgvGridView, false);
                this.m_DateTimePickerHistoricalDate.Enabled = false;
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                this.ReSize = this.Size;
                m_objDataTable = new System.Data.DataTable();
                m_objDataSet = new System.Data.DataSet();
                m_objDataSetBkp = new System.Data.DataSet();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmForexPivotPoint()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// Runs once when the form loads. A fresh window is set up through SetAttributes; a window
        /// reopened from a workspace instead gets its saved selections back. Either way a request
        /// is sent at once through the Apply handler.
        /// </summary>
        private void CFrmForexPivotPoint_Load(object sender, EventArgs e)
        {
            try
            {
                this.LoadFlag = true;
                this.ReSize = this.Size;
                // A fresh window needs SetAttributes to fill the combos and build the column
                // profile. A maximized window restored from a workspace instead takes the default
                // size and location as its restore values.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else if (this.m_bMaximize == true)
                {
                    this.m_objRestoreSize = this.m_objDefaultSize;
                    this.m_objLocation = this.m_objDefaultLocation;
                }

                // Restores the workspace selections. "~" and empty strings both mean nothing was
                // saved, and a value is applied only if the combo already holds that item. The
                // Symbol property holds the formula text and GroupName holds the instrument, which
                // is the same pairing Apply writes into m_stFilterCriteria.
                if (CheckWorkSpaceLoad)
                {
                    if ((ExchangeName != "") && (ExchangeName != null) && (ExchangeName != "~"))
                    {
                        if (m_TPComboBoxExchange.Items.Contains(ExchangeName))
                        {
                            this.m_TPComboBoxExchange.Text = ExchangeName;
                        }
                    }

                    if ((Symbol != "") && (Symbol != null) && (Symbol != "~"))
                    {
                        if (m_TPComboBoxFormula.Items.Contains(Symbol))
                        {
                            this.m_TPComboBoxFormula.Text = Symbol;
                        }
                    }

                    if ((GroupName != "") && (GroupName != null) && (GroupName != "~"))
                    {
                        if (m_ComboBoxSymbol.Items.Contains(GroupName))
                        {
                            this.m_ComboBoxSymbol.Text = GroupName;
                        }
                    }

                    // A saved price of "0" or "0.0" means no price filter, so the box stays empty
                    // rather than showing a zero.
                    if ((Value != "0") && (Value != "0.0") && (Value != "") && (Value != null) && (Value != "~"))
                    {
                        this.m_TextBoxPriceFilter.Text = Convert.ToString(Value);
                    }

                    if ((Volume != "0") && (Volume != "") && (Volume != null) && (Volume != "~"))
                    {
                        this.m_TextBoxVolumeFilter.Text = Convert.ToString(Volume);
                    }

                    // Ticking the box fires its CheckedChanged handler, which enables the date
                    // picker and clears the price and volume boxes. A saved date request therefore
                    // comes back without price or volume filters.
                    if (Yield == true)
                    {
                        this.m_SelectDateCheckBox.Checked = Yield;
                    }
                }
                // The request is sent while CheckWorkSpaceLoad is still true, so Apply skips the
                // date-range check for a restored window.
                m_BtnApply_Click(null, null);
                // Cleared after the first request, so every later Apply click checks the date
                // range.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "CFrmForexPivotPoint_Load()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// This method is used to initialise the default attributes.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Sets the defaults for a new window: the collapsed filter row, the column
                // profile, the context menu, the visual settings, the combo contents, the scroll
                // bars and the label text.
                m_bIsFirstTime = true;
                this.Tag = "FOREX - Pivot Point Report";
                // The flag starts false, so this first toggle collapses the header to 30 pixels
                // and hides the filter row until the user expands it.
                m_BtnMultipleSource_Click(null, null);
                //Read UI Profile
                if (this.m_objColumnInfo == null)
                {
                    // The column profile is read only when none is present yet, so a profile
                    // already set on the form is kept.
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name,ref this.m_objColumnInfo);
                }

                //Apply UI profile
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                // The menu is attached to the form, so it opens anywhere on the window, not only
                // over the grid.
                this.ContextMenuStrip = m_ContextMenuStrip;
               
                m_ToolStripMenuItemHeader.Checked = this.IsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;

                //Apply Visual Setting
                if (this.VisualSettings != null)
                {
                    // A workspace visual setting takes priority. Otherwise the saved web settings
                    // are read, kept as the workspace copy that zoom and the label box update
                    // later, and applied.
                    SetVisualSetting(this.m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                    m_objVisualSettingWorkSpace = this.m_objVisualSetting;
                    SetVisualSetting(this.m_objVisualSetting);
                }
                this.m_bCheckFormLoad = true;
                // The exchange must be filled before the symbols, because FillSymbolComboBox
                // chooses its segment and instrument strings from the exchange combo text.
                FillExchangeComboBox();
                FillFormulaComboBox();
                FillSymbolComboBox();
                this.m_ToolStripMenuItemHeader.Checked = IsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Applies the saved scroll-bar mode to the grid and ticks the matching menu item.
                this.SetScrollBars(this.ScrollBars);

                this.m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Adding a column name that already exists throws, so a second call to
                // SetAttributes fails here and the exception is logged.
                m_objDataTable.Columns.Add("sDescription");

                m_objDataTable.Columns.Add("R1");
                m_objDataTable.Columns.Add("R2");
                m_objDataTable.Columns.Add("R3");

                m_objDataTable.Columns.Add("PP");

                m_objDataTable.Columns.Add("S1");
                m_objDataTable.Columns.Add("S2");
                m_objDataTable.Columns.Add("S3");
                m_objDataTable.Columns.Add("Key");

                m_objDataTable.Columns.Add("SymbolForChart");
                m_objDataTable.Columns.Add("SeriesForChart");
                m_objDataSet.Tables.Add(m_objDataTable);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// This method gets the name of the window and is required in case of 
        /// window close & reopen when maintaining Workspace 
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Fixed name that identifies this window type when a workspace reopens it.
            return "CFrmForexPivotPoint";
        }

        #endregion

        #region UI Settings
        /// <summary>
        /// Controls the visibility of Grid's columns.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds the grid columns from the profile. The columns are cleared first, so
                // calling this before each request (ProcessWebRequest does) does not add
                // duplicates. Automatic column generation is turned off, so only profile columns
                // appear when a table is bound.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Columns are created in profile order, and each one's name is also its
                // DataPropertyName. Profile entry n therefore binds to the result column of the
                // same name, and the column-width handler can find the entry by display position.
                for (int l_nCounter = 0; l_nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCounter++)
                {
                    //Create Columns
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName);

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[l_nCounter].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].DefaultCellStyle.Alignment
                        = f_objColumnInfo.m_objColumnAttr[l_nCounter].m_Alignment;

                    //Set Heading Alignment
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[l_nCounter].m_Alignment;

                    // Sorting is turned off column by column here when the base flag forbids it.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[l_nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // These columns carry the contract key, the chart symbol and series, and the
                    // expiry for the chart, quote and market-watch actions. They are created so
                    // the values bind but kept hidden.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName) == "Key")
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName) == "SymbolForChart")
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName) == "SeriesForChart")
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName) == TERMINAL_COLUMN_SEXPIRY_DATE_VALUE)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "UpdateColumnProfileInGridView()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Header Functions

        /// <summary>
        /// Fills up the Exchange Combo Box                                                    
        /// </summary>
        /// <returns></returns>
        private Int16 FillExchangeComboBox()
        {
            string l_strExchangeName = "";

            Int16 l_nExchangeSegmentId = -1;
            try
            {
                m_TPComboBoxExchange.Items.Clear();

                //Fill Exchnage According to access privilege of user
                if (CUIFunctions.IsUserPrivilegesAllowed(FOREX_SEGMENT_ID, 1) == 1)
                {
                    // Each segment is offered only when the user's privilege check returns 1. If
                    // both segments match the preferred exchange name, the later one wins the
                    // preferred-segment id.
                    l_strExchangeName = CCommonFunctions.GetStringForSegment(FOREX_SEGMENT_ID);
                    m_TPComboBoxExchange.Items.Add(l_strExchangeName);

                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nExchangeSegmentId = FOREX_SEGMENT_ID;
                    }
                }
                // Same check for the second segment. An exchange already listed is not checked for
                // duplicates, because each segment is added in its own block.
                if (CUIFunctions.IsUserPrivilegesAllowed(NSE_CURRENCY_SEGMENT_ID, 1) == 1)
                {
                    l_strExchangeName = CCommonFunctions.GetStringForSegment(NSE_CURRENCY_SEGMENT_ID);
                    m_TPComboBoxExchange.Items.Add(l_strExchangeName);

                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nExchangeSegmentId = NSE_CURRENCY_SEGMENT_ID;
                    }
                }
                // With no allowed segment the combo stays empty and the method returns -1. Apply
                // then finds no selected item and sends nothing.
                if (m_TPComboBoxExchange.Items.Count > 0)
                {
                    // A workspace exchange name wins over the preferred exchange. Setting Text
                    // selects the item only if it is in the list.
                    if ((ExchangeName != "") && (ExchangeName != null))
                    {
                        m_TPComboBoxExchange.Text = ExchangeName;
                    }
                    else
                    {
                        // With no preferred match, or an empty preferred name, the first allowed
                        // exchange is selected. Selecting it fires the exchange change handler,
                        // which loads the symbols.
                        if (l_nExchangeSegmentId == -1)
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            if (m_strPreferredExchange.CompareTo("") == 0)
                            {
                                m_TPComboBoxExchange.SelectedIndex = 0;
                            }
                            else
                            {
                                m_TPComboBoxExchange.Text = m_strPreferredExchange;
                            }
                        }
                    }
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(m_strFormName,
                    "FillExchangeComboBox()",
                    l_ex.Message, LOG_ERR_FATAL);
                return -1;
            }
            return 0;
        }

        private short FillFormulaComboBox()
        {
            try
            {
                // Items are appended without clearing, so each call adds three more entries. The
                // first formula is then selected as the default.
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT);
                m_TPComboBoxFormula.Items.Add(PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT);
                m_TPComboBoxFormula.SelectedIndex = 0;
                return 0;
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint",
                    "FillFormulaComboBox()",
                    l_ex.Message, LOG_ERR_FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Fills up the instrument Combo Box                                                    
        /// </summary>
        /// <returns></returns>
        private Int16 FillSymbolComboBox()
        {
            try
            {
                // Maps the exchange text to the segment and instrument strings the symbol event
                // expects, then reloads the symbol combo. Unknown text keeps the previous strings.
                switch (m_TPComboBoxExchange.Text)
                {
                    case EXCHANGE_MCX_SX:
                        
                        m_strSegmentId = Convert.ToString(EXCHANGE_MCX_SX);
                        m_strInstrumentId = INSTRUMENT_TYPE_CDS;
                        
                        break;
                    case EXCHANGE_NSE_CUR:
                        m_strSegmentId = Convert.ToString(EXCHANGE_NSE_CUR);
                        m_strInstrumentId = INSTRUMENT_TYPE_FNO;
                        break;
                }

                //now call the event so that the derived class can fill the data
                FillSymbolInArrayList();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint",
                    "FillFormulaComboBox()",
                    f_objException.Message,
                    LOG_ERR_FATAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This event gets fired when the user changes the exchange.
        /// </summary>
        public void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as FillSymbolComboBox, done whenever the exchange changes. It has no
            // try block, so an exception thrown by the symbol event reaches the caller.
            switch (m_TPComboBoxExchange.Text)
            {
                case EXCHANGE_MCX_SX:
                    m_strSegmentId = Convert.ToString(EXCHANGE_MCX_SX);
                    m_strInstrumentId = INSTRUMENT_TYPE_CDS;
                    break;
                case EXCHANGE_NSE_CUR:
                    m_strSegmentId = Convert.ToString(EXCHANGE_NSE_CUR);
                    m_strInstrumentId = INSTRUMENT_TYPE_FNO;
                    break;
            }
            // Reloads the symbol list and resets the symbol combo, so a symbol chosen for one
            // exchange is not carried over to the other.
            FillSymbolInArrayList();
        }

        /// <summary>
        /// Event fired when user clicks on Apply Button.    
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent when no exchange is selected, for example when the user has
                // neither segment privilege.
                if (m_TPComboBoxExchange.SelectedItem == null)
                {
                    return;
                }
                else if (m_TPComboBoxFormula.Text == TERMINAL_PIVOT_POINT_SELECT)
                {
                    return;
                }

                // The picker value is stored even when the picker is disabled, but
                // FillFilterCriteria adds it to the request only when the picker is enabled.
                DateTime l_nDate = m_DateTimePickerHistoricalDate.Value;
                m_nHistoricalDateTimeStamp = Convert.ToDateTime(l_nDate);

                // The range check runs only for user-driven requests while the date picker is
                // enabled.
                if (!CheckWorkSpaceLoad)
                {
                    if (m_DateTimePickerHistoricalDate.Enabled == true)
                    {
                        // Converting DateTime.Now to a string and back drops the fraction of a
                        // second before the comparisons below.
                        DateTime value = Convert.ToDateTime(DateTime.Now.ToString());
                        l_nDate = m_DateTimePickerHistoricalDate.Value;
                        m_nHistoricalDateTimeStamp = Convert.ToDateTime(l_nDate);
                        // The accepted window is measured in whole days: a date earlier than
                        // today minus 30 days is rejected. For example, on 31 May the earliest
                        // accepted date is 1 May, so a picker value on 30 April or before shows
                        // the "more than 30 days" message and no request is sent.
                        DateTime date = value.Date.Subtract(new TimeSpan(30, 0, 0, 0));

                        // The picker value keeps its time of day, so a date later than the current
                        // moment is rejected and no request goes out.
                        if (m_nHistoricalDateTimeStamp > value)
                        {
                            CTopMostMessageBox.Show(m_strSelectFutureDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        else if (m_nHistoricalDateTimeStamp.Date < date)
                        {
                            CTopMostMessageBox.Show(m_strSelectPrevDate, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }

                // Selections are taken from the combos only after the checks pass, so a rejected
                // Apply leaves the earlier selections in place for print and export captions.
                m_strExchange = m_TPComboBoxExchange.Text;
                m_strFormulaType = m_TPComboBoxFormula.Text;
                m_strInstName = m_ComboBoxSymbol.Text;
                // The formula text is stored in the symbol field and the instrument in the group
                // field. Load reads them back through the Symbol and GroupName properties when a
                // workspace is restored.
                m_stFilterCriteria.m_strSegmentName = m_strExchange;
                m_stFilterCriteria.m_strSymbol = m_strFormulaType;
                m_stFilterCriteria.m_strGroupName = m_strInstName;
                m_stFilterCriteria.m_strRange = m_strOptionType;

                // An empty box means 0. A value that is not a number throws, and the catch logs
                // it, so no request is sent. The box allows 9 characters, and 999999999 still fits
                // in an Int32.
                m_nVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToInt32(m_TextBoxVolumeFilter.Text) : 0;
                m_dPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToDouble(m_TextBoxPriceFilter.Text) : 0;

                // Round-tripping through double normalizes the text, so a typed "05.50" is kept as
                // "5.5". An empty box stays empty.
                m_strPriceFilter = m_TextBoxPriceFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxPriceFilter.Text)) : m_TextBoxPriceFilter.Text;
                m_strVolumeFilter = m_TextBoxVolumeFilter.Text != "" ? Convert.ToString(Convert.ToDouble(m_TextBoxVolumeFilter.Text)) : m_TextBoxVolumeFilter.Text;

                m_stFilterCriteria.m_strValue = Convert.ToString(m_dPriceFilter);
                m_stFilterCriteria.m_strVolume = Convert.ToString(m_nVolumeFilter);
                m_stFilterCriteria.m_bYield = m_SelectDateCheckBox.Checked;

                // The request is built from the fields just set, so these assignments must come
                // before this call.
                FormAndProcessRequest();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName,
                    "m_BtnApply_Click()",
                    f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Request

        /// <summary>
        /// Forms the request structure for the selected exchange and sends it to the server.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strExchangeName = "";
                string l_strFilterCriteria = "";
                int l_nSegmentId = 0;

                // The segment id is derived from the exchange combo text, not from the strings
                // used for symbol lookup.
                l_strExchangeName = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);

                // A new data set replaces the old one before the request. ProcessFunctionAsync
                // fills this new set, and the old rows live on only in m_objDataSetBkp.
                m_objDataSet = new DataSet();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_PIVOT_POINT_REPORT);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                // Both supported segments request instrument type 1. Any other segment leaves the
                // field at its default of 0.
                if (l_nSegmentId == FOREX_SEGMENT_ID)
                {
                    m_stRequestStructure.l_nInstrumentType = TERMINAL_PIVOT_POINT_NUMBER_ONE;
                }
                else if (l_nSegmentId == NSE_CURRENCY_SEGMENT_ID)
                {
                    m_stRequestStructure.l_nInstrumentType = TERMINAL_PIVOT_POINT_NUMBER_ONE;
                }

                // The filter string is ASCII-encoded into the request. Its format is shown in
                // FillFilterCriteria.
                FillFilterCriteria(ref l_strFilterCriteria);
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // Shows the base front panel while the request runs.
                m_PanelFront.Visible = true;
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "FormAndProcessRequest()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// Builds the filter criteria string from the formula, volume, price and date selections.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string l_strFormulaFilter = "";
            string l_strDateFilter = "";
            int l_nDataSource = 1;
            try
            {
                // Builds a pipe-separated "id=value" list. The formula code is 1, 2 or 3,
                // following the enum. Formula text that matches none of the three cases adds no
                // formula entry, and the string then starts with the volume entry.
                switch (m_strFormulaType)
                {
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3_TEXT:
                        l_strFormulaFilter = "|" + FILTER_ID_FORMULA_TYPE + "=" +
                            ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3).ToString() + "|";
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4_TEXT:
                        l_strFormulaFilter = "|" + FILTER_ID_FORMULA_TYPE + "=" +
                            ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4).ToString() + "|";
                        break;
                    case PIVOT_POINT_HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3_TEXT:
                        l_strFormulaFilter = "|" + FILTER_ID_FORMULA_TYPE + "=" +
                            ((int)InfoFeedPivotPointFormulaType.HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3).ToString() + "|";
                        break;
                }

                // A historical request adds the date as dd-MMM-yyyy and switches the data source
                // from 1 to 2.
                if (m_DateTimePickerHistoricalDate.Enabled)
                {
                    l_strDateFilter = "|" + FILTER_ID_HISTORICAL_DATE + "=" + m_nHistoricalDateTimeStamp.ToString("dd-MMM-yyyy");
                    l_nDataSource = 2;
                }

                // Example with the second formula, volume 500, price 12.5 and the date box
                // unticked: "|1228=2|1203=500|1202=12.5|1040=1|". With the date ticked, the price
                // entry is followed by "|1128=" and the date, and the string ends with "1040=2|".
                // The price is formatted in the current culture.
                f_strFilter = l_strFormulaFilter +
                              FILTER_ID_VOLUME + "=" + m_nVolumeFilter + "|" +
                              FILTER_ID_PRICE + "=" + m_dPriceFilter + l_strDateFilter + "|" +
                              FILTER_ID_DATA_SOURCE + "=" + l_nDataSource + "|";
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "FillFilterCriteria()", f_objException.Message, LOG_ERR_FATAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies the column profile and starts the asynchronous request.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Rebuilds the columns from the current profile, which may have been changed by
                // column reordering, then hides the helper columns again before the async request
                // starts.
                UpdateColumnProfileInGridView(m_objColumnInfo);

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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Visible = false;
                }
                // Hands the request to the base class's async machinery, which uses the request
                // structure stored by FormAndProcessRequest.
                StartAsyncProcess();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "ProcessWebRequest()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Form Events(Zooming, Drag Drop, Scroll Bar, CheckBox)

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The font size is rounded to a whole number, with halves going to the even
                // neighbour, so 8.25 becomes 8 and one zoom step gives 10.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Grows the font by 2 only while the size is 20 or less, so the largest size
                // reached is 22. The header cells get the same font so header and rows stay in
                // step.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                // The rounded size is also written to the workspace setting when no step was
                // taken, so a saved workspace keeps a whole-number size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_btnZoomIn_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Same rounding as zoom in.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinks the font by 2 only while the size is 10 or more, so 10 goes to 8 and 9
                // stays at 9. The smallest size a step can reach is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                                                                 m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_btnZoomOut_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// Brings window to front when clicked the mouse.                   
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click released on the header brings this child window in front of the others.
                this.BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_PanelHeader_MouseUp()",
                    f_objException.Message, LOG_ERR_FATAL);
            }
        }
        #endregion

        #region AsyncProcess
        public override void ProcessFunctionAsync()
        {
            // Holds the lock on the current result set while RaiseBaseEvent fills it. The set is
            // passed by ref, so the event may replace it.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure,
                            ref m_objDataSet);
            }
        }


        public override void CallBackOnMainThread()
        {
            // These locals carry the contract fields of the row being read. The strings are not
            // reset between rows, so a row whose segment matches no case below reuses the previous
            // row's values.
            string l_strContractKey = "";
            string l_strSymbol = "";
            string l_strSeriesName = "";
            string l_strContractDesc = "";
            string l_strExpiry = "";
            int l_nExpiryDate = 0;
            int l_nFTCODE = 0;
            int l_nMsgTimeStamp = 0;
            int l_nIdentifierOfUnderlying = 0;
            int l_nSegmentCon = 0;
            int l_nInstrumentCon = 0;

            double l_dblResistance1 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblResistance2 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblResistance3 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblPivotPoint = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblSupport1 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblSupport2 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            double l_dblSupport3 = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
            m_nMsgTimeStamp = 0;
            m_strLastUpdateTime = "";

            //The copy of the data set is made to backup the current data for infinite scrolling feature
            m_objDataSetBkp = new DataSet();

            try
            {
                // A result with no tables leaves m_objDataSetBkp as the empty set created above.
                // The code after this block then reads its first table, and the catch logs the
                // error.
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Clone copies only the schema of the result, so the assignments below
                        // need the result table to contain sDescription, the level columns, Key,
                        // SymbolForChart, SeriesForChart and the expiry column.
                        m_objDataSetBkp = m_objDataSet.Clone();
                        for (int l_nRowCounter = 0; l_nRowCounter < m_objDataSet.Tables[0].Rows.Count; l_nRowCounter++)
                        {
                            DataRow l_objDataRow = m_objDataSet.Tables[0].Rows[l_nRowCounter];
                            DataRow l_objDataRowBkp = m_objDataSetBkp.Tables[0].NewRow();
                            // Every row must have numeric segment, instrument type and R1 to S3
                            // values. A DBNull in any of them makes the conversion throw, and the
                            // catch shows whatever rows were built so far.
                            m_nSegmentId = Convert.ToInt32(l_objDataRow[TERMINAL_COLUMN_NSEGMENTID]);
                            m_nInstrumentId = Convert.ToInt32(l_objDataRow["nInstrumentType"]);
                            l_dblResistance1 = Convert.ToDouble(l_objDataRow["R1"]);
                            l_dblResistance2 = Convert.ToDouble(l_objDataRow["R2"]);
                            l_dblResistance3 = Convert.ToDouble(l_objDataRow["R3"]);
                            l_dblPivotPoint = Convert.ToDouble(l_objDataRow["PP"]);
                            l_dblSupport1 = Convert.ToDouble(l_objDataRow["S1"]);
                            l_dblSupport2 = Convert.ToDouble(l_objDataRow["S2"]);
                            l_dblSupport3 = Convert.ToDouble(l_objDataRow["S3"]);

                            // Key building is done only for the two supported segments and
                            // instrument type 1. The two segments differ in which expiry column
                            // they read and in how the key is put together.
                            switch (m_nSegmentId)
                            {
                                case FOREX_SEGMENT_ID:
                                    if (m_nInstrumentId == TERMINAL_PIVOT_POINT_NUMBER_ONE)
                                    {
                                        l_nSegmentCon = m_nSegmentId;
                                        l_nInstrumentCon = m_nInstrumentId;
                                        l_nFTCODE = Convert.ToInt32(l_objDataRow[TERMINAL_COLUMN_NFTCODE]);
                                        l_strSymbol = Convert.ToString(l_objDataRow["sSymbol"]);
                                        l_nExpiryDate = Convert.ToInt32(l_objDataRow["nOriginalExpiryDate"]);
                                        l_strExpiry = Convert.ToString(l_objDataRow[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                        l_strContractDesc = l_strSymbol + " " + l_strExpiry;
                                        // The underlying identifier is used only when the column
                                        // exists and the value is not DBNull. When the column
                                        // exists but the value is null, the previous row's value
                                        // is kept.
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                        {
                                            if (l_objDataRow[TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING] != System.DBNull.Value)
                                            {
                                                l_nIdentifierOfUnderlying = Convert.ToInt32(l_objDataRow[TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                            }
                                        }
                                        else
                                        {
                                            l_nIdentifierOfUnderlying = TERMINAL_PIVOT_POINT_NUMBER_ZERO;
                                        }
                                        // Rows with a blank symbol are dropped before a key is
                                        // created.
                                        if (l_strSymbol.Trim() == "")
                                        {
                                            continue;
                                        }
                                        // Builds the contract key that the Chart, Get Quote, Time
                                        // & Sales and MarketWatch actions read from the hidden Key
                                        // column.
                                        if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentCon,
                                                                      l_nInstrumentCon,
                                                                      l_nFTCODE,
                                                                      l_nIdentifierOfUnderlying,
                                                                      Encoding.ASCII.GetBytes("XX"),
                                                                      l_nExpiryDate,
                                                                      TERMINAL_PIVOT_POINT_NUMBER_ZERO,
                                                                      ref l_strContractKey))
                                        {
                                            // A failed key stops the whole callback. The grid,
                                            // page counter and title keep their old state, but
                                            // m_objDataSetBkp already holds only the rows built so
                                            // far, and paging then shows those.
                                            return;
                                        }
                                    }
                                    break;
                                case NSE_CURRENCY_SEGMENT_ID:
                                    if (m_nInstrumentId == TERMINAL_PIVOT_POINT_NUMBER_ONE)
                                    {
                                        l_nSegmentCon = m_nSegmentId;
                                        l_nInstrumentCon = m_nInstrumentId;
                                        l_nFTCODE = Convert.ToInt32(l_objDataRow[TERMINAL_COLUMN_NFTCODE]);
                                        l_strSymbol = Convert.ToString(l_objDataRow["sSymbol"]);
                                        l_nExpiryDate = Convert.ToInt32(l_objDataRow[TERMINAL_COLUMN_NEXPIRYDATE]);
                                        l_strExpiry = Convert.ToString(l_objDataRow[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
                                        l_strContractDesc = l_strSymbol + " " + l_strExpiry;
                                        if (l_strSymbol.Trim() == "")
                                        {
                                            continue;
                                        }

                                        // The second segment's key uses its own key builder, with
                                        // a different argument order and a fixed instrument name.
                                        if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nSegmentCon,
                                                                  l_nInstrumentCon,
                                                                  l_nFTCODE,
                                                                  Encoding.ASCII.GetBytes("FUTCUR"),
                                                                  l_nExpiryDate,
                                                                  TERMINAL_PIVOT_POINT_NUMBER_ZERO,
                                                                  Encoding.ASCII.GetBytes("XX"),
                                                                  ref l_strContractKey))
                                        {
                                            return;
                                        }
                                    }
                                    break;
                            }

                            // With ALL selected, every usable row is copied. With a single symbol
                            // selected, only rows whose sSymbol matches the combo text are copied.
                            if (m_ComboBoxSymbol.Text == "ALL")
                            {
                                //Symbol
                                l_objDataRowBkp["sDescription"] = l_strContractDesc;
                                //Expiry date
                                l_objDataRowBkp[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = l_strExpiry;
                                //Resistance1
                                if (l_dblResistance1 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["R1"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["R1"] = l_dblResistance1.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //Resistance2
                                if (l_dblResistance2 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["R2"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["R2"] = l_dblResistance2.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //Resistance3
                                if (l_dblResistance3 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["R3"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["R3"] = l_dblResistance3.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //PivotPoint
                                if (l_dblPivotPoint == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["PP"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["PP"] = l_dblPivotPoint.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //Support1
                                if (l_dblSupport1 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["S1"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["S1"] = l_dblSupport1.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //Support2
                                if (l_dblSupport2 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["S2"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["S2"] = l_dblSupport2.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                //Support3
                                if (l_dblSupport3 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                    l_objDataRowBkp["S3"] = DBNull.Value;
                                else
                                    l_objDataRowBkp["S3"] = l_dblSupport3.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);


                                // The contract key, chart symbol and series go into the hidden
                                // columns. The series name is never assigned in this method and
                                // stays empty.
                                l_objDataRowBkp["Key"] = l_strContractKey;
                                l_objDataRowBkp["SymbolForChart"] = l_strSymbol;
                                l_objDataRowBkp["SeriesForChart"] = l_strSeriesName;
                                // Inserting at position 0 reverses the server order: rows arriving
                                // as A, B, C end up as C, B, A.
                                m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objDataRowBkp, 0);

                            }
                            else
                            {
                                // Exact, case-sensitive match against the combo text. The level
                                // values are formatted the same way as in the ALL branch, and a
                                // zero becomes an empty cell.
                                if (Convert.ToString(l_objDataRow["sSymbol"]) == m_ComboBoxSymbol.Text)
                                {
                                    //Symbol
                                    l_objDataRowBkp["sDescription"] = l_strContractDesc;
                                    //Expiry date
                                    l_objDataRowBkp[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE] = l_strExpiry;
                                    //Resistance1
                                    if (l_dblResistance1 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["R1"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["R1"] = l_dblResistance1.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //Resistance2
                                    if (l_dblResistance2 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["R2"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["R2"] = l_dblResistance2.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //Resistance3
                                    if (l_dblResistance3 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["R3"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["R3"] = l_dblResistance3.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //PivotPoint
                                    if (l_dblPivotPoint == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["PP"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["PP"] = l_dblPivotPoint.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //Support1
                                    if (l_dblSupport1 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["S1"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["S1"] = l_dblSupport1.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //Support2
                                    if (l_dblSupport2 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["S2"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["S2"] = l_dblSupport2.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);
                                    //Support3
                                    if (l_dblSupport3 == TERMINAL_PIVOT_POINT_NUMBER_ZERO)
                                        l_objDataRowBkp["S3"] = DBNull.Value;
                                    else
                                        l_objDataRowBkp["S3"] = l_dblSupport3.ToString(TERMINAL_PIVOT_POINT_PRECISION_FOUR);


                                    l_objDataRowBkp["Key"] = l_strContractKey;
                                    l_objDataRowBkp["SymbolForChart"] = l_strSymbol;
                                    l_objDataRowBkp["SeriesForChart"] = l_strSeriesName;
                                    m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objDataRowBkp, 0);
                                }
                            }

                        }
                        // Filters the built rows again by sSymbol, with quotes escaped for the
                        // row-filter syntax. The table is replaced only when the view has rows, so
                        // an empty match leaves the rows from the loop in place.
                        if (m_ComboBoxSymbol.Text != "ALL")
                        {
                            DataView view = new DataView();
                            view = m_objDataSetBkp.Copy().Tables[0].DefaultView;
                            view.RowFilter = "[sSymbol] = '" + m_ComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                            if (view.ToTable().Rows.Count > 0)
                            {
                                m_objDataSetBkp.Tables[0].Rows.Clear();
                                m_objDataSetBkp.Tables[0].NewRow();
                                for (int k = 0; k < view.ToTable().Rows.Count; k++)
                                {
                                    m_objDataSetBkp.Tables[0].ImportRow(view[k].Row);
                                }
                            }
                        }
                    }

                    // Paging is worked out on the formatted rows, not on the raw result.
                    int count = m_objDataSetBkp.Tables[0].Rows.Count;
                    if (count > TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING)
                    {
                        // 250 rows give ceil(2.5) = 3 pages, 101 rows give 2, and exactly 100 rows
                        // stay on 1 page.
                        TotalPage = Convert.ToInt32(Math.Ceiling(((double)count) / TERMINAL_PIVOT_POINT_NUMBER_HUNDRED));
                    }
                    else
                    {
                        TotalPage = 1;
                    }
                    // Each new result starts at page 1. The counter must be updated before
                    // EnableDisableButton, which reads the counter text.
                    this.CurrentPage = 1;

                    ChangeCounterInfo();
                    EnableDisableButton();

                    // Shows the first page.
                    FillGridViewFromDataSet(m_objDataSetBkp);

                    // Makes the top-left cell current so keyboard actions have a starting row, but
                    // leaves it unselected.
                    if (m_dgvGridView.Rows.Count > 0)
                    {
                        m_dgvGridView.CurrentCell = m_dgvGridView[0, 0];
                        m_dgvGridView.Rows[0].Cells[0].Selected = false;
                    }
                }

                // The update time comes from the first row of the second result table, as seconds
                // from the base date in ConvertToDateTime. An empty value leaves the title without
                // a time.
                if ((m_objDataSet.Tables.Count > 1) && (m_objDataSet.Tables[1].Rows.Count > 0) && (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]).Trim() != ""))
                {
                    l_nMsgTimeStamp = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]);
                    m_strLastUpdateTime = ConvertToDateTime(l_nMsgTimeStamp);
                    m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_2);
                }

                // The caption changes only while the title is shown. Tag is always updated, so
                // turning the title back on copies the latest text from Tag.
                if (this.IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        this.Text = "Forex Pivot Point" + PIVOT_POINT_LUT + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Text = "Forex Pivot Point";
                    }
                }
               
                if (m_strLastUpdateTime != "")
                {
                    this.Tag = "Forex Pivot Point" + PIVOT_POINT_LUT + m_strLastUpdateTime;
                }
                else
                {
                    this.Tag = "Forex Pivot Point";
                }
            }
            catch (Exception f_objException)
            {
                // Shows whatever formatted rows exist at the moment of the error, so a failure
                // part-way still refreshes the grid with the completed rows.
                CErrorLog.WriteLog("CFrmForexPivotPoint", "CallBackOnMainThread()", f_objException.Message, LOG_ERR_FATAL);
                FillGridViewFromDataSet(m_objDataSetBkp);
            }
        }

        #endregion

        #region Chart,MarketWatch,GetQuote,TimeAndSales

        /// <summary>
        /// for opening the chart window
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                int l_nCurrRowIndex = 0;
                // Needs rows and more than three columns. The chart event fires even when no cell
                // is selected, with an empty key and an empty label.
                if ((m_dgvGridView.RowCount > 0) && (m_dgvGridView.ColumnCount > 3))
                {
                    string l_strStrkey = "", l_strSymbol = "", l_strExchangeToChart = "", l_strExpdt = "";
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        l_nCurrRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        try
                        {

                            // A missing column throws inside this inner try, and the values read
                            // up to that point are kept. The expiry is used only when its column
                            // exists and holds text.
                            if (m_dgvGridView.Rows[l_nCurrRowIndex].Cells["Key"].Value != null)
                                l_strStrkey = m_dgvGridView.Rows[l_nCurrRowIndex].Cells["Key"].Value.ToString();
                            if (m_dgvGridView.Rows[l_nCurrRowIndex].Cells["SymbolForChart"].Value != null)
                                l_strSymbol = m_dgvGridView.Rows[l_nCurrRowIndex].Cells["SymbolForChart"].Value.ToString();
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE) &&
                                m_dgvGridView.Rows[l_nCurrRowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value != null &&
                                 m_dgvGridView.Rows[l_nCurrRowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value != "")
                            {
                                l_strExpdt = Convert.ToString(m_dgvGridView.Rows[l_nCurrRowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);
                            }

                        }
                        catch (Exception) { }

                        // Builds the chart label from exchange, symbol and expiry. The first
                        // exchange puts two spaces after its name and one before the expiry; the
                        // second puts no space between symbol and expiry.
                        switch (m_TPComboBoxExchange.Text)
                        {
                            case EXCHANGE_MCX_SX:
                                l_strExchangeToChart = EXCHANGE_MCX_SX + "  " + l_strSymbol.Trim() + " " + l_strExpdt;
                                break;
                            case EXCHANGE_NSE_CUR:
                                l_strExchangeToChart = EXCHANGE_NSE_CUR + "  " + l_strSymbol.Trim() + "" + l_strExpdt;
                                break;
                        }
                    }
                    this.fireApplychartevent(this.m_nMsgType, this.m_strViewType,
                    l_strStrkey, l_strExchangeToChart);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// for exporting to market watch
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strKey = "";
                // Only the rows bound to the grid are exported, which means the current page, not
                // the whole result.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                m_objKeyArrayList.Clear();
                // Collects each non-empty key once, in grid order. Duplicate keys on the page are
                // skipped.
                for (int l_nCounter = 0; l_nCounter < m_dgvGridView.Rows.Count; l_nCounter++)
                {
                    l_strKey = "";
                    if ((m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value != null)
                        && (m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value != "")
                        && (m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value != DBNull.Value))
                    {
                        l_strKey = Convert.ToString(m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value);
                    }

                    if ((l_strKey != "") && (l_strKey != null) && (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value))))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value);
                    }
                }


                if (m_objKeyArrayList.Count == 0)
                    return;

                // The key list goes through InsertMsgCode before the export event fires. It is
                // cleared afterwards so the next export starts empty.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()",
                    f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// for sending request to Quote window
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Uses the row of the first selected cell. Nothing happens when there are no rows,
            // three or fewer columns, no Key column or an empty key.
            if ((m_dgvGridView.RowCount <= 0) || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int l_nActiveFlag = 0;
            string l_strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nCurrRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strKey = Convert.ToString(m_dgvGridView.Rows[l_nCurrRowIndex].Cells["Key"].Value);
                }

            }
            if ((l_strKey == "") || (l_strKey == null))
            {
                return;
            }
            this.AttachGetQuoteEvent(this, l_strKey, l_nActiveFlag);
        }

        /// <summary>
        /// for Time and Sales
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            // Same key lookup as Get Quote, passed to the Time & Sales window with the active flag
            // 0.
            if ((m_dgvGridView.RowCount <= 0) || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int l_nActiveFlag = 0;
            string l_strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nCurrRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strKey = Convert.ToString(m_dgvGridView.Rows[l_nCurrRowIndex].Cells["Key"].Value);
                }

            }
            if ((l_strKey == "") || (l_strKey == null))
            {
                return;
            }
            this.AttachTimeAndSalesEvent(l_strKey, l_nActiveFlag);
        }
        #endregion

        #region Key Events
        /// <summary>
        /// Key event to Escape to close the window when user presses escape key                                       
        /// </summary>
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">KeyEventArgs</param>
        private void CFrmForexPivotPoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form has KeyPreview set, so these keys are seen before the focused control
                // handles them. Escape closes the window.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with plus or minus, from either the keypad or the main keyboard, zooms
                // through the same handlers as the A+ and A- buttons.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                // Ctrl+F3 shows or hides the filter row of the header.
                if (e.Control && e.KeyCode == Keys.F3)
                {
                    m_BtnMultipleSource_Click(null, null);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmFOREXFutureReport_KeyDown()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Item Click
        /// <summary>                                                                         
        /// when user clicks on close button or Exits from the menuitem,this function is executed
        /// it is used to close the window                                                    
        /// </summary>                                                                        
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the base refresh timer.
            this.Close();
        }

        /// <summary>                                                                         
        /// when user mimimizes the window                                                    
        /// </summary>                                                                        
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Records the minimized state in the base flags and clears the maximized flag.
            WindowState = FormWindowState.Minimized;
            if (this.m_bMinimize == false)
                this.m_bMinimize = true;
            this.m_bMaximize = false;
        }

        /// <summary>                                                                         
        /// when user maximizes the window                                                    
        /// </summary>                                                                        
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Clears the minimized flag, marks the window as maximized and lets the base Maximise
            // method resize it.
            this.m_bMaximize = false;
            if (this.m_bMaximize == false)
            {
                if (this.m_bMinimize == true)
                    this.m_bMinimize = false;
                this.m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion

        #region Paging

        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes to page 1 and redraws. On page 1 it does nothing, and the buttons keep
                // their state.
                if (CurrentPage > 1)
                {
                    m_nCurrentPage = 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_BtnFirstPosition_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes back one page. The buttons are refreshed even when already on page 1.
                if (CurrentPage > 1)
                {
                    CurrentPage = CurrentPage - 1;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_BtnPrevious_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes forward one page while pages remain. On the last page the Next and Last
                // buttons are disabled.
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage++;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_BtnNext_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps straight to the last page.
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_BtnLastPosition_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// Shows the rows of the current page in the grid.
        /// </summary>
        private short FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            try
            {
                // Works on a copy so that the rows imported into the page table do not belong to
                // m_objDataSetBkp.
                DataSet l_objDataSet = f_DataSetBkp.Copy();
                int l_nRowCount = l_objDataSet.Tables[0].Rows.Count;
                // Page 3 of 250 rows gives an end index of 299, clipped to 249, and a start index
                // of 200, so 50 rows are shown. With no rows the loop is skipped and an empty
                // table is bound.
                int l_nEndIndex = CurrentPage * TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING - 1;
                int l_nStartIndex = l_nEndIndex - TERMINAL_PIVOT_POINT_MAX_RECORD_FOR_PAGING + 1;
                if (l_nEndIndex >= l_nRowCount)
                {
                    l_nEndIndex = l_nRowCount - 1;
                }

                if (l_objDataSet.Tables.Count > 0)
                {
                    DataSet l_objPageDataSet = l_objDataSet.Clone();
                    if (l_nRowCount > 0)
                    {
                        for (int l_nRowCounter = l_nStartIndex; l_nRowCounter <= l_nEndIndex; l_nRowCounter++)
                        {
                            l_objPageDataSet.Tables[0].ImportRow(l_objDataSet.Tables[0].Rows[l_nRowCounter]);
                        }
                    }
                    // Clearing the source first makes the grid rebind to the new page table. The
                    // profile columns stay, and they pick up values by DataPropertyName.
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = l_objPageDataSet.Tables[0];
                }
                return 0;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", " FillGridViewFromDataSet()", f_objException.Message, LOG_ERR_FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Shows the current page number and the page count.
        /// </summary>
        private short ChangeCounterInfo()
        {
            try
            {
                // Pulls CurrentPage back when it is past the page count, then shows text such as
                // "2 Of 3".
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string l_strCounter = Convert.ToString(CurrentPage) + " Of " + Convert.ToString(TotalPage);
                m_TextBoxCounter.Text = l_strCounter;
                return 0;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "ChangeCounterInfo()", f_objException.Message, LOG_ERR_FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Enables or disables the paging buttons according to the current page.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                // An empty counter means no result has been shown yet, so paging resets to one
                // page and all four buttons are disabled.
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }

                // With a single page, CurrentPage equals TotalPage equals 1, so both checks
                // disable their buttons and all four end up disabled.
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

                if (CurrentPage == 1)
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", " EnableDisableButton()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Print,Export, Chart
        /// <summary>                                                                        
        /// To print from printPreview                                                     
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                string l_strDescription;
                // Repaints before the preview so the grid shows its latest state.
                this.Refresh();
                // Caption lines: the Tag text and the exchange on the first line, then the formula
                // on the next line when one was chosen. A null Tag throws, and the exception is
                // logged.
                l_strDescription = this.Tag.ToString() + " >> " + m_strExchange + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType !="")
                {
                    l_strDescription = l_strDescription + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                // The printer settings get the grid, the Tag as title and the caption text just
                // built.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strDescription);
                PrintPreview();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemPrintPreview_Click()",
                    f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>                                                                      
        /// To print                                                                       
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                string l_strDescription;
                // Same caption as the preview.
                l_strDescription = this.Tag.ToString() + " >> " + m_strExchange + "\n";
                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    l_strDescription = l_strDescription + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strDescription);
                Print();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemPrint_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>                                                                        
        /// To export it to Excel                                                          
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strDescription;
                // The Excel caption keeps everything on one line with ">>" separators, where the
                // print caption uses a line break.
                l_strDescription = this.Tag.ToString() + " >> " + m_strExchange + " >> ";

                if (m_strFormulaType != TERMINAL_PIVOT_POINT_SELECT && m_strFormulaType != "")
                {
                    l_strDescription = l_strDescription + m_LabelFormula.Text + " : " + m_strFormulaType;
                }
                // Exports the whole formatted result in m_objDataSetBkp, not just the page on
                // screen, with the grid supplying the column layout.
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetBkp, m_dgvGridView,
                    this, "FAO Pivot Point", l_strDescription, "");
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemExportToExcel_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>                                                                        
        /// When user right clicks on a random area on grid ,
        /// this function disables Export Excel option if there 
        /// are no rows selected in the grid or Export Excel option is disabled in the parent window
        /// </summary>                                                                       
        /// <param name="sender">Object that raised this event</param>
        /// <param name="e">EventArgs</param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Export Excel is enabled only when the user has the export privilege, the grid
                // has rows and more than three columns, and the global export flag is set.
                if (CUIFunctions.IsUserPrivilegesAllowed(EXPORT_EXCEL_PRIVILEGE_SEGMENT_ID, EXPORT_EXCEL_PRIVILEGE_ID) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <= 3))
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
                // Stores the current size, which the title toggle later reapplies.
                this.ReSize = this.Size;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ContextMenuStrip_Opening()", f_objException.Message, LOG_ERR_FATAL);
            }
        }
        #endregion

        #region Show/Hide Header

        /// <summary>
        /// Shows/Hides the header of the form
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Shows or hides the header panel and records the choice in IsHeaderVisible, which
                // SetAttributes reads when the window is set up again.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    this.m_PanelHeader.Visible = true;
                    this.IsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    this.IsHeaderVisible = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemHeader_CheckedChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Shows or hides the label panel and records the choice for the next window setup.
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemLabel_CheckedChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }
        /// <summary>
        /// Event called when user toggles the visibility of the Form's Title Bar.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Turning the title on restores the caption from Tag, which CallBackOnMainThread
                // keeps up to date; turning it off blanks the caption and removes the control box.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                // Reapplies the size stored in ReSize, so hiding or showing the title bar keeps
                // that recorded size.
                this.Size = ReSize;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemTitle_CheckedChanged()", f_objException.Message, LOG_ERR_FATAL);
            }

        }

        /// <summary>
        /// Event called when user toggles status of the Form to be a Floating Window or
        /// a document window within the MDI form
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The MDI location is saved before the window is detached so that docking it back
                // can return it there.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    this.l_objLocation = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    // Restores the location saved when the window was made to float.
                    this.Location = this.l_objLocation;
                    this.m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemFloat_CheckedChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }
        #endregion

        #region ScrollBar

        /// <summary>
        /// This method sets the scroll bars of the main grid.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Sets the grid's scroll bars and stores the mode in the base ScrollBars property,
                // which SetAttributes reads when the window is set up again.
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every item in this submenu is a ToolStripMenuItem, so the cast in the loop
                // holds. Unticking all of them first leaves exactly the chosen mode ticked.
                foreach (ToolStripMenuItem l_objToolStripItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case (ScrollBars.Both):
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case (ScrollBars.None):
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case (ScrollBars.Horizontal):
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case (ScrollBars.Vertical):
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", f_objException.Message, LOG_ERR_FATAL);
            }
        }


        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each scroll-bar menu item passes its own mode to SetScrollBars.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemScrollBarNone_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemScrollBarHorizontal_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemScrollBarVertical_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_ToolStripMenuItemScrollBarBoth_Click()", f_objException.Message, LOG_ERR_FATAL);
            }
        }
        #endregion

        #region Visual Settings
        /// <summary>                                                                         
        /// When user clicks on visual setting this function creates a new object of visual   
        /// setting from which it call the function to show all the visual settings
        /// </summary>                                                                        
        /// <param name="sender">Object that raised this event</param>                        
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the settings dialog modally, filled from the current grid and label. The
                // new-settings handler applies the choice, and the dialog is disposed once
                // ShowDialog returns.
                if (this.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks here until m_objVisualSettings_SetNewVisualSettings closes
                    // the dialog or the user dismisses it.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()",
                                         f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// This method is used to set the visual settings to all controls
        /// </summary>
        /// <param name="l_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Keeps the size for zoom, rounded to a whole number.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                //Set the colors and style of grid control in UI.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                // Empty colors in the stored settings fall back to the default label colors from
                // CUIConstants.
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

                // A missing label font name or a size of 0 falls back to Tahoma 12. FontStyle
                // value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font l_objLblFont = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"),
                                                                            (System.Drawing.FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = l_objLblFont;

                }
                else
                {
                    System.Drawing.Font l_objLblFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName,
                                                                               f_objVisualSettings.m_nLblFontSize,
                                                                               f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLblFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Matches the label panel height to the label box, so a larger label font makes
                // the panel taller.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// This method is used to fill the visual setting structure
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshot of the current grid and label appearance, used to start the settings dialog
            // with what is on screen.
            return new CVisualSettingStructure
            {
                m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor,
                m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor,
                m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor,
                m_strFontName = m_dgvGridView.Font.Name,
                m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size,
                m_nFontStyle = m_dgvGridView.Font.Style,
                m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle,
                m_stGridColor = m_dgvGridView.GridColor,
                m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor,
                m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor,
                m_stLblBackColor = m_TxtBoxLabel.BackColor,
                m_stLblForeColor = m_TxtBoxLabel.ForeColor,
                m_strLblFontName = m_TxtBoxLabel.Font.Name,
                m_nLblFontSize = m_TxtBoxLabel.Font.Size,
                m_nLblFontStyle = m_TxtBoxLabel.Font.Style
            };
        }

        /// <summary>
        /// This events fires the settings to this control(Applied to another instance 
        /// of the form selling from the current setting form).
        /// </summary>
        /// <param name="l_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings,
                                                                                   bool f_bSave)
        {
            try
            {
                // Applies the chosen settings to the grid, its headers and the label box. Unlike
                // SetVisualSetting, empty colors are applied as they are, with no defaults.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                           f_objVisualSettings.m_nFontSize,
                                                           f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = l_objFont;
                this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                                                    f_objVisualSettings.m_nFontSize,
                                                                                      f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                                                                f_objVisualSettings.m_nFontSize,
                                                                                                 f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(
                                  f_objVisualSettings.m_strLblFontName,
                                  f_objVisualSettings.m_nLblFontSize,
                                  f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that raised this event, which ends ShowDialog in the Visual
                // Settings handler.
                m_objVisualSettings.Close();
                // Writes to the XML store only when the dialog asked for a save. The workspace
                // copy above is updated either way.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                this.m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()",
                    f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Grid Events

        /// <summary>
        /// For Displaying Right Click Menu
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Updates the Export Excel state before the menu opens and selects the cell under
                // the pointer, so Get Quote and Chart act on the clicked row.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHitTest = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objHitTest.RowIndex >= 0 && l_objHitTest.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[l_objHitTest.ColumnIndex, l_objHitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Forwards moves made with the left button held to the base grid handler.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        /// <summary>
        /// Brings window to front when the mouse is released on the grid.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click released on the grid brings this window to the front.
                this.BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_dgvGridView_MouseUp()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile from the grid after a column is moved, so the next request
                // recreates the columns in the new order.
                CUIColumnInfo l_ColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_ColumnInfo);
                this.m_objColumnInfo = l_ColumnInfo;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }
        #endregion

        #region Label

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus away to the body panel, which ends editing. The first other
                // key pressed while the placeholder heading is shown clears it.
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                }
                else if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.Text = "";
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Selects the whole placeholder so typing replaces it, and switches the box to
                // menu colors while it is being edited.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }

                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_TxtBoxLabel_MouseDown()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the label text in the base field, which SetAttributes puts back when the
                // window is set up again.
                this.m_strLabel = this.m_TxtBoxLabel.Text;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_TxtBoxLabel_TextChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts back the label colors from the workspace settings, or the defaults when
                // those are empty. With no workspace settings this throws, and the exception is
                // logged.
                this.m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                this.m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_TxtBoxLabel_LostFocus()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmForexPivotPoint", "m_dgvGridView_ColumnWidthChanged()", f_objException.Message, LOG_ERR_FATAL);
            }
        }

        #endregion

        #region Key Press

        /// <summary>
        /// Search the grid based on the text entered by the user
        /// </summary>
        private void ResetGridSearchValue(object f_object)
        {

            // This runs on a thread-pool thread, so the reset and the disposal of the timer that
            // called it are handed to the UI thread, and only if no newer timer has replaced it.
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (f_object == m_objGridSearchToken)
                    {
                        m_strSearchGrid = "";
                        m_TimerGrid.Dispose();
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }
        }
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The previous reset timer is dropped on every key, so a search only resets after
                // a pause in typing.
                if (m_TimerGrid != null)
                {
                    m_TimerGrid.Dispose();
                }
                string l_strUpperCase = Convert.ToString(e.KeyChar).ToUpper();
                // Ranges 65 to 90 and 48 to 57 are the character codes of A to Z and 0 to 9. The
                // key is upper-cased first, so lower-case letters count as well.
                int l_nLowerBound = 65;
                int l_nUpperBound = 90;
                int l_nLowerBoundNumber = 48;
                int l_nUpperBoundNumber = 57;
                int l_nKeyValue = Convert.ToChar(l_strUpperCase);
                if (((l_nKeyValue >= l_nLowerBoundNumber) && (l_nKeyValue <= l_nUpperBoundNumber)) ||
                    ((l_nKeyValue >= l_nLowerBound) && (l_nKeyValue <= l_nUpperBound)))
                {
                    // A new token and timer for this key press. The first callback comes after
                    // 1000 ms and clears the search. A token left over from an earlier key no
                    // longer matches, so its late callback does nothing.
                    m_TimerCallBackGrid = new System.Threading.TimerCallback(ResetGridSearchValue);
                    m_objGridSearchToken = new object();
                    m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken, 1000, 10000);
                    m_strSearchGrid += l_strUpperCase;
                    // Typing E then U within a second searches for "EU" and selects the first
                    // visible row whose description starts with it. The match is case-sensitive,
                    // and only the rows of the current page are searched.
                    if (m_dgvGridView.Columns.Contains("sDescription") && m_dgvGridView.Columns["sDescription"].Visible)
                    {
                        for (int l_nRowCounter = 0; l_nRowCounter < m_dgvGridView.Rows.Count; l_nRowCounter++)
                        {
                            if (Convert.ToString(this.m_dgvGridView["sDescription", l_nRowCounter].Value)
                                .StartsWith(m_strSearchGrid))
                            {
                                this.m_dgvGridView["sDescription", l_nRowCounter].Selected = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Any other key, such as space or punctuation, clears the search at once.
                    m_strSearchGrid = "";
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        #region ConvertToDateTime(double f_dblSeconds), FillSymbolInArrayList, m_BtnMultipleSource_Click

        /// <summary>                                                                
        /// This method is used to convert single into Date time   
        /// </summary> 
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // Adds the given seconds to the fixed base date. For example, 3600 gives the base day
            // at 01:00:00, in the FORMAT_1 layout.
            string l_nDay = "01/01/1980 00:00:00";
            DateTime l_nEpocTime = DateTime.Parse(l_nDay);
            string l_nRetDate = (l_nEpocTime.AddSeconds(f_dblSeconds)).ToString(TERMINAL_PIVOT_POINT_DATE_TIME_FORMAT_1); //06Mar2008 17:05:33
            return l_nRetDate.Trim();
        }


        public void FillSymbolInArrayList()
        {
            // A new list is passed by ref to the symbol event, then the combo is refilled with ALL
            // plus the returned symbols.
            m_objSymbolArrayList = new ArrayList();

            m_objEventGetSymbol(m_strSegmentId, m_strInstrumentId, ref m_objSymbolArrayList);

            m_ComboBoxSymbol.Items.Clear();
            m_ComboBoxSymbol.Items.Add("ALL");
            m_ComboBoxSymbol.Items.AddRange(m_objSymbolArrayList.ToArray());
            // Turning on sorting reorders all entries, so index 0 selects whichever entry sorts
            // first. That is ALL unless a symbol sorts before it.
            m_ComboBoxSymbol.Sorted = true;
            m_ComboBoxSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// To Expand / Collapse the Multiple Symbol Search panel
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the header between 55 pixels, which shows the filter row, and 30
                // pixels, which hides it, and changes the button image to match.
                if (m_bIsFilterCollapsed)
                {
                    this.m_BtnMultipleSource.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle;
                    this.m_PanelHeader.Height = 55;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    this.m_BtnMultipleSource.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle_expand;
                    this.m_PanelHeader.Height = 30;
                    m_bIsFilterCollapsed = true;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMultipleSource_Click()", f_objException.Message, 47);
            }
        }

        private void m_SelectDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A historical date request turns off the price and volume filters and clears them, so
            // Apply sends 0 for both. Unticking the box turns the filters back on and disables the
            // date.
            if (m_SelectDateCheckBox.Checked)
            {
                this.m_DateTimePickerHistoricalDate.Enabled = true;
                this.m_TextBoxVolumeFilter.Enabled = false;
                this.m_TextBoxPriceFilter.Enabled = false;
                this.m_LabelPriceFilter.Enabled = false;
                this.m_LabelVolumeFilter.Enabled = false;
                this.m_TextBoxVolumeFilter.Clear();
                this.m_TextBoxPriceFilter.Clear();
            }
            else
            {
                this.m_TextBoxVolumeFilter.Enabled = true;
                this.m_TextBoxPriceFilter.Enabled = true;
                this.m_LabelPriceFilter.Enabled = true;
                this.m_LabelVolumeFilter.Enabled = true;
                this.m_DateTimePickerHistoricalDate.Enabled = false;
            }
        }
        #endregion

        private void m_dgvGridView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Accepts any drag over the grid with the Move effect.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Stops the refresh timer when the form is closed
        /// </summary>
        public void CFrmForexPivotPoint_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the base refresh timer when the window closes.
            m_objRefreshTimer.Stop();
        }

    }
}
