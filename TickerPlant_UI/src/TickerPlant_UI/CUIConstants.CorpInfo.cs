namespace TickerPlant_UI
{
    /// <summary>
    /// The names 059's corporate-information windows take from CUIConstants. No file gives the numbers.
    /// </summary>
    public partial class CUIConstants
    {
        /// <summary>
        /// Export checks (IsUserPrivilegesAllowed) of the book closure and DII trading windows: the export privilege and
        /// its Excel action (19 and 5, as WebServiceConstant.Privilege.EXPORT and EXPORT_EXCEL).
        /// </summary>
        public enum eModules { INFOFEED_BOOKCLOSURE = 19 }
        public enum CapabilitiesINFO { NavVisualViewDetail = 5 }
        public enum PrivilegeCategory { CAT_CORP_INFO = 19 }
        public enum PrivilegeName { SUB_CATG_EXPORT_TO_EXCEL_IN_CORPINFO_RIGHTS = 5 }

        /// <summary>
        /// Tag of the bulk deals request's filter: the corporate operation code (WebServiceConstant.FilterCriteria
        /// TERMINAL_CORP_OPERATIONCODE, 1017), and the separator of its "tag=value" pairs.
        /// </summary>
        public enum FilterCriteriaFieldsIdWeb { Operation = 1017 }
        public static class Delimeter
        {
            public const char COLUMN_SEPERATOR = '|';
        }

        /// <summary>
        /// Log flag of the screeners' failures: the UI log (3).
        /// </summary>
        public enum EN_MSG_TYPE : short { MSG_TICKERPLANT_ERROR = 3 }
    }
}
