using System;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Values the bank (LAS) report, the market turnover and the international spot market report windows read
    /// from CUIConstants and that no file gave.
    /// </summary>
    public partial class CUIConstants
    {
        // The research report's attachments folder under the startup path: the logged-on user's folder, where the
        // main program saves them too (<startup path>\<user id>\ResearchAttachments).
        public static string TERMINAL_STARTUP_SETTINGS_FOLDER
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        // The LAS report's criteria: none, then the two in the order of its criteria list (its column profiles are
        // saved under the same numbers, "CFrmLASReport1" and "CFrmLASReport2").
        public enum eLASReportTypeCode { None = 0, LAS_Prev_Week_Close = 1, LAS_High_Low_Range_Avg = 2 }

        // The LAS report's portfolios (filter 1129) and exchanges (filter 1131), as the web service takes them. No
        // file gives the numbers: each list is numbered from 1 in the order the window tests its cases.
        public enum eLASSegment { ALL_SCRIPS = 1, NSE_ALL_SCRIPS = 2, BSE_ALL_SCRIPS = 3, VARIABLE_SCRIPS = 4 }
        public enum eLASInstrumnet { CASH_NSE_BSE = 1, CASH_NSE = 2, CASH_BSE = 3 }

        // Segment and instrument of the LAS report's request: no file gives them; the NSE cash market (4) and its
        // equity instrument (1), as the other equity reports ask for NSE equity.
        public enum eSegmentId { CASH = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE }
        public enum eInstrumentType { EQUITY = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY }

        // The message type the LAS report keeps for its rows (NSE cash): no file gives it; the first of its list.
        public enum ActiveScripMsgType { CODE_NSECASH = 1 }

        // The blank-column marker that the advance/declines window writes into a profile (its own
        // LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK), skipped when a portfolio is read.
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK = " ";

        // Filter field of the market turnover request: the newest time stamp of the last reply, 1195, as every
        // equity report sends it ("1195=<last time stamp>").
        public enum SERVER_COLUMN_INDEX { TERMINAL_IFEED_MARKET_TURNOVER_MAX_TIMESTAMP = 1195 }

        // The market turnover window's export privilege: the export-to-Excel check (19, 5) of the other report
        // windows (CUIFunctions.EXPORT_TO_EXCEL, PRIVILEGE_INDEX_EXPORT_TO_EXCEL).
        public enum MODULE_TYPE { EQUITY_PRICE_ANALYSIS = CUIFunctions.EXPORT_TO_EXCEL }
        public enum MODULE_FEATURE { EXCELEXPORT = CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL }

        // The international spot segment's name in a report row (what CCommonFunctions.GetStringForSegment gives for 13).
        public const string strSEGMENT_INTL_SPOTNAME = CTerminalConstants.LORVADEX_SEGMENT_PRECIOUSMETAL;

        // Message type the international spot market report hands with its chart request: a feed (touchline) key,
        // 1, as the other report windows hand theirs.
        public enum CHART_MSG_TYPE { LORVADEX_MSG = 1 }
    }
}
