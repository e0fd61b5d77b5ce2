namespace BriroDor
{
    /// <summary>
    /// EMarketTerminalTokens: names the main program reads as EMarketTerminalTokens.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    // The ticker page's "tag=value" profile string (CMDITerminalApp.TickerACEFAONSELSPOTClear.cs): the builder writes the same fields in the same order as
    // CMDITerminalApp.TickerMCXFAOAndSpotData.cs's first builder does with literal tags ("10=0|11=|12=0|100=...|1004=<the record's time>|..."), so each name
    // is that tag (Common's CCommonTagConstants numbers; the multiplier 2562 as TagNames; the unique identifier
    // TERMINAL_UNIQUE_IDENTIFIER_TAGNO 4034, the instrument identifier 2545).
    public static class EMarketTerminalTokens
    {
        public const string EF_TRAN_CODE = "12";
        public const string EF_SELL_QTY = "2511";
        public const string EF_EXCHG_CODE = "102";
        public const string EF_EXPIRY = "1014";
        public const string EF_QUOTATION_SIZE = "2537";
        public const string EF_WAP = "2534";
        public const string EF_INSTRUMENT_TYPE = "105";
        public const string EF_VOLUME_TRADED_TODAY = "2517";
        public const string EF_PREVIOUS_CLOSE_PRICE = "2565";
        public const string EF_OPEN_PRICE = "2512";
        public const string EF_FIELD_TRAN_CODE = "700";
        public const string EF_SYMBOL = "2501";
        public const int EF_SEQUENCE = 10;
        public const string EF_MSG_LENGTH = "104";
        public const string EF_STRIKE = "2541";
        public const string EF_OPEN_INTEREST = "2535";
        public const string EF_LAST_TRADE_TIME = "2519";
        public const string EF_RECORD_TYPE = "11";
        public const string EF_MSG_CAT = "101";
        public const string EF_MSG_SEG_ID = "100";
        public const string EF_DECIMAL_POSITION = "2518";
        public const string EF_LOW_PRICE = "2514";
        public const string EF_BUY_PRICE = "2508";
        public const string EF_CLOSE_PRICE = "2515";
        public const string EF_UPCOUNTER = "1011";
        public const string EF_SELL_PRICE = "2510";
        public const string EF_OPTION_TYPE = "2542";
        public const string EF_UNDERLYING_IDENTIFIER = "2548";
        public const string EF_LAST_TRADE_PRICE = "2520";
        public const string EF_QUOTATION_UNIT = "2549";
        public const string EF_HIGH_PRICE = "2513";
        public const string EF_TICKER_CHANGED_TIME = "103";
        public const string EF_BATCH_NO = "1004";
        public const string EF_BUY_QTY = "2509";
        public const string EF_MULTIPLIER = "2562";
        public const string EF_UNIQUE_IDENTIFIER = "4034";
        public const string EF_INSTRUMENT_IDENTIFIER = "2545";
    }
}
