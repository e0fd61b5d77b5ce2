namespace BriroDor
{
    /// <summary>
    /// BroadcastId: names the main program reads as BroadcastId.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BroadcastId
    {
        public const int EMT_ORDERINSERTION = 1;
        public const int EMT_SNAPSHOT_REQ = 2;
        public const int EMT_MARKET_PICTURE = 3;
        public const int EMT_INDEX_REQUEST_2_BE = 4;
        public const int EMT_NEWS = 5;
        public const int EMT_CLOSING_INDEX = 6;
        public const int EMT_INDEXLIVE = 7;
        public const int EMT_REJECTION = 8;
        public const int EMT_CONTROL_MESSAGE = 9;
        public const int EMT_HIGH_LOW_COST = 10;
        public const int EMT_CURRENCYUPDATE = 11;
        public const int EMT_GREEK_VALUE = 12;
        public const int EMT_PUBLIC_INFORMATION = 13;
        public const int EMT_OPENING_INCIDENT_MESSAGE = 14;
        public const int EMT_INDICATIVE_CLOSING_PRICE = 15;
        public const int EMT_EXCHANGE_MESSAGE = 16;
        public const int EMT_TURNOVER_INDEX = 17;
        public const int EMT_TICKER_AND_TICKER_INDEX_UPDATE = 18;
        public const int EMT_TURNOVER_INFORMATION = 19;
        public const int EMT_FII_INFORMATION = 20;
        public const int EMT_INDEX_REQ_EXCHANGE_2_BE = 21;
        public const int EMT_GOLD_PICTURE = 22;
        public const int EMT_INDICES = 23;
        public const int EMT_SPREAD_SYMBOL = 24;
        public const int EMT_LAST_TRADED_TIME = 25;
        public const int EMT_NAVMESSAGE = 26;
    }
}
