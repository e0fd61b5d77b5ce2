namespace BriroDor
{
    /// <summary>
    /// The privilege checks' names (IsUserPrivilegesAllowed((int)TickerPlant.SEGMENT, TickerPlant.SEGMENT_INSTRUMENT) ==
    /// (int)TickerPlant.NO_PERMISSION): a segment's name is the feed's segment id (ENUM_TICKERPLANT_SEGMENT_ID), a segment
    /// and instrument its instrument type within the segment (as CTickerPlantSegment), NO_PERMISSION the check's 0 (the
    /// privilege is not given, as the other checks compare with 0); ERRORLOG the application log (1). BCX has no segment
    /// id of its own: 80, as CTickerPlantAssetType.BCX. CMDITerminalApp.CSEEQIndexAndNewsTicker.cs names the class LorvaDex (one word with TickerPlant).
    /// </summary>
    public static class TickerPlant
    {
        // CMDITerminalApp.CSEEQIndexAndNewsTicker.cs reads the CSE indices' instrument type as LorvaDex.IndicesManual (the same class under its first name): 1.
        public const int IndicesManual = 1;
        public const int ACE = 60;
        public const int ACE_FAO = 1;
        public const int BCX = 80;
        public const int BCX_FAO = 1;
        public const int BFX = 56;
        public const int BFX_FAO = 1;
        public const int BSE = 3;
        public const int BSEINX = 64;
        public const int BSEINX_INDICES = 1;
        public const int BSE_EQ = 1;
        public const int BURSAMALAYSIA = 50;
        public const int BURSAMALAYSIA_COMMODITY_FAO = 1;
        public const int BURSAMALAYSIA_COMMODITY_SPREAD = 2;
        public const int BURSAMALAYSIA_FINANCIAL_FAO = 3;
        public const int BURSAMALAYSIA_FINANCIAL_SPREAD = 4;
        public const int CCIL = 24;
        public const int CCIL_CBLO = 3;
        public const int CCIL_CROMS = 8;
        public const int CCIL_RBINDSCALLMONEY = 2;
        public const int CCIL_RBINDSOM = 1;
        public const int CME = 49;
        public const int CME_CUR_FAO = 1;
        public const int CME_CUR_IRD = 2;
        public const int COMEX = 5;
        public const int COMEX_FAO = 1;
        public const int CSE = 59;
        public const int CSE_EQ = 1;
        public const int CSE_NORMAL = 1;
        public const int DCE = 57;
        public const int DCE_FAO = 1;
        public const int DGCX = 10;
        public const int DGCX_FAO = 1;
        public const int DGCX_FNO = 2;
        public const int ERRORLOG = 1;
        public const int GBOT = 55;
        public const int GBOT_FAO = 1;
        public const int ICE = 46;
        public const int ICEX = 66;
        public const int ICEX_FAO = 1;
        public const int ICE_EUROPECOMMODITY = 4;
        public const int ICE_FUTURES = 1;
        public const int LIFFE = 54;
        public const int LIFFE_FAO = 1;
        public const int LME = 7;
        public const int LME_MET = 1;
        public const int LME_PLA = 2;
        public const int LME_STE = 3;
        public const int MCX = 2;
        public const int MCXSE_EQ = 3;
        public const int MCX_FAO = 1;
        public const int MCX_SE = 34;
        public const int MCX_SE_DER = 4;
        public const int MCX_SE_FAO = 1;
        public const int MCX_SPOT = 3;
        public const int NCDEX = 9;
        public const int NCDEX_FAO = 1;
        public const int NCDEX_SPOT = 2;
        public const int NCX = 35;
        public const int NCX_FAO = 1;
        public const int NMCE = 15;
        public const int NMCE_FAO = 1;
        public const int NO_PERMISSION = 0;
        public const int NSE = 4;
        public const int NSE_CORPBOND = 5;
        public const int NSE_EQ = 1;
        public const int NSE_FAO = 2;
        // The market type of NSE's normal market, as every NSE request and touchline carries it ('N'; CMDITerminalApp.ArbitrageWatchPortfolioNode.cs, CMDITerminalApp.MarketWatchAddOptionsScrip.cs).
        public const int NSE_NORMAL = 'N';
        public const int NSE_WDM = 4;
        public const int NYMEX = 8;
        public const int NYMEX_FAO = 1;
        public const int SGX = 45;
        public const int SGX_FAO = 1;
        public const int SMX = 52;
        public const int SMX_FAO = 1;
    }
}
