/*
 * Declares the state of a Windows Forms window derived from frmUIBase, whose title text is built
 * from "Strategy Tracker". It holds the constants the window shares: date and number formats,
 * exchange labels, grid column names and indexes, paging and dataset limits, and message texts. It
 * also holds the control fields for panels, grids, combo boxes, buttons and menu items, the row
 * and tick colors, and one delegate field for each broadcast send or delete request and each
 * exchange symbol lookup. Every delegate, form and hashtable field starts as null, so each must be
 * assigned before it is invoked or filled. Dispose releases the components container and then lets
 * the base form release its own resources.
 */
namespace TickerPlant_QueryModule
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using TickerPlant_UI;
    using FennoRel;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_NSE;
    using TickerPlant_BSE;
    using TickerPlant_TPContributors;
    using TickerPlant_MCX;
    using TickerPlant_QueryModule;
    using System.Drawing.Imaging;
    using TickerPlant_MCX_SE;

    /*! \class CFrmQueryModuleOutput
     *  \brief A Form Class of Query Module 
     */

    public partial class CFrmQueryModuleOutput : TickerPlant_UI.frmUIBase
    {
        #region Member Variables

        /// <summary>
        /// Constants used in QueryModule
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE = "XX";
        /// <summary>
        /// Two-digit day, abbreviated month name and four-digit year, separated by spaces; the
        /// month name comes from the current culture, so its text changes with regional settings.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_1 = "dd MMM yyyy";
        /// <summary>
        /// Same fields as the format above with no separators, so the day, month and year run
        /// together into one nine-character token under an English culture.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2 = "ddMMMyyyy";
        /// <summary>
        /// Time of day only; HH is the 24-hour clock, so an afternoon hour such as 15 prints as 15,
        /// not 03.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_3 = "HH:mm:ss";
        /// <summary>
        /// MMMM writes the full month name and hh is the 12-hour clock, so this differs from format
        /// 7 only in the hour field.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_4 = "dd-MMMM-yyyy hh:mm:ss";
        /// <summary>
        /// Compact date followed by a 12-hour time; format 6 is the same pattern with a 24-hour
        /// hour.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_5 = "ddMMMyyyy hh:mm:ss";
        /// <summary>
        /// Full month name with a 24-hour time; paired with format 4, which uses hh instead of HH.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6 = "ddMMMyyyy HH:mm:ss";
        public const string TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_7 = "dd-MMMM-yyyy HH:mm:ss";
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";
        public const string TERMINAL_QUERY_MODULE_NSE_INDEX_NAME = ".N";
        public const string TERMINAL_QUERY_MODULE_MCXSE_INDEX_NAME = ".SX";

        /// <summary>
        /// The C# literal "\\" is one backslash character, not two, so this string has length 1 and
        /// matches the char constant below.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';

        /// <summary>
        /// Custom numeric format with at least one integer digit and exactly two decimals, e.g.
        /// 3.14159 prints as "3.14" and 0.5 prints as "0.50".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        /// <summary>
        /// Four fixed decimals, e.g. 3.14159 prints as "3.1416" because the fifth digit rounds the
        /// fourth up.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        /// <summary>
        /// Text form of the same -1000 value held by the integer constant below; parsing this
        /// string gives -1000.0, which equals that integer once compared as a number.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        public const int TERMINAL_QUERY_MODULE_NUMBER_DEFAULT = -1000;

        public const int TERMINAL_QUERY_MODULE_NUMBER_MINUS_ONE = -1;
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;
        public const int TERMINAL_QUERY_MODULE_NUMBER_ONE = 1;
        public const int TERMINAL_QUERY_MODULE_NUMBER_TWO = 2;
        public const int TERMINAL_QUERY_MODULE_NUMBER_THREE = 3;
        public const int TERMINAL_QUERY_MODULE_NUMBER_FOUR = 4;
        public const int TERMINAL_QUERY_MODULE_NUMBER_SIX = 6;
        public const int TERMINAL_QUERY_MODULE_NUMBER_HUNDRED = 100;
        public const int TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND = 10000;
        /// <summary>
        /// A double divisor keeps division in floating point: 5 / 100 with two ints gives 0, while
        /// 5 / 100.00 gives 0.05.
        /// </summary>
        public const double TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED = 100.00;

        public const string TERMINAL_QUERY_MODULE_APP_STRAT_GRID_DEFAULT_FONT = "verdana";
        public const int TERMINAL_QUERY_MODULE_APP_STRAT_GRID_DEFAULT_FONT_SIZE = 8;
        public const int TERMINAL_QUERY_MODULE_APP_STRAT_GRID_COLUM_WIDTH = 169;

        /// <summary>
        /// The leading space lets this be appended straight after a formatted time, e.g. "14:05:00"
        /// becomes "14:05:00 IST".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_IST = " IST";
        public const string TERMINAL_QUERY_MODULE_TITLE_TAG = "Strategy Tracker";
        /// <summary>
        /// Constant concatenation is done at compile time, giving "Strategy Tracker - LUT : ", so a
        /// time string appended to it follows the colon and space.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT = TERMINAL_QUERY_MODULE_TITLE_TAG + " - LUT : ";
        public const string TERMINAL_QUERY_MODULE_SPACE_OPEN_BRACE = " (";
        public const string TERMINAL_QUERY_MODULE_CLOSE_BRACE = ")";
        public const string TERMINAL_QUERY_MODULE_SEPERATOR_COMMA = ",";
        public const string TERMINAL_QUERY_MODULE_SEPERATOR_COMMA_SPACE = ", ";

        /// <summary>
        /// Placeholder token that appears literally inside the not-found message below; the text
        /// keeps the token until it is replaced with a real strategy name.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRAT_NAME_CONST = "<<strategyname>>";
        public const string TERMINAL_QUERY_MODULE_APPLIED_STRAT_COLUMN_NAME = "Applied Strategies";

        public const string TERMINAL_QUERY_MODULE_DEFAULT_ZERO_VALUE = "0";
        public const string TERMINAL_QUERY_MODULE_DEFAULT_ONE_VALUE = "1";

        public const string TERMINAL_QUERY_MODULE_EXCHANGE_SELECT_MSG = "Select Exchange";
        public const string TERMINAL_QUERY_MODULE_PORTFOLIO_SELECT_MSG = "Select Portfolio";
        public const string TERMINAL_QUERY_MODULE_STRATEGY_SELECT_MSG = "Select Strategy";
        /// <summary>
        /// Because this is a constant expression, the message holds "&lt;&lt;strategyname&gt;&gt;"
        /// verbatim, e.g. replacing the token with "ABC" yields "Strategy ABC has been
        /// modified/deleted by the user...".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRATEGY_NOT_FOUND_MSG = "Strategy " + TERMINAL_QUERY_MODULE_STRAT_NAME_CONST + " has been modified/deleted by the user. See Strategy Builder for more details";

        public const string TERMINAL_COLUMN_CONTRACT_TYPE = "CONTRACTTYPE";
        public const string TERMINAL_COLUMN_STRIKE_PRICE = "STRIKEPRICE";
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";
        /// <summary>
        /// Spaces on both sides let clauses be joined without extra padding, e.g. "A" + " AND " +
        /// "B" gives "A AND B".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";

        /// <summary>
        /// Upper and lower bounds for a splitter distance; any value kept between them lies in the
        /// range 2 to 174 inclusive.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_MAX_SPLITTER_DISTANCE = 174;
        public const int TERMINAL_QUERY_MODULE_MIN_SPLITTER_DISTANCE = 2;

        public const int TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_X = 6;
        public const int TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_Y = 35;

        /// <summary>
        /// Page size of 100 records; the remove index below is this size minus one.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_MAX_RECORD_FOR_PAGING = 100;
        /// <summary>
        /// In a zero-based list of 100 entries the positions run 0 to 99, so 99 is the last
        /// position of a full page.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_REMOVE_RECORD_INDEX = 99;

        /// <summary>
        /// Record ceiling of 5000; the companion constant 4999 is this ceiling minus one.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_MAX_RECORD_IN_DATASET = 5000;
        /// <summary>
        /// In a zero-based table holding 5000 rows, 4999 is the index of the final row.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_REMOVE_RECORD_IN_DATASET = 4999;

        /// <summary>
        /// Column positions 0 to 3 in the applied-strategy grid; the visible column count of 4
        /// equals the number of these positions, so indexes 0 through 3 cover every visible column.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_STRATEGY_INDEX = 0;
        public const int TERMINAL_QUERY_MODULE_EXPRESSION_INDEX = 1;
        public const int TERMINAL_QUERY_MODULE_COLOR_INDEX = 2;
        public const int TERMINAL_QUERY_MODULE_MESSAGE_INDEX = 3;
        public const int TERMINAL_QUERY_MODULE_VISIBLE_COLUMN_COUNT = 4;

        /// <summary>
        /// Declared short rather than int; value 3 is kept under this name.
        /// </summary>
        const short TERMINAL_QUERY_BUILDER_STUDY_TYPE_POS = 3;

        /// <summary>
        /// Display labels for exchange segments, private to this class. Each label is distinct, so
        /// a string comparison against them picks exactly one segment.
        /// </summary>
        const string TICKERPLANT_EXCHANGE_NSE_EQUITY = "NSE EQ";
        const string TICKERPLANT_EXCHANGE_MCXSE_EQUITY = "MCX-SX EQ";
        const string TICKERPLANT_EXCHANGE_BSE_EQUITY = "BSE";
        const string TICKERPLANT_EXCHANGE_NSE_FAO = "NSE FAO";
        const string TICKERPLANT_EXCHANGE_MCX = "MCX";
        const string TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS = "NSE FUT Continuous";
        const string TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT = "NSE FUT Contract";
        const string TICKERPLANT_EXCHANGE_NSE_OPTION = "NSE OPT";
        const string TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS = "MCX-SX CDS Continuous";
        const string TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT = "MCX-SX CDS Contract";
        const string TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS = "MCX-SX FUT Continuous";
        const string TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT = "MCX-SX FUT Contract";
        const string TICKERPLANT_EXCHANGE_MCXSE_OPTION = "MCX-SX OPT";
        /// <summary>
        /// These three labels begin with "NSE-CUR" even though their constant names use NCX.
        /// </summary>
        const string TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS = "NSE-CUR FUT Continuous";
		const string TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT = "NSE-CUR FUT Contract";
		const string TICKERPLANT_EXCHANGE_NCX_OPTION = "NSE-CUR OPT";
        const string TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT = "FX-USDINRCOMP";
        const string TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS = "NCDEX FUT Continuous";
        const string TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT = "NCDEX FUT Contract";
        const string TICKERPLANT_EXCHANGE_NCDEX_OPTION = "NCDEX OPT";

        private System.Windows.Forms.Panel m_PanelForSpiltter;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        /// <summary>
        /// Checked list box, so several exchanges can be ticked at once rather than one chosen.
        /// </summary>
        private System.Windows.Forms.CheckedListBox m_chkExchange;
        private System.Windows.Forms.Button m_btnStrategy;
        private System.Windows.Forms.ToolStripMenuItem m_contextMenuAlwaysOnTop;
        /// <summary>
        /// Grid of the FennoRel DataGridViewControl type, distinct from the plain DataGridView used
        /// for applied strategies below.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.RadioButton m_rbExchangeBased;
        private System.Windows.Forms.RadioButton m_rbPortfolioBased;
        private System.Windows.Forms.Panel m_PanelSegment;
        private System.Windows.Forms.GroupBox m_gbRequestType;
        private System.Windows.Forms.Panel m_PanelProfile;
        /// <summary>
        /// Profile selector of the FennoRel check-combo type.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_ComboProfile;
        /// <summary>
        /// Split container whose splitter position the distance constants above can bound.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerTracker;
        private System.Windows.Forms.Button m_BtnMaximise;
        private System.Windows.Forms.Panel m_PanelStrategyTop;
        private System.Windows.Forms.Button m_BtnMinimise;
        private CTickerPlantButton m_BtnClear;
        private CTickerPlantButton m_BtnApply;
        /// <summary>
        /// Plain WinForms grid; its column layout matches the strategy, expression, color and
        /// message indexes above.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvAppliedStrategy;
        private System.Windows.Forms.Panel m_panelFooter;
        /// <summary>
        /// Paging controls: first, last, previous and next buttons around a counter text box.
        /// </summary>
        private System.Windows.Forms.GroupBox m_gbPages;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Label m_LblExchange;
        private System.Windows.Forms.ComboBox m_CmbStrategy;
        private System.Windows.Forms.Label m_LblStrategy;
        private System.Windows.Forms.ComboBox m_CmbExchange;
        private CTickerPlantButton m_BtnBuilder;
        private CTickerPlantButton m_BtnStart;
        private CTickerPlantButton m_BtnStop;
        private CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private CTickerPlantButton m_BtnApplyFilter;
        private System.Windows.Forms.ComboBox m_CmbMessage;
        private System.Windows.Forms.Label m_LblMessage;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemStartStop;
        private System.Windows.Forms.CheckBox m_ChkBoxPredefined;
        private CTickerPlantButton m_BtnConfig;
        private CTickerPlantRichTextBox m_RichTextBoxConfig;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFilter;
        private System.Windows.Forms.Label m_LblSymbol;
        private System.Windows.Forms.ComboBox m_CmbSymbol;
        /// <summary>
        /// label1 and label2 keep their designer names and sit beside the instrument and option
        /// type combo boxes in declaration order.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_CmbInstrument;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_CmbOptType;
        /// <summary>
        /// Color is a struct, so each of these fields holds Color.Empty until assigned rather than
        /// null.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Separate "old" up and down tick colors are kept alongside the current pair, so both sets
        /// can be held at once.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Non-generic Hashtable, so keys and values are stored as object and need casts when read;
        /// a lookup of an absent key returns null instead of throwing.
        /// </summary>
        private System.Collections.Hashtable m_objPaintHash = null;
        //Strategy manager Object
        private CFrmStrategyManager m_objfrmStrategyManager;
        //Strategy Builder Object
        private CFrmStrategyBuilder m_objFrmStrategyBuilder;
        //Strategy Tracker Configuration
        private CFrmStrategyTrackerConfiguration m_objFrmStrategyConfiguration;
        //Broadcast Request for Booliger Band
        private SendControlBCastRequestBollinger m_delSendBCastBollinger = null;
        /// <summary>
        /// Each indicator has a send delegate and a delete delegate; invoking either while it is
        /// still null throws NullReferenceException.
        /// </summary>
        private DeleteControlBCastRequestBollinger m_delDeleteBCastBollinger = null;
        //Broadcast Request for Donchian channel
        private SendControlBCastRequestDonchian m_delSendBCastDonchian = null;
        private DeleteControlBCastRequestDonchian m_delDeleteBCastDonchian = null;
        //Broadcast Request for Chiakin
        private SendControlBCastRequestCMF m_delSendBCastCMF = null;
        /// <summary>
        /// The older pairs (Bollinger, Donchian, CMF, HV, PowerTrade, MACD, QM) use
        /// DeleteControlBCastRequest types, while later pairs use SendDeleteBCastRequest types.
        /// </summary>
        private DeleteControlBCastRequestCMF m_delDeleteBCastCMF = null;
        //Broadcast Request for HV
        private SendControlBCastRequestHV m_delSendBCastHV = null;
        private DeleteControlBCastRequestHV m_delDeleteBCastHV = null;
        //Broadcast Request for PowerTrade
        private SendControlBCastRequestPowerTrade m_delSendBCastPowerTrade = null;
        private DeleteControlBCastRequestPowerTrade m_delDeleteBCastPowerTrade = null;
        //Broadcast Request for MACD
        private SendControlBCastRequestMACD m_delSendBCastMACD = null;
        private DeleteControlBCastRequestMACD m_delDeleteBCastMACD = null;
        //Broadcast Request for QM
        private SendControlBCastRequestQMVolume m_delSendBCastQMVolume = null;
        private DeleteControlBCastRequestQMVolume m_delDeleteBCastQMVolume = null;
        /// <summary>
        /// The QM group has two send/delete pairs, one for volume and one for OI, plus an
        /// index-code getter below.
        /// </summary>
        private SendControlBCastRequestQMOI m_delSendBCastQMOI = null;
        private DeleteControlBCastRequestQMOI m_delDeleteBCastQMOI = null;
        /// <summary>
        /// GetQMIndexCode is a lookup delegate rather than a send or delete request; like the
        /// others it starts as null.
        /// </summary>
        private GetQMIndexCode m_delGetQMIndexCode = null;
        //Broadcast Request for Moving Average
        private SendControlBCastRequestMovAvg m_delSendBCastMovAvg = null;
        /// <summary>
        /// DEMA and TEMA each have a send/delete pair; Ichimoku's send is here and its delete sits
        /// two lines below the moving-average delete.
        /// </summary>
        private SendControlBCastRequestDEMA m_delSendBCastDEMA = null;
        private SendDeleteBCastRequestDEMA m_delDeleteBCastDEMA = null;
        private SendControlBCastRequestTEMA m_delSendBCastTEMA = null;
        private SendDeleteBCastRequestTEMA m_delDeleteBCastTEMA = null;
        private SendControlBCastRequestIchimoku m_delSendBCastIchimoku = null;

        /// <summary>
        /// Delete counterparts for moving average and Ichimoku, declared apart from their send
        /// delegates.
        /// </summary>
        private SendDeleteBCastRequestMovAvg m_delDeleteBCastMovAvg = null;
        private SendDeleteBCastRequestIchimoku m_delDeleteBCastIchimoku = null;
        //Broadcast Request for Super Trend
        private SendControlBCastRequestSuperTrend m_delSendBCastSuperTrend = null;
        private SendDeleteBCastRequestSuperTrend m_delDeleteBCastSuperTrend = null;

        //Broadcast Request for Parabolic SAR
        private SendControlBCastRequestParabolicSAR m_delSendBCastParabolicSAR = null;
        private SendDeleteBCastRequestParabolicSAR m_delDeleteBCastParabolicSAR = null;
        //Broadcast Request for RSI
        private SendControlBCastRequestRSI m_delSendBCastRSI;
        /// <summary>
        /// These four fields have no explicit initializer, but reference-type fields default to
        /// null anyway, so they start in the same state as the ones set to null.
        /// </summary>
        private SendControlBCastRequestCMO m_delSendBCastCMO;
        private SendDeleteBCastRequestRSI m_delDeleteBCastRSI;
        private SendDeleteBCastRequestCMO m_delDeleteBCastCMO;
        //Broadcast Request for ATR
        private SendControlBCastRequestATR m_delSendBCastATR = null;
        private SendDeleteBCastRequestATR m_delDeleteBCastATR = null;
        //Broadcast Request for ROC
        private SendControlBCastRequestROC m_delSendBCastROC = null;
        private SendDeleteBCastRequestROC m_delDeleteBCastROC = null;
        //Broadcast Request for CCI
        private SendControlBCastRequestCCI m_delSendBCastCCI = null;
        private SendDeleteBCastRequestCCI m_delDeleteBCastCCI = null;
        //Broadcast Request for TRIX
        private SendControlBCastRequestTRIX m_delSendBCastTRIX = null;
        private SendDeleteBCastRequestTRIX m_delDeleteBCastTRIX = null;
        //Broadcast Request for Stochastic
        private SendControlBCastRequestStochastic m_delSendBCastStochastic = null;
        private SendDeleteBCastRequestStochastic m_delDeleteBCastStochastic = null;
        //Broadcast Request for Keltner
        private SendControlBCastRequestKeltner m_delSendBCastKeltner = null;
        private SendDeleteBCastRequestKeltner m_delDeleteBCastKeltner = null;

        /// <summary>
        /// Price query pair follows the same send/delete pattern as the indicator pairs.
        /// </summary>
        private SendControlBCastRequestPriceQuery m_delSendBCastPriceQuery = null;
        private SendDeleteBCastRequestPriceQuery m_delDeleteBCastPriceQuery = null;
        //Broadcast Request for ADX
        private SendControlBCastRequestADX m_delSendBCastADX = null;
        private SendDeleteBCastRequestADX m_delDeleteBCastADX = null;
        //Broadcast Request for Williams
        private SendControlBCastRequestWilliams m_delSendBCastWilliams = null;
        private SendDeleteBCastRequestWilliams m_delDeleteBCastWilliams = null;
        //Broadcast Request for Pivot Point
        private SendControlBCastRequestPivotPoint m_delSendBCastPivotPoint = null;
        private SendDeleteBCastRequestPivotPoint m_delDeleteBCastPivotPoint = null;
        //Broadcast Request for PVT
        private SendControlBCastRequestPVT m_delSendBCastPVT = null;
        private SendDeleteBCastRequestPVT m_delDeleteBCastPVT = null;
        //Broadcast Request for OPM
        private SendControlBCastRequestOPM m_delSendBCastOPM = null;
        private SendDeleteBCastRequestOPM m_delDeleteBCastOPM = null;
        //Broadcast Request for PowerBlaster
        private SendControlBCastRequestPowerBlaster m_delSendBCastPowerBlaster = null;
        private SendDeleteBCastRequestPowerBlaster m_delDeleteBCastPowerBlaster = null;
        //Borad request For Aroon
        private SendControlBCastRequestAROON m_delSendBCastAROON = null;
        private SendDeleteBCastRequestAROON m_delDeleteBCastAROON = null;
        //Braodcast Request for Swing
        private SendControlBCastRequestSwing m_delSendBCastSwing = null;
        private SendDeleteBCastRequestSwing m_delDeleteBCastSwing = null;

        /// <summary>
        /// ApplyPorfolioProfile is used with its name as spelled; the field starts as null.
        /// </summary>
        private ApplyPorfolioProfile m_delApplyPortfolioProfile = null;

        /// <summary>
        /// Select-fields form from TickerPlant_UI, null until created.
        /// </summary>
        private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields = null;

        /// <summary>
        /// Symbol lookup delegates, one for each exchange segment; each type name carries the m_obj
        /// prefix, and every field must be assigned before it is called.
        /// </summary>
        private m_objGetGarnoTecNames m_delGetGarnoTecNames = null;
        private m_objGetBSEEQSymbols m_delGetBSEEQSymbols = null;
        private m_objGetNSEIndexNames m_delGetNSEIndexNames = null;
        private m_objGetNSEEQSymbols m_delGetNSEEQSymbols = null;
        private m_objGetNSEFAOSymbols m_delGetNSEFAOSymbols = null;
        private m_objGetMCXSEFuturesSymbols m_delGetMCXSEFuturesSymbols = null;
        private m_objGetMCXSEEQSymbols m_delGetMCXSEEQSymbols = null;
        private m_objGetMCXSEDERSymbols m_delGetMCXSEDERSymbols = null;
        private m_objGetMCXSEEQIndexSymbols m_delGetMCXSEEQIndexSymbols = null;
        private m_objGetMCXSymbols m_delGetMCXSymbols = null;
        private m_objGetNCXFuturesSymbols m_delGetNCXFuturesSymbols = null;
        private m_objGetNCDEXFuturesSymbols m_delGetNCDEXFuturesSymbols = null;
        private m_objGetTPContributorsFOREXSpotSymbols m_delGetTPContributorsFOREXSpotSymbols = null;
        /// <summary>
        /// Link and unlink delegates form a pair; both must be set before either is invoked.
        /// </summary>
        private m_DelLinked m_delLinked = null;
        private m_DelUnlinked m_delUnlinked = null;
        private m_objMarketWatchVisualSettingsProcess m_delMarketWatchVisualSettingsProcess = null;
        private m_DelChartParameter m_delChartParameter = null;
        private m_DelisStrategy m_delIsStrategy = null;

        #endregion

        #region HashTables
        /// <summary>
        /// All six tables start as null, so each must be constructed before use. Calling Add with
        /// an existing key throws ArgumentException, while assigning through the indexer overwrites
        /// the old value.
        /// </summary>
        private System.Collections.Hashtable m_objExpressionHash = null;
        private System.Collections.Hashtable m_objConditionHash = null;
        private System.Collections.Hashtable m_objKeyStratCondPosHash = null;
        private System.Collections.Hashtable m_objKeyDeleteBCastHash = null;
        private System.Collections.Hashtable m_objStrategyExpHash = null;
        private System.Collections.Hashtable m_objStrategyDisplayHash = null;
        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning a direct
            // Dispose call rather than a finalizer; the null check covers a form with no
            // components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base form always gets to release its own handles and
            // resources.
            base.Dispose(disposing);
        }
    }
}
