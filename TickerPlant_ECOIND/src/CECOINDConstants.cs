/*
 * Holds the numeric codes and fixed field lengths for the economic-indicator feed: instrument
 * types, feed message codes, terminal message codes and the byte lengths of text fields. The enums
 * and constants are plain values with no behaviour. The event field lengths line up with the
 * literal copy counts in CECOINDScripInfo.ConvertStructToClassInfo, each of which is one byte
 * larger than the matching constant here, e.g. INFOFEED_ECON_EVENT_CATEGORY_LEN 200 against a copy
 * of 201 bytes.
 */
namespace TickerPlant_ECOIND
{
    public class CECOINDConstants
    {
        /// <summary>
        /// The values run 1, 2, 3 in declaration order (Indian, World, Indian online), because only
        /// the first member is given an explicit value.
        /// </summary>
        public enum InfoFeedECOINDInstrumentTypes
        {
            INFOFEED_ECOIND_INDIAN_INST = 1,
            INFOFEED_ECOIND_WORLD_INST,
            INFOFEED_ECOIND_INDIAN_ONLINE_INST,
        }
        /// <summary>
        /// The 36 codes are numbered implicitly from 1, and each data code is directly followed by
        /// its master code, so data codes are odd and master codes are even: WPI 1/2, CPI 3/4, up
        /// to RBI_ISCB 31/32, then ECONOMIC_INFO 33/34 and ECONOMIC_INDIA_INFO 35/36. Inserting or
        /// reordering a member renumbers every member after it.
        /// </summary>
        public enum InfoFeedECOINDMsgCode
        {
           INFOFEED_ECOIND_WPI_INDEX_MSG_CODE = 1,
           INFOFEED_ECOIND_WPI_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_CPI_INDEX_MSG_CODE,
           INFOFEED_ECOIND_CPI_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_FED_RATE_MSG_CODE,
           INFOFEED_ECOIND_FED_RATE_MASTER_MSG_CODE,
           INFOFEED_ECOIND_PPI_INDEX_MSG_CODE,
           INFOFEED_ECOIND_PPI_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_IIP_INDEX_MSG_CODE,
           INFOFEED_ECOIND_IIP_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_GOI_INDEX_MSG_CODE,
           INFOFEED_ECOIND_GOI_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_GDP_INDEX_MSG_CODE,
           INFOFEED_ECOIND_GDP_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_IFMT_INDEX_MSG_CODE,
           INFOFEED_ECOIND_IFMT_INDEX_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_RATES_REPORT_MSG_CODE,
           INFOFEED_ECOIND_RBI_RATES_REPORT_MASTER_MSG_CODE,
           INFOFEED_ECOIND_FII_INVEST_MSG_CODE,
           INFOFEED_ECOIND_FII_INVEST_MASTER_MSG_CODE,
           INFOFEED_ECOIND_MF_INVEST_MSG_CODE,
           INFOFEED_ECOIND_MF_INVEST_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_IFER_MSG_CODE,
           INFOFEED_ECOIND_RBI_IFER_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_LAFRRR_MSG_CODE,
           INFOFEED_ECOIND_RBI_LAFRRR_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_IBMS_MSG_CODE,
           INFOFEED_ECOIND_RBI_IBMS_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_IRM_MSG_CODE,
           INFOFEED_ECOIND_RBI_IRM_MASTER_MSG_CODE,
           INFOFEED_ECOIND_RBI_ISCB_MSG_CODE,
           INFOFEED_ECOIND_RBI_ISCB_MASTER_MSG_CODE,
           INFOFEED_ECONOMIC_INFO_MSG_CODE,
           INFOFEED_ECONOMIC_SCRIP_MASTER_INFO_MSG_CODE,
           INFOFEED_ECONOMIC_INDIA_INFO_MSG_CODE,
           INFOFEED_ECONOMIC_INDIA_SCRIP_MASTER_INFO_MSG_CODE,

        }
        //***************** Term App Economic Data Info ***********************
        public enum TerminalECOINDMsgCode
        {
            /// <summary>
            /// These codes take the values 1 and 2, which are the same numbers as the feed's WPI
            /// index and WPI index master codes, so a raw code means something only together with
            /// the enum it is read against.
            /// </summary>
            TERMINAL_ECONOMIC_INFO_MSG_CODE = 1,
            TERMINAL_ECONOMIC_SCRIP_MASTER_INFO_MSG_CODE

        }
        //***************** Term App Economic Data Info ***********************
        public const int INFOFEED_ECOIND_WPI_SYMBOL_LEN = 10;
        public const int INFOFEED_ECOIND_WPI_SYMBOL_DESCRIPTION_LEN = 40;
        public const int INFOFEED_ECOIND_CPI_SYMBOL_LEN = 10;
        public const int INFOFEED_ECOIND_CPI_SYMBOL_DESCRIPTION_LEN = 40;
        public const int INFOFEED_ECOIND_FED_RATE_SYMBOL_LEN = 10;
        public const int INFOFEED_ECOIND_FED_RATE_SYMBOL_DESCRIPTION_LEN = 40;
        public const int INFOFEED_ECOIND_PPI_SYMBOL_LEN = 10;
        public const int INFOFEED_ECOIND_PPI_SYMBOL_DESCRIPTION_LEN = 40;
        public const int INFOFEED_ECOIND_IIP_SYMBOL_LEN = 10;
        public const int INFOFEED_ECOIND_IIP_SYMBOL_DESCRIPTION_LEN = 40;
        public const int INFOFEED_ECONOMIC_MAX_SCRIP_DETAIL = 10;
        /// <summary>
        /// The event field lengths below are paired with copy counts in ConvertStructToClassInfo
        /// that are one byte larger, e.g. DESCRIPTION 3000 against 3001 and CURRENCY_SYMBOL 5
        /// against 6. Those counts are literals, so changing a length here does not change the
        /// number of bytes that are copied.
        /// </summary>
        public const int INFOFEED_ECON_EVENT_TYPE_ID_LIST_LEN = 20;
        public const int INFOFEED_ECON_EVENT_CATEGORY_LEN = 200;
        public const int INFOFEED_ECON_EVENT_COUNTRY_NAME_LEN = 50;
        public const int INFOFEED_ECON_EVENT_LOCATION_LEN = 25;
        public const int INFOFEED_ECON_EVENT_CURRENCY_SYMBOL_LEN = 5;
        public const int INFOFEED_ECON_EVENT_IMPORTANCE_LEN = 20;
        public const int INFOFEED_ECON_EVENT_UNIT_NAME_LEN = 50;
        public const int INFOFEED_ECON_EVENT_FREQUENCY_NAME_LEN = 50;
        public const int INFOFEED_ECON_EVENT_REPORT_FSNNO_LEN = 20;
        public const int INFOFEED_ECON_FOOT_NOTES_LEN = 200;
        public const int INFOFEED_ECON_EVENT_NAME_LEN = 100;
        public const int INFOFEED_ECON_EVENT_DESCRIPTION_LEN = 3000;
        public const int INFOFEED_ECON_EVENT_TIME_ZONE_LEN = 5;
        public const int INFOFEED_ECON_EVENT_PERIOD_NAME_LEN = 30;
        public const int INFOFEED_ECON_SOURCE_LEN = 50;
        public const int INFOFEED_ECON_AUTHOR_NAME_LEN = 50;
        public const int INFOFEED_ECON_WEB_ADDRESS_LEN = 50;
        public const int INFOFEED_ECON_UNIQUE_SYMBOL_LEN = 50;
        /// <summary>
        /// These are bare file names with no folder part.
        /// </summary>
        public const string TERMINAL_FILE_NAME_ECOIND_SCRIPINFO = @"ECOINDScripInfo.cs";
        public const string TERMINAL_FILE_NAME_ECOIND_TOUCHLINEINFO = @"ECOINDTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_ECOIND_DATAINFO = @"ECOINDDataInfo.cs";



        /// <summary>
        /// This is a separate set of lengths for the India records. Some have the same values as
        /// the event lengths above under other names (location 25, currency symbol 5, foot notes
        /// 200, source 50), so the two sets can change independently.
        /// </summary>
        public const int INFOFEED_ECONDAY_INDIA_SYMBOL_LEN = 32;
        public const int INFOFEED_MAX_NO_OF_SCRIP = 50;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_PERIOD_NAME_LEN = 30;							
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_FREQUENCY_NAME_LEN = 50;
        public const int INFOFEED_ECOIND_INDIA_SYMBOL_DESCRIPTION_LEN = 64;
        public const int INFOFEED_ECONDAY_INDIA_PARENT_SYMBOL_LEN = 64;
        public const int INFOFEED_ECOIND_INDIA_PARENT_SYMBOL_DESCRIPTION_LEN = 128;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_SHORT_NAME_LEN = 20;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_LONG_NAME_LEN = 100;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_LOCATION_LEN = 25;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_CURRENCY_SYMBOL_LEN = 5;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_FOOT_NOTES_LEN = 200;
        public const int INFOFEED_ECONDAY_INDIA_INDICATOR_SOURCE_LEN = 50;
    }
}
