namespace TickerPlant_UI
{
    // Names the sector gainers window (CFrmSectorGainers) reads.

    /// <summary>
    /// The filter tags of its request: the sort order as the data web service's only sort tag
    /// (TERMINAL_INTRADAY_HISTORY_SORT) and the last update time as the reports' max time stamp.
    /// </summary>
    public enum FIELDS
    {
        FIELD_SORT_STATUS = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SORT,
        FIELD_LAST_UPDATE_TIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS
    }

    /// <summary>
    /// The sort order value: ascending, the first (1).
    /// </summary>
    public enum SORT_FIELD_VALUE
    {
        SORT_STATUS_ASCEDING = 1
    }

    public partial class GlobalDefines
    {
        /// <summary>
        /// Return codes of the window's fill methods: 0 success, -1 failure (as CGlobalVariables.FAILURE).
        /// </summary>
        public enum RET_CODE
        {
            RET_FAILURE = -1,
            RET_SUCCESS = 0
        }
    }
}
