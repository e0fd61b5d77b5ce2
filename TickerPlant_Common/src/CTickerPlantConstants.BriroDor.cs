namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CTickerPlantConstants, written once with the
    /// members its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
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
        // COMEX's segment (5) and futures instrument type (1), as the feed numbers them
        public enum TP_INSTRUMENT_TYPE
        {
            INSTRUMENT_TYPE_FUTURES = 1
        }
        public enum TP_EXCHANGE_SEGMENTID
        {
            COMEX_SEGMENT_ID = 5
        }
        // the sizes of the COMEX symbol (21, the profile request's SizeConst and the scrip/touchline arrays) and option
        // type (3) fields that CMDITerminalApp.PreciousMetalCOMEXFAOTouchline.cs copies and sends
        public static class CHARACTER_LENGTH
        {
            public const int MAX_SYMBOL = 21;
            public const int OPTION_TYPE = 3;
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
        // must differ from the monitor's "not subscribed" answer (0), after which CMDITerminalApp.PreciousMetalCOMEXFAOTouchline.cs sends the request
        public enum TP_MSG_STATUS
        {
            MKT_DEPTH_INSTANCES_EXIST = 2
        }
        public enum TP_COMMCLIENT_MSG_TYPE
        {
            TP_COMM_CTRL_MESSAGE = 0
        }
    }
}
