using TickerPlant_UI;

namespace TordaVia
{
    /// <summary>
    /// The latest NAV report's (CFrmInsuranceLatestNAVReport) request keys and the tables of its answer. The keys
    /// are the data service's filter tags that the historical NAV report (031) sends for the same choices: the
    /// insurer's FT code, the plan, the fund option and the page. The answer holds the NAV rows in table 0, the
    /// paging row (nTotalPageCount, nCurrentPageStartNumber …) in table 1 and the last update time (MaxDateTime)
    /// in table 2, as the mutual-fund NAV report (003) reads its answer. No file gives the indices.
    /// </summary>
    public static class TCPConstants
    {
        public enum InsuranceLatestNAVReportMsgFields
        {
            l_nCompanyFTCode = WebServiceConstant.FilterCriteria.TERMINAL_FTCODE,
            m_strPlanCode = WebServiceConstant.FilterCriteria.TERMINAL_PLAN_NAME,
            m_strFundOptionCode = WebServiceConstant.FilterCriteria.TERMINAL_FUND_OPTION_NAME,
            l_nPageNumber = WebServiceConstant.FilterCriteria.TERMINAL_PAGE_NUMBER
        }

        public enum TradeInformationIndeces
        {
            l_nColProfileIndex = 1,
            l_nStatisticsLUTIndex = 2
        }

        public enum MarketStatisticsIndeces
        {
            m_nColumnProfileIndex = 1
        }
    }

    /// <summary>
    /// Log flags of the insurance portfolio's (CFrmProfileBasedInsurance) failures, handed as (short): the UI log
    /// (flag 3), where the UI's windows log.
    /// </summary>
    public enum TTP_LOG_EXCEPTION : short
    {
        ERROR_LOG = 3,
        INFO_LOG = 3
    }

    /// <summary>
    /// Filter tags of the insurance portfolio's request: the operation (add the listed policies), the policy codes
    /// of the chosen profile ("FTCode~PolicyCode" items) and the last update stamp the answer gave (-1 for all).
    /// No file gives them: the data service's operation code, first policy code and max-timestamp tags.
    /// </summary>
    public enum CINFOFEED_RESPONSE_TAGNAME
    {
        T_OPERATION_TYPE = WebServiceConstant.FilterCriteria.TERMINAL_OPERATION_CODE,
        T_POLICY_CODES = WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_POLICY_CODE1,
        T_LAST_UPDATETIME = WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS
    }

    /// <summary>
    /// Refresh interval (ms) of the life insurers' first-year premium window: 90 seconds, as the insurance
    /// portfolio and the mutual-fund windows refresh.
    /// </summary>
    public enum tagMarketWatchEventInterval : long
    {
        enumInsuranceLowLatencyInterval = 90000
    }
}
