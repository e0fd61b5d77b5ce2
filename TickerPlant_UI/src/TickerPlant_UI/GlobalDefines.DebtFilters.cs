namespace TickerPlant_UI
{
    /// <summary>
    /// The "|tag=value|" filter of 005's benchmark rates window (CFrmDebtMoneyBenchMarkRates.FillFilterCriteria): its
    /// separator and tags. The window's default filter, "|1080=4|1083=1|1109=1|", gives the report id (FilterCriteria's
    /// FIMMDA request type, 1080), the mode (the debt and money operation code, 1083) and the max-records pair (1109);
    /// the dated requests add the debt and money from/to stamps (1084/1085); the monthly reports their month under the
    /// FIMMDA benchmark index date (1220); the traded-spread reports the exchange (segment type, 1182) and the company
    /// (company name, 1119).
    /// </summary>
    public partial class GlobalDefines
    {
        public const char FIELD_DELIMITER = '|';
        public const int XML_TAG_REPORT_ID = (int)WebServiceConstant.FilterCriteria.TERMINAL_FIMMDA_REQUEST_TYPE;
        public const int FILTER_IN_MESSAGE = (int)WebServiceConstant.FilterCriteria.TERMINAL_DEBTMONEY_OPERATION_CODE;
        public const int FROM_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_DEBTMONEY_FROM_TIMESTAMP;
        public const int TO_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_DEBTMONEY_TO_TIMESTAMP;
        public const int XML_TAG_MAX_RECORDS = (int)WebServiceConstant.FilterCriteria.TERMINAL_VERSION_NINE_OR_GREATER;
        public const int FILTER_SINGLE_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_FIMMDA_BENCHMARKINDEX_DATE;
        public const int FIMMDA_EXCHANGE = (int)WebServiceConstant.FilterCriteria.TERMINAL_SEGMENT_TYPE;
        public const int FILTER_CLEAR_COMPANY_NAME = (int)WebServiceConstant.FilterCriteria.TERMINAL_COMPANY_NAME;
    }
}
