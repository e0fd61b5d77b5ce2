namespace MeldaNor
{
    // Names the economic data windows (CFrmWPIReport, CFrmCPIReport, CFrmEventCalendar) use and no part declares.
    // No file gives their numbers: each enum numbers its members in order from the value shown.

    /// <summary>
    /// Fields of the WPI window's filter criteria for the data web service ("|tag=value|tag=value|",
    /// FillFilterCriteria): the delimiter that opens, separates and closes the fields (the '|' that
    /// every other request of the terminal uses, cast to char), then the tags.
    /// </summary>
    internal enum THDR
    {
        HDR_DELIMITER = '|',
        HDR_DATE = 1,
        HDR_FORMFLAGFORDPLREPORTS = 2,
        HDR_FROM_DATE = 3,
        HDR_GROUPTYPE = 4,
        HDR_INDTYPE = 5,
        HDR_OPCODE = 6,
        HDR_REPORTTYPE = 7,
        HDR_SUBTYPE = 8,
        HDR_TO_DATE = 9
    }

    /// <summary>
    /// Report (op code) of an India economic data request, HDR_OPCODE of FillFilterCriteria: one a report type of the window.
    /// </summary>
    internal enum EOpCode
    {
        SEC_CORECEM = 1,
        SEC_CPI = 2,
        SEC_DGOVTFIN = 3,
        SEC_EDIBLEOILIMPORT = 4,
        SEC_FDI = 5,
        SEC_FDIMONTH = 6,
        SEC_GDP = 7,
        SEC_GEMS = 8,
        SEC_GSMSUBSC = 9,
        SEC_IIP = 10,
        SEC_INDFRGNMERCHAND = 11,
        SEC_OILMEALEXPORT = 12,
        SEC_PSGRCARRIEDBYAIRLINES = 13,
        SEC_RBIREPORTS = 14,
        SEC_SIAM = 15,
        SEC_TOURISTARRIVALS = 16,
        SEC_WIRELESSTEL = 17,
        SEC_WPI = 18
    }

    /// <summary>
    /// Index type of an India report (HDR_INDTYPE): the WPI series by base year, monthly or yearly, and the CPI areas.
    /// </summary>
    internal enum EIndType
    {
        Combined = 1,
        IndRural = 2,
        IndUrban = 3,
        WPI04Monthly = 4,
        WPI04Yearly = 5,
        WPI11Monthly = 6,
        WPI11Yearly = 7,
        WPIMonthly = 8,
        WPIYearly = 9
    }

    /// <summary>
    /// Filter fields of the Global (CPI) window's request (FillFilterCriteria): the table (report) asked for, its date and time range and page.
    /// </summary>
    internal enum enmEcoIndicatorFilter
    {
        CP_DATE_SELECT = 1,
        CP_FROM_TIME_SELECT = 2,
        CP_JUMP_UNITS_SELECT = 3,
        CP_TABLE_OPTION = 4,
        CP_TO_TIME_SELECT = 5
    }

    /// <summary>
    /// Tables of the Global (CPI) window's reports (CP_TABLE_OPTION): a country's CPI, monthly or yearly only, US GDP, PPI and Fed rate.
    /// </summary>
    internal enum enmEcoIndicatorData
    {
        CA_CPI = 1,
        CA_CPI_ONLY_YRLY = 2,
        FRANCE_CPI = 3,
        FRANCE_CPI_ONLY_YRLY = 4,
        GERMANY_CPI = 5,
        GERMANY_CPI_ONLY_YRLY = 6,
        ITALY_CPI = 7,
        ITALY_CPI_ONLY_YRLY = 8,
        JAPAN_CPI = 9,
        JAPAN_CPI_ONLY_YRLY = 10,
        UK_CPI = 11,
        UK_CPI_ONLY_YRLY = 12,
        US_CPI = 13,
        US_FED = 14,
        US_GDP = 15,
        US_GDP_ONLY_YRLY = 16,
        US_PPI = 17
    }

    /// <summary>
    /// Column ids of the Global (CPI) window's single-grid and GDP profiles (m_nColoumnId); distinct from the other profiles' ids.
    /// </summary>
    internal enum ECOLUMN_ID
    {
        COLUMN_ID_CHNG_IN_BPS = 2000,
        COLUMN_ID_EFF_DATE = 2001,
        COLUMN_ID_KEY = 2002,
        COLUMN_ID_KEY_FOR_INDEX = 2003,
        COLUMN_ID_KEY_FOR_MONTH = 2004,
        COLUMN_ID_MO_AGO = 2005,
        COLUMN_ID_NINDEX_VALUE = 2006,
        COLUMN_ID_NPERCENT_CHANGE = 2007,
        COLUMN_ID_PER_CHNG_M = 2008,
        COLUMN_ID_PER_CHNG_Q = 2009,
        COLUMN_ID_Q_AGO = 2010,
        COLUMN_ID_SDESCRIPTION = 2011,
        COLUMN_ID_SYMBOL_FOR_CHART = 2012,
        COLUMN_ID_SYMBOL_FOR_CHART_FOR_INDEX = 2013,
        COLUMN_ID_SYMBOL_FOR_CHART_FOR_MONTH = 2014,
        COLUMN_ID_YR_AGO = 2015
    }

    /// <summary>
    /// Column ids of the WPI window's yearly, RBI, GOI and foreign trade profiles (m_nColoumnId).
    /// </summary>
    internal enum _VWColumnVal
    {
        TERMINAL_COLUMN_1YRBEFORE = 2100,
        TERMINAL_COLUMN_1YRBEFORE_PERCHG = 2101,
        TERMINAL_COLUMN_2YRBEFORE = 2102,
        TERMINAL_COLUMN_2YRBEFORE_PERCHG = 2103,
        TERMINAL_COLUMN_3YRBEFORE = 2104,
        TERMINAL_COLUMN_3YRBEFORE_PERCHG = 2105,
        TERMINAL_COLUMN_4YRBEFORE = 2106,
        TERMINAL_COLUMN_4YRBEFORE_PERCHG = 2107,
        TERMINAL_COLUMN_5YRBEFORE_PERCHG = 2108,
        TERMINAL_COLUMN_FEEPERCHGM = 2109,
        TERMINAL_COLUMN_FEEPERCHGY = 2110,
        TERMINAL_COLUMN_FEEVALUE = 2111,
        TERMINAL_COLUMN_FTAPERCHGM = 2112,
        TERMINAL_COLUMN_FTAPERCHGY = 2113,
        TERMINAL_COLUMN_FTAVALUE = 2114,
        TERMINAL_COLUMN_INDEX_N_VALUE = 2115,
        TERMINAL_COLUMN_KEY = 2116,
        TERMINAL_COLUMN_KEY_FOR_INDEX = 2117,
        TERMINAL_COLUMN_KEY_FOR_MONTH = 2118,
        TERMINAL_COLUMN_NMSG_TIME_STAMP = 2119,
        TERMINAL_COLUMN_NNET_CHANGE = 2120,
        TERMINAL_COLUMN_NPERCENT_CHANGE = 2121,
        TERMINAL_COLUMN_NYEARACTTOFULLBE = 2122,
        TERMINAL_COLUMN_NYEARAGOACTTOFULLBE = 2123,
        TERMINAL_COLUMN_NYEARAGOTOTAL = 2124,
        TERMINAL_COLUMN_NYEARBE = 2125,
        TERMINAL_COLUMN_NYEARTOTAL = 2126,
        TERMINAL_COLUMN_SDESCRIPTION = 2127,
        TERMINAL_COLUMN_SMONTH = 2128,
        TERMINAL_COLUMN_SYMBOL_FOR_CHART = 2129,
        TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = 2130,
        TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = 2131,
        TERMINAL_COLUMN_WEIGHT = 2132
    }

    /// <summary>
    /// Column ids of the WPI window's FDI monthly profile (m_nColoumnId).
    /// </summary>
    internal enum enTERMINAL_COLUMN_ID
    {
        TERMINAL_COLUMN_1YRBEFORE = 2200,
        TERMINAL_COLUMN_2YRBEFORE = 2201,
        TERMINAL_COLUMN_3YRBEFORE = 2202,
        TERMINAL_COLUMN_4YRBEFORE = 2203,
        TERMINAL_COLUMN_5YRBEFORE = 2204,
        TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGMOM = 2205,
        TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGYOY = 2206,
        TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_VALUE = 2207,
        TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGMOM = 2208,
        TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGYOY = 2209,
        TERMINAL_COLUMN_FDI_MONTHLY_PRE_YEAR_VALUE = 2210,
        TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGMOM = 2211,
        TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGYOY = 2212,
        TERMINAL_COLUMN_FDI_MONTHLY_SEC_PRE_YEAR_VALUE = 2213,
        TERMINAL_COLUMN_KEY = 2214,
        TERMINAL_COLUMN_SDESCRIPTION = 2215,
        TERMINAL_COLUMN_SMONTH = 2216,
        TERMINAL_COLUMN_SYMBOL_FOR_CHART = 2217
    }

    // Log flags these windows hand to CErrorLog.WriteLog under these names, cast or not: each is 3, the UI error
    // log (UIErrorLog.log), where the UI's windows log (as 031's CUILogFlags).
    internal static class enmErrorLevel
    {
        public const short Failure = 3;
    }
    internal static class MessageType
    {
        public const short Exception = 3;
        public const short MSG_CLOSE = 3;
    }
    internal static class ALERT_TYPE
    {
        public const short MSG_ERROR = 3;
    }
    internal static class eMessageLevel
    {
        public const short P_FATAL_LEVEL = 3;
    }
    internal static class emErrorType
    {
        public const short RUN_TIME_ERROR = 3;
    }
    internal static class EN_ERROR_LOG_LEVEL
    {
        public const short LEVEL_3 = 3;
    }
    internal static class EN_LOG_LEVEL
    {
        public const short LOG_LOW = 3;
    }
    internal static class eErrorID
    {
        public const short ILF_CheckLogicalBuildingFailed = 3;
    }
    internal static class MESSAGE
    {
        public const short MSG_CRITICAL = 3;
    }
    internal static class ENUM_INFOTYPE
    {
        public const short ERROR = 3;
    }
    internal static class EnumMessgaeLevel
    {
        public const short Error = 3;
    }
    internal static class CUIErrorLog
    {
        internal static class ERROR_LEVEL_VALUES
        {
            public const short ERROR_HIGH = 3;
        }
    }

    // Return values of the RBI profile builder (ReturnDefaultProfileForAllRBISubReports): 0 done, -1 failed, as the other
    // profile builders return them.
    internal static class C_HT_ErrorHandling
    {
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
    }

    // The RBI REER & NEER request's names (DefaultFormAndProcessOnRBIREERAndNEERReport): the segment it is asked
    // under, its message code, and the session criteria fields it sends (periodicity and report id).
    internal static class CCommonConstants1
    {
        internal enum InfoFeedNSECommoditySegmentSegmentID { CO_MARKET_REPLICA_MARKET_SEGMENTID = 1 }
        internal enum Filter_SessionCriteria { PERIODICITY = 1, REPORTID = 2 }
    }

    internal static class CPortFolio
    {
        internal enum CInfoFeedRequests { REQUEST_ECONINDUI = 1 }
    }
}

namespace TickerPlant_Common.Enums
{
    // Log flag the WPI window hands as TickerPlant_Common.Enums.GENERATE_ERROR_LOG.WARNING, uncast: the UI log (flag 3).
    // No part declares that namespace; only this window names it.
    internal static class GENERATE_ERROR_LOG
    {
        public const short WARNING = 3;
    }
}
