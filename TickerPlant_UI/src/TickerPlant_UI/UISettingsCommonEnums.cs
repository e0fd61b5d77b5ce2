namespace TickerPlant_UI
{
    /// <summary>
    /// Limits of the workspace's worksheet rotation interval, in seconds, that the preferences dialog checks
    /// its box against. Nothing else shows them: 1 and 999, the values its three-digit box
    /// (MaxLength 3) can hold; the default interval, 30, lies between.
    /// </summary>
    public class UICommonEnums
    {
        public enum INTERVAL
        {
            MIN_WORKSHEET_ROTATION_INTERVAL = 1,
            MAX_WORKSHEET_ROTATION_INTERVAL = 999
        }
    }

    /// <summary>
    /// Values the preferences dialog stores and compares.
    /// </summary>
    public class UISettingsCommonEnums
    {
        /// <summary>
        /// Reports of the Excel dump: the value (as text) is an item's Tag, and the ForexReport attribute of
        /// the preferences file joins the checked ones with '|'. Nothing shows the numbers: 1, 2, 3 in the
        /// order the dialog lists them.
        /// </summary>
        public enum ANALYSISREPORTEXPORTTOEXCEL
        {
            FOREX_REPORT = 1,
            LIBOR_REPORT = 2,
            SIBOR_BM_REPORT = 3
        }

        /// <summary>
        /// Chart data pattern, as the Chart/ChartDataPattern Pattern attribute keeps it: 0 continuous,
        /// 1 contract (session).
        /// </summary>
        public enum CHARTPAGE_TYPE
        {
            CHARTPAGE_CONTINUOUS_TYPE = 0,
            CHARTPAGE_SESSION_TYPE = 1
        }

        /// <summary>
        /// Column profile at start-up, as the ColumnProfile/Setting ProfileMode attribute keeps it:
        /// 0 all columns, 1 the default profile, 2 the last updated.
        /// </summary>
        public enum WORKSTATIONSETTINGS
        {
            ALLFIELD = 0,
            DEFAULT = 1,
            LAST_USED = 2
        }

        /// <summary>
        /// Segments whose real-time privilege decides the corporate-info exchange: BSE (3) and NSE (4), as
        /// the dialog's FillPreferredExchangeForCorpInfoCombo tests them.
        /// </summary>
        public enum INTRADAY_PRIVILEGES
        {
            BSE_REAL_TIME_INTRADAY = 3,
            NSE_REAL_TIME_INTRADAY = 4
        }
    }

    /// <summary>
    /// Second number of a CUIFunctions.IsUserPrivilegesAllowed(segment, type) check for a news source:
    /// AgriWatch (segment 29) is offered with type 2, as the filtered news window tests it.
    /// </summary>
    public enum USER_PRIVILEGE_TYPE
    {
        ACCESS_PERMISSION = 2
    }
}
