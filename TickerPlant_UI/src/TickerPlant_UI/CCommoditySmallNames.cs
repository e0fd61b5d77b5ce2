using System;

namespace TickerPlant_UI
{
    // Segment and instrument ids that the commodity and LME windows read under names of their own (each name is
    // used by these windows only). No file declares them; their values are the feed's ids, as
    // CCommonConstants.TerminalMessageSegment and CCommonFunctions.GetStringForSegment give them (MCX 2, BSE 3,
    // NSE 4, COMEX 5, LME 7, NYMEX 8, NCDEX 9, NMCE 15, MCX-SX 34, NCX 35, USE 36, SGX 45, CBOT 48, CME 49,
    // BSECOM 69), and the commodity instrument types of CCommonConstants (future 1, spot 2) and of the LME feed
    // (CFeedEnums: metal 1, plastic 2, steel 3).

    /// <summary>
    /// The exchanges of the unusual crashers window's exchange combo (CFrmCommodityUnusualCrashers). INDICES, the
    /// first entry, stands for MCX, the one commodity exchange the list otherwise lacks; US, a case that fills
    /// nothing, for CME.
    /// </summary>
    public enum CExchange
    {
        INDICES = 2,
        COMEX = 5,
        LME = 7,
        NYMEX = 8,
        NCDEX = 9,
        NMCE = 15,
        MCX_SX = 34,
        USE = 36,
        SGX = 45,
        US = 49,
        BSECOM = 69
    }

    /// <summary>
    /// Instrument types the unusual crashers window checks privileges with: the futures of a commodity segment
    /// (1), LME metal (1) and steel (3).
    /// </summary>
    public enum CExchangeInstrument
    {
        INDICES_FUTURE = 1,
        COMEX_FUTURE = 1,
        NYMEX_FUTURE = 1,
        NCDEX_FUTURE = 1,
        NMCE_FUTURE = 1,
        BSECOM_FUTURE = 1,
        LME_METAL = 1,
        LME_STEEL = 3
    }

    /// <summary>
    /// What IsExchangePrivilegeAllowed returns for an allowed exchange (1, as the other windows compare it).
    /// </summary>
    public static class CTPUIConstants
    {
        public const short Allowed = 1;
    }

    /// <summary>
    /// The commodity trends window's exchanges (CFrmCommodityTrends): FUTURE the futures commodity exchange MCX,
    /// MCDX the commodity exchange NCDEX (its print header lists MCX, NCDEX, COMEX, NYMEX and LME).
    /// </summary>
    public static class Global
    {
        public enum tagSegment
        {
            FUTURE = 2,
            COMEX = 5,
            LME = 7,
            NYMEX = 8,
            MCDX = 9,
            CBOT = 48
        }

        public enum tagInstrument
        {
            FUTURES = 1
        }

        // Log level the market depth window hands CErrorLog.WriteLog for a failed settings read: the
        // critical level (1, as CConstants.LogLevel.CRITICAL).
        public enum tagErrorLevel
        {
            FORCEFULLY_TERMINATE_APPLICATION = 1
        }
    }

    /// <summary>
    /// The commodity market statistics window's exchanges (CFrmCommodityMarketStatistics) and the instrument
    /// types it checks: futures (1) and, for NCDEX, spot (2).
    /// </summary>
    public static class CTPEquityIndices
    {
        public enum en_TPEquityIndices
        {
            enInstrumentTypeNSE = 4,
            enInstrumentTypeNCDEX = 9,
            enExchangeTypeMCXSX = 34,
            enPrivilageTypeMCX = 1,
            enPrivilageTypeNCDEX = 1,
            enPrivilageTypeNCDEXSpot = 2
        }
    }

    public static class CMCX
    {
        public enum en_MCX
        {
            enInstrumentTypeMCX = 2
        }

        // The host message codes of the MCX touchline and index classes (CMCXConstants.TerminalMCXMsgTypes), which
        // the main program (046) switches a message's GetMsgCode() on.
        public static class MCXMsgCode
        {
            public const int TOUCHLINE = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXMsgTypes.TERMINAL_MCX_TOUCHLINE_MSG_CODE;
            public const int INDICES = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXMsgTypes.TERMINAL_MCX_INDEX_MSG_CODE;
        }
    }

    public static class CNCX
    {
        public enum en_NCX
        {
            enExchange_Type_NCX = 35
        }

        // What the main program (046) switches an NCX (NSE currency) message on: its segment id, the instrument types
        // of the FAO and IRD scrips (CNCXConstants' INFOFEED_NCX_FAO_INST / _IRD_INST) and the host message codes of the
        // touchline and open interest classes (CNCXConstants.TerminalNCXMsgTypes).
        public const int ExchSegment = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency;

        public static class InstrumentType
        {
            public const int FUTCUR = 1;
            public const int IRD = 2;
        }

        public static class MsgCode
        {
            public const int TOUCHLINE = (int)TickerPlant_NCX.CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCX_TOUCHLINE_MSG_CODE;
            public const int OI = (int)TickerPlant_NCX.CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE;
        }
    }

    /// <summary>
    /// The request segments of the market statistics window (m_ExchangeSegmentID).
    /// </summary>
    public enum enumExchange
    {
        MCX = 2,
        COMEX = 5,
        NYMEX = 8,
        NCDEX = 9,
        BSECOM = 69
    }

    /// <summary>
    /// Segments of the surveillance indices the mandi spot report's keys carry (BSE, NSE, MCX-SX).
    /// </summary>
    public enum exchangeType
    {
        EXCHANGE_BSESURVINDEX = 3,
        EXCHANGE_NSESURVINDEX = 4,
        EXCHANGE_MCX_SXSURVINDEX = 34
    }

    /// <summary>
    /// The commodity underlying window's segment look-ups: GetPredefineValue gives the id of a segment.
    /// </summary>
    public static class CFutcom
    {
        public enum enmSegment
        {
            FUTCOM = 2
        }

        public enum enmInstrumentType
        {
            FUTCOM = 1
        }

        public static int GetPredefineValue(enmSegment f_enmSegment)
        {
            return (int)f_enmSegment;
        }
    }

    public static class CNCDEX
    {
        public enum enmSegment
        {
            NCDEX_COMDTY = 9
        }

        public enum enmInstrumentType
        {
            FUTCOM = 1
        }

        public static int GetPredefineValue(enmSegment f_enmSegment)
        {
            return (int)f_enmSegment;
        }
    }

    public static class CNSE
    {
        public enum enmSegment
        {
            NSEFO = 4
        }

        public static int GetPredefineValue(enmSegment f_enmSegment)
        {
            return (int)f_enmSegment;
        }
    }

    // The LME instrument types (CFeedEnums: metal 1, plastic 2, steel 3) under the LME windows' names; the
    // evening evaluation keys FUTEQ rows as it keys plastic, a third type: steel.
    public enum LME_INSTRUMENT_TYPE
    {
        METAL = 1,
        PLASTIC = 2,
        STEEL = 3
    }

    public enum eINSTRUMENT_TYPES
    {
        INSTTYPE_METAL = 1,
        INSTTYPE_PLASTIC = 2,
        INSTTYPE_FUTEQ = 3
    }

    public enum COMMODITY_INSTRUMENT_TYPE
    {
        METALS = 1,
        PLASTICS = 2,
        STEEL = 3
    }
}

namespace TickerPlant_UI
{
    // The exchange types the commodity market statistics window hands with a row's key (f_nType): the segment ids
    // of the exchanges its combo names (MCX 2, COMEX 5, NYMEX 8, NCDEX 9, NMCE 15, SMX 52, LIFFE 54, ACE 60,
    // BSECOM 69), one small enum a name as the window reads them.
    public enum EnumTPILLMCXExchangeType { MCX_EXCHANGE_TYPE = 2 }
    public enum EnumTPILLCOMEXExchangeType { COMEX_EXCHANGE_TYPE = 5 }
    public enum EnumTPILLNYMEXExchangeType { NYMEX_EXCHANGE_TYPE = 8 }
    public enum EnumTPILLNCDEXExchangeType { NCDEX_EXCHANGE_TYPE = 9 }
    public enum EnumTPILLNMCEExchangeType { NMCE_EXCHANGE_TYPE = 15 }
    public enum EnumExchangeType { SMX_EXCHANGE_TYPE = 52 }
    public enum EnumTPILLLIFFEExchangeType { LIFFE_EXCHANGE_TYPE = 54 }
    public enum EnumTPILLACEExchangeType { ACE_EXCHANGE_TYPE = 60 }
    public enum EnumTPILLBSECOMExchangeType { BSECOM_EXCHANGE_TYPE = 69 }
}
