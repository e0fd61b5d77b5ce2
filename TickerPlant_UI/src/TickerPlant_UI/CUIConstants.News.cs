using System;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// The news buzz's (010 NorviNor) names under CUIConstants: the names of its saved filter file (nodes and attributes),
    /// of its news tables' columns, its sources and their news service codes. Each has the value the news buzz's user
    /// filter code (CFrmFilteredNewsBuzz.ReadFilterXml.cs) writes out as a literal in the same place.
    /// </summary>
    public partial class CUIConstants
    {
        // The sources as the news source box names them.
        public const string TERMINAL_VARIABLE_TERMINAL_ALLNEWS_SOURCES = "ALL";
        public const string TERMINAL_VARIABLE_TERMINAL_DOWNJONE_SOURCES = "DowJones";
        public const string TERMINAL_VARIABLE_TERMINAL_NORVINOR = "TickerNews";
        public const string TERMINAL_VARIABLE_TERMINAL_LORVADEX_COMMUNIQUE_NEWS = "Moneylife";
        public const string TERMINAL_VARIABLE_TERMINAL_PTI_SOURCES = "PTI";
        public const string TERMINAL_VARIABLE_TERMINAL_AGRIWATCH_NEWS_SOURCES = "AgriWatch";
        public const string TERMINAL_VARIABLE_TERMINAL_BSE_NEWS = "BSE";

        // Each source's news service id and its "news with attachment" request code (id * 100), as the user filter
        // code sends them (ALL 5/500, Dow Jones 1/100, TickerNews 2/200, PTI 3/300, AgriWatch 4/400, BSE 6/600,
        // Moneylife 7/700).
        public const int ALLNEWS_FILE_SEGMENT_ID = 5;
        public const int DOWJONES_FILE_SEGMENT_ID = 1;
        public const int NORVINOR_FILE_SEGMENT_ID = 2;
        public const int PTI_FILE_SEGMENT_ID = 3;
        public const int AGRI_FILE_SEGMENT_ID = 4;
        public const int BSE_FILE_SEGMENT_ID = 6;
        public const int LORVADEX_CONTENTS_NEWS_FILE_SEGMENT_ID = 7;
        public const short ALLNEWS_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 500;
        public const short DOWJONES_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 100;
        public const short PTI_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 300;
        public const short AGRI_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 400;
        public const short BSE_FILE_TERMINAL_NEWSWITH_ATTACHMENT = 600;

        // The saved filter file: one node a source, one child a filter, its settings as attributes and a font node.
        public const string RSS_ALLNEWS_NEWS_SOURCE = "AllNews";
        public const string RSS_DOW_JONE_NEWS_SOURCE = "DJNews";
        public const string RSS_NORVINOR_SOURCE = "NorviNor";
        public const string RSS_LORVADEX_COMMUNIQUE_NEWS_SOURCE = "TPContentsNews";
        public const string RSS_PTI_NEWS_SOURCE = "PTINews";
        public const string RSS_AGRIWATCH_NEWS_SOURCE = "AgriWatchNews";
        public const string RSS_BSE_NEWS_SOURCE = "BSENews";
        public const string RSS_SELECT_PERIOD = "SelectPeriod";
        public const string TERMINAL_VARIABLE_SEARCHING_VAR = "Search";
        public const string RSS_CATEGORY = "Category";
        public const string RSS_SUBCATEGORY = "SubCategory";
        public const string RSS_NEWS_TYPE = "NewsType";
        public const string RSS_INDUSTRY_CODE = "IndustryCode";
        public const string RSS_NEWS_SUBJECT_CATEGORY = "NewsSubjectCategory";
        public const string RSS_STATISTIC_CODE = "StatisticCode";
        public const string RSS_REGION_CODE = "RegionCode";
        public const string RSS_NEWS_SUBJECT_CODE = "NewsSubjectCode";
        public const string RSS_COMPANY_CODE = "CompanyCode";
        public const string RSS_COMPANY = "Company";
        public const string RSS_SECTOR = "SectorCode";
        public const string RSS_HOUSE = "HouseCode";
        public const string RSS_SCHEME = "SchemeCode";
        public const string RSS_STATE = "StateCode";
        public const string TERMINAL_VARIABLE_FONT = "FontSettings";

        // Filter names: none ("NA"), the Dow Jones categories, and the mark and suffix of a predefined filter ("#Top"
        // is the filter saved as "Top_predef").
        public const string TERMINAL_VARIABLE_NA = "NA";
        public const string TERMINAL_VARIABLE_EQUITY = "EQUITY";
        public const string TERMINAL_VARIABLE_COMMODITY = "COMMODITY";
        public const string TERMINAL_VARIABLE_BANKERS = "BANKERS";
        public const string TERMINAL_VARIABLE_FLASHNEWS = "FLASHNEWS";
        public const char TERMINAL_VARIABLE_FILTERS_CLIENT_OPENING_CODE = '#';
        public const string TERMINAL_VARIABLE_PREDEF = "_predef";
        public const string TERMINAL_VARIABLE_NEGATIVE_ONE = "-1";

        // The news tables' columns (live and fetched news) and their paging table's.
        public const string TERMINAL_VARIABLE_KEY = "sKey";
        public const string TERMINAL_VARIABLE_HEADLINE = "sHeadline";
        public const string TERMINAL_VARIABLE_CATEGORY = "sCategory";
        public const string TERMINAL_VARIABLE_ISTDATE = "sIstDate";
        public const string TERMINAL_VARIABLE_ISTTIME = "sIstTime";
        public const string TERMINAL_VARIABLE_NEWSTIME = "nNewsTime";
        public const string TERMINAL_VARIABLE_ACTIVE = "Active";
        public const string TERMINAL_VARIABLE_UPDATE = "Update";
        public const string TERMINAL_VARIABLE_YES = "Y";
        public const string TERMINAL_VARIABLE_NO = "N";
        public const string TERMINAL_VARIABLE_SPACE = " ";
        public const string TOTAL_RECORDS_COLOUMN_NAME = "TotalRecords";
        public const string TOTAL_NO_OF_PAGES = "TotalNoOfPages";

        // The caption of its message boxes, the name of the main UI thread and the index name of the news buzz that
        // fetches its news itself.
        public const string TERMINAL_VARIABLE_NEWS = "News";
        public const string TERMINAL_VARIABLE_MAIN_STA_UI = "MAIN STA UI THRD";
        public const string TERMINAL_VARIABLE_LEFT_PANEL_FILTER_NEWSBUZZ_INDEX_NAME = "FrmFilterNewsBuzz";

        // The news grid's default colours: the ones the news buzz's fields start with (CFrmFilteredNewsBuzz.cs: headlines
        // #0099CC on black, flash news #00FF00 and special news #FF0000, both on black).
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR = ColorTranslator.FromHtml("#0099CC");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR = ColorTranslator.FromHtml("#0099CC");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR = ColorTranslator.FromHtml("#000000");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR = ColorTranslator.FromHtml("#000000");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR = ColorTranslator.FromHtml("#00FF00");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR = ColorTranslator.FromHtml("#000000");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR = ColorTranslator.FromHtml("#FF0000");
        public static readonly Color LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR = ColorTranslator.FromHtml("#000000");
    }

    /// <summary>
    /// The news buzz's (010) names under CGlobalVariables: its filter flags (on 1, off 0), the news source ids of its
    /// privilege strings (Dow Jones 1, PTI 3, as the news service numbers them), the feed segments whose privileges it
    /// checks (Dow Jones news 6, PTI 21, CTickerPlantSegmentIds) and the three privilege classes (1, 2, 3) it checks on
    /// them; its log flag, the UI log (3).
    /// </summary>
    public partial class CGlobalVariables
    {
        public const short ON = 1;
        public const short OFF = 0;
        public const short FIRST_CLASS = 1;
        public const short SECOND_CLASS = 2;
        public const short THIRD_CLASS = 3;
        public const short MEDIUM_ERROR = 3;
        public enum NewsSources { DOWJONESNEWS = 1, PTINEWS = 3 }
        public enum MenuName { PRIVILEGES_MENU_DJNEWS_REALTIME = 6, PRIVILEGES_MENU_PTINEWS_REALTIME = 21 }

        /// <summary>
        /// The colour an HTML colour text of the window's settings names ("#0099CC", or a colour name).
        /// </summary>
        public static Color g_ColorFromXML(string f_strColor)
        {
            return ColorTranslator.FromHtml(f_strColor);
        }
    }

    /// <summary>
    /// The news buzz's (010) return code and log flags under GlobalDefines: success 0, failures to the UI log (3).
    /// </summary>
    public partial class GlobalDefines
    {
        public const short SUCCESS = 0;
        public const short ERROR_WITH_CONTINUE_PROCESS = 3;
        public const short ERROR_WITH_STOP_PROCESS = 3;
    }
}
