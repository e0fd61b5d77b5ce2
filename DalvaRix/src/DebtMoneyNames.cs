namespace DalvaRix
{
    // Names that only this part's windows use and that no file declares. Where no file gives a number, the comment says
    // what was chosen and why.

    /// <summary>
    /// The base rate window's (FrmDebtMoneyBASERATE) request: segment and instrument of the BPLR board, the tags of its
    /// "|tag=value|" filter and their fixed values, and the chart message type it hands to fireApplychartevent. No file
    /// gives the numbers: the BPLR board is 1, the tags 1 to 4 in the order the window writes them, the sector load 1 and
    /// the rate enquiry 2; the chart type is the scrip chart (1, as CUIConstants.CHART_MSG_TYPE.LORVADEX_MSG).
    /// </summary>
    public class CCDLConstants
    {
        public enum CCDLMsgTypes { CHART_TABLE = 1 }
        public enum PTP_BOARD_TYPES { WEB_BPLR = 1 }
        public enum PTP_BPLR_ENQUIRY_FILTERS { SECTOR_CODE = 1, BPLR_SECTMSGCODE = 2, BPLR_COMPANYCODE = 3, BPLR = 4 }
        public enum PTP_BPLR_ENQUIRY_FILTER_VALUES { NPA_LOAD_SECTOR_CODE = 1, FA_NPA_ENQUIRY = 2 }
    }

    /// <summary>
    /// The base rate window's export check (CUIFunctions.IsUserPrivilegesAllowed): the FI&amp;MM export privilege, the
    /// same pair (19, 21) that CFrmBankDepositRates checks before its export.
    /// </summary>
    public enum TERMINAL_CODE_ENUM { FEATURE_DEBT_MONEY_BASERATE = 19, DEBT_MONEY_BPLR_OPTION_EXPORT_TO_EXCEL = 21 }

    /// <summary>
    /// The MCLR window's export check: the same FI&amp;MM export privilege (19, 21) that CFrmBankDepositRates checks.
    /// </summary>
    public class CTPPrivilegesControlInfo
    {
        public enum CTP_PrivilegeModule { FIMM_Module = 19 }
        public enum CTP_PrivilegeModule_FIMM { TP_MenuItemExportExcelBankDepositRate = 21 }
    }

    /// <summary>
    /// Tags of the RBI report's "|tag=value|" filter: the file (scrip) name asked for and the operation code. No file
    /// gives the numbers: 1 and 2, in the order the window writes them.
    /// </summary>
    public enum WebInfoFeedRequestFieldType { BACINFO_SCRIPNAME = 1, BACINFO_OPERATIONCODE = 2 }

    /// <summary>
    /// Log flags (CErrorLog.WriteLog) of the corporate bond detail and volume toppers windows: the UI log (flag 3), where
    /// the other windows' failures go; the volume toppers' notes to the application log (flag 1).
    /// </summary>
    public enum CErrorLogPriority : short { GATEWAY = 3 }
    public static class LogStructureUICategory
    {
        public const short LEVEL_ERROR = 3;
        public const short LEVEL_INFO = 1;
    }

    /// <summary>
    /// The CCIL segment (24, CSegmentConstants.VAL_SEGMENT_CCIL) as the top gainers window names it.
    /// </summary>
    public class MsgIndices
    {
        public enum SEGMENT_ID { SEGMENT_CCIL = TickerPlant_Common.CSegmentConstants.VAL_SEGMENT_CCIL }
    }

    /// <summary>
    /// The top gainers window's checks of the filter watch's bond sensitivity and export privileges. No file gives the
    /// numbers: the export pair is the one CFrmBankDepositRates checks (19, 21); bond sensitivity its 22 beside it.
    /// </summary>
    public class UI
    {
        public enum LORVADEX_WINDOW { FILTER_WATCH = 19 }
        public enum LORVADEX_WINDOW_FUNCTIONS { FILTER_WATCH_EXCEL = 21, FILTER_WATCH_BONDSENSITIVITY = 22 }
    }
}

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags of the RBI report (005), which names them under Common: its failures go to the UI log (flag 3).
    /// </summary>
    public class CCommonEnumuration
    {
        public enum ENUM_ERROR_LOG : short { ERROR_WARNING = 3, ERROR_SYSTEM = 3 }
    }
}
