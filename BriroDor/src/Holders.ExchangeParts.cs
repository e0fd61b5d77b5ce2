// Small holders the main program reads under an exchange part's namespace (TickerPlant_NSE.CNSEControlBroadcastTypes.X ...)
// and no part declares; only 046 reads them, so they are written here, in the namespace the callers name.
namespace TickerPlant_TPContributors
{
    /// <summary>
    /// TPDefines: names the main program reads as TickerPlant_TPContributors.TPDefines.X (and some files as TPDefines.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class TPDefines
    {
        // TickerPlant_TPContributors' segment (17) and instrument types (cross currency 3, MIOIS 5: ENUM_TP_INSTRUMENT_TYPE,
        // as its stores key them); the lengths are the sizes of the scrip detail's and touchline's byte fields (CMDITerminalApp.TPContributorCrossCurrencyAndMIOIS.cs copies them)
        public const int INFO_FEED_TP_CONTRIBUTOR_SEGMENT_ID = 17;
        public const int INFO_FEED_TP_CONTRIBUTOR_INSTRUMENT_TYPE_3 = 3;
        public const int INFO_FEED_TP_CONTRIBUTOR_COMPOSITE_SYMBOL_LANGTH = 41;
        public const int INFO_FEED_TP_CONTRIBUTOR_MIOIS_INSTRUMENT_TYPE = 5;
        public const int INFO_FEED_TP_CONTRIBUTOR_TICKERPLANT_EXCHANGE_SYMBOL_LENGTH = 21;
        public const int INFO_FEED_TP_CONTRIBUTOR_DESCRIPTION_LANGTH = 65;
        public const int INFO_FEED_TP_CONTRIBUTOR_SHORT_SYMBOL_LENGTH = 11;
        public const int INFO_FEED_TP_CONTRIBUTOR_UNIQUE_SYMBOL_LENGTH = 26;
    }

    /// <summary>
    /// enumInstrumentSubTypeIndex: names the main program reads as TickerPlant_TPContributors.enumInstrumentSubTypeIndex.X (and some files as enumInstrumentSubTypeIndex.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumInstrumentSubTypeIndex
    {
        public const int CROSS_CURRENCY_SPOT = 1;
        public const int FOREX_MIFOR = 2;
        public const int FWD_HEDGING = 3;
        public const int SPOT = 4;
        public const int TDR = 6;
    }
}

namespace TickerPlant_NSE
{
    /// <summary>
    /// CNSEControlBroadcastTypes: names the main program reads as TickerPlant_NSE.CNSEControlBroadcastTypes.X (and some files as CNSEControlBroadcastTypes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNSEControlBroadcastTypes
    {
        public const int TERMINAL_BCAST_FIXED_INSTANCE_ADD_PROFILE = 1;
        public const int TERMINAL_BCAST_NONFIXED_INSTANCE_ADD = 2;
        public const int TERMINAL_BCAST_FIXED_INSTANCE_ADD = 3;
    }

    /// <summary>
    /// CNSEControlBroadcastMsgCodes: names the main program reads as TickerPlant_NSE.CNSEControlBroadcastMsgCodes.X (and some files as CNSEControlBroadcastMsgCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNSEControlBroadcastMsgCodes
    {
        public const int MSG_CODE_FEED_NSEEQ_BROADCAST_PROFILE_REQUEST = 1;
        public const int MSG_CODE_FEED_NSEEQ_BROADCAST_DELETE_PROFILE_REQUEST = 2;
        public const int MSG_CODE_FEED_NSEEQ_MAX_PROFILE_REQUEST = 3;
        public const int MSG_CODE_FEED_NSEEQ_BROADCAST_PROFILE_REQUEST_DELETE = 4;
    }

    /// <summary>
    /// MBPMSG_TYPE: names the main program reads as TickerPlant_NSE.MBPMSG_TYPE.X (and some files as MBPMSG_TYPE.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MBPMSG_TYPE
    {
        public const int ALL_DEL_BCAST_ON_DEM_LME_METAL_MSG = 1;
        public const int ALL_CNTRL_BCAST_ON_DEM_LME_METAL_MSG = 2;
    }
}

namespace TickerPlant_LME
{
    /// <summary>
    /// INSTRUMENT_TYPES_UNION_VALUES: names the main program reads as TickerPlant_LME.INSTRUMENT_TYPES_UNION_VALUES.X (and some files as INSTRUMENT_TYPES_UNION_VALUES.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class INSTRUMENT_TYPES_UNION_VALUES
    {
        public const int INSTRUMENT_TYPE_METAL = 1; // the feed's LME metal, as the callers say ("// 1") and the windows' keys (7|1|...) are
        public const int INSTRUMENT_TYPE_PLASTIC = 2;
    }
}

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// CMCXSE_Constants: names the main program reads as TickerPlant_MCX_SE.CMCXSE_Constants.X (and some files as CMCXSE_Constants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSE_Constants
    {
        public const int PROFILE_REQUEST_BUFFER_SIZE = 50; // tagInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq (SizeConst 50)
        public const int SEGMENT_ID_MCXSX_DEBT = 34; // MCX-SX, as TickerPlant_MCX_SE keys its debt stores
        public const int FIXED_INSTANCE_UPDATE_SENT = 3;
        public const int NON_FIXED_INSTANCE_UPDATE_SENT = 4;
    }

    /// <summary>
    /// CMCXSE_ControlBroadcastTypes: names the main program reads as TickerPlant_MCX_SE.CMCXSE_ControlBroadcastTypes.X (and some files as CMCXSE_ControlBroadcastTypes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSE_ControlBroadcastTypes
    {
        public const int TERMINAL_BCAST_FIXED_INSTANCE_ADD = 1;
        public const int TERMINAL_BCAST_NONFIXED_INSTANCE_ADD = 2;
    }

    /// <summary>
    /// CMCXSE_ErrorCodes: names the main program reads as TickerPlant_MCX_SE.CMCXSE_ErrorCodes.X (and some files as CMCXSE_ErrorCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSE_ErrorCodes
    {
        public const int MCXSE_FAO_SEGMENT_ID = 34; // MCX-SX, as TickerPlant_MCX_SE keys its F&O touchlines
    }

    /// <summary>
    /// MCXSX_MsgCode_Constants: names the main program reads as TickerPlant_MCX_SE.MCXSX_MsgCode_Constants.X (and some files as MCXSX_MsgCode_Constants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class MCXSX_MsgCode_Constants
    {
        public static class INS_TYPE
        {
            public const int FUTSTK = 1;
            public const int EQUITY = 3;   // MCX-SX equity (015 MCXSEInstrumentType.EQUITY), the type of the MCX-SX EQ scrip records
        }
    }

    /// <summary>
    /// CMCXSE_ControlBroadcastMsgCodes: names the main program reads as TickerPlant_MCX_SE.CMCXSE_ControlBroadcastMsgCodes.X (and some files as CMCXSE_ControlBroadcastMsgCodes.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CMCXSE_ControlBroadcastMsgCodes
    {
        public const int MSG_CODE_FEED_MCXSE_DEBT_BROADCAST_DELETE_PROFILE_REQUEST = 1;
    }
}

namespace TickerPlant_INTL_FOREX
{
    /// <summary>
    /// enumInstrumentSubTypeIndex: names the main program reads as TickerPlant_INTL_FOREX.enumInstrumentSubTypeIndex.X (and some files as enumInstrumentSubTypeIndex.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enumInstrumentSubTypeIndex
    {
        public const int FORWARD = 1;
        public const int SPOT = 2;
    }

    /// <summary>
    /// CFOREXConstants: names the main program reads as TickerPlant_INTL_FOREX.CFOREXConstants.X (and some files as CFOREXConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CFOREXConstants
    {
        public const string strFOREXExCd = "FOREX"; // the segment list's name (Common's Constants.CONSTFOREX)
    }
}

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// E_FIMMDAMessageCode: names the main program reads as TickerPlant_FIMMDA.E_FIMMDAMessageCode.X (and some files as E_FIMMDAMessageCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class E_FIMMDAMessageCode
    {
        public const int MSGCODE_FIMMDA_BENCH_MARK_TOUCHLINE_REQUEST = 1;
        public const int MSGCODE_FIMMDA_BENCH_MARK_TOUCHLINE_RESPONSE = 2;
    }

    /// <summary>
    /// Enum_FIMMDAIndexType: names the main program reads as TickerPlant_FIMMDA.Enum_FIMMDAIndexType.X (and some files as Enum_FIMMDAIndexType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class Enum_FIMMDAIndexType
    {
        public const int FIMMDA_BENCHMARKS = 901;
    }
}

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// CNCDEXIndexConstants: names the main program reads as TickerPlant_NCDEX.CNCDEXIndexConstants.X (and some files as CNCDEXIndexConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CNCDEXIndexConstants
    {
        public const int NCDEX_MAXNOOFINDEX_PERFEED = 50; // tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq (SizeConst 50)
    }
}

namespace TickerPlant_BFX
{
    /// <summary>
    /// CBFXIndexConstants: names the main program reads as TickerPlant_BFX.CBFXIndexConstants.X (and some files as CBFXIndexConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CBFXIndexConstants
    {
        public const int BFX_MAXNOOFINDEX_PERFEED = 50; // tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq (SizeConst 50)
    }
}

namespace TickerPlant_GBOT
{
    /// <summary>
    /// CGBOTIndexConstants: names the main program reads as TickerPlant_GBOT.CGBOTIndexConstants.X (and some files as CGBOTIndexConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CGBOTIndexConstants
    {
        public const int GBOT_MAXNOOFINDEX_PERFEED = 50; // tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq (SizeConst 50)
    }
}

namespace TickerPlant_BSE
{
    /// <summary>
    /// CGarnoTecConstants: names the main program reads as TickerPlant_BSE.CGarnoTecConstants.X (and some files as CGarnoTecConstants.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class CGarnoTecConstants
    {
        public const int BSE_MAXNOOFINDEX_PERFEED = 50; // tagInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq (SizeConst 50)
    }
}

namespace TickerPlant_Tullett
{
    /// <summary>
    /// E_TullettMessageCode: names the main program reads as TickerPlant_Tullett.E_TullettMessageCode.X (and some files as E_TullettMessageCode.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class E_TullettMessageCode
    {
        public const int MSGCODE_TULLETT_FXOPTION_TOUCHLINE = 1;
    }
}

namespace TickerPlant_CCIL
{
    /// <summary>
    /// enmCCIL_Market: names the main program reads as TickerPlant_CCIL.enmCCIL_Market.X (and some files as enmCCIL_Market.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enmCCIL_Market
    {
        public const int RBINDSOM = 1;
    }

    /// <summary>
    /// enmCCIL_CntrlBcastType: names the main program reads as TickerPlant_CCIL.enmCCIL_CntrlBcastType.X (and some files as enmCCIL_CntrlBcastType.X) and no file holds; written from
    /// the callers like the other small names (segment ids the feed's, log flags the application log, other values distinct).
    /// </summary>
    public static class enmCCIL_CntrlBcastType
    {
        public const int RBINDSOM = 1;
    }
}
