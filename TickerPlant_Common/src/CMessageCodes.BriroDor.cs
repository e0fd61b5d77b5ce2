namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CMessageCodes, written once with the members
    /// its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst of the
    /// fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public static partial class CMessageCodes
    {
        public static class MessageCodes
        {
            public const int INFOFEED_QUERY_ROC_CONTROLLED_BROADCAST_REQUEST = 1;
            public const int INFOFEED_QUERY_ROC_CONTROLLED_BROADCAST_REMOVE_REQUEST = 2;
            public const int INFOFEED_QUERY_CCI_CONTROLLED_BROADCAST_REQUEST = 3;
            public const int INFOFEED_QUERY_CCI_CONTROLLED_BROADCAST_REMOVE_REQUEST = 4;
            public const int INFOFEED_QUERY_TRIX_CONTROLLED_BROADCAST_REQUEST = 5;
        }
        public const int DD_REG_OPEN_INTEREST_INFO = 13;
        public const int NSE_SEGMENT_ID = 4;
        public const int BSE_SEGMENT_ID = 3; // the feed's BSE (ENUM_TICKERPLANT_SEGMENT_ID.BSE); 12 is INTLForex, a literal case beside it in 046's CMDITerminalApp.TickerRemoteChannelRequests.cs
        public const int BSEFO_SEGMENT_ID = 11;
        public const int COMMON_FEED_CONTROL_BCAST_PROFILE_DEL = 3;
        public const int COMMON_FEED_CONTROL_BCAST_FORCE_DEL_REQ = 4;
        public const int LORVADEX_TPCONTRIBUTOR_FWD_TOUCHLINE = 5;
        public const int COMMON_FEED_CONTROL_BCAST_PROFILE_REQ = 6;
        public const int COMMON_FEED_CONTROL_BCAST_FORCE_ADD_REQ = 7;
        public const int DD_REG_TOUCHLINE = 8;
        public const int INFO_TYPE_MONEYMARKET_PROFILE_MESSAGE = 9;
        public const int CHANNEL_TYPE_CONTROL_BCAST = 10;
    }
}
