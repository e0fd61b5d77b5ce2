/*
 * Holds the compile-time constants shared by the news features: display and message text, data
 * column names, category codes, search symbols and operators, date-range labels and filter codes,
 * attachment file extensions, file names and panel heights. The class has no state and no methods,
 * so nothing needs setting up and no call order applies. Because const values are copied into the
 * code that uses them when it is compiled, a changed value here reaches other assemblies only
 * after they are rebuilt.
 */
namespace NorviNor
{
    public class CNewsConstants
    {
        public const string TERMINAL_NEWS_ALERT = "News";
        public const string TERMINAL_FILTERED_NEWSBUZZ_COLUMN_BRIEF = "sStoryIntro";
        public const string TERMINAL_NORVINOR_CATEGORY_ONEHEADLINELINER = "T/ONE";
        public const string TERMINAL_NORVINOR_CATEGORY_ONEHEADLINELINER_STATS = "P/ONE";
        public const string TERMINAL_NORVINOR_CATEGORY_FLARENEWS = "T/FLR";

        public const int TERMINAL_FILTER_CATEGORIES_LIMIT = 50;
        public const string TERMINAL_MESSAGE_EMPTY_SEARCHTEXT = "Please Enter Text";
        public const string TERMINAL_MESSAGE_IMPROPER_INPUT = "Improper Search Text for multiple searching";
        public const string TERMINAL_MESSAGE_FILE_NOTEXIST = "File doesn't exists";
        public const string TERMINAL_MESSAGE_SELECT_TEXT = "Select text to export";

        //Search filter constants
        public const string TERMINAL_SYMBOL_OPEN_BRACKETT = "(";
        /// <summary>
        /// Each symbol is a one-character string rather than a char, so it matches only where a
        /// string is expected.
        /// </summary>
        public const string TERMINAL_SYMBOL_CLOSE_BRACKETT = ")";
        public const string TERMINAL_SYMBOL_PLUS = "+";
        public const string TERMINAL_SYMBOL_MINUS = "-";

        /// <summary>
        /// The operators are upper-case words; a case-sensitive comparison will not match "and" or
        /// "or" written in lower case.
        /// </summary>
        public const string TERMINAL_OPERATOR_AND = "AND";
        public const string TERMINAL_OPERATOR_OR = "OR";

        //Predefined filters constatns
        public enum PredefinedFilterMsgCode
        {
            /// <summary>
            /// The explicit number of each member equals the count of days in its name, so casting
            /// to int gives the length of the range, e.g. NEWSBUZZ_PREDEFINED_FILTER_LAST_3_DAY
            /// gives 3 and CURRENT_DAY gives 1. Reordering or inserting members leaves these values
            /// unchanged because none rely on automatic numbering.
            /// </summary>
            NEWSBUZZ_PREDEFINED_FILTER_CURRENT_DAY = 1,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_2_DAY = 2,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_3_DAY = 3,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_4_DAY = 4,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_5_DAY = 5,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_6_DAY = 6,
            NEWSBUZZ_PREDEFINED_FILTER_LAST_7_DAY = 7,
        }

        /// <summary>
        /// Text labels exist here only for 3 to 6 days, while the enum above runs from 1 to 7.
        /// </summary>
        public const string TERMINAL_DOWJONES_LAST_THREE_DAYS_NEWS = "Last 3 Days";
        public const string TERMINAL_DOWJONES_LAST_FOUR_DAYS_NEWS = "Last 4 Days";
        public const string TERMINAL_DOWJONES_LAST_FIVE_DAYS_NEWS = "Last 5 Days";
        public const string TERMINAL_DOWJONES_LAST_SIX_DAYS_NEWS = "Last 6 Days";

        //Attachment constants
        public const string TERMINAL_FILTERED_NEWSBUZZ_COLUMN_NUMBEROFATTACHEMENTS = "nNoOfAttachment";
        public const string TERMINAL_FILTERED_NEWSBUZZ_COLUMN_ATTACHEMENT_NAME = "sAttachmentName";
        public const string TERMINAL_FILTERED_NEWSBUZZ_COLUMN_ATTACHEMENT_PATH = "sAttachmentPath";
        /// <summary>
        /// The value ends with "=", so the path can be appended straight after it with no
        /// separator.
        /// </summary>
        public const string TERMINAL_FILTERED_NEWSBUZZ_QUERYSTRING_ATTACHEMENT_PATH = "AttachmentPath=";
        public const string TERMINAL_NEWSDETAILS_ATTACHEMENT_FOLDERNAME = "Attachments";

        //Donwload attachment constant
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_TEXT = ".TXT";
        /// <summary>
        /// Every extension is upper case and starts with a dot; a case-sensitive comparison against
        /// a name such as "report.pdf" will not match ".PDF" unless the case is first changed or
        /// ignored.
        /// </summary>
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_EXCEL1 = ".XLS";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_EXCEL2 = ".CSV";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_EXCEL3 = ".XLSX";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_WORD1 = ".DOC";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_WORD2 = ".DOCX";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_PDF = ".PDF";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_IMAGE1 = ".JPG";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_IMAGE2 = ".GIF";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_IMAGE3 = ".BMP";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_IMAGE4 = ".JPEG";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_HTML1 = ".HTM";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_HTML2 = ".HTML";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_HTML3 = ".XHTML";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_PPT1 = ".PPT";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_PPT2 = ".PPS";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_ZIP1 = ".ZIP";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_ZIP2 = ".RAR";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA1 = ".MP3";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA2 = ".MP4";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA3 = ".3GP";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA4 = ".MPEG";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA5 = ".AVI";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA6 = ".WMV";
        public const string TERMINAL_NEWSBUZZ_ATTACHEMENT_EXTENSION_MEDIA7 = ".RM";

        //Mark as read/unread constants
        public const string TERMINAL_NEWSBUZZ_STATUS_MARK_AS_UNREAD = "Mark As Unread";
        public const string TERMINAL_NEWSBUZZ_STATUS_MARK_AS_READ = "Mark As Read";

        //Add/Remove news files
        public const string TERMINAL_COLUMN_KEYWORD_NAME = "sKeyWordName";
        public const string TERMINAL_COLUMN_KEYWORD_CODE = "nKeyWordCode";
        /// <summary>
        /// A bare file name with no folder, so it is resolved against whatever directory the caller
        /// combines it with or the current working directory.
        /// </summary>
        public const string TERMINAL_NORVINOR_KEYWORD_FILE_NAME = @"NorviNorKeyWord.xml";

        //header height of news panel
        public const int TERMINAL_PANEL_HEADER_EXPAND_HEIGHT = 65;
        public const int TERMINAL_PANEL_HEADER_COLLPASED_HEIGHT = 39;        

        public const string LORVADEX_APPCONFIG_NEWSATTACHMENT_URL = "DownloadAttachments";       

        #region "News Alert"
        /*News Alert Attributes Name and Constants*/
        public const string NORVINOR_ALERT_DATA_COLUMN_SOURCE = "Source";
        /// <summary>
        /// Display column names contain spaces ("News HeadLine", "Filter Name"), unlike the node
        /// names below ("HeadLine", "FilterName"), so the two sets cannot be swapped.
        /// </summary>
        public const string NORVINOR_ALERT_DATA_COLUMN_HEADLINE = "News HeadLine";
        public const string NORVINOR_ALERT_DATA_COLUMN_DATE = "Date";
        public const string NORVINOR_ALERT_DATA_COLUMN_TIME = "Time";
        public const string NORVINOR_ALERT_DATA_COLUMN_KEY = "Key";
        public const string NORVINOR_ALERT_DATA_HIT_DATE = "Hit Date";
        public const string NORVINOR_ALERT_DATA_IS_CONTINOUS = "Is Continous";
        public const string NORVINOR_ALERT_DATA_COLUMN_FILTER = "Filter Name";
        /// <summary>
        /// The history element and the tag inside it are upper case; XML names are case-sensitive,
        /// so "AlertHistory" or "data" would not match.
        /// </summary>
        public const string NORVINOR_ALERT_HISTORY_ELEMENT = "ALERTHISTORY";
        public const string NORVINOR_ALERT_HISTORY_XML_TAG = "DATA";
        public const string NORVINOR_ALERT_NODE_FILTER = "FilterName";
        public const string NORVINOR_ALERT_NODE_HEADLINE = "HeadLine";
        /// <summary>
        /// Like the keyword file above, this is a bare file name whose folder is supplied by the
        /// code that opens it.
        /// </summary>
        public const string NORVINOR_ALERT_HISTORY_FILENAME = @"NewsAlertHistory.dat";       
        #endregion

        #region TERMIANL_STRING_FILTER FROM/TILL DATE
        /// <summary>
        /// The labels are verbatim strings, but they hold no backslashes or quotes, so their values
        /// are the same as plain string literals.
        /// </summary>
        public const string TERMIANL_FILTER_FROM_DATE = @"From Date";
        public const string TERMIANL_FILTER_TO_DATE = @"To Date";
        #endregion
        public const string TERMIANL_STRING_ISIN_CODE = @"ISIN Code";

        public const string TERMINAL_STRING_KEYWORD_ISIN_NEWSID = @"Keyword/ISIN/NewsID";
        public const string TERMINAL_STRING_KEYWORD_ISIN = @"Keyword/ISIN";
        public const string TERMINAL_STRING_ISIN_ERROR = @"Invalid ISIN Code";
        public const string TERMINAL_STRING_ISIN_KEYWORD_NEWSID_ERROR = @"Invalid ISIN/NewsID/Keyword Code";
    }
}
