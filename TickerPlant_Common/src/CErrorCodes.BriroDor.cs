namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CErrorCodes, written once with the members
    /// its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst of the
    /// fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CErrorCodes
    {
        public const int MV_TERMINAL_UTILITY = 1;
        public const int UI_APP_ERROR = 2;
        public const int INFORMATION_LEVEL = 3;
        public const int BT_ERR_NOT_INDEX = 4;
        public const int BT_FAILURE = 5;
        public const int NO_UPDATES_TO_BE_SENT = 6;
        public const int BT_SUCCESS = 7;
        public const int TP_ERROR = 3;
        public const int MARKET_DATA_BROADCAST_STATUS = 8;
        public const int UI_APP_EXCEPTION = 9;
        public const int UI_SUCCESS = 10;
    }
}
