namespace BriroDor
{
    /// <summary>
    /// FieldId: names the main program reads as FieldId.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class FieldId
    {
        public const string f_LAST_QTY = "f_LAST_QTY";
        public const string f_BEST_BUY_RATE = "f_BEST_BUY_RATE";
        public const string f_LAST_RATE = "f_LAST_RATE";
        public const string f_LOW_RATE = "f_LOW_RATE";
        public const string f_BEST_SELL_QTY = "f_BEST_SELL_QTY";
        public const string f_SYMBOL = "f_SYMBOL";
        public const string f_ATP = "f_ATP";
        public const string f_INSTRUMENT_ID = "f_INSTRUMENT_ID";
        public const string f_TOTAL_BUY_QTY = "f_TOTAL_BUY_QTY";
        public const string f_BEST_BUY_QTY = "f_BEST_BUY_QTY";
        public const string f_STRIKE_PRICE = "f_STRIKE_PRICE";
        public const string f_EXPIRLEY_DATE = "f_EXPIRLEY_DATE";
        public const string f_BLOCK_DEAL = "f_BLOCK_DEAL";
        public const string f_MessageLength = "f_MessageLength";
        public const string f_HIGH_RATE = "f_HIGH_RATE";
        public const string f_LAST_TIME = "f_LAST_TIME";
        public const string f_OPEN_INTEREST = "f_OPEN_INTEREST";
        public const string f_ExchangeTimestamp = "f_ExchangeTimestamp";
        public const string f_PREVIOUS_CLOSE = "f_PREVIOUS_CLOSE";
        public const string f_OPEN_RATE = "f_OPEN_RATE";
        public const string f_ExchangeCode = "f_ExchangeCode";
        public const string f_MsgCategory = "f_MsgCategory";
        public const string f_FeedType = "f_FeedType";
        public const string f_OPTION_TYPE = "f_OPTION_TYPE";
        public const string f_BEST_SELL_RATE = "f_BEST_SELL_RATE";
        public const string f_CLOSE_RATE = "f_CLOSE_RATE";
        public const string f_FTCode = "f_FTCode";
        public const string f_TOTAL_SELL_QTY = "f_TOTAL_SELL_QTY";
        public const string f_LocalTimestamp = "f_LocalTimestamp";
        public const string f_InstrumentType = "f_InstrumentType";
    }
}
