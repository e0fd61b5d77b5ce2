using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids, instrument types and log priorities that the exchange parts name under
    /// CTickerPlantConstants. Segment ids follow the feed's segment numbering.
    /// </summary>
    public class CTickerPlantConstants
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
    }
}
