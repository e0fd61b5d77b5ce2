using TickerPlant_Common;
using TickerPlant_UI;

namespace SelveLor
{
    // Small names that 059's windows use and no part declares, written once here with the members they use
    // No file gives their numbers; each says what it follows.

    /// <summary>
    /// Log flags of the MF investments and credit rating windows: their failures to the UI log (3), ERROR_LOG to the
    /// common error log (2, as CErrorLog.LOG_TYPE.ERROR_LOG).
    /// </summary>
    public enum EnumErrorLogType : short
    {
        BUG = 3,
        ERROR = 3,
        ERROR_LOG = 2
    }

    /// <summary>
    /// The BSE announcements online window's log flag (the UI log, 3) and its methods' answers (0 success, -1 failure,
    /// as its callers test them).
    /// </summary>
    public static class CONSTANTS
    {
        public enum TERMINAL_LOGLEVEL : short { LOG_ERROR = 3 }
        public const short RET_SUCCESS = 0;
        public const short RET_FAILURE = -1;
    }

    /// <summary>
    /// Segment and instrument of the BSE announcement broadcast that the online window asks for: BSE (3) and the
    /// feed's BSE announcement instrument (eInstrumentType.INSTRTYP_BSE_ANNOUNCEMENT, 4).
    /// </summary>
    public static class GENERAL_DEFINES
    {
        public enum TERMINAL_SEGMENT_ID { TERMINAL_SEGMENT_BSE = 3 }
        public enum TERMINAL_INSTRUMENT_TYPE { TERMINAL_BSE_ANNOUNCEMENT = (int)eInstrumentType.INSTRTYP_BSE_ANNOUNCEMENT }
    }

    /// <summary>
    /// Tags of the BSE announcements online request's filter: the request type and the serial number it starts from
    /// (WebServiceConstant.FilterCriteria's report type and serial number tags).
    /// </summary>
    public enum tagInfoFeedTokenNumber
    {
        TOKEN_PARAM_REQUEST_TYPE = WebServiceConstant.FilterCriteria.TERMINAL_REPORT_TYPE,
        TOKEN_PARAM_SERIAL_NUMBER = WebServiceConstant.FilterCriteria.TERMINAL_SERIAL_NO
    }

    /// <summary>
    /// Log flags of the announcement details window: fatal errors to the UI log (3), the rest to the application log (1).
    /// </summary>
    public enum tagErrorLevel : short
    {
        FATAL = 3,
        MEDIUM = 1
    }

    /// <summary>
    /// Log flag of the corporate search window's failures: the UI log (3).
    /// </summary>
    public enum SEVERITY : short
    {
        ERROR = 3
    }

    /// <summary>
    /// Log flags of the company search window, handed to CErrorLog.WriteLog as they are: failures to the UI log (3),
    /// notes to the application log (1).
    /// </summary>
    public static class CAlert
    {
        public static class enumAlertType
        {
            public const short ENUM_CRITICAL = 3;
            public const short ENUM_INFO = 1;
        }
    }

    /// <summary>
    /// Privileges the bulk deals window checks (IsUserPrivilegesAllowed(segment, instrument)): viewing (1) NSE (4) and
    /// BSE (3) cash, as WebServiceConstant.Privilege and Privilege_Permission.
    /// </summary>
    public static class CUICommonFunctions
    {
        public enum UserMenu { UserMenuBSE = 3, UserMenuNSECM = 4 }
        public enum OperationPrivilege { OperationPrivilegeAccess = 1 }
    }

    /// <summary>
    /// The credit rating window's export check: the export privilege and its Excel action (19 and 5, as
    /// WebServiceConstant.Privilege.EXPORT and EXPORT_EXCEL).
    /// </summary>
    public enum EnumCOPEModules { EnumCOP_CORP_INFO = 19 }
    public enum EnumCOP_Corp_SubModules { EnumCOP_CORPINFO_CREDIT_RATING = 5 }

    /// <summary>
    /// Tags of the DII trading request's filter: its operation (WebServiceConstant.FilterCriteria's DII trading operation
    /// code) and the month asked (the month-year tag).
    /// </summary>
    public static class CorpInfoConstants
    {
        public enum CorpInfo_Tag
        {
            TAG_TRADEINFO = WebServiceConstant.FilterCriteria.TERMINAL_MVP_DII_TRADING_OPERATION_CODE,
            TAG_MONTHYEAR = WebServiceConstant.FilterCriteria.TERMINAL_MF_AUM_MONTH_YEAR
        }
    }

    /// <summary>
    /// Tag of the book closure request's filter: the corporate operation code (TERMINAL_CORP_OPERATIONCODE).
    /// </summary>
    public enum eFilterCriteria
    {
        OperationCode = WebServiceConstant.FilterCriteria.TERMINAL_CORP_OPERATIONCODE
    }

    /// <summary>
    /// Tag of the MF investments request's filter, under which it writes its operation code and date (the expiry date tag).
    /// </summary>
    public enum FilterColumns
    {
        EXPIRYDATE = WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_EXPIRY_DATE
    }
}
