using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids, instrument types and log priorities that the exchange parts name under
    /// CTickerPlantConstants. Segment ids follow the feed's segment numbering.
    /// </summary>
    public partial class CTickerPlantConstants
    {
        public enum TICKERPLANT_SEGMENTS
        {
            TICKERPLANT_SEGMENT_MONEYMARKETS = 30,
        }

        public enum SEGMENTID
        {
            TICKERPLANT_SEGMENT_FIMMDA = 26,
        }

        public enum TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES
        {
            TICKERPLANT_MONEY_MARKET_MONEY = 1,
        }

        /// <summary>
        /// Passed to CErrorLog.WriteLog as its log flag.
        /// </summary>
        public enum LOG_PRIORITY
        {
            MEDIUM = 2,
            LOW = 3,
        }

        // DataSet columns of the option chain that TickerPlant_UI's windows read as
        // CTickerPlantConstants.TERMINAL_COLUMN_* (the same texts as the windows' own names for them).
        public const string TERMINAL_COLUMN_KEY = "Key";
        public const string TERMINAL_COLUMN_DELKEY = "DELKEY";
        public const string TERMINAL_COLUMN_NFTCODE = "nFTCode";
        public const string TERMINAL_COLUMN_NSEGMENTID = "nSegmentId";
        public const string TERMINAL_COLUMN_NSTRIKE_PRICE = "nStrikePrice";
        public const string TERMINAL_COLUMN_SCOMPANY_NAME = "sCompanyName";
        public const string TERMINAL_COLUMN_SERIES = "Series";
        public const string TERMINAL_COLUMN_SERIESFORCHART = "SeriesForChart";
        public const string TERMINAL_COLUMN_SEXPIRY_DATE_ = "sExpiryDate";
        public const string TERMINAL_COLUMN_SEXPIRY_DATE_VALUE = "sExpiryDateValue";
        public const string TERMINAL_COLUMN_SINSTRUMENT_NAME = "sInstrumentName";
        public const string TERMINAL_COLUMN_SOPTIONTYPE = "sOptionType";
        public const string TERMINAL_COLUMN_SYMBOLFORCHART = "SymbolForChart";

        // The online bulk deal window's (031 CFrmOnlineBulkDeal) exchanges: the feed's segment ids
        // (CCommonConstants.TerminalMessageSegment), their instrument types (NSE equity 1, derivatives 2; MCX-SX
        // currency futures 1, equity 3, derivatives 4: InfoFeedMCXSEInstrumentTypes), the exchange names its grid
        // shows, and the crore (10,000,000 rupees) its traded values are shown in.
        public const int TICKERPLANT_MCX_SEGMENT = 2;
        public const int TICKERPLANT_BSE_SEGMENT = 3;
        public const int TICKERPLANT_NSE_SEGMENT = 4;
        public const int TICKERPLANT_NCDEX_SEGMENT = 9;
        public const int TICKERPLANT_MCX_SX_SEGMENT = 34;
        public const int TICKERPLANT_NCX_SEGMENT = 35;
        public const int TICKERPLANT_BSE_EQ = 1;
        public const int TICKERPLANT_NSE_EQ = 1;
        public const int TICKERPLANT_NSE_FAO = 2;
        public const int TICKERPLANT_MCX_SX_FAO = 1;
        public const int TICKERPLANT_MCX_SX_EQ = 3;
        public const int TICKERPLANT_MCX_SX_DERV = 4;
        public const string TICKERPLANT_BSE = "BSE";
        public const string TICKERPLANT_NSE = "NSE";
        public const string TICKERPLANT_MCX = "MCX";
        public const string TICKERPLANT_NCDEX = "NCDEX";
        public const double TICKERPLANT_UNIT_CR = 10000000;
        // The portfolio search's (TickerPlant_UI) log flag: the UI log (flag 3), where the UI's windows log.
        public enum EnumErrorLevel { Error = 3 }
    }
}
