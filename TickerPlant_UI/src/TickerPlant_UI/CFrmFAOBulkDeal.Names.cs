using TickerPlant_Common;

namespace TickerPlant_UI
{
    // Names the pieces of CFrmFAOBulkDeal use and no part declares. The numbers are those the window itself
    // sends and compares: FormAndProcessRequest (TickerPlant_UI/CFrmFAOBulkDeal.CombosRequestAndChartKey.cs) subscribes each checked exchange as
    // 1 NSE (segment 4, instrument 2), 2 MCX (2, 1), 3 NCDEX (9, 1), 4 MCX-SX CDS (34, 1), 5 MCX-SX F&O (34, 4)
    // and 6 NSE-CUR (35, 1), and keys m_objHashRequest by that exchange number.
    public partial class CFrmFAOBulkDeal
    {
        // Segment ids of the feed's message header (CCommonConstants.TerminalMessageSegment). NSE stands beside
        // NSE_FNO as a case of its own that selects nothing; the feed has no separate NSE F&O segment, so it
        // takes a number no segment uses.
        private enum eSegmentID
        {
            MCX = 2,
            NSE_FNO = 4,
            NCDEX = 9,
            MCX_SX = 34,
            NSECUR = 35,
            NSE = -4
        }

        // MCX-SX instrument types (InfoFeedMCXSEInstrumentTypes): the currency futures 1, the equity derivatives 4.
        private enum eInstrument
        {
            INTR_DERV = 1,
            INTR_FUTOPT = 4
        }

        // The exchange numbers of the exchange list (m_ArrayListCheck, m_objHashRequest).
        private enum eExchange
        {
            eNSE = 1,
            eMCX = 2,
            eNCDEX = 3,
            eMCX_SX_CDS = 4,
            eMCX_SX_F = 5,
            eNSE_CURRENCY = 6
        }

        // The segment ids SendDelBCastRequest unsubscribes, and the instrument type 1 it passes as TP_SUBSCRIBE.
        private enum TPINFOFEED_MSG_TYPES
        {
            TI_SYMBOL_MSG = 2,
            TI_INSTRUMENT_MSG = 4,
            TI_CONTRACT_MSG = 9,
            TI_EXCHANGE_MSG = 34
        }

        private enum FUNCTION_CALL
        {
            TP_SUBSCRIBE = 1
        }

        // The feed's own (Indian) time: no offset (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET 0), as the
        // online bulk deal window adds " IST" for it.
        private enum eTP_Time_Zone
        {
            TP_INDIAN_TIME = 0
        }

        // The filter codes ProcessMessage looks for in m_ArrReqFilterList, which FillFilter/FillFilterArray fill
        // with CCommonConstants.eExpiry_Type: the current (nearest), near (next) and far expiry, as the main
        // program's expiry lookup (GetEventExpiryListForNearNextFar) numbers them 0, 1, 2; FUTURES-ALL
        // (DERIVATIVE) and OPTIONS (FUTURE: a deal with a strike price passes only with it).
        private enum eExpiryType
        {
            CURRENT = (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEAR,
            NEAR = (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_NEXT,
            FAR = (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FAR,
            DERIVATIVE = (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_FUTURE,
            FUTURE = (int)CCommonConstants.eExpiry_Type.TP_EXPIRY_OPTION
        }

        // Log flag of ProcessMessage's failures: the application log (flag 1), as the window's other levels
        // (ErrorLevel.HIGH, EDebugLevel.HIGH) write.
        private enum eExceptionLevel : short
        {
            eError = 1
        }
    }
}
