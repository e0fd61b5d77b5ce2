using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// The news windows' (010 NorviNor) names under CCommonConstants. No file gives their values; each is chosen
    /// from the ids the news code uses elsewhere, as said beside it.
    /// </summary>
    public partial class CCommonConstants
    {
        /// <summary>
        /// Exchange names of the news detail window's exchange box (it fills it with "BSE", "NSE", "MCX-SX") and the
        /// series its NSE and MCX-SX keys end in (equity, "EQ").
        /// </summary>
        public const string BSE_TEXT = "BSE";
        public const string NSE_TEXT = "NSE";
        public const string MCX_SX_TEXT = "MCX-SX";
        public const string SYMBOL_TYPE_EQUITY = "EQ";
        public const string MCXTypeTrade = "EQ";

        /// <summary>
        /// Separators the feed puts in a news story (record and group separators, chars 28 and 29): the RSS window
        /// replaces them with line breaks, as the news buzz does with (char)28 and (char)29.
        /// </summary>
        public const string TERMINAL_NOL_LINE = "\u001C";
        public const string TERMINAL_NOL_FIELD = "\u001D";

        /// <summary>
        /// Column names of the news grid (the same names the grid's cells are read under: sKey, sNewsType, nNoOfAttachment).
        /// </summary>
        public const string TAG_SKEY = "sKey";
        public const string TAG_SNEWSTYPE = "sNewsType";
        public const string TAG_NNOOFATTACHMENT = "nNoOfAttachment";

        /// <summary>
        /// A news filter sent to the news service: "field=value" pairs joined by '|', as the news buzz's own filter
        /// builders write them with literal ids (CFrmFilteredNewsBuzz.MenuSettingEventsAndNewsFilters.cs: total records required 29, news per page 33,
        /// from and to date 30 and 31, search text 32, search type 44, current page 34, operation code 18 (41 for
        /// Moneylife's), company 23, ISIN 45; the time zone offset 51). The Dow Jones, PTI, AgriWatch, BSE and CMOTS
        /// filters' own fields, which no builder writes with a literal, take ids no builder uses (1 to 12).
        /// </summary>
        public const string FILTER_APPEND_CHARACTER = "|";
        public const int FIELD_ID_TOTAL_RECORD_REQUIRED = 29;
        public const int FIELD_ID_NEWS_PER_PAGE = 33;
        public const int FIELD_ID_FROMDATE = 30;
        public const int FIELD_ID_TODATE = 31;
        public const int FIELD_ID_KEY_WORD_SEARCH = 32;
        public const int FIELD_ID_SEARCH_TYPE = 44;
        public const int FIELD_ID_CURRENT_PAGE = 34;
        public const int FIELD_ID_OPERATION_CODE = 18;
        public const int FIELD_ID_NEWS_OPERATION_CODE = 41;
        public const int FIELD_ID_COMPANY_CODE = 23;
        public const int FIELD_ID_ISIN_CODE = 45;
        public const int FIELD_ID_NEWS_TYPE_ALL_PREMIUM_FREE = 1;
        public const int FIELD_ID_CATEGORIES = 2;
        public const int FIELD_ID_INDUSTRY = 3;
        public const int FIELD_ID_NEW_SUBJECT_CATEGORY = 4;
        public const int FIELD_ID_STATISTIC_CODE = 5;
        public const int FIELD_ID_REGION = 6;
        public const int FIELD_ID_NEW_SUBJECT_CODE = 7;
        public const int FIELD_ID_PTI_CATEGORY = 8;
        public const int FIELD_ID_AGRIWATCH_CATEGORY = 9;
        public const int FIELD_ID_AGRIWATCH_SUBCATEGORY = 10;
        public const int FIELD_ID_BSENEWS_CATEGORY = 11;
        public const int FIELD_ID_CMOTSNEWS_CATEGORY = 12;

        /// <summary>
        /// News source ids, as the news windows number them elsewhere (the detail window's request codes: Dow Jones 1,
        /// PTI 3, AgriWatch 4, BSE 6, Moneylife 7, CMOTS 8; the news buzz asks the main program for live TickerNews as 2,
        /// and the news service for all sources as 5).
        /// </summary>
        public enum ENM_NEWS_SOURCE_ID
        {
            NEWS_SOURCE_ALL = 5,
            NEWS_SOURCE_DOW_JONES = 1,
            NEWS_SOURCE_LORVADEX = 2,
            NEWS_SOURCE_PTI = 3,
            NEWS_SOURCE_AGRI_WATCH = 4,
            NEWS_SOURCE_BSE = 6,
            NEWS_SOURCE_MONEYLILFE = 7,
            NEWS_SOURCE_CMOTS = 8
        }

        /// <summary>
        /// Log flags of the news windows' failures: the UI log (3).
        /// </summary>
        public enum ENM_ERROR_LEVEL : short
        {
            TERMINAL_CRITICAL_ERROR = 3,
            TERMINAL_NON_CRITICAL_ERROR = 3
        }
        public static class GlobalConstants
        {
            public const short OPERATION_ERROR = 3;
        }

        /// <summary>
        /// A news story request of the news buzz's reading pane: the source's feed and the request code (each source's
        /// news source id above: Dow Jones 1, TickerNews 2, PTI 3, AgriWatch 4, BSE 6, Moneylife 7, CMOTS 8), the kind
        /// of data (headline with story) and the news key field ("field=key").
        /// </summary>
        public enum ProfileInfoFeedTypeId
        {
            EDJNEWSPROF = 1,
            ETKRPLNTPROF = 2,
            EPTI_INDIA_NEWSPROF = 3,
            EAGRI_WATCHPROF = 4,
            EBSE_NEWSPROF = 6,
            ETPCONTENTS_NEWSPROF = 7,
            EINF_CMOTSEX_NEWSPROF = 8
        }
        public enum EAVDataType
        {
            eTypeHeadline = 1
        }
        public enum EInfoMessageCode
        {
            emcDJNewsGetHeadline = 1,
            emcTkrPlntGetHeadline = 2,
            emcPTINewsGetHeadline = 3,
            emcAgriGetHeadline = 4,
            emcBSENewsGetHeadline = 6,
            emcTkrPlntGetContents = 7,
            emcCMOTSNewsGetHeadline = 8
        }
        public enum ESubRequest
        {
            eNewsKey = 1
        }
    }

    /// <summary>
    /// The news windows' (010) log flags under CErrorLog: the UI log (3).
    /// </summary>
    public partial class CErrorLog
    {
        public const short ERRORLOG_TYPE_CATCH = 3;
        public const short LOG_VERB = 3;
        public const short LOG_MINIMAL = 3;
        public enum ERROR_DESC { LOG_DEBUG_MESSAGE = 3 }
        public enum enuERROR_TYPE : short { FATAL = 3 }
        public enum enumERROR_CODES : short { TASK_FAILED = 3 }
    }

    /// <summary>
    /// The news buzz's (010) privilege strings ("source id:privileges"): the news source ids (TickerNews 2, AgriWatch 4,
    /// BSE 6, Moneylife 7, CMOTS 8, as CCommonConstants.ENM_NEWS_SOURCE_ID) and the feed segments whose real-time
    /// privilege (instrument 1) allows each: AgriWatch 29, BSE 3, ticker wire 11, ticker wire company news 44 and CMOTS
    /// news 62 (the feed's segment ids, CTickerPlantSegmentIds). Its log flag: the UI log (3).
    /// </summary>
    public partial class Constants
    {
        public const int TPN_NEWS = 2;
        public const int AGRI_WATCH = 4;
        public const int BSE_NEWS = 6;
        public const int TP_CONTENTS = 7;
        public const int CMOTS_NEWS = 8;
        public const int ADDITONAL_INFO_SEGMENT = 29;
        public const int MARKET_WATCH = 3;
        public const int BOARD_INFO_SEGMENT = 11;
        public const int LIVE_EVENTS_SEGMENT = 44;
        public const int CMOTS = 62;
        public const int REALTIME = 1;
        public const int ADDITIONAL_INFO_REAL_TIME = 1;
        public const short FATAL = 3;
    }

    /// <summary>
    /// The news detail window's (010) log flag: the UI log (3).
    /// </summary>
    public partial class CCommonEnumeration
    {
        public enum ERROR_TYPE : short { SEVERITY_HIGH = 3 }
    }

    public partial class CCommonFunctions
    {
        /// <summary>
        /// On when the user logged on with domain credentials (the main program reads it); the news windows then take
        /// the proxy user from the domain logon. Off by default.
        /// </summary>
        public static bool m_bDomainLoginEnabled = false;
    }
}
