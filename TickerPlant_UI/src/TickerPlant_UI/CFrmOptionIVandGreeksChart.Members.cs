using ZedGraph;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of CFrmOptionIVandGreeksChart that it uses and no file declared. The codes are those of the parts'
    /// own messages (TickerPlant_NSE.GLOBALDEFINES: NSE segment 4, equities 1, F&amp;O 2, touchline 1, index broadcast
    /// 2, open interest 3; NCX segment 35 with F&amp;O instrument 1; TP Contributors segment 17 with spot instrument 1).
    /// </summary>
    public partial class CFrmOptionIVandGreeksChart
    {
        private enum INFOFEED_SEGMENTS
        {
            INFOFEED_SEGMENTID_NSEFAO = TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT,
            INFOFEED_SEGMENTID_NCX = TickerPlant_Common.CCommonInfoGlobalDefines.NCX_FO_SEGMENT
        }

        private enum INFOFEED_INSTRUMENTTYPE
        {
            INFOFEED_INSTRUMENTTYPE_TOUCHLINE = TickerPlant_NSE.GLOBALDEFINES.EQ_CASH_INST_TYPE,
            INFOFEED_INSTRUMENTTYPE_OPTIDX = TickerPlant_NSE.GLOBALDEFINES.FUT_OPT_INST_TYPE,
            /// <summary>The index the underlying is read from: NSE's index keys take instrument type 1.</summary>
            INFOFEED_INSTRUMENTTYPE_FUTIDX = TickerPlant_NSE.GLOBALDEFINES.EQ_CASH_INST_TYPE,
            INFOFEED_INSTRUMENTTYPE_OPTCUR = (int)TickerPlant_NCX.CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST,
            INFOFEED_INSTRUMENTTYPE_SPOT = 1
        }

        /// <summary>
        /// Message codes; one enum serves NSE and NCX, so open interest takes NSE's code (3): NCX's open interest
        /// (2) is not told apart here.
        /// </summary>
        private enum INFOFEED_MESSAGES
        {
            INFOFEED_MESSAGE_CODE_TOUCHLINE = TickerPlant_NSE.GLOBALDEFINES.TOUCHLINE_MSG_CODE,
            INFOFEED_MESSAGE_CODE_CLOSE_INDEX = TickerPlant_NSE.GLOBALDEFINES.MULTIPLE_INDICES_BCAST_MSG_CODE,
            INFOFEED_MESSAGE_CODE_OPENINTEREST = TickerPlant_NSE.GLOBALDEFINES.OI_INFO_MSG_CODE
        }

        private enum INFOFEED_MARKETTYPES : byte
        {
            INFOFEED_MARKETTYPE_N = (byte)'N'
        }

        private enum INFOFEED_CONTRIBUTORS_SEGMENT_ID
        {
            INFOFEED_CONTRIBUTORS_SEGMENT_ID_TP_CONTRIBUTORS_FOREX = (int)TickerPlant_Common.SEGMENT.SEGMENT_FOREX
        }

        /// <summary>Control type handed with the subscribe lists: 1 subscribes (as the option chain hands it), 2 drops.</summary>
        private enum INFOFEED_BOARDCAST_SUBSCRIBE_TYPE
        {
            INFOFEED_BOARDCAST_SUBSCRIBE = 1,
            INFOFEED_BOARDCAST_UNSUBSCRIBE = 2
        }

        /// <summary>Log flag of this window's errors: 3, the UI error log.</summary>
        private static class LORVADEX_SEVERITY
        {
            public const short VIOLATION = 3;
        }

        /// <summary>
        /// Tooltip of a point of the Greek chart: the curve's name, the strike and the value in the control's
        /// PointValueFormat (the format SetGraph picks for the Greek shown).
        /// </summary>
        private string m_zedGraphControl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair l_objPoint = curve[iPt];
            return curve.Label.Text + "\nStrike : " + l_objPoint.X.ToString() + "\n" + l_objPoint.Y.ToString(sender.PointValueFormat);
        }
    }
}
