namespace TickerPlant_Common
{
    /// <summary>
    /// TagNames: the tag numbers of the ticker page's "tag=value|tag=value" profile string, as the FX-spot and metal ticker
    /// builders (CMDITerminalApp.TickerIntlFOREXSpotLMEMetal.cs) name them. Only the main program reads them. Each is the tag that the other ticker
    /// builders (CMDITerminalApp.TickerMCXFAOAndSpotData.cs, CMDITerminalApp.TickerCCILCROMSTullettFOREXFwd.cs, CMDITerminalApp.TickerTullettSpotMMBondData.cs) write with a literal number at the same place and for the same value, so every
    /// builder feeds the page the same fields; the numbers are Common's CCommonTagConstants.
    /// </summary>
    public static class TagNames
    {
        /// <summary>Separator between two tag=value fields.</summary>
        public const char m_Delimeter = '|';

        // Applet header: "10=0|11=|12=0" (CMDITerminalApp.TickerMCXFAOAndSpotData.cs).
        public const int m_nMsgNumber = CCommonTagConstants.TERMINAL_APPLETERRORFLAG_TAGNO;                  // 10
        public const int m_nTransactionCode = CCommonTagConstants.TERMINAL_APPLETERRORMSG_TAGNO;             // 11
        public const int m_nRecordType = CCommonTagConstants.TERMINAL_APPLETCONNECTIONOPEN_TAGNO;            // 12

        // Message header.
        public const int m_nSegmentType = CCommonTagConstants.TERMINAL_SEGMENTID_TAGNO;                      // 100 segment id
        public const int m_nInstrumentType = CCommonTagConstants.TERMINAL_MSGCATEGORY_TAGNO;                 // 101 message category
        public const int m_nMsgTradingSessionID = CCommonTagConstants.TERMINAL_MSGCODE_TAGNO;                // 102 message code (tick type)
        public const int m_nTimeSinceLastUpdate = CCommonTagConstants.TERMINAL_MSGVERSION;                   // 103 (sent empty)
        public const int m_nMsgLength = CCommonTagConstants.TERMINAL_MSGLENGTH;                              // 104
        public const int m_nCategoryIndustryCode = CCommonTagConstants.TERMINAL_INSTRUMENTTYPE_TAGNO;        // 105 instrument type
        public const int m_nLastTradedDate = CCommonTagConstants.TERMINAL_TIMESTAMP_TAGNO;                   // 1011 time stamp
        public const int m_nFeedTypeTag = CCommonTagConstants.TERMINAL_FTCODE_TAGNO;                         // 700 FT code

        // Scrip.
        public const int m_nSecurityIdTag = CCommonTagConstants.TERMINAL_SYMBOL_TAGNO;                       // 2501 symbol
        public const int m_nAltSecIdTag = CCommonTagConstants.TERMINAL_EXCHANGESYMBOL_TAGNO;                 // 2561 exchange symbol
        public const int m_nAltSecIdSourceTag = CCommonTagConstants.TERMINAL_CONTRIBUTOR_CODE;               // 2568 contributor
        public const int m_nAltSecIdSourceTag1 = CCommonTagConstants.TERMINAL_REGION_CODE;                   // 2569 region
        public const int m_nAltSecIdSourceTag2 = CCommonTagConstants.TERMINAL_CITY_CODE;                     // 2570 city
        public const int m_nSecurityDesc = CCommonTagConstants.TERMINAL_PRICEMULTIPLIER_TAGNO;               // 2562 price multiplier
        public const int m_nSecurityStatus = CCommonTagConstants.TERMINAL_STRIKEPRICEMULTIPLIER_TAGNO;       // 2563 strike multiplier
        public const int m_nSecuritySeries = CCommonTagConstants.TERMINAL_OPTIONTYPE_TAGNO;                  // 2542 option type
        public const int m_nPriceDate = CCommonTagConstants.TERMINAL_EXPIRYDATE_TAGNO;                       // 1014 expiry date
        public const int m_nHigh = CCommonTagConstants.TERMINAL_STRIKEPRICE_TAGNO;                           // 2541 strike price

        // Quote.
        public const int m_nQuoteRateBuy = CCommonTagConstants.TERMINAL_BUYRATE_TAGNO;                       // 2508
        public const int m_nQuoteRateSell = CCommonTagConstants.TERMINAL_SELLRATE_TAGNO;                     // 2510
        public const int m_nLow = CCommonTagConstants.TERMINAL_SELLQTY_TAGNO;                                // 2511 sell quantity
        public const int m_nTradeDealPrice = CCommonTagConstants.TERMINAL_LASTTRADEPRICE_TAGNO;              // 2520
        public const int m_nActualOpenPosition = CCommonTagConstants.TERMINAL_LASTTRADEQTY_TAGNO;            // 2519
        public const int m_nTradingTime = CCommonTagConstants.TERMINAL_LASTUPDATETIME_TAGNO;                 // 1004
        public const int m_OpenPrice = CCommonTagConstants.TERMINAL_TOTALTRADEDVOLUME_TAGNO;                 // 2517 traded volume
        public const int m_DeletedNegPrice = CCommonTagConstants.TERMINAL_OPENINTEREST_TAGNO;                // 2535 open interest
        public const int m_nOptionStriker = CCommonTagConstants.TERMINAL_TREND_TAGNO;                        // 2526 trend
        public const int m_nOpenRate = CCommonTagConstants.TERMINAL_OPENPRICE_TAGNO;                         // 2512
        public const int m_nHighRate = CCommonTagConstants.TERMINAL_HIGHPRICE_TAGNO;                         // 2513
        public const int m_nLowRate = CCommonTagConstants.TERMINAL_LOWPRICE_TAGNO;                           // 2514
        public const int m_nCloseRate = CCommonTagConstants.TERMINAL_CLOSEPRICE_TAGNO;                       // 2515
        public const int m_nSessionIndicator = CCommonTagConstants.TERMINAL_SESSIONINDICATOR_TAGNO;          // 2567
    }
}
