namespace TickerPlant_Common
{
    public partial class CCommonConstants
    {
        // 029's strategy report: the kind of screener it runs (its m_nScreenerReportType), under the names its condition
        // list uses. No file gives the numbers: the report's own kinds (CFrmStrategyReport.ScreenerReportEnum), the
        // strategy report 0, the price and volume screeners 1 and 2 (crossing their moving average), the price and
        // volume trends 3 and 4.
        public const int QUERY_MODULE_EQUITYSCREENER_SCREENER_NONE = 0;
        public const int QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_BUY = 1;
        public const int QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_BUY = 2;
        public const int QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_SELL = 3;
        public const int QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_SELL = 4;
        // ... and its number of days when none is given (m_nScreenerReportTypeValue): none, 0.
        public const int QUERY_MODULE_EQUITYSCREENER_NONE = 0;
    }

    public partial class CErrorLog
    {
        // The flag 029's strategy report logs its handled exceptions under, and the application log's internal
        // exception: the UI log (3), as its other pieces log.
        public static short m_nHandledException = 3;
        public enum APPLICATION_ERROR : short { INTERNAL_EXCEPTION = 3 }
    }
}
