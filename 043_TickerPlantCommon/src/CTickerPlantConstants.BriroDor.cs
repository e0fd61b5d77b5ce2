namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CTickerPlantConstants and no file held (GUIDE: written once, with the
    /// members its callers use). Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
    /// of the fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CTickerPlantConstants
    {
        public enum TP_BROADCAST_REQUEST_TYPES
        {
            CONTROL_BROADCAST_UNLOAD = 0,
            CONTROL_BROADCAST_TOUCHLINE_REMOVE_WITH_LTP = 1,
            CONTROL_BROADCAST_TOUCHLINE = 2
        }
        public enum TP_INSTRUMENT_TYPE
        {
            INSTRUMENT_TYPE_FUTURES = 0
        }
        public enum TP_EXCHANGE_SEGMENTID
        {
            COMEX_SEGMENT_ID = 0
        }
        public static class CHARACTER_LENGTH
        {
            public const int MAX_SYMBOL = 1;
            public const int OPTION_TYPE = 2;
        }
        public enum TP_MSG_CODE
        {
            MSG_TOUCHLINE = 0
        }
        public static class TP_ARRAY_LENGTH
        {
            public const int UNLOAD_CTRL_BCAST_REQ_ARRAY_LENGTH = 50;
        }
        public enum TP_APPLICATION_TYPE
        {
            TERMINAL_APP_TYPE = 0
        }
        public enum TP_MSG_STATUS
        {
            MKT_DEPTH_INSTANCES_EXIST = 0
        }
        public enum TP_COMMCLIENT_MSG_TYPE
        {
            TP_COMM_CTRL_MESSAGE = 0
        }
    }
}
