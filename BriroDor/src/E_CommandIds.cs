namespace BriroDor
{
    /// <summary>
    /// E_CommandIds: names the main program reads as E_CommandIds.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    // The ticker page's "tag=value" profile string (CMDITerminalApp.TickerLMEPlasticAndSteelData.cs): each name is the tag that the other ticker builders (CMDITerminalApp.TickerMCXFAOAndSpotData.cs
    // with literal numbers, CMDITerminalApp.TickerIntlFOREXSpotLMEMetal.cs through TagNames) write at the same place for the same value, as Common's
    // CCommonTagConstants numbers them (segment 100, category 101, instrument type 105, message code 102, time 1011, the
    // empty 103, length 104, FT code 700, symbol 2501, exchange symbol 2561, option type 2542, price/strike multipliers
    // 2562/2563, expiry 1014, strike 2541, buy qty/rate 2509/2508, sell qty/rate 2511/2510, % change 2539, net change
    // 2564, last trade rate 2520, last trade qty 2519, last trade time 1004, volume 2517, open interest 2535, trend 2526,
    // previous close 2565, open/high/low/close 2512-2515, session indicator 2567).
    public static class E_CommandIds
    {
        public const string FID_CMT_MSGSEQ_NO = "2563";
        public const string FID_CMT_NET_PROFIT_LOSS = "2564";
        public const string FID_HT_VOLUME = "2517";
        public const string FID_CMT_USERID = "1014";
        public const string FID_CMT_MESSAGE_SENT_TIME = "1004";
        public const string FID_DATA_LENGTH = "2520";
        public const string FID_CMT_MSG_NUMBER = "2561";
        public const string FID_CMT_SUB_SERVICE_INST_NO = "2513";
        public const string FID_TURN_OVER_IN = "2535";
        public const string FID_CMT_FULLNAME = "2519";
        public const string FID_IT = "105";
        public const string FID_CMT_RELOGIN_PASSWORD = "2510";
        public const string FID_CMT_NORMALISED_ID = "2539";
        public const string FID_SESSION_INDIACTOR = "2567";
        public const string FID_CMT_RELOGIN_PRICE = "2508";
        public const string FID_CMT_RELOGIN_TIME = "2511";
        public const string FID_MC = "101";
        public const string FID_SYM_INST_INDICATOR = "103";
        public const string FID_TIME = "1011";
        public const string FID_TYPE_NO = "102";
        public const string FID_CMT_SERVICE_VECTOR = "2515";
        public const string FID_CMT_MESSAGE = "2541";
        public const string FID_SEGMENT_ID = "100";
        public const string FID_CMT_RELOGIN_QTY = "2509";
        public const string FID_CMT_SUB_SERVICE_ID = "2514";
        public const string FID_CMT_COMP_ID = "2565";
        public const string FID_CMT_INIT_TIME = "2562";
        public const string FID_CMT_INTRNL_MSG_LNGTH = "2542";
        public const string FID_CMT_SERVICE_NAME = "2526";
        public const string FID_CMT_SYMBOL = "2501";
        public const string FID_MESSAGE_LENGHT = "104";
        public const string FID_FT_CODE = "700";
        public const string FID_CMT_SUB_SERVICE_NAME = "2512";
    }
}
