using TickerPlant_Common;

namespace BriroDor
{
    // Names the pieces read as CControlBCastDetail.X / CControlBCastMonitor.X and the first commit's classes do not hold
    // (written from their callers). The control-broadcast type a caller hands to CheckAndAddScripInstances /
    // CheckAndDeleteScripInstances is sorted by the monitor itself: CConstants.CONTROL_BCAST_ADD counts as fixed,
    // CConstants.CONTROL_BCAST_MARKETDEPTH_ADD as market depth, any other value as non-fixed; so the names that mean
    // "fixed" / "market depth" take those values. The other values are chosen, distinct within their group; a value
    // handed on as the message type (third argument) is only stored with the key.
    internal partial class CControlBCastDetail
    {
        /// <summary>Which subscriptions a request covers: the market watch's (fixed), the other windows', or both.</summary>
        public static class CONTROL_BCAST_TYPE
        {
            public const short ONLY_MARKET_WATCH = (short)CConstants.CONTROL_BCAST_ADD;
            public const short ONLY_OTHERS = 2;
            public const short ALL = 3;
        }
        /// <summary>Time-controlled feeds (DGCX, CMDITerminalApp.DGCXFNOBCastFAOTouchline.cs): fixed, normal (non-fixed) and commodity control.</summary>
        public const short FEED_TYPE_FIXED_TIME_CONTROL = (short)CConstants.CONTROL_BCAST_ADD;
        public const short FEED_TYPE_NORMAL_TIME_CONTROL = 2;
        public const short FEED_TYPE_TIME_COMMODITY_CONTROL = 3;
        /// <summary>Records of one control-broadcast frame: the SizeConst (50) of the ProfileReq arrays it fills.</summary>
        public const int MAXIMUM_RECORDS_IN_BCAST_FRAME = 50;
        /// <summary>Message types stored with a key (CheckAndAddScripInstances' third argument).</summary>
        public const int SCRIP_FEED_TYPE_TOUCHLINE = 1;
        public static class NSE_SCRIP_STATUS
        {
            public const short ACTIVE = 1;
        }
        public static class eInstanceType
        {
            public const short FIXED_TYPE = 1;
            public const short UPDATE_TYPE = 2;
        }
        /// <summary>Message type stored with a market-depth key (CMDITerminalApp.CSEEQDelACEFAOBCast.cs): the one IsKeyExistForMarketDepthBCast looks for.</summary>
        public const int CONTROL_BCAST_M_DEPTH = CConstants.MSGTYPE_MARKETDEPTH_DETAILS;
    }

    internal partial class CControlBCastMonitor
    {
        /// <summary>IsKeyExistForFixedBCast / IsLastInstances… answers.</summary>
        public const short FALSE = 0;
        public const short TRUE = 1;
        /// <summary>Message type stored with a terminal's own subscription.</summary>
        public const int TERMINAL_INT_CODE = 1;
        /// <summary>Control-broadcast types: fixed (market watch), non-fixed, both.</summary>
        public const short FIXED_BCAST_TYPE = (short)CConstants.CONTROL_BCAST_ADD;
        public const short NON_FIXED_BCAST_TYPE = 2;
        public const short FIXED_NON_FIXED_BCAST_TYPE = 3;
        public const short FIXED_INSTANCE = (short)CConstants.CONTROL_BCAST_ADD;
        public const short NON_FIXED_INSTANCE = 2;
        /// <summary>Market depth of each security (counted as depth) and of options only.</summary>
        public const short EACH_SECURITY = (short)CConstants.CONTROL_BCAST_MARKETDEPTH_ADD;
        public const short MD_OPTIONS_ONLY = 4;
        public static class CONTROLBCAST_TYPE
        {
            public const short FIXED_BCAST = (short)CConstants.CONTROL_BCAST_ADD;
        }
        public static class EControlBCastType
        {
            public const short ENUM_BCAST_TYPE_FIXED_BCAST = (short)CConstants.CONTROL_BCAST_ADD;
        }
        public static class EControlScripFunction
        {
            public const int ENUM_SCRIP_FUNC_ADDITION = 1;
        }
        /// <summary>Which instances a control-broadcast request covers (CMDITerminalApp.LMEMetalBCastLMEPlasticTouchline.cs, LME): only the fixed ones (the monitor's
        /// fixed type), only the non-fixed ones, or all (the literal 3 the callers pair with "fixed").</summary>
        public enum BCAST_TYPE : short
        {
            BCAST_ONLY_FIXED_INSTANCES = CConstants.CONTROL_BCAST_ADD,
            BCAST_ONLY_NON_FIXED_INSTANCES = 2,
            BCAST_ALL_INSTANCES = 3
        }
    }
}
