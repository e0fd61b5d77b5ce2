namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        /// <summary>
        /// Log flags (CErrorLog.WriteLog) of 005's debt and money top losers window: its failures go to the UI log (flag 3).
        /// </summary>
        public enum ERRORTYPE { NORMAL_ERROR = 3, CRITICAL_ERROR = 3 }

        /// <summary>
        /// Segments 005's top losers window asks about: CCIL (24, CSegmentConstants.VAL_SEGMENT_CCIL) and NSE cash (4).
        /// </summary>
        public enum TERMINAL_SEGMENT { CCIL = TickerPlant_Common.CSegmentConstants.VAL_SEGMENT_CCIL, NSE_CM = 4 }

        /// <summary>
        /// The CCIL instrument type of NDS-OM (1, CCommonTagConstants.TERMINAL_CCIL_RBI_NDS_OM_INST).
        /// </summary>
        public enum NDS_TERMINAL_SEGMENT_INSTRUMENT_TYPES { NDSOM = TickerPlant_Common.CCommonTagConstants.TERMINAL_CCIL_RBI_NDS_OM_INST }

        /// <summary>
        /// Privilege pairs 005's top losers window checks (CUIFunctions.IsUserPrivilegesAllowed): the market-information
        /// window indices of NSE cash and their sub-items. No file gives the numbers: the window 4 (NSE cash), the
        /// sub-items 1 up in the order the window's menu lists them; the export the Excel action (5) as the other
        /// windows' export checks.
        /// </summary>
        public enum TERMINAL_WINDOW_INDICES { NSE_CAPITAL_MARKET_INDICES = 4 }
        public enum TERMINAL_WINDOW_SUB_INDICES { Market_Information = 1, Trade_Watch = 2, Top_Gainers_Losers = 3, Block_Deals = 4, Auction = 6, Timeandsales = 7, Export = 5 }

        /// <summary>
        /// The value 005's top losers window takes for "no segment" and the failure of a CCIL key (CreateKey's -1).
        /// </summary>
        public const short INVALID_VALUE = -1;

        /// <summary>
        /// 005's savings rates window: its export action (5, as the other windows' export checks) and the operation code
        /// of a watch request (1), after which an empty grid is not exported.
        /// </summary>
        public enum Apply_Privileges { Export = 5 }
        public enum OperationCodes { Watch = 1 }
    }
}
