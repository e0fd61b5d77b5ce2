namespace TickerPlant_UI
{
    /// <summary>
    /// The arbitrage watch's kinds and the segments and instrument types of its legs (CfrmArbitrageWatch.ChartMenuAndTitles.cs).
    /// The kinds are its configuration panels (CFrmArbitrageWatchConfiguration: 1 equity, 2 commodity, 3 forex); the
    /// segments and instrument types are the feed's (ENUM_TICKERPLANT_SEGMENT_ID; the TP contributors' forward is 2).
    /// </summary>
    public class CAppGlobals
    {
        public enum enumArbitrageWatchType { ARBITRAGE_WATCH_CASH_FUTURE = 1, ARBITRAGE_WATCH_FUTURE_FUTURE = 2, ARBITRAGE_WATCH_FOREX_FUTURE = 3 }
        public enum enumExchangeNameMCX { MCX = 2 }
        public enum enumExchangeNameBSE { BSE = 3 }
        public enum enumExchangeNameNSE { NSE = 4 }
        public enum enumExchangeNameNCDEX { NCDEX = 9 }
        public enum enumExchangeFeedVendorForex { FORWARD = 17 }
        public enum enumExchangeNameMCXSX { MCXSX = 34 }
        public enum enumExchangeNameNSECUR { NSECUR = 35 }
        public enum enumInstrumentTypeNSEEQ { EQ = 1 }
        public enum enumInstrumentTypeFAONSE { FUTSTK = 2 }
        public enum enumInstrumentTypeFAOMCX { FUTCOM = 1 }
        public enum enumInstrumentTypeFAONCDEX { FUTCOM = 1 }
        public enum enumInstrumentTypeFAOMCXSX { FUTCUR = 1 }
        public enum enumInstrumentTypeFAONSECUR { FUTCUR = 1 }
        public enum enumInstrumentTypeFOREXTIS { FWD = 2 }
    }
}
