using System;

namespace TickerPlant_UI
{
    // Small names that the windows (forex reports, FEDAI, dashboard, alerts) use and no file declares.
    // Log flags: each goes to the UI error log (flag 3 of CErrorLog.WriteLog), as CUILogFlags.cs's do.

    public enum ENUM_LOG_LEVEL { ERROR = 3, INFO = 3 }

    public static class CFreeConstants
    {
        public enum ERRORNO { frmCrossCurrencyMatrix = 3, frmMarketWatch = 3 }
    }

    public enum Lorvadex_CommonExceptionLevel { ERROR = 3 }

    public enum ErrorLogType { WARNINGLOG = 3, Error = 3, ERRORLOG = 3 }

    public enum EnumInformationType { EXCEPTION = 3 }

    public enum eTERMINAL_ERROR_TYPE { FRAMEWORK_ERROR = 3 }

    // passed to WriteLog without a cast
    public static class EnumValues
    {
        public const short INTERNAL = 3;
    }

    public static class CStaticEnumerationClass
    {
        public enum ErrorHandling { WARNING = 3, CRITICLE_ERROR = 3 }

        // the forex source list's instrument types: the intl forex categories (ENUM_INTLFOREX_CATEGORY)
    }

    public static class CStaticFunctionClass
    {
        public enum enumFxInstrumentType { FWD = ENUM_INTLFOREX_CATEGORY.FORWARD, SPOT = ENUM_INTLFOREX_CATEGORY.SPOT }

        // the fields the forex source list filters its grid on
        public enum enumUIFilterFields { SYMBOL = 1, SECURITY = 2 }
    }

    public static class TickerPlant_CommonSettings
    {
        public enum LogType { Error = 3 }
    }

    // return codes: 0 is success, as CGlobalVariables.SUCCESS
    public enum ErrorsValues { SUCCESS = 0 }

    // Feed segment ids (ENUM_TICKERPLANT_SEGMENT_ID, 045's InfoFeedSegmentId) under the names the reports use.
    public enum ENUM_EXCHANGE
    {
        MCX = 2,
        BSE = 3,
        NSE = 4,
        NCDEX = 9,
        ENUM_FOREX = 12,
        ENUM_MCXE_FAO = 34,     // MCX-SX: the forex market report's exchange "MCX-SX" (GetStringForSegment(34))
        ENUM_BSEC = 36,         // BSE's currency segment (the USE feed)
        ENUM_NCDEX_FAO = 35,    // the forex market report's "NSE-CUR" (GetStringForSegment(35))
        ENUM_NCDEX_SPOT = 9,
        ENUM_NSE_CD = 35,       // NSE currency derivatives (ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency)
        ENUM_NSEFO_CD = 35
    }

    public enum LorvaDexSegments { FEDAI = 33 }

    // The dashboard's segments; each case of its segment switch needs its own value. MCXSXCURRENCY: no file gives
    // the MCX-SX currency segment an id apart from MCX-SX's 34, so it takes 61, a number no segment uses.
    public enum G_Segment
    {
        MCXF = 2,
        BSEDERIVATIVES = 3,
        NSEFUTURE = 4,
        NCDEXCOMFUTURE = 9,
        MCXSX = 34,
        NSECURRENCY = 35,
        BSECURRENCY = 36,
        MCXSXCURRENCY = 61,
        NSECOM = 68,
        BSECOM = 69
    }

    // message types of a dragged item's tag ("type:..."): 1 a broadcast, 2 a touchline (FrmDashBoard.ColumnProfileAndLoad.cs
    // starts processing a dropped index with 2 and a scrip with 1)
    public enum G_UPDATE_TYPE { BC = 1 }

    // instrument types the dashboard refuses or keeps (futures 1, options 2, as ENUM_MCX_CATEGORY/ENUM_NCDEX_CATEGORY)
    public enum m_ClsNSEFuture_InstrumentTypeExtended { N_OPTSTK_INSTRUMENT = 2 }
    public enum m_ClsNSECurrency_InstrumentTypeExtended { N_CURFUT_INSTRUMENT = 1 }
    public enum MCXSXCURRENCY_TX_InstrumentType { MCXSX_CURRENCYOPTION = 2 }
    public enum BSEDERIVATIVES_TX_InstrumentTypeExtended { BSEDERIVATIVES_FUTIDX_INSTRUMENT = 1, BSEDERIVATIVES_FUTSTK_INSTRUMENT = 3 }
    public enum MCXSX_TX_InstrumentTypeExtended { MCXSX_FUTIDX_INSTRUMENT = 1, MCXSX_FUTSTK_INSTRUMENT = 3 }
    public enum BSECOM_TX_InstrumentType { BSECOM_OPTION_INSTRUMENT = 2 }
    public enum NSECOM_TX_InstrumentType { NSECOM_OPTION_INSTRUMENT = 2 }
    public enum BSECURRENCY_TX_InstrumentType { USE_CURRENCYFUTURE = 1 }

    public enum ENUM_INSTRUMENT_CATEGORY { ENUM_INSTRUMENT_USER_INTERFACE = 1, ENUM_INSTRUMENT_CROSS_CURRENCY = 3 }

    public enum ENUM_FOREX_REPORT { ENUM_REPORT_CURRENCYPAIR = 1, ENUM_REPORT_FOREXRATE = 2 }

    // filter-criteria field ids of the forex report requests ("|id=value|"), in WebServiceConstant.FilterCriteria's
    // range of field ids the service reads
    public enum ENUM_FIELD_TYPES
    {
        FID_NREPORTTYPE = 1,
        FID_NINSTRUMENTID = 2,
        FID_NIN_UNDERLYING_SEGMENTID = 3,
        FID_NSTRIKE_PRICE = 4,
        FID_NOPTION_TYPE = 5
    }

    public enum LorvaDexFieldNames { fldReportType = 1, fldQueryTimeStampStart = 2, fldQueryTimeStampEnd = 3 }

    public enum CInstrumentTypeEQ { INDICES = 5 }

    // FEDAI report column ids, in the order CUIColumnPos lists the columns
    public static class TI_COLUMN
    {
        public const int TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_AVG_ATM_VOL = 1;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1WEEKBID = 2;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1WEEKASK = 3;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1MONTHBID = 4;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1MONTHASK = 5;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSBID = 6;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSASK = 7;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSBID = 8;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSASK = 9;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSBID = 10;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSASK = 11;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_2YEARSBID = 12;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_2YEARSASK = 13;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3YEARSBID = 14;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3YEARSASK = 15;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_5YEARSBID = 16;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_5YEARSASK = 17;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_MID_ATM_VOL = 18;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1WEEK = 19;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_1MONTH = 20;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3MONTH = 21;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_6MONTH = 22;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_12MONTH = 23;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_2YEAR = 24;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_3YEAR = 25;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_5YEAR = 26;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_CURR_FEDAI_FIXING = 27;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_RATE1_FEDAI_FIXING = 28;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_RATE2_FEDAI_FIXING = 29;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_CURR_INDICATIVE_RATE = 30;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_RATE1_INDICATIVE_RATE = 31;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_RATE2_INDICATIVE_RATE = 32;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_MONTH = 33;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_RATE = 34;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_USDSPOTRATE = 35;
        public const int TERMINAL_COLUMN_FEDAI_REPORT_USDRATE = 36;
    }

    public enum eCOLUMN_ID { TERMINAL_COLUMN_ID_NSTRIKE_PRICE = 1, TERMINAL_COLUMN_ID_SOPTION_TYPE = 2 }

    // Privilege checks (CUIFunctions.IsUserPrivilegesAllowed(segment, instrument)) under the names the forex windows use.
    public enum ENUM_LICENSING_CATAGORY { CATEGORY_INT_FOREX = 12 }
    public static class CExcelConstant
    {
        public const int VALUE_21 = 21;
    }
    public enum TERMINAL_FEATURE { BRIRODOR_FOREX = 17 }
    public enum TERMINAL_FOREX { BRIRODOR_FOREX_WORLDCURRENCIESININR = 1 }
    public enum ENUM_USER_FEATURE_PRIVILAGE { ENUM_FEATURE_RESPONSIBILITY = 19 }
    public enum ENUM_USER_RESPONSIBILITY { ENUM_EXPORT_TO_EXCEL = 5 }
    public enum enumUserPrivileges { EXPORT_EXCEL = 5 }
    public enum enumSegmentCodes { FOREX = 12 }
    public enum enumWebServicesFileNames { CFrmWorldCurrencyForwards }
    // CINTL_FOREXSpotTouchlineDetail.CreateKey answers -1 when it cannot build the key
    public enum enumOPTR_INTL_FOREX_KeyCreateionValues { ERROR_IN_KEY_CREATION = -1 }
    public enum enumOPTR_INTL_FOREX_InstrumentType { FORWARDS = ENUM_INTLFOREX_CATEGORY.FORWARD }

    public static class CCommonMessage
    {
        public const string SOLVELIA_COLUMN_PROFILE_SAVE = "Column profile saved.";
    }

    public partial class CGlobalVariables
    {
        // the dashboard's candle periods, in minutes (FrmDashBoard.CandleCreationAndWebRequests.cs hands daily as m_nHourDuration * 24)
        public const int M_Min5 = 5;
        public const int M_Min10 = 10;
        public const int M_Min15 = 15;
        public const int M_Min30 = 30;
        public const int M_Hour1 = 60;
        public const int M_DAY1 = 1440;
        public const int M_WEEK1 = 10080;
    }

    public partial class CUIConstants
    {
        public const int ZERO = 0;
        public const int THREE = 3;
        // the default label font of the world currencies window (its designer's Tahoma 8.25, regular)
        public const string TERMINAL_MARKETWATCH_DEFAULT_LBLFONTNAME = "Tahoma";
        public const float TERMINAL_MARKETWATCH_DEFAULT_LBLFONTSIZE = 8.25F;
        public const int TERMINAL_MARKETWATCH_DEFAULT_LBLFONTSTYLE = 0;
    }
}
