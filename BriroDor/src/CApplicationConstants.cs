namespace BriroDor
{
    /// <summary>
    /// CApplicationConstants: names the main program reads as CApplicationConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CApplicationConstants
    {
        public static class MARKET_TYPE
        {
            public const int MT_NSE_CM = 1;
            public const int MT_FUTURES = 2;
            public const int MT_GLOBAL_INDICES = 3;
            public const int MT_FOREX = 4;
            public const int MT_INCOMM = 5;
        }
        public static class FOREX_MARKET_CATEGORY
        {
            public const int MC_FORWARD = 1;
            public const int MC_SPOT = 19;
            public const int MC_CROSS = 23;
        }
        public enum TRANS_TYPE
        {
            TT_MARKETWATCH = 0,
            TT_MARKETDEPTH = 1,
            TT_SNAPQUOTE = 2
        }
        public static class GLOBAL_INDICES_MARKET_CATEGORY
        {
            public const int MC_GLOBAL_INDICES = 1;
            public const int MC_GLOBAL_INDICES_FUTURES = 19;
        }
        public const int INSTRUMENTTYPE_FUTURE = 1;
        public static class NSE_CM_MARKET_CATEGORY
        {
            public const int MC_EQ_EQ = 1;
        }
        public static class MARKET_CATEGORY
        {
            public const int MC_INCOMM = 1;
            public const int MC_EQ = 19;
        }
        public enum FOREX_SPOT_MARKET_WATCH_COLUMNS
        {
            COL_SOURCE = 0,
            COL_SYMBOL = 1
        }
    }
}
