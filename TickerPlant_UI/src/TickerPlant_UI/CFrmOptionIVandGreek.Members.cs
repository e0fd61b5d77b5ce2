using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of CFrmOptionIVandGreek. Values follow the sibling option windows
    /// (CFrmOptionChainReq, CFrmOptionOIAnalysis) where they hold the same thing under a literal.
    /// </summary>
    public partial class CFrmOptionIVandGreek
    {
        /// <summary>Trade date format of the feed's time stamps, as the other windows of 031 give it.</summary>
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        private const string INFOFEED_EXPIRY_DATE_FORMAT = CUIConstants.INFOFEED_EXPIRY_DATE_FORMAT;
        /// <summary>NCX expiries are shown as the other segments' ("dd MMM yyyy"), as the option chain shows segment 35.</summary>
        private const string INFOFEED_EXPIRY_DATE_FORMAT_NCX = "dd MMM yyyy";

        /// <summary>
        /// The symbol combo's table: FT code and symbol columns, sorted by symbol, with the placeholder row
        /// ("-SELECT-", code "0000") put first, as the option chain builds the same combo.
        /// </summary>
        private const string INFOFEED_SELECT = "-SELECT-";
        private const string INFOFEED_FT_ID_STR = LORVADEX_OPTION_CHAIN_FTCode;
        private const string INFOFEED_SYMBOL = LORVADEX_OPTION_CHAIN_Symbol;
        private const string INFOFEED_SYMBOL_VALUE = "Symbol asc";
        private const string INFOFEED_GENERAL_FT_CODE = "0000";
        private const int TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION = 0;
        /// <summary>The expiry combo gets its placeholder (" -SELECT- ") at index 0 once it holds at least one date.</summary>
        private const int TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_1 = 0;
        private const int TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_2 = 1;
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_STR = " -SELECT- ";

        /// <summary>
        /// NCX contracts dropped from the OPTCUR symbol list (its keys are FT codes as text). No file gives their
        /// codes: these texts match no FT code, so nothing is dropped.
        /// </summary>
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR = "USDINR FUTCUR";
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_FUTCUR_MINI = "USDINR FUTCUR MINI";
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_USDINR_OPTCUR_MINI = "USDINR OPTCUR MINI";
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_EURINR_FUTCUR = "EURINR FUTCUR";
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_GBPINR_FUTCUR = "GBPINR FUTCUR";
        private const string INFOFEED_OPTION_CHAIN_SYMBOL_JPYINR_FUTCUR = "JPYINR FUTCUR";

        /// <summary>
        /// Segments of the expiry list whose expiry seconds count from 1970 in FillExpiryDate, as CCommonFunctions.CheckForExpiry
        /// and the option chain count them (2 and 34); every other (NSE F&amp;O, 4; NCX, 35) from 1980.
        /// </summary>
        private const int TPGLOBAL_NSEFUT_SEGMENT = 2;
        private const int TPGLOBAL_NSECUR_SEGMENT = 34;
        private const int TPGLOBAL_NCX_SEGMENT = TickerPlant_Common.CCommonInfoGlobalDefines.NCX_FO_SEGMENT;
        private const string TPGLOBAL_LOCAL_DATE1970 = "01/01/1970";
        private const string TPGLOBAL_LOCAL_DATE1980 = "01/01/1980";

        /// <summary>Size kept on resize and put back when the title bar is shown or hidden; place kept while floated.</summary>
        private Size m_objFormSize;
        private Point l_objPoint;

        /// <summary>Segment ids the underlying's key is built with: BSE 3, NSE 4, MCX-SX 34 (as the option chain maps them).</summary>
        private enum INDICES_NAME
        {
            BSE_INDICES = 3,
            NSE_INDICES = 4,
            MCX_SX_INDICES = 34
        }

        private enum CONTRIBUTOR_NAME
        {
            BSE_EQ = 3,
            CONTRIBUTOR_NSE_FAO = 4,
            MCX_SX = 34,
            /// <summary>Currency futures, listed by month (no file gives its id: NCX's 35).</summary>
            CONTRIBUTOR_CURRENCY_FUT = 35
        }

        /// <summary>Control type handed with the subscribe lists, 1 as the option chain hands it; an expiry check's "active" flag is also 1.</summary>
        private enum GENERIC_FLAG
        {
            START_BROADCAST = 1
        }

        private enum NO_OF_RECORDS
        {
            NUMBER_OF_RECORDS_ONE = 1
        }

        /// <summary>Log flags of this window's errors: 3, the UI error log, where the UI's windows log.</summary>
        private static class EIOSLogLevel
        {
            public const short Error = 3;
        }

        private static class CErrorLevel
        {
            public const short High = 3;
        }

        /// <summary>Online flag of a snapshot (offline) touchline: 0, as the option chain tests it.</summary>
        private static class CTPUBConstants
        {
            public const short OFFLINE = 0;
        }

        /// <summary>The placeholders the symbol and expiry combos start with (see above).</summary>
        private static class CPSoftConstants
        {
            public const string TERMINAL_COMBO_FIRST_ITEM_SELECT = INFOFEED_SELECT;
            public const string TERMINAL_COMBO_FIRST_ITEM_EXPIRY_SELECT = TICKERPLANT_OPTION_CHAIN_ORDER_DEFAULT_SELECTION_STR;
        }

        /// <summary>TP Contributors' segment (17), whose spot forex gives the NCX underlying.</summary>
        private static class CTPCONTRIBUTORSConstants
        {
            public const int TP_CONTRIBUTORS_SPOT_FOREX_SEGMENTID = (int)TickerPlant_Common.SEGMENT.SEGMENT_FOREX;
        }
    }
}
