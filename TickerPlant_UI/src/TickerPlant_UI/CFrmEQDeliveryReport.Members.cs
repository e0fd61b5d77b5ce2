namespace TickerPlant_UI
{
    /// <summary>
    /// What the EQ delivery report's pieces use.
    /// </summary>
    public partial class CFrmEQDeliveryReport
    {
        /// <summary>
        /// The window's built-in columns for every report but the plain delivery one (whose columns its own
        /// CheckColumnVisibility lays out) go among the base's default profiles under its Name: no file gives
        /// them, so they are the columns its callback fills (company, deliverable and traded quantity, the
        /// delivery ratio, its change and the traded quantity's change over the previous period; the headers
        /// UpdateColumnProfileInGridView gives them) and the hidden Key. Company and Key take the ids its delivery
        /// layout gives them (1632, 1272); the five quantity ids (1633-1637) have no source.
        /// </summary>
        static CFrmEQDeliveryReport()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmEQDeliveryReport"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_COMPANY = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_COMPANY, 1632, "Company", System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, 200);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NDELIVERABLE_QTY, 1633, "Deliverable Qty", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 100);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NTRADED_QTY, 1634, "Traded Qty", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 100);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY, 1635, "% Dly Qty To Trd Qty", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 120);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV, 1636, "Chg in Dly Ratio Vs Prev Day", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 150);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV, 1637, "% Chg in Trd Qty over Prev Day", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 150);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_KEY = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, "Key", 1272, "Key", System.Windows.Forms.DataGridViewContentAlignment.MiddleRight, 80);
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmEQDeliveryReport"] = l_objDefault;
                }
            }
        }

        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName, System.Windows.Forms.DataGridViewContentAlignment f_objAlignment, int f_nWidth)
        {
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = System.Text.Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = f_objAlignment;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = f_nWidth;
            f_nCnt++;
        }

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
