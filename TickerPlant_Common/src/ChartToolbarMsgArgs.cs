namespace TickerPlant_Common
{
    /// <summary>
    /// This class has been implemented for sharing information across child forms.
    /// </summary>
    /// <summary>
    /// The chart toolbar's messages (the main program's toolbar to the chart windows, 032), under the chart
    /// windows' two names for them; each maps to one function of the chart page: the period and duration
    /// (setDataMenuToApp), plot tools (commonToolBar), studies, indicators, chart type, scanner, probability filter.
    /// </summary>
    public enum ChartToolbarMessageType
    {
        CHANGE_INTERVAL = 1,
        CHANGE_OVERLAY_STUDIES = 2,
        CHANGE_STUDIES = 3
    }

    public class ChartToolbarMsgArgs
    {
        public const int DURATION = (int)ChartToolbarMessageType.CHANGE_INTERVAL;
        public const int EVENTS = (int)ChartToolbarMessageType.CHANGE_OVERLAY_STUDIES;
        public const int STUDIES = (int)ChartToolbarMessageType.CHANGE_STUDIES;
        public const int INDICATORS = 4;
        public const int CHARTTYPEDATA = 5;
        public const int SCANER = 6;
        public const int PROBABILITY_FILTER = 7;

        private int m_nMessageType;
        private string m_strChartType;
        private string m_strDuration;
        private int m_nDrurationCustom;
        private int m_nPeriod;
        private string m_strMessage;
        private string m_strFilePath;

        /// <summary>
        /// Fields not set by the chosen constructor stay null or zero. Here chart type, duration,
        /// period and file path are left unset.
        /// </summary>
        public ChartToolbarMsgArgs(int f_nMessageType, string f_strMessage)
        {
            m_nMessageType = f_nMessageType;
            m_strMessage = f_strMessage;
        }
        /// <summary>
        /// Same as the constructor above, and also sets the file path.
        /// </summary>
        public ChartToolbarMsgArgs(int f_nMessageType, string f_strMessage, string f_strFilePath)
        {
            m_nMessageType = f_nMessageType;
            m_strMessage = f_strMessage;
            m_strFilePath = f_strFilePath;
        }
        /// <summary>
        /// The period comes before the custom duration in the parameter list, the reverse of the
        /// order in which the fields are assigned.
        /// </summary>
        public ChartToolbarMsgArgs(int f_nMessageType, string f_strChartType, string f_strDuration, int f_nPeriod, int f_nDrurationCustom)
        {
            m_nMessageType = f_nMessageType;
            m_strChartType = f_strChartType;
            m_strDuration = f_strDuration;
            m_nDrurationCustom = f_nDrurationCustom;
            m_nPeriod = f_nPeriod;
        }

        /// <summary>
        /// All properties are read-only, so an instance cannot change after it is built.
        /// </summary>
        public string ChartType
        {
            get
            {
                return m_strChartType;
            }
        }

        public string Duration
        {
            get
            {
                return m_strDuration;
            }
        }

        public int Period
        {
            get
            {
                return m_nPeriod;
            }
        }
        public int MessageType
        {
            get
            {
                return m_nMessageType;
            }
        }
        public string Message
        {
            get
            {
                return m_strMessage;
            }
        }
        public int DrurationCustom
        {
            get
            {
                return m_nDrurationCustom;
            }
        }
        public string FilePath
        {
            get
            {
                return m_strFilePath;
            }
        }
    }
}
