namespace BriroDor
{
    /// <summary>
    /// EMarketTerminalTokens: names the main program reads as EMarketTerminalTokens.X and no file holds (written from their callers, GUIDE
    /// "small names that differ"). Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EMarketTerminalTokens
    {
        public const string EF_TRAN_CODE = "EF_TRAN_CODE";
        public const string EF_SELL_QTY = "EF_SELL_QTY";
        public const string EF_EXCHG_CODE = "EF_EXCHG_CODE";
        public const string EF_EXPIRY = "EF_EXPIRY";
        public const string EF_QUOTATION_SIZE = "EF_QUOTATION_SIZE";
        public const string EF_WAP = "EF_WAP";
        public const string EF_INSTRUMENT_TYPE = "EF_INSTRUMENT_TYPE";
        public const string EF_VOLUME_TRADED_TODAY = "EF_VOLUME_TRADED_TODAY";
        public const string EF_PREVIOUS_CLOSE_PRICE = "EF_PREVIOUS_CLOSE_PRICE";
        public const string EF_OPEN_PRICE = "EF_OPEN_PRICE";
        public const string EF_FIELD_TRAN_CODE = "EF_FIELD_TRAN_CODE";
        public const string EF_SYMBOL = "EF_SYMBOL";
        public const int EF_SEQUENCE = 1;
        public const string EF_MSG_LENGTH = "EF_MSG_LENGTH";
        public const string EF_STRIKE = "EF_STRIKE";
        public const string EF_OPEN_INTEREST = "EF_OPEN_INTEREST";
        public const string EF_LAST_TRADE_TIME = "EF_LAST_TRADE_TIME";
        public const string EF_RECORD_TYPE = "EF_RECORD_TYPE";
        public const string EF_MSG_CAT = "EF_MSG_CAT";
        public const string EF_MSG_SEG_ID = "EF_MSG_SEG_ID";
        public const string EF_DECIMAL_POSITION = "EF_DECIMAL_POSITION";
        public const string EF_LOW_PRICE = "EF_LOW_PRICE";
        public const string EF_BUY_PRICE = "EF_BUY_PRICE";
        public const string EF_CLOSE_PRICE = "EF_CLOSE_PRICE";
        public const string EF_UPCOUNTER = "EF_UPCOUNTER";
        public const string EF_SELL_PRICE = "EF_SELL_PRICE";
        public const string EF_OPTION_TYPE = "EF_OPTION_TYPE";
        public const string EF_UNDERLYING_IDENTIFIER = "EF_UNDERLYING_IDENTIFIER";
        public const string EF_LAST_TRADE_PRICE = "EF_LAST_TRADE_PRICE";
        public const string EF_QUOTATION_UNIT = "EF_QUOTATION_UNIT";
        public const string EF_HIGH_PRICE = "EF_HIGH_PRICE";
        public const string EF_TICKER_CHANGED_TIME = "EF_TICKER_CHANGED_TIME";
        public const string EF_BATCH_NO = "EF_BATCH_NO";
        public const string EF_BUY_QTY = "EF_BUY_QTY";
        public const string EF_MULTIPLIER = "EF_MULTIPLIER";
        public const string EF_UNIQUE_IDENTIFIER = "EF_UNIQUE_IDENTIFIER";
        public const string EF_INSTRUMENT_IDENTIFIER = "EF_INSTRUMENT_IDENTIFIER";
    }
}
