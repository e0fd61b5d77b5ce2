namespace BriroDor
{
    /// <summary>
    /// (CLorvaDexAssetType in the first form of CMDITerminalApp.PortfolioWithoutBCast.cs; the class is written under its TickerPlant form.)
    /// The first number of the privilege checks (IsUserPrivilegesAllowed(segment, instrument)) and of the workspace rows
    /// (CMDITerminalApp.PortfolioWithoutBCast.cs): the feed's segment ids (ENUM_TICKERPLANT_SEGMENT_ID). BCX, BSE currency derivatives,
    /// custom indices, ICE F&amp;O, NSE money market and spread symbols have no segment id of their own in any file: 80 and up.
    /// </summary>
    public static class CTickerPlantAssetType
    {
        public const int ACE = 60;
        public const int BCX = 80;
        public const int BFX = 56;
        public const int BSE_CD = 81;
        public const int BSE_EQ = 3;
        public const int BSE_INX = 64;
        public const int BURSAMALAYSIA = 50;
        public const int CBOT = 48;
        public const int CCIL = 24;
        public const int CME = 49;
        public const int COMEX = 5;
        public const int CSE = 59;
        public const int CUSTOM_INDICES = 82;
        public const int DCE = 57;
        public const int DGCX = 10;
        public const int ECOIND = 38;
        public const int FBIL = 67;
        public const int FIMMDA = 26;
        public const int GBOT = 55;
        public const int GENERAL_FEED = 47;
        public const int GLOBAL_INDICES = 42;
        public const int ICE = 46;
        public const int ICE_FAO = 83;
        public const int INSURANCE = 43;
        public const int INTL_FOREX = 12;
        public const int LIFFE = 54;
        public const int LME = 7;
        public const int MCX_FAO = 2;
        public const int MCX_SE = 34;
        public const int MF = 28;
        public const int NCDEX_FAO = 9;
        public const int NCX = 35;
        public const int NMCE = 15;
        public const int NSE = 4;
        public const int NSEL = 40;
        public const int NSE_COM = 68;
        public const int NSE_MM = 84;
        public const int NYMEX = 8;
        public const int PRECIOUS_METAL = 13;
        public const int SGX = 45;
        public const int SMX = 52;
        public const int SPREAD_SYMBOL = 85;
        public const int TP_CONTRIBUTORS = 17;
        public const int TULLETT = 41;
    }

    /// <summary>
    /// (CLorvaDexSegment in the first form of CMDITerminalApp.PortfolioWithoutBCast.cs.)
    /// The second number of the same checks: the instrument type within the segment, as the ENUM_..._INSTRUMENTTYPE enums of
    /// TickerPlant_UI give them (NSE equity 1, derivatives 2, WDM 4, index 7; CCIL NDS-OM 1 ... CROMS 8; Tullett forward 1,
    /// spot 2, money 3, bond 4, FX option 5; LME metal 1, plastic 2, steel 3 ...). Names no enum gives (NSE gold, STIR and money
    /// market, the contributors' six forex data sets, MCX and NCDEX spot 3, ICE spot 5) are chosen distinct within their segment.
    /// </summary>
    public static class CTickerPlantSegment
    {
        public const int ACE_FO = 1;
        public const int BCX_FAO = 1;
        public const int BFX_FAO = 1;
        public const int BSE_CD = 2;
        public const int BSE_EQ = 1;
        public const int BSE_INDEX = 5;
        public const int BSE_INX = 1;
        public const int BURSA_COMMODITY_FUTURES = 1;
        public const int BURSA_COMMODITY_SPREAD_FUTURES = 2;
        public const int BURSA_STOCK_FUTURES = 3;
        public const int BURSA_STOCK_SPREAD_FUTURES = 4;
        public const int CBOT_COMMODITY = 2;
        public const int CBOT_FXIDX = 1;
        public const int CCIL_CALL = 5;
        public const int CCIL_CBLO = 3;
        public const int CCIL_CROMS = 8;
        public const int CCIL_FOREX_SPOT = 7;
        public const int CCIL_RBINDS_CALLMONEY = 2;
        public const int CCIL_RBINDS_OM = 1;
        public const int CCIL_REPO = 4;
        public const int CME_CUR_FAO = 1;
        public const int CME_CUR_IRD = 2;
        public const int COMEX_FAO = 1;
        public const int CSE_EQ = 1;
        public const int CUSTOM_INDICES = 1;
        public const int DCE_FAO = 1;
        public const int DGCX_FAO = 1;
        public const int DGCX_FNO = 2;
        public const int ECOIND_IN = 1;
        public const int ECOIND_US = 3;
        public const int ECOIND_WORLD = 2;
        public const int FBIL_REF_RATE = 1;
        public const int FIMMDA_BENCH_INDEX = 2;
        public const int FOREX_FWD = 1;
        public const int FOREX_SPOT = 2;
        public const int GBOT_FAO = 1;
        public const int ICE_COMMODITY = 2;
        public const int ICE_EUROPE = 3;
        public const int ICE_EUROPE_SX = 4;
        public const int ICE_FNO = 1;
        public const int ICE_FUTURES = 1;
        public const int ICE_SPOT = 5;
        public const int INDICES_COMDTY = 1;
        public const int INSURANCE = 1;
        public const int LIFFE_FAO = 1;
        public const int MCX_FNO = 1;
        public const int MCX_SE_CURRENCY = 10;
        public const int MCX_SE_DEBT = 5;
        public const int MCX_SE_DER = 4;
        public const int MCX_SE_EQ = 3;
        public const int MCX_SE_FO = 1;
        public const int MCX_SPOT = 3;
        public const int METAL = 1;
        public const int MF = 1;
        public const int MONEY_MARKET = 3;
        public const int NCDEX_FNO = 1;
        public const int NCDEX_SPOT = 3;
        public const int NCX_FNO = 1;
        public const int NCX_SPOT = 3;
        public const int NMCE_FUTURES = 1;
        public const int NSEL_SPOT = 1;
        public const int NSE_COM_FAO = 1;
        public const int NSE_EQ = 1;
        public const int NSE_FO = 2;
        public const int NSE_FO_GOLD = 8;
        public const int NSE_FO_INDEX = 7;
        public const int NSE_FO_STIR = 9;
        public const int NSE_FO_WDM = 4;
        public const int NSE_INDEX = 7;
        public const int NSE_MM = 6;
        public const int NYMEX_FAO = 1;
        public const int PLASTIC = 2;
        public const int PRECIOUS_METAL = 1;
        public const int RBI_REF_RATE = 4;
        public const int SGX_FAO = 1;
        public const int SMX_FAO = 1;
        public const int SPREAD_SYMBOL = 1;
        public const int STEEL = 3;
        public const int TPC_FOREX_DATA1 = 1;
        public const int TPC_FOREX_DATA2 = 2;
        public const int TPC_FOREX_DATA3 = 3;
        public const int TPC_FOREX_DATA4 = 4;
        public const int TPC_FOREX_DATA5 = 5;
        public const int TPC_FOREX_DATA6 = 6;
        public const int TULLETT_BONDS = 4;
        public const int TULLETT_FORWARDS = 1;
        public const int TULLETT_MONEY = 3;
        public const int TULLETT_POINTOPTION = 5;
        public const int TULLETT_SPOTS = 2;
    }
}
