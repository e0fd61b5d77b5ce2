using TickerPlant_Common;

namespace BelbeNor
{
    // Names the derivatives reports use and no file holds; only this part uses them. Their siblings (the most active
    // calls, the all contracts window) write the same column texts and filter tags as literals or under other names.

    /// <summary>The key column of a report row (the touchline key the window makes for it).</summary>
    public class CInfoFeedETIConstants
    {
        public const string UNIQUE_IDENTIFIER = "Key";
    }

    /// <summary>The time stamp column of a reply's second table.</summary>
    public class CTouchlineConstants
    {
        public const string MSG_TIMESTAMP = "nMsgTimeStamp";
    }

    /// <summary>
    /// Request filter tags of the most active lists, "|tag=15|tag=time|": the report type (TERMINAL_REPORT_TYPE 10001) and
    /// the newest time stamp of the last reply (1195), as WebServiceConstant.FilterCriteria numbers them.
    /// </summary>
    public enum InstrumentFilterCriteria { eMsgCode = 10001, eMsgLastUpdateTime = 1195 }

    /// <summary>The same two tags under the names the all contracts window writes them.</summary>
    public class CUICommon
    {
        public enum FilterTypeFields { Filter_ReportType = InstrumentFilterCriteria.eMsgCode, Filter_LastUpdatedTime = InstrumentFilterCriteria.eMsgLastUpdateTime }
    }

    /// <summary>
    /// The same under the names the most active calls write them: its "underlying" tag carries the report type (10001)
    /// with the index-wise value 15 that its siblings send, then the time stamp tag (1195).
    /// </summary>
    public class TickerPlant_UIConstant
    {
        public enum CDerivativeValueConstant { DER_UI_INDEXWISE = 15, DER_UI_LASTUPDATETIME = InstrumentFilterCriteria.eMsgLastUpdateTime }
    }

    /// <summary>
    /// The market turnover's exchanges: NSE derivatives (segment 4, instrument 2) and MCX-SX (segment 34, derivatives
    /// instrument 4), the segment and instrument each request and privilege check carries; its export check is the
    /// export privilege the other windows check (19, 5); its time stamp filter tag 1195.
    /// </summary>
    public enum TPPrivilegeEnum { tp_seg_derivative = 4, tp_sub_seg_derivative = 2, tp_sc_fno = 34, tp_sub_sc_fno = 4, tp_env_AUX = 19, tp_subenv_aux_reports = 5 }
    public enum TPInstrumentTypeEnum { tp_type_all_nse = 2, tp_type_all_bse = 4 }
    public enum TPDataFieldIdEnum { tp_dt_LastUpdateTime = 1195 }

    /// <summary>
    /// The most active underlyings' privilege checks: each exchange's view (NSE derivatives 4 / 2, MCX-SX 34 / 4) and the
    /// export privilege (19, 5).
    /// </summary>
    public class Common_UI_Constants
    {
        public enum MenuNumber { NSE = 4, MCXSE = 34, SnapShot = 19 }
        public enum MenuNumberNSE { Deri_Snapshot_INDEX = 2 }
        public enum MenuNumberMCXSE { Deri_Snapshot_Commidty = 4 }
        public enum MenuNumberSnapShot { UnusualVolume = 5 }
    }

    /// <summary>
    /// The unusuals and crashers' report choice (the value of its operation code tag, 1171) in the order its list offers
    /// them (Volume - Unusual, Volume - Crasher, OI - Unusual, OI - Crasher), from 1; and its product types (index
    /// futures, index options). No file gives the numbers.
    /// </summary>
    public enum EnumInfoFeedUnusualCrasher { UNUSUAL = 1, CRASHER = 2, UNUSUAL_OI = 3, CRASHER_OI = 4 }
    public enum EnumInfoFeedProductTypes { INDEX_FUTURE = 1, INDEX_OPTION = 2 }
}
