using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Segment ids of the feed, as the logon response's segment privileges (tagInfoFeedSegmentAllowed)
    /// and every message header carry them. CLorvaDexSegmentAllowed turns
    /// them into its per-segment flags. The numbers are the feed's own (1 to 60 as the add-in's
    /// InfoFeedSegmentId lists them; ICEX 66, FBIL 67, NSECOM 68, BSECOM 69, BSE-INX 64 and CMOTS news 62
    /// as the main program's privilege checks use them).
    /// </summary>
    public enum ENUM_TICKERPLANT_SEGMENT_ID
    {
        INVD_SEGMENT_ID = -1,
        MCX = 2,
        BSE = 3,
        NSE = 4,
        COMEX = 5,
        DJNEWS = 6,
        LME = 7,
        NYMEX = 8,
        NCDEX = 9,
        DGCX = 10,
        TICKERWIRE = 11,
        INTLForex = 12,
        FOREX = 12,
        INTLSPOT = 13,
        CMOTS = 14,
        NMCE = 15,
        DFM = 16,
        DOMESTICFOREX = 17,
        BUSINESSSTANDARD = 18,
        PREMIUM_FEATURES = 19,
        REUTERS = 20,
        PTI = 21,
        COMTREND = 22,
        CCIL = 24,
        FIMMDA = 26,
        MUTUALFUND = 28,
        AGRIWATCH = 29,
        MONEYMARKET = 30,
        MCXSX = 34,
        NSECurrency = 35,
        USE = 36,
        ECOIND = 38,
        NSEL = 40,
        Tullett = 41,
        GlobalIndices = 42,
        INSURANCE = 43,
        TICKERWIRECOMP = 44,
        SGX = 45,
        ICE = 46,
        GeneralFeed = 47,
        CBOT = 48,
        CME = 49,
        BURSAMALAYSIA = 50,
        SMX = 52,
        LIFFE = 54,
        GBOT = 55,
        BFX = 56,
        DCE = 57,
        CSE = 59,
        ACE = 60,
        CMOTSNEWS = 62,
        BSEINX = 64,
        ICEX = 66,
        FBIL = 67,
        NSECOM = 68,
        BSECOM = 69
    }

    // Instrument types within a segment, as the segment privileges carry them (the second number of
    // the main program's IsUserPrivilegesAllowed(segment, instrument) checks).
    public enum ENUM_NSE_INSTRUMENTTYPE { EQUITY = 1, DERIVATIVES = 2, BENCHMARK_INDEX_INST = 3, WDM_INST = 4, CORP_BOND_BCAST = 5, DEBT_INST = 6, INDEX = 7 }
    public enum ENUM_NCX_INSTRUMENTTYPE { FAO = 1, IRD = 2 }
    public enum ENUM_BSE_INSTRUMENTTYPE { EQUITY = 1, INDEX = 5 }
    public enum ENUM_MCX_CATEGORY { FUTURE = 1, OPTION = 2 }
    public enum ENUM_COMEX_INSTRUMENTTYPE { EQUITY_FAO = 1 }
    public enum ENUM_DJNEWS_INSTRUMENTTYPE { SAR = 1, COMMODITY = 2, BANKERS = 3 }
    public enum ENUM_LME_INSTRUMENTTYPE { METALS = 1, PLASTICS = 2, STEELS = 3 }
    public enum ENUM_NYMEX_INSTRUMENTTYPE { EQUITY_FAO = 1 }
    public enum ENUM_NCDEX_CATEGORY { FUTURE = 1, OPTION = 2 }
    public enum ENUM_DGCX_CATEGORY { FAO = 1, FNO = 2 }
    public enum ENUM_TICKERWIRE_INSTRUMENTTYPE { EQUITY = 1, COMMODITY = 2 }
    public enum ENUM_TICKERWIRECOMP_INSTRUMENTTYPE { EQUITY = 1, COMMODITY = 2, CURRENCY = 3, OTHERS = 4, NEWS_SOURCE = 5 }
    public enum ENUM_INTLFOREX_CATEGORY { FORWARD = 1, SPOT = 2 }
    public enum ENUM_INTLSPOT_INSTRUMENTTYPE { PRECIOUS_METAL = 1 }
    public enum ENUM_CMOTS_INSTRUMENTTYPE { EQUITY = 1, COMMODITY = 2 }
    public enum ENUM_NMCE_INSTRUMENTTYPE { FAO = 1, SPOT = 2 }
    public enum ENUM_DFM_INSTRUMENTTYPE { EQUITY = 1 }
    public enum ENUM_DOMESTICFOREX_INSTRUMENTTYPE { SPOT = 1, FORWARD = 2, CROSSCURRENCY = 3, FOREX_MIO_IS = 5, TDR = 6 }
    public enum ENUM_BUSINESSSTANDARD_CATEGORY { EQUITY = 1 }
    public enum ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE { CHART_LINKER = 1, IPO_LINKER = 2, INTRADAY_HISTORY_LINKER = 3, WORLD_INDICIES_LINKER = 4 }
    public enum ENUM_REUTERS_INSTRUMENTTYPE { EQUITY = 1, COMMODITY = 2 }
    public enum ENUM_PTI_INSTRUMENTTYPE { EQUITY = 1, COMMODITY = 2 }
    public enum ENUM_COMTREND_CATEGORY { EQUITY = 1, COMMODITY = 2, FOREX = 3 }
    public enum ENUM_CCIL_INSTRUMENTTYPE { NDS_OM = 1, NDS_CALL_MONEY = 2, CBLO = 3, REPO = 4, CALL = 5, BENCHMARK_INDEX = 6, FOREX_SPOT = 7, CROMS = 8 }
    public enum ENUM_AGRIWATCH_INSTRUMENTTYPE { SPOT = 1, NEWS = 2, REPORT = 3 }
    public enum ENUM_MCXSE_INSTRUMENTTYPE { FAO = 1, IRD = 2, EQUITY = 3, DERIVATIVE = 4, DEBT = 5 }
    public enum ENUM_MONEYMARKET_INSTRUMENTTYPE { FOVALUE = 1 }
    public enum ENUM_Tullett_INSTRUMENTTYPE { FOREX_FWD = 1, FOREX_SPOT = 2, MONEY_MARKET = 3, BOND = 4, FXOPTION = 5 }
    public enum ENUM_FIMMDA_INSTRUMENTTYPE { CORPORATEBONDS = 1, BENCHMARK_INDEX = 2 }
    public enum ENUM_FBIL_INSTRUMENTTYPE { BENCHMARK_INDEX = 1 }
    public enum ENUM_SGX_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_GENERALFEED_INSTRUMENTTYPE { MONEYMARKET_RBI = 4, MONEYMARKETS = 5, COMMODITY = 8 }
    public enum ENUM_ICE_INSTRUMENTTYPE { FAO = 1, COMMODITY = 2, EUROPE_FUTURE = 3, EUROPE_COMMODITY = 4 }
    public enum ENUM_CBOT_INSTRUMENTTYPE { FXIDX = 1, COMMODITY = 2 }
    public enum ENUM_CME_INSTRUMENTTYPE { CURFAO = 1, CURIRD = 2 }
    public enum ENUM_BURSAMALAYSIA_INSTRUMENTTYPE { COMMODITYFAO = 1, COMMODITYSPREAD = 2, FINANCIALFAO = 3, FINANCIALSPREAD = 4 }
    public enum ENUM_LIFFE_INSTRUMENTTYPE { FAO = 1, EQ_INDEX = 2, IRD = 3 }
    public enum ENUM_SMX_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_INSURANCE_INSTRUMENTTYPE { INSURANCE = 1 }
    public enum ENUM_MUTUALFUND_INSTRUMENTTYPE { MUTUALFUND = 1 }
    public enum ENUM_GBOT_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_BFX_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_USE_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_ECOIND_INSTRUMENTTYPE { INDIAN = 1, WORLD = 2 }
    public enum ENUM_DCE_INSTRUMENTTYPE { FAO = 1 }
    public enum ENUM_CSE_INSTRUMENTTYPE { EQ = 1 }
    public enum ENUM_ACE_INSTRIMENTTYPE { FAO = 1 }
    public enum ENUM_NSEL_INSTRUMENTTYPE { SPOT = 1 }
    public enum ENUM_CMOTSNEWS_INSTRUMENTTYPE { NEWS = 1 }
    public enum ENUM_BSEINX_INSTRUMENTTYPE { EQUITY = 1 }
    public enum ENUM_ICEX_INSTRUMENTTYPE { FUTURE = 1, SPOT = 2 }
    public enum ENUM_NSECOM_INSTRUMENTTYPE { COMMODITY = 1 }
    public enum ENUM_BSECOM_INSTRUMENTTYPE { COMMODITY = 1 }

    /// <summary>
    /// Which leg an arbitrage pairing puts first (CArbitrageWatchDataInfo's CopyFrom overloads): the
    /// segment ids of the feed that the arbitrage watch passes (BSE 3, NSE 4, MCX 2, NCDEX 9, MCX-SX 34,
    /// the contributors' forex "CSTI" 17).
    /// </summary>
    public enum ENTickerPlantSegments
    {
        ACRONYMMCXFAO = 2,
        ACRONYMBSEEQ = 3,
        ACRONYMNSEEQ = 4,
        ACRONYMNCDEXFAO = 9,
        ACRONYMCSTI = 17,
        ACRONYMMCXSE = 34
    }

    /// <summary>
    /// Instrument types that go with ENTickerPlantSegments: the instrument type of the header of the
    /// leg's message (equity 1, index and commodity futures 1, currency futures 1). Currency options
    /// are 2, so a currency-futures leg never counts as one.
    /// </summary>
    public enum ENInstrumentType
    {
        INSTRUMENTTYPEEQ = 1,
        INSTRUMENTTYPEFUTIDX = 1,
        INSTRUMENTTYPEFUTCUR = 1,
        INSTRUMENTTYPEOPTCUR = 2
    }

    /// <summary>
    /// Kind of message a watch row was last filled from: 1 for a touchline (market picture), the
    /// value the market watch tests m_nMsgType against (index rows are 2).
    /// </summary>
    public enum ENMessageAction
    {
        NEWSNAPSHOTMSG = 1
    }

    public enum TP_UI_MESSAGE_TYPES
    {
        TOUCHLINE = 1
    }
}
