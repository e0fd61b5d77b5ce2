namespace TickerPlant_UI
{
    // Names of the data web service's Bangladesh report request (message TERMINAL_BANGLADESH_REPORT_INFO) that the
    // window's pieces use. Both pieces build the same filter,
    // "|<operation tag>=<operation code>|<tag>=<value>|...", the one under seperator/sign/IS_OPERATION (the info
    // request with code -1 that brings the selectors' lists), the other under the CTPStream* names (each report's
    // request): one set of values serves both. No file gives the numbers: the tenures are the days their labels
    // name; the operation codes number the reports by FormAndProcessRequest's case (case i is code i + 1, so none
    // is the info request's -1); the filter tags are 1 to 6 in the order the requests list them; the segment is
    // the Bangladesh market the Dhaka price report names (eTABLEOBJECT.TABLEOBJECT_BDS); the export privilege is
    // the one the other report windows check (CUIFunctions.EXPORT_TO_EXCEL / PRIVILEGE_INDEX_EXPORT_TO_EXCEL, 0
    // when not allowed).
    public partial class CFrmBangladeshReport
    {
        private const string seperator = "|";
        private const string sign = "=";

        private const int FOURTEEN_DAY_TREASURY_BILLS = 14;
        private const int THREE_MONTH_TREASURY_BILLS = 91;
        private const int SIX_MONTH_TREASURY_BILLS = 182;
        private const int TWELVE_MONTH_TREASURY_BILLS = 364;

        private static class CTPStreamFilterConstant
        {
            public const int ENUM_FILTER_OPERATION_TYPE = 1;
            public const int ENUM_DATE_FROM = 2;
            public const int ENUM_DATE_TO = 3;
            public const int ENUM_FILTER_TENURE = 4;
            public const int ENUM_FILTER_MONTH = 5;
            public const int ENUM_FILTER_YEAR = 6;
        }

        private enum enumFilterCriteriaValue { IS_OPERATION = CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE }

        private static class CTPStreamOperationTypeConstant
        {
            public const string ENUM_FILTER_CRITERIA_DELIMITER = seperator;
            public const int ENUM_BD_DAILY = 1;
            public const int ENUM_BD_MONEY_MARKET = 2;
            public const int ENUM_BD_SECONDARY = 3;
            public const int ENUM_BD_ANNUAL = 4;
            public const int ENUM_BD_SECTOR_FINANCING = 5;
            public const int ENUM_BD_DIRECT_AUCTION = 6;
            public const int ENUM_BD_MONTHLY = 7;
            public const int ENUM_BD_AUCTION = 8;
            public const int ENUM_BD_SECTOR_WISE = 9;
            public const int ENUM_BD_IIP = 10;
            public const int ENUM_BD_IMPORT = 11;
            public const int ENUM_BD_EXPORT = 12;
            public const int ENUM_BD_IIP_QUARTER = 13;
            public const int ENUM_BD_DS = 14;
            public const int ENUM_BD_CRR = 15;
            public const int ENUM_BD_SLR = 16;
            public const int ENUM_BD_BALANCEOFPAYMENT = 17;
            public const int ENUM_BD_CALL_RATE = 18;
            public const int ENUM_BD_FOREIGN_EXCHANGE = 19;
            public const int ENUM_BD_OMO = 20;
            public const int ENUM_BD_LOCAL = 21;
            public const int ENUM_BD_EXCHANGE_RATE = 22;
            public const int ENUM_BD_EXCHANGE = 23;
            public const int ENUM_BD_IMPORT_EXPORT = 24;
            public const int ENUM_BD_NETWORTH = 25;
            public const int ENUM_BD_NETWORTH_QUARTER = 26;
            public const int ENUM_BD_OFFICIAL_RESRVS = 27;
            public const int ENUM_BD_OFFICIAL_RESRVS_MONTH = 28;
            public const int ENUM_BD_TAKA_DEPRICIATION = 29;
            public const int ENUM_BD_MPYEAREND = 30;
            public const int ENUM_BD_MPMEDIAN = 31;
        }

        private static class CTPStreamSegmentConstant
        {
            public const int ENUM_BANGLADESH = (int)eTABLEOBJECT.TABLEOBJECT_BDS;
        }

        private static class CTPStreamInstrumentTypeConstant
        {
            public const int ENUM_BANGLADESH_EQUITIES = 1;
        }

        private enum ExchangeSegments { BANGLADESH = CTPStreamSegmentConstant.ENUM_BANGLADESH }
        private enum InstrumentTypes { BANGLADESH = CTPStreamInstrumentTypeConstant.ENUM_BANGLADESH_EQUITIES }

        // The log flag of the window's receive failures: the application log (1), as its other catches write.
        private enum enumErrorNos { RECEIVE_EXCEPTION = 1 }

        private enum Privilages { M_NSE_SPECIAL_REPORTS = CUIFunctions.EXPORT_TO_EXCEL }
        private enum PrivilageType { EXPORTS2EXCEL = CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL }
        private enum enumValidAccess { NO_ACCESS = 0 }
    }
}
