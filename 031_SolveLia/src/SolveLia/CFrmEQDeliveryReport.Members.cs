namespace TickerPlant_UI
{
    /// <summary>
    /// What the EQ delivery report's pieces use and no file declares (GUIDE.md, "Small names").
    /// </summary>
    public partial class CFrmEQDeliveryReport
    {
        // The last update time as the other report windows show it (day, full month, year, hours and minutes).
        private const string LUT_DATE_FORMAT = "dd-MMMM-yyyy HH:mm";

        // The log flag of the request methods: the UI log (3), where the UI's windows log.
        private enum EnumErrLevel { ERROR = 3 }

        // The segments and instrument types of the reply's rows, by the feed's ids: NSE cash 4 and its equity 1,
        // BSE equity 3 and its equity 1, MCX-SX 34 and its equity 3 (as InfoFeedMCXSEInstrumentTypes numbers it).
        private enum TERMINAL_NSE_SEGMENT { NSE_SEGMENT_CM = 4 }
        private enum TERMINAL_NSE_INSTRUMENT { NSE_INSTRUMENT_EQ = 1 }
        private enum TERMINAL_BSE_SEGMENT { BSE_SEGMENT_EQ = 3 }
        private enum TERMINAL_BSE_INSTRUMENT { BSE_INSTRUMENT_EQ = 1 }
        private enum TERMINAL_MCX_SX_SEGMENT { MCX_SEGMENT_SX = 34 }
        private enum TERMINAL_MCX_SX_INSTRUMENT { MCX_SX_INSTRUMENT_EQ = 3 }

        /// <summary>
        /// The filter tags of the delivery report request, as the data web service's filter criteria name them:
        /// the delivery ratios' limits (1185-1190: TERMINAL_MIN/MAX_DLY_QTY_RATIO, _DLY_RATIO_CHANGE,
        /// _TRADED_QTY_CHANGE), the volume filter, the from / to dates, "is delivery qty report" (sent True
        /// for the plain delivery report), the group, the index (a predefined portfolio's FT codes), the FT
        /// codes (a user-defined portfolio's) and the frequency. No file pairs these names with those tags.
        /// </summary>
        private static class m_Column
        {
            public enum eREQ_COLUMN
            {
                DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MIN = (int)WebServiceConstant.FilterCriteria.TERMINAL_MIN_DLY_QTY_RATIO,
                DELIVERY_TO_TRADED_QTY_DELTA_PERCENTAGE_MAX = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_DLY_QTY_RATIO,
                DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MIN = (int)WebServiceConstant.FilterCriteria.TERMINAL_MIN_DLY_RATIO_CHANGE,
                DELIVERABLE_QTY_DELTA_RATIO_VS_PREVIOUS_MAX = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_DLY_RATIO_CHANGE,
                TRADED_QTY_OVER_PREVIOUS_DELTA_MIN = (int)WebServiceConstant.FilterCriteria.TERMINAL_MIN_TRADED_QTY_CHANGE,
                TRADED_QTY_OVER_PREVIOUS_DELTA_MAX = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TRADED_QTY_CHANGE,
                VOLUME = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQ_VOLUME_FILTER,
                START_TIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE,
                END_TIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_TO_DATE,
                IS_EXCEPTION_REPORT = (int)WebServiceConstant.FilterCriteria.TERMINAL_ISDELIVERY_QTY_REPORT,
                INDUSTRY_TABLE_SCID = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_GROUP,
                FTCODE_FOR_TERMINAL_USER_DEFINED_QUOTE_DESK = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_INDEX,
                CATEGORY_TABLE_SCID = (int)WebServiceConstant.FilterCriteria.TERMINAL_FTCODE,
                FREQUENCY = (int)WebServiceConstant.FilterCriteria.TERMINAL_STRATEGY_FREQUENCY
            }
        }
    }
}
