using System;                                           //For basic functions, CType.
using System.Windows.Forms;                             //To use Specific Windows Forms related controls
using System.Drawing;                                   //For Font, Size, Color ...
using System.Data;                                      //For DataSet, DataTable, DataRow
using System.Configuration;                             //For App.config File related operations
using System.Xml;                                       //For Reading XML and Loading XML in Controls
using TickerPlant_UI;                                   //For Utility Functions Typically for TickerPlant_UI
using FennoRel;                             //For TickerPlant specific UI controls

namespace MeldaNor
{
    /// <summary>
    /// This is a blue print for the Economic Report Form
    /// It is the visual part of Economic Report Form
    /// </summary>
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Constant Decleration
        /// <summary>
        /// This file name is a plain string constant. It is not checked against the real file, so
        /// renaming the file leaves it out of date.
        /// </summary>
        public const string TERMINAL_DOMESTIC_ECON_REPORT_FILENAME = "CFrmWPIReport.cs";
        //Column Width in Percentage for All List View
        private const double TERMINAL_COLUMN_WEIGHT_ALL_COMMODITIES = 100.0;
        /// <summary>
        /// The three group weights add up to the all commodities weight: 22.02 + 14.23 + 63.75 =
        /// 100.0. If one weight changes, the others or the total must change with it, or the column
        /// widths will no longer fill the list view.
        /// </summary>
        private const double TERMINAL_COLUMN_WEIGHT_PRIMARY_ARTICLES = 22.02;
        /// <summary>
        /// This weight is one part of the 100.0 total, together with the primary articles and
        /// manufactured products weights.
        /// </summary>
        private const double TERMINAL_COLUMN_WEIGHT_FUEL_POWER_LUB = 14.23;
        /// <summary>
        /// This is the largest share of the 100.0 total. Primary articles and fuel, power and
        /// lubricants make up the remaining 36.25.
        /// </summary>
        private const double TERMINAL_COLUMN_WEIGHT_MANUFACTURED_PROD = 63.75;

        //Key value for Combobox Index Selection
        private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;

        //Key value for Combobox Percent Selection
        private const int TERMINAL_KEY_CONSTANT_FOR_PERCENT = 2;

        //Key value for Combobox Month Selection
        private const int TERMINAL_KEY_CONSTANT_FOR_MONTH = 2;

        //Index chart title names
        private const string TERMINAL_CHART_TITLE_SECTOR = "SectorValue";
        /// <summary>
        /// Chart title names are plain strings. Every place that compares or looks up a title has
        /// to use exactly the same text.
        /// </summary>
        private const string TERMINAL_CHART_TITLE_INDEX = "IndexValue";
        private const string TERMINAL_CHART_TITLE_INDUSTRY = "IndustryValue";
        private const string TERMINAL_CHART_TITLE_LAF_REPO_REPORT = "Amount";
        /// <summary>
        /// The year on year, month on month, quarter on quarter and week on week titles differ only
        /// in the two letters before "(%)". A change to one format should be matched in the others.
        /// </summary>
        private const string TERMINAL_CHART_TITLE_PERCENT = "ChgYoY(%)";
        private const string TERMINAL_CHART_TITLE_MONTH = "ChgMoM(%)";
        private const string TERMINAL_CHART_TITLE_QUATER = "ChgQoQ(%)";
        private const string TERMINAL_CHART_TITLE_WEEK = "ChgWoW(%)";
        //IndexMessage Box Message if no Index Selected for WPI Report
        private const string TERMINAL_DESCR_SELECTION_MESSAGE = "Please select atleast one Index";
        /// <summary>
        /// This is the text of the select all entry in the combo boxes. It is the same for every
        /// combo that uses this constant.
        /// </summary>
        private const string TERMINAL_DESCR_COMBOBOX_SELECT_ALL = "All";
        /// <summary>
        /// This value is the same text as the SIAM production column name below. The two constants
        /// can still be changed separately, so keep them in step where one is compared with the
        /// other.
        /// </summary>
        private const string TERMINAL_SIAM_PRODUCTION_CONSTANT = "Production";
        private const string TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT = "Domestic Sales";
        /// <summary>
        /// This category label is written "Exports", while the matching column name constant is
        /// "EXPORTS".
        /// </summary>
        private const string TERMINAL_SIAM_Exports_CONSTANT = "Exports";
        //Column name & Column Header for SIAM Passenger Grid
        private const string TERMINAL_COLUMN_SIAM_ITEM = "Items";
        /// <summary>
        /// The value "Production" matches the category constant above. The constant name contains
        /// "MAR", but its value has no month in it.
        /// </summary>
        private const string TERMINAL_COLUMN_SIAM_MAR_PRODUCTION = "Production";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION = "MonthAgoProduction";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION = "YearAgoProduction";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION = "PercentChangeMonthAgoProduction";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION = "PercentChangeYearAgoProduction";
        /// <summary>
        /// The value carries no month, even though the constant name contains "MAR".
        /// </summary>
        private const string TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES = "DomesticSales";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES = "MonthAgoDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES = "YearAgoDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES = "PercentChangeMonthAgoDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES = "PercentChangeYearAgoDomesticSales";
        /// <summary>
        /// This column name is all upper case, unlike the other SIAM column names.
        /// DataColumnCollection name lookups fall back to a case insensitive match when there is no
        /// exact one, but any direct string comparison with "Exports" will not match.
        /// </summary>
        private const string TERMINAL_COLUMN_SIAM_MAR_EXPORTS = "EXPORTS";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS = "MonthAgoExports";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS = "YearAgoExports";
        private const string TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS = "PercentChangeMonthAgoExports";
        private const string TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS = "PercentChangeYearAgoExports";
        //Column name for SIAM Passenger OtherData Table
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES = "SSymbolForChartDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION = "SSymbolForChartProduction";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT = "SSymbolForChartExport";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION = "SSymbolForChartPercentChangeMonthProduction";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = "SSymbolForChartPercentChangeMonthDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS = "SSymbolForChartPercentChangeMonthExports";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION = "SSymbolForChartPercentChangeYearProduction";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = "SSymbolForChartPercentChangeYearDomesticSales";
        private const string TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS = "SSymbolForChartPercentChangeYearExports";
        /// <summary>
        /// These two key columns go with the month and year percent change symbol columns above.
        /// </summary>
        private const string TERMINAL_COLUMN_SIAM_CHART_KEY_PERCENT_CHANGE_MONTH = "ChartKeyPercentChangeMonth";
        private const string TERMINAL_COLUMN_SIAM_CHART_KEY_PERCENT_CHANGE_YEAR = "ChartKeyPercentChangeYear";
        //Labour Wise Grid
        private const int TERMINAL_ECONOMY_INCPI_LABOURWISE = 0;
        //Area Type Combined
        private const int TERMINAL_ECONOMY_INCPI_AREATYPE_COMBINED = 1;
        //Area Type Rural
        private const int TERMINAL_ECONOMY_INCPI_AREATYPE_RURAL = 2;
        //Area Type Urban
        private const int TERMINAL_ECONOMY_INCPI_AREATYPE_URBAN = 3;
        #endregion

        #region Members
        /// <summary>
        /// A Reference to CFrmUISelectFields to call Select Data Form
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// A delegate to the Get Time Stamp: the main window's IST time stamp handler fills it in (seconds
        /// since 1 Jan 1980), as the calendar buttons read it
        /// </summary>
        /// <param name="f_nTimeStamp">Time stamp it fills in</param>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        /// <summary>
        /// Event to get reference of GetTimeStamp
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;

        /// <summary>
        /// A Reference to CFrmCalender to call Select Data Form
        /// </summary>
        private CFrmCalender m_objFrmCalenderFrom;

        /// <summary>
        /// A Reference to CFrmCalender to call Select Data Form
        /// </summary>
        private CFrmCalender m_objFrmCalenderTo;

        /// <summary>
        /// A Reference to CFrmCalender to call Select Data Form
        /// </summary>
        private CFrmCalender m_objFrmCalenderSelectedDate;

        /// <summary>
        /// DataSet For the Grid View
        /// </summary>
        private DataSet m_objCustomDataSet;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For CPI Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefault;

        /// <summary>
        /// A Multi Select Column Info for the Customised Dataset For CPI Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoMulti;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For GDP Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultGDP;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For GOI Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultGOI;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For RBI's Currency Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultRBI;

        /// <summary>
        /// A Column Info for the Customised Dataset For the GOI Calculated Grid
        /// </summary>
        private CUIColumnInfo m_objColumnInfoGOICalculatedGrid;

        /// <summary>
        /// A Column Info for the Customised Dataset For the GDP Calculated Grid
        /// </summary>
        private CUIColumnInfo m_objColumnInfoGDPCalculatedGrid;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For INCPI Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultINCPI;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For IFMT Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultIFMT;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For EdibleOrImport Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultEdibleOilImport;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For EdibleOrExport Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultEdibleOilExport;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For Grid2 CompilationCPIIFR
        /// </summary>
        private CUIColumnInfo m_objColumnInfoIFMTCalculatedGrid;
        
        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 IndiaImportsOfEdibleOils
        /// </summary>
        private CUIColumnInfo m_objColumnInfoEdibleOilImportCalculatedGrid;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 IndiaExportOfEdibleOils
        /// </summary>
        private CUIColumnInfo m_objColumnInfoEdibleOilExportCalculatedGrid;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 FDIEquityInflows
        /// </summary>
        private CUIColumnInfo m_objColumnInfoFDIEquityInflows;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 FDIIntlBestPractices
        /// </summary>
        private CUIColumnInfo m_objColumnInfoFDIIntlBestPractices;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 m_objColumnInfoIndiaExportOfGemsAndJelellery Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoIndiaExportOfGemsAndJelellery;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 m_objColumnInfoAutoIndustryOutput Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoAutoIndustryOutput;

        /// <summary>
        /// A Column Info for the Customised Dataset For Grid2 m_objColumnInfoAutoIndustryOutputCumulative Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoAutoIndustryOutputCumulative;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For Grid2 TelecomServicesSubscribers
        /// </summary>
        private CUIColumnInfo m_objColumnInfoTelecomSubscribersCalculatedGrid;

        /// <summary>
        /// A Default Column Info for the Customised Dataset For Telecom TelecomServicesSubscribers Data
        /// </summary>
        private CUIColumnInfo m_objColumnInfoDefaultTelecomSubscribers;

        /// <summary>
        /// Form The Restore Size
        /// </summary>
        private Size l_ObjRestoreSize = new Size(0, 0);

        /// <summary>
        /// Form The Location Point
        /// </summary>
        private Point l_objLocation = new Point(0, 0);

        //Selected currency for RBI's Currency Rates
        // m_strCurrencyRateRBI: declared in CFrmWPIReport.FieldsAndConstructor.cs

        //Report Title
        // m_strReportTitle: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // Subreport which contains cpi report or cpi comondity wise report
        // m_strSubReport: declared in CFrmWPIReport.FieldsAndConstructor.cs

        #endregion

        #region Windows Form Elements
        /// <summary>
        /// The form fields are declared in this part of the partial class. The code shown here does
        /// not assign them, so they are null until something else in the class sets them.
        /// </summary>
        private DataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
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
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private Label m_LabelReport;
        private CTickerPlantComboBox m_TPComboBoxReportType;
        private TableLayoutPanel m_TableLayoutPanelWPIHeader;
        private Panel m_PanelWPIHeader;
        private Label m_LabelWPITopNotes;
        private Panel m_PanelData;
        private Panel m_PanelWPIFootNotes;
        private RichTextBox m_RichTextBoxWPIFootNotes;
        private Label m_LabelDescr;
        /// <summary>
        /// The report description combo is a check combo, which allows more than one entry to be
        /// checked. The plain report type combo above it takes a single choice.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxDescr;
        private Panel m_PanelBody2;
        private Panel m_PanelGrids;
        private SplitContainer m_SplitContainerCPIReport;
        private Panel m_PanelSeasonallyAdjusted;
        private TableLayoutPanel m_TableLayoutPanelSeasonallyAdjusted;
        private Label m_LabelSeasonallyAdjusted;
        private Panel m_PanelNotSeasonallyAdjusted;
        private DataGridView m_dgvGridViewNSA;
        private TableLayoutPanel m_TableLayoutPanelNotSeasonallyAdjusted;
        private Label m_LabelNotSeasonallyAdjusted;
        private Panel m_PanelCPIFootNotes;
        private RichTextBox m_RichTextBoxCPIFootNotes;
        private Panel m_PanelIIPHeader;
        private Button m_BtnApplyTDLI;
        private CTickerPlantCheckComboBoxMVT m_TPIndexCombo;
        private Label m_LabelReportType;
        private Panel m_PanelCPIHeader;
        private TableLayoutPanel m_TableLayoutPanelCPIHeader;
        private Label m_LabelCPITopNotes;
        private Button m_BtnZoomOut2;
        private Button m_BtnZoomIn2;
        private CTickerPlantComboBox m_TPReportTypeCombo;
        private Label m_LabelIndex;
        private DataGridView m_dgvGridViewTDLI;
        private Panel m_PanelUpperPart;
        private SplitContainer m_splitContainerCPIUpperPart;
        private Panel m_PanelLowerPart;
        private SplitContainer m_splitContainerCPILowerPart;
        private Panel m_panelCPIFourthGridHeader;
        private Panel m_panelCPISecondGridHeader;
        private Label m_labelCPISecondGridHeader;
        private DataGridView m_dgvCPIFirstGridView;
        private DataGridView m_dgvCPISecondGridView;
        private DataGridView m_dgvCPIThirdGridView;
        private DataGridView m_dgvCPIFourthGridView;
        private Label m_labelCPIFourthGridHeader;
        private CTickerPlantComboBox m_TPComboBoxYearForIIP;
        private Label m_labelYearForIIP;
        private CTickerPlantComboBox m_TPComboBoxMonthForIIP;
        private Label m_labelMonthForIIp;
        private Panel m_PanelHeaderGOI;
        private Button m_btnApplyForGOI;
        private CTickerPlantComboBox m_TPComboBoxYear;
        private Label m_LabelYear;
        private CTickerPlantComboBox m_TPComboBoxMonth;
        private Label m_LabelMonth;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantComboBox m_TPComboBoxTypeforWPI;
        private Label m_labelTypeForWPI;
        private Panel m_PanelYearComboforWPI;
        private Panel m_PanelRBIHeader;
        private Button m_btnNextPage;
        private Button m_btnPreviousPage;
        private Button m_btnGo;
        private Label m_LabelCurrentPage;
        private CLorvaDexTextBoxNumeric m_TPTextBoxCurrentPage;
        private CTickerPlantButton m_TPBtnToDate;
        private CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private CTickerPlantButton m_TPBtnFromDate;
        private CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private Label m_LabelFrom;
        private Label m_LabelTo;
        private Button m_btnApplyForRBI;
        private CTickerPlantComboBox m_TPComboBoxRBICurrencyRates;
        private Label m_LabelRBICurrencyRates;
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
        private CTickerPlantComboBox m_TPComboBoxTypeForIIP;
        private Label m_labelTypeForIIp;
        private CTickerPlantComboBox m_TPComboBoxSelectYearforWPI;
        private Label m_labelSelectYearforWPI;
        private Panel m_panelHeaderGSMSubscribers;
        private Button m_btnApplyGSMSubscribers;
        private CTickerPlantComboBox m_TPComboBoxYearGSMSubscribers;
        private Label m_labelYearGSMSubscribers;
        private CTickerPlantComboBox m_TPComboBoxMonthGSMSubscribers;
        private Label m_labelMonthGSMSubscribers;
        private CTickerPlantComboBox m_TPComboBoxMonthForWPI;
        private Label m_LabelMonthForWPI;
        private Panel m_PanelApplyForWPI;
        private CTickerPlantButton m_TPBtnSelectDateForWPI;
        private CLorvaDexTextBoxCaps m_TPTextBoxSelectDateForWPI;
        private Label m_LabelSelectDateForWPI;
        private Button m_BtnApply;
        private Panel m_PanelRBIMonthYearHeader;
        private Button m_BtnRBIECBApply;
        private CTickerPlantComboBox m_TPComboBoxRBICurrencyRates1;
        /// <summary>
        /// This label keeps its default name, unlike the other controls.
        /// </summary>
        private Label label1;
        private CTickerPlantComboBox m_ComboBoxRBIYear;
        private Label m_LabelRBIYear;
        private CTickerPlantComboBox m_ComboBoxRBIMonth;
        private Label m_LabelRBIMonth;
        private Panel m_PanelSIAMHeader;
        private CTickerPlantLabel m_LblSIAMYear;
        private CTickerPlantLabel m_LblSIAMMonth;
        /// <summary>
        /// The SIAM category and segment controls are check combos, which allow several entries.
        /// The SIAM month and year controls are single choice combo boxes.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_TPComboboxSIAMCategory;
        private CTickerPlantLabel m_LblSIAMCategory;
        private CTickerPlantLabel m_LblSIAMSegment;
        private CTickerPlantComboBox m_TPComboboxSIAMMonth;
        private CTickerPlantComboBox m_ComboboxSIAMYear;
        private CTickerPlantButton m_BtnSIAMApply;
        private CTickerPlantCheckComboBoxMVT m_TPComboSIAMSegment;
        private CTickerPlantComboBox m_TPComboBoxAreawise;
        private Label m_TPLabelAreawise;
        private CTickerPlantComboBox m_TPComboBoxAreawiseType;
        private Label m_TPLabelAreawiseType;
        #endregion

        #region Properties
        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefault
        {
            // The getter returns the instance held by this form. Changes a caller makes through
            // the returned reference are seen by the form as well.
            get { return this.m_objColumnInfoDefault; }
            // The setter stores the caller's reference without copying it. Assigning null replaces
            // any column info the form held.
            set { this.m_objColumnInfoDefault = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultINCPI
        {
            // This shares the column info reference with the caller, in the same way as the other
            // column info properties.
            get { return this.m_objColumnInfoDefaultINCPI; }
            set { this.m_objColumnInfoDefaultINCPI = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultGDP
        {
            get { return this.m_objColumnInfoDefaultGDP; }
            set { this.m_objColumnInfoDefaultGDP = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultGOI
        {
            get { return this.m_objColumnInfoDefaultGOI; }
            set { this.m_objColumnInfoDefaultGOI = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultRBI
        {
            get { return this.m_objColumnInfoDefaultRBI; }
            set { this.m_objColumnInfoDefaultRBI = value; }
        }
        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoMulti
        {
            // The multi select column info is kept apart from the default column info. Setting one
            // leaves the other unchanged.
            get { return this.m_objColumnInfoMulti; }
            set { this.m_objColumnInfoMulti = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoGOICalculatedGrid
        {
            get { return this.m_objColumnInfoGOICalculatedGrid; }
            set { this.m_objColumnInfoGOICalculatedGrid = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoGDPCalculatedGrid
        {
            get { return this.m_objColumnInfoGDPCalculatedGrid; }
            set { this.m_objColumnInfoGDPCalculatedGrid = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultIFMT
        {
            get { return this.m_objColumnInfoDefaultIFMT; }
            set { this.m_objColumnInfoDefaultIFMT = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For CompilationCPIIFR
        /// </summary>
        public CUIColumnInfo ColumnInfoIFMTCalculatedGrid
        {
            get { return this.m_objColumnInfoIFMTCalculatedGrid; }
            set { this.m_objColumnInfoIFMTCalculatedGrid = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultEdibleOilImport
        {
            get { return this.m_objColumnInfoDefaultEdibleOilImport; }
            set { this.m_objColumnInfoDefaultEdibleOilImport = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For IndiaImportsOfEdibleOils
        /// </summary>
        public CUIColumnInfo ColumnInfoEdibleOilImportCalculatedGrid
        {
            get { return this.m_objColumnInfoEdibleOilImportCalculatedGrid; }
            set { this.m_objColumnInfoEdibleOilImportCalculatedGrid = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultEdibleOilExport
        {
            get { return this.m_objColumnInfoDefaultEdibleOilExport; }
            set { this.m_objColumnInfoDefaultEdibleOilExport = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For IndiaExportOfEdibleOils
        /// </summary>
        public CUIColumnInfo ColumnInfoEdibleOilExportCalculatedGrid
        {
            get { return this.m_objColumnInfoEdibleOilExportCalculatedGrid; }
            set { this.m_objColumnInfoEdibleOilExportCalculatedGrid = value; }
        }


        /// <summary>
        /// To Set from another class for the Column Info For FDIEquityInflows
        /// </summary>
        public CUIColumnInfo ColumnInfoFDIYearlyMainGrid
        {
            // The property name says FDI yearly main grid, but the field behind it is the FDI
            // equity inflows column info.
            get { return this.m_objColumnInfoFDIEquityInflows; }
            set { this.m_objColumnInfoFDIEquityInflows = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For FDIIntlBestPractices
        /// </summary>
        public CUIColumnInfo ColumnInfoFDIYearlyCalculatedGrid
        {
            // The property name says FDI yearly calculated grid, but the field behind it is the
            // FDI international best practices column info.
            get { return this.m_objColumnInfoFDIIntlBestPractices; }
            set { this.m_objColumnInfoFDIIntlBestPractices = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info m_objColumnInfoIndiaExportOfGemsAndJelellery Data
        /// </summary>
        public CUIColumnInfo ColumnInfoECOINDIndiaExportGemsAndJewellery
        {
            // The property name spells Jewellery, while the field behind it keeps its own
            // spelling. Search for both spellings when renaming.
            get { return this.m_objColumnInfoIndiaExportOfGemsAndJelellery; }
            set { this.m_objColumnInfoIndiaExportOfGemsAndJelellery = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative Data
        /// </summary>
        public CUIColumnInfo ColumnInfoECOINDIndiaExportGemsAndJewelleryCumulative
        {
            // This is the cumulative counterpart of the gems and jewellery column info. It is
            // stored in a separate field.
            get { return this.m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative; }
            set { this.m_objColumnInfoIndiaExportOfGemsAndJelelleryCumulative = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For TelecomSubscribersCalculatedGrid
        /// </summary>
        public CUIColumnInfo ColumnInfoTelecomSubscribersCalculatedGrid
        {
            get { return this.m_objColumnInfoTelecomSubscribersCalculatedGrid; }
            set { this.m_objColumnInfoTelecomSubscribersCalculatedGrid = value; }
        }
        /// <summary>
        /// To Set from another class for the Column Info For DefaultTelecomSubscribers
        /// </summary>
        public CUIColumnInfo ColumnInfoDefaultTelecomSubscribers
        {
            get { return this.m_objColumnInfoDefaultTelecomSubscribers; }
            set { this.m_objColumnInfoDefaultTelecomSubscribers = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For m_objColumnInfoAutoIndustryOutput
        /// </summary>
        public CUIColumnInfo ColumnInfoAutoIndustryOutput
        {
            // The auto industry output column info and its cumulative counterpart are separate
            // fields. Setting one leaves the other unchanged.
            get { return this.m_objColumnInfoAutoIndustryOutput; }
            set { this.m_objColumnInfoAutoIndustryOutput = value; }
        }

        /// <summary>
        /// To Set from another class for the Column Info For ColumnInfoAutoIndustryOutputCumulative
        /// </summary>
        public CUIColumnInfo ColumnInfoAutoIndustryOutputCumulative
        {
            get { return this.m_objColumnInfoAutoIndustryOutputCumulative; }
            set { this.m_objColumnInfoAutoIndustryOutputCumulative = value; }
        }
        /// <summary>
        /// To Get from another class for the Current Report Title
        /// </summary>
        public string CurrentReportType
        {
            // This property is read only. Until the form assigns another title, it returns the
            // field's initial value "All Commodities".
            get
            {
                return m_strReportTitle;
            }
        }
        /// <summary>
        /// To Get from another class for the Current Sub Report Type
        /// </summary>
        public string CurrentSubReportType
        {
            // This property is read only. It returns "CPI" until the form changes the sub report.
            get
            {
                return m_strSubReport;
            }
        }
        /// <summary>
        /// To Get from another class for the Current RBI Currency Rate
        /// </summary>
        public string CurrencyRateRBI
        {
            // This property is read only. It returns "EURINR" until the form selects another
            // currency.
            get
            {
                return m_strCurrencyRateRBI;
            }
        }
        #endregion
    }
}
