using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed as CExchangeSegments.X (BURSA MALAYSIA's financial spreads are
    /// keyed under the BURSA MALAYSIA segment, 50).
    /// </summary>
    public partial class CExchangeSegments
    {
        public const int FINANCIALSPREAD = 50;
        /// <summary>
        /// The cash segments the equity screener asks for: NSE (4), BSE (3) and MCX-SX (34), as the UI's
        /// ENUM_TICKERPLANT_SEGMENT_ID numbers them.
        /// </summary>
        public const int nsecmid = 4;
        public const int bsecmid = 3;
        public const int com = 34;
    }

    /// <summary>
    /// Instrument types of the feed as CInstrumentType.X (BURSA MALAYSIA's financial spreads are
    /// instrument type 4; the NSECOM futures that the NSECOM touchline store keys are type 1).
    /// </summary>
    public partial class CInstrumentType
    {
        public const int FINANCIALSPREAD = 4;
        public const int FUTIDX = 1;
        // The portfolio search's (TickerPlant_UI) symbol lookups: money market "MONEY" 1 (as
        // CTickerPlantConstants' TICKERPLANT_MONEY_MARKET_MONEY), FIMMDA benchmark index 2, FBIL benchmark
        // index 1, CCIL CROMS 8 (as the UI's segment privileges number them). No file gives the money
        // market OIS and NDS types: values of their own, 2 and 3.
        public const int MONEY_MKT_BENCHMARK = 1;
        public const int MONEY_MKT_OIS = 2;
        public const int MONEY_MKT_NDS = 3;
        public const int FIMMDA_BENCHMARK = 2;
        public const int FBIL_BENCHMARK = 1;
        public const int CCIL_CROMS_GCSEC = 8;
    }

    /// <summary>
    /// Segment ids of the portfolio search's (TickerPlant_UI) symbol lookups, as TerminalMessageSegment
    /// and the UI's segment ids give them: money market 30, FIMMDA 26, FBIL 67, global indices 42, CCIL 24.
    /// </summary>
    public class CSegment
    {
        public const int MONEY_MKT_OIS = 30;
        public const int MONEY_MKT_BENCHMARK = 30;
        public const int MONEY_MKT_NDS = 30;
        public const int FIMMDA = 26;
        public const int FBIL = 67;
        public const int GLOBAL_INDEX = 42;
        public const int CCIL = 24;
    }

    /// <summary>
    /// Log flag the portfolio search (TickerPlant_UI) hands to CErrorLog.WriteLog as ErrorLogLevel.ERROR:
    /// the UI log (flag 3), where the UI's windows log.
    /// </summary>
    public static class ErrorLogLevel
    {
        public const short ERROR = 3;
    }
}
