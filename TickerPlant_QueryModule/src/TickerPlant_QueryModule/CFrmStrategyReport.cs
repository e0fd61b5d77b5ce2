namespace TickerPlant_QueryModule
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using TickerPlant_UI;
    using FennoRel;
    using System.Threading;
    using TickerPlant_BSE;
    using TickerPlant_NSE;
    using TickerPlant_NCDEX;
    using TickerPlant_MCX_SE;
    using TickerPlant_MCX;
    using TickerPlant_NCX;
    using TickerPlant_TPContributors;

    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        // delegate m_objGetGarnoTecNames: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_objGetGarnoTecNames();
#endif
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        // delegate m_objGetNSEIndexNames: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_objGetNSEIndexNames();
#endif
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;

        // delegate m_objGetMCXSEIndexNames: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_objGetMCXSEIndexNames();
#endif
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;

        /// <summary>
        /// The flag tells user-defined portfolios apart from predefined ones with the same name.
        /// </summary>
        // delegate ApplyPortfolioProfile: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void ApplyPortfolioProfile(bool bUserDefined, string sPortfolioName);
#endif
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        // delegate m_objQRGetNSESeriesFromFTCode: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_objQRGetNSESeriesFromFTCode(String sFTCode);
#endif
        public event m_objQRGetNSESeriesFromFTCode m_eventQRGetNSESeriesFromFTCode;

        /// <summary>
        /// Raised when results are linked to another screen. It carries the screener, its
        /// parameters, the selected row and the indices form, so receivers can act on the selection
        /// without reading this form.
        /// </summary>
        // delegate m_DelLinked: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_DelLinked(String sScreenerName, String sParameters, int nScreenerReportTypeValue, int nSelectedRow, String sParameterName, CFrmMarketIndices frmIndices, bool bIsStrategy);
#endif
        public event m_DelLinked m_eventLinked;

        // delegate m_DelUnlinked: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_DelUnlinked();
#endif
        public event m_DelUnlinked m_eventUnlinked;

        // delegate m_DelChartParameter: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_DelChartParameter(String sChartDataFreq);
#endif
        public event m_DelChartParameter m_eventChartParameter;

        // delegate m_DelisStrategy: declared once, in CFrmStrategyReport.Delegates.cs (the form 046's handlers fit); this piece repeated it in another form
#if STRATEGY_REPORT_DELEGATES_REPEATED
        public delegate void m_DelisStrategy(bool _isStrategy);
#endif
        public event m_DelisStrategy m_eventisStrategy;

        /// <summary>
        /// Despite the name, this is a single backslash character, because the C# escape "\\"
        /// yields one character. The string and char forms below hold the same separator for use
        /// with string and char APIs.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';
        /// <summary>
        /// Suffixes used to tell index names apart by exchange. They are compared as text, so the
        /// leading dot is part of the value.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";
        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";
        public const string TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME = ".SX";
        /// <summary>
        /// Placeholder entry for combo boxes, meaning that no real choice has been made yet.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_SELECT = "-SELECT-";
        public const string TICKERPLANT_EXCHANGE_NSE_EQUITY = "NSE";
        /// <summary>
        /// Unlike the other exchange codes this one is private, so it cannot be referenced from
        /// outside the form.
        /// </summary>
        private const string TICKERPLANT_EXCHANGE_BSE_EQUITY = "BSE";
        public const string TICKERPLANT_EXCHANGE_MCXSX_EQUITY = "MCX-SX";
        public const string TICKERPLANT_EXCHANGE_MCX_FUTURE = "MCX";
        public const string TICKERPLANT_INSTRUMENT_EQUITY = "EQ";

        /// <summary>
        /// The contract and continuous labels are identical for NSE, MCX-SX and MCX. Any code that
        /// tells exchanges apart cannot rely on these strings alone; it needs the exchange value
        /// too.
        /// </summary>
        public const string TICKERPLANT_INSTRUMENT_NSE_FUT_CONTRACT = "FUT Contract";
        public const string TICKERPLANT_INSTRUMENT_NSE_FUT_CONTINOUS = "FUT Continuous";

        public const string TICKERPLANT_INSTRUMENT_MCXSE_FUT_CONTRACT = "FUT Contract";
        public const string TICKERPLANT_INSTRUMENT_MCXSE_FUT_CONTINOUS = "FUT Continuous";

        public const string TICKERPLANT_INSTRUMENT_MCX_FUT_CONTRACT = "FUT Contract";
        public const string TICKERPLANT_INSTRUMENT_MCX_FUT_CONTINOUS = "FUT Continuous";

        private CFrmStrategyBuilder m_objFrmStrategyBuilder;
        private CFrmStrategyRelation m_objFrmStrategyRelation;

        private int m_nScreenerReportType;
        private int m_nScreenerReportTypeValue;

        private const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        private const string TERMINAL_COLUMN_VOLUME_NAME = "VOLUME";
        private const string TERMINAL_COLUMN_PREV_CLOSE_NAME = "PREV_CLOSE";
        private const string TERMINAL_COLUMN_PREV_VOL_NAME = "PREV_VOL";
        private const string TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME = "PERCENTNETCHANGE";
        private const string TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME = "PERCENTMOVAVG";
        private const string TERMINAL_COLUMN_MOVAVG_NAME = "MOVAVG";
        private const string TERMINAL_COLUMN_CONTRACT_TYPE = "CONTRACTTYPE";
        private const string TERMINAL_COLUMN_STRIKE_PRICE = "STRIKEPRICE";
        /// <summary>
        /// Joins filter clauses into one condition expression. The spaces on both sides keep the
        /// clauses from running into each other.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";

        private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;

        private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;
        private DataSet m_objDataSetMain;
        private DataSet m_DataSetForTempRelations;
        private DataTable m_DataTableForRelations;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.TextBox m_TextBoxLabel;
        private CTickerPlantComboBox m_TPComboBoxCondition;
        private System.Windows.Forms.Label m_LabelCondition;
        private DataSet m_DataSetReportConditionNames;
        private DataTable m_DataTableReportAddCondition;
        private DataTable m_objDataTable;

        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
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
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Threading.Timer m_TimerGrid;
        private TimerCallback m_TimerCallBackGrid;
        private System.Windows.Forms.Panel m_PanelFooter;
        private CTickerPlantRichTextBox m_RichTextBoxConfig;

        private System.Windows.Forms.GroupBox m_GBPages;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TextBoxCounter;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.Button m_BtnBuilder;
        /// <summary>
        /// Upper bound on the rows shown per page of results. The remove index below is tied to
        /// this value; changing one without the other breaks the page boundary.
        /// </summary>
        private const int TERMINAL_QUERY_MODULE_MAX_RECORD_FOR_PAGING = 100;
        /// <summary>
        /// Index of the last row on a full page: with at most 100 records per page, a zero-based
        /// index of 99 is the final slot, so it must stay one less than the paging maximum.
        /// </summary>
        private const int TERMINAL_QUERY_MODULE_REMOVE_RECORD_INDEX = 99;

        private System.Windows.Forms.ToolTip m_ToolTip;

        private const int TERMINAL_QUERY_MODULE_NUMBER_HUNDRED = 100;

        private const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;
        private const int TERMINAL_QUERY_MODULE_NUMBER_ONE = 1;
        private const int TERMINAL_QUERY_MODULE_NUMBER_TWO = 2;
        private const int TERMINAL_QUERY_MODULE_NUMBER_THREE = 3;

        /// <summary>
        /// Negative sentinel value, kept far outside any valid count or index, so it cannot be
        /// confused with a real value.
        /// </summary>
        private const int TERMINAL_QUERY_MODULE_NUMBER_NEG_THOUSAND = -1000;
        private const int TERMINAL_QUERY_MODULE_VISIBLE_COLUMN_COUNT = 4;
        private const int TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND = 10000;

        // UI Styling
        private const int QUERY_MODULE_CONDITION_COMBO_X = 102;
        private const int QUERY_MODULE_CONDITION_COMBO_Y = 21;
        private const int QUERY_MODULE_CONDITION_STRATEGY_REPORT_COMBO_X = 356;
        private const int QUERY_MODULE_CONDITION_STRATEGY_REPORT_COMBO_Y = 21;

        /// <summary>
        /// Day limit for trending up or down strategies. The message "Maximum Allowed is 20 Days"
        /// repeats this number and must be kept in step with it.
        /// </summary>
        private const int QUERY_MODULE_TRENDING_UP_MAX_NO_OF_DAYS = 20;
        /// <summary>
        /// Day limit for positive or negative performance strategies. It is paired with the
        /// "Maximum Allowed is 200 Days" message text.
        /// </summary>
        private const int QUERY_MODULE_PERFORMANCE_MAX_NO_OF_DAYS = 200;
        /// <summary>
        /// Day limit for the screener's number-of-days input. The matching message text states 300,
        /// so both must change together.
        /// </summary>
        private const int TERMINAL_QUERY_MODULE_NON_RISING_MAX_NO_OF_DAYS = 300;

        private const int QUERY_MODULE_APPLY_BUTTON_X = 774;
        private const int QUERY_MODULE_APPLY_BUTTON_Y = 4;

        private const int QUERY_MODULE_RELATION_BUTTON_X = 827;
        private const int QUERY_MODULE_RELATION_BUTTON_Y = 4;

        private const int QUERY_MODULE_BUILDER_BUTTON_X = 884;
        private const int QUERY_MODULE_BUILDER_BUTTON_Y = 4;

        private const int QUERY_MODULE_LINK_BUTTON_X = 933;
        /// <summary>
        /// Position the link button takes when the instrument and number-of-days controls are
        /// shown. The other position is used when they are not.
        /// </summary>
        private const int QUERY_MODULE_LINK_BUTTON_X_NEW = 558; // on load link button will be in this location after the instrument combo and no of days version
        private const int QUERY_MODULE_LINK_BUTTON_Y = 4;

        private const int QUERY_MODULE_INSTRUMENT_LABLE_X = 203;
        private const int QUERY_MODULE_INSTRUMENT_LABLE_Y = 9;
        private const int QUERY_MODULE_INSTRUMENT_COMBO_X = 257;
        private const int QUERY_MODULE_INSTRUMENT_COMBO_Y = 4;

        private const int QUERY_MODULE_NO_OF_DAYS_LABLE_X = 362;
        private const int QUERY_MODULE_NO_OF_DAYS_LABLE_Y = 9;
        private const int QUERY_MODULE_NO_OF_DAYS_COMBO_X = 430;
        private const int QUERY_MODULE_NO_OF_DAYS_COMBO_Y = 4;
        private const int QUERY_MODULE_SCREENER_APPLY_BUTTON_X = 505;
        private const int QUERY_MODULE_SCREENER_APPLY_BUTTON_Y = 4;

        private const double TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED = 100.0;
        /// <summary>
        /// Format strings for display. The four-decimal form keeps finer precision than the
        /// two-decimal form, and choosing between them changes what the grid shows.
        /// </summary>
        private const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        private const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";

        // Relations
        private const string QUERY_MODULE_CROSS_OVER = "CrossOver ";
        private const string QUERY_MODULE_CROSS_UNDER = "CrossUnder ";
        private const string QUERY_MODULE_TRENDING_UP = "Trending Up ";
        private const string QUERY_MODULE_TRENDING_DOWN = "Trending Down ";
        private const string QUERY_MODULE_POSITIVE = "UpTrend ";
        private const string QUERY_MODULE_NEGATIVE = "DownTrend ";
        /// <summary>
        /// Separator placed before a last-update time in a label. The spaces around the colon are
        /// part of the layout.
        /// </summary>
        private const string QUERY_MODULE_LUT = " - LUT : ";

        // Strategy Related
        private const string TERMINAL_STRATEGY_PRICE = "Price ";
        private const string TERMINAL_STRATEGY_VOLUME = "Volume ";

        /// <summary>
        /// User-facing text that repeats the 300-day limit; it does not read the constant, so
        /// editing one leaves the other stale.
        /// </summary>
        private const string TERMINAL_QUERY_MODULE_SCREENER_MAX_DAYS = "Maximum Allowed is 300 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_RISING_MAX_DAYS = "Maximum Allowed is 20 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_PERFORMANCE_MAX_DAYS = "Maximum Allowed is 200 Days";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PRICE_VALIDATION = "Price Should Be Non-Negative";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PERCENT_CHANGE_VALIDATION = "%Chg Should Be Non-Negative";
        private const string TERMINAL_QUERY_MODULE_VOLUME_PERCENT_CHANGE_MOV_AVG_VALIDATION = "%Chg(Mov.Avg) Should Be Non-Negative";
        private const string TERMINAL_QUERY_MODULE_PRICE_CROSS_OVER_CONSTANT = "Price CrossOver";
        private const string TERMINAL_QUERY_MODULE_VOLUME_CROSS_OVER_CONSTANT = "Volume CrossOver";
        private const string TERMINAL_QUERY_MODULE_PRICE_CROSS_UNDER_CONSTANT = "Price CrossUnder";
        private const string TERMINAL_QUERY_MODULE_VOLUME_CROSS_UNDER_CONSTANT = "Volume CrossUnder";
        /// <summary>
        /// These fragments are concatenated with a day count between them. For example, "Price
        /// Trending Up During Last " + "5" + " Days" gives "Price Trending Up During Last 5 Days".
        /// Leading and trailing spaces are needed for that result.
        /// </summary>
        private const string TERMINAL_QUERY_MODULE_DAYS_AVERAGE = " Day Average";
        private const string TERMINAL_QUERY_MODULE_PRICE_RISING_FOR_LAST_CONSTANT = "Price Trending Up During Last ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_RISING_FOR_LAST_CONSTANT = "Volume Trending Up During Last ";
        private const string TERMINAL_QUERY_MODULE_PRICE_FALLING_FOR_LAST_CONSTANT = "Price Trending Down During Last ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_FALLING_FOR_LAST_CONSTANT = "Volume Trending Down During Last ";
        private const string TERMINAL_QUERY_MODULE_PRICE_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Positive Price Trend Over ";
        private const string TERMINAL_QUERY_MODULE_PRICE_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Negative Price Trend Over ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_POSITIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Positive Volume Trend Over ";
        private const string TERMINAL_QUERY_MODULE_VOLUME_NEGATIVE_PERFORMANCE_FOR_LAST_CONSTANT = "Negative Volume Trend Over ";
        private const string TERMINAL_QUERY_MODULE_DAYS_CONSTANT = " Days";
        private const string QUERY_MODULE_DURING_LAST = "During Last ";
        private const string QUERY_MODULE_EQUITY_SCRENER = "Equity - Screener >> ";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_CONDITION_CONSTANT = "Strategy Condition ";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_LTP_FORMAT_VALIDATION = "LTP is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_FORMAT_VALIDATION = "%Chg is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_STRATEGY_PERCENT_CHANGE_MOV_AVG_FORMAT_VALIDATION = "%Chg(Mov.Avg) is not in Correct Format";
        private const string TERMINAL_QUERY_MODULE_PREV_CLOSE_CONSTANT = "(Prev.Close = Last N Day Close)";
        private const string TERMINAL_QUERY_MODULE_PREV_VOLUME_CONSTANT = "(Prev.Volume = Last N Day Close)";
        /// <summary>
        /// Rule enforced through this message: a downtrend strategy takes a non-negative percent
        /// change, since the direction already comes from the trend type.
        /// </summary>
        private const string TERMINAL_QUERY_MODULE_PERCENT_CHANGE_NEGATIVE_PERFORMANCE = "Negative %Chg is not allowed for DownTrend";

        /// <summary>
        /// Column name used for the moving-average value. It differs in style from the upper-case
        /// column constants above, so it must match the table schema exactly as written.
        /// </summary>
        private const string TERMINAL_COLUMN_MOV_AVG = "nMovAvg";
        private System.Windows.Forms.Button m_BtnMultipleSource;
        private CTickerPlantLabel m_LabelPercentMovAvg;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentMovAvg;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPercentChange;
        private CTickerPlantLabel m_LabelPercentChange;
        private System.Windows.Forms.Button m_BtnRelation;
        private CTickerPlantComboBox m_TPComboBoxPortfolio;
        private CTickerPlantLabel m_LabelPortfolio;
        private System.Windows.Forms.Button m_BtnPortfolio;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;

        private CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private CTickerPlantComboBox m_TPComboBoxInstrument;
        private CTickerPlantLabel m_LabelNoOfDays;
        private CLorvaDexTextBoxNumeric m_TextBoxVolumeFilter;
        private CTickerPlantLabel m_LabelVolumeFilter;
        private CLorvaDexTextBoxNumeric m_TextBoxNoOfDays;
        private CTickerPlantTextBoxStrikePrice m_TextBoxPriceFilter;
        private CTickerPlantLabel m_LabelPriceFilter;
        private System.Windows.Forms.Label m_labelInstType;
        private DataGridView m_dataGridViewMktWatch;

        /// <summary>
        /// Date and time formats. The numbering has gaps and is out of order, so each should be
        /// chosen by its pattern rather than by its number.
        /// </summary>
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_1 = "dd MMM yyyy";
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2 = "ddMMMyyyy";
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_3 = "HH:mm:ss";
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_5 = "dd-MMMM-yyyy HH:mm:ss";
        private const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy";

        public bool IsLinkStrategyReport
        {
            get
            {
                return m_bIsLinkStrategyReport;
            }
            set
            {
                m_bIsLinkStrategyReport = value;
            }
        }

        /// <summary>
        /// Plain accessor with no range checks. Callers must keep the current page between 1 and
        /// TotalPage themselves.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return m_nCurrentPage;
            }
            set
            {
                m_nCurrentPage = value;
            }
        }
        public int TotalPage
        {
            get
            {
                return m_nTotalPage;
            }
            set
            {
                m_nTotalPage = value;
            }

        }

        /// <summary>
        /// Static, so the value is shared by every instance of this form rather than held per
        /// window. Setting it from one screen affects all of them.
        /// </summary>
        public static bool IsStrategy
        {
            get
            {
                return m_isStrategy;
            }
            set
            {
                m_isStrategy = value;
            }
        }

        /// <summary>
        /// Static like IsStrategy, so the chart frequency is shared across all open report forms.
        /// </summary>
        public static string ChartDataFreq
        {
            get
            {
                return m_strChartDataFreq;
            }
            set
            {
                m_strChartDataFreq = value;
            }
        }

        # region Screen Close Events
        /// <summary>
        /// Returns the form's class name as a fixed string. It is kept in step with the class name
        /// by hand, so renaming the class means updating this text.
        /// </summary>
        public static string GetStrategyReportString()
        {
            return "CFrmStrategyReport";
        }

        #endregion Screen Close Events
    }
}
