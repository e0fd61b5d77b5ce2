/*
 * Fixed sizes, file names and numeric codes for the CSE equity feed, kept in one class so the
 * message classes can size their buffers and report their codes from it. The message classes
 * allocate each byte field as its length plus one and copy exactly that many bytes. Changing a
 * length here therefore changes buffer sizes and copy counts together. The enums keep feed-side
 * and terminal-side codes apart, and some member names appear in both with different values.
 */
namespace TickerPlant_CSE
{
    public class CCSEEQConstants
    {
        /// <summary>
        /// Byte lengths of text fields, each turned into a buffer one byte longer: the symbol
        /// length 25 gives a 26-byte array.
        /// </summary>
        public const int INFOFEED_CSEEQ_SYMBOL_LEN = 25;
        public const int INFOFEED_CSEEQ_SHORT_SYMBOL_LEN = 25;
        public const int INFOFEED_CSEEQ_SYMBOL_DESCRIPTION_LEN = 100;
        public const int INFOFEED_CSEEQ_DISPLAY_SYMBOL_LEN = 25;
        public const int INFOFEED_CSEEQ_SECURITY_ISSUER_LEN = 50;
        public const int INFOFEED_CSEEQ_REMARKS_LEN = 25;
        public const int INFOFEED_CSEEQ_UNIQUE_SYMBOL_LEN = 25;
        public const int INFOFEED_CSEEQ_SUB_TYPE_LEN = 10;
        public const int INFOFEED_CSEEQ_SECURITY_CODE_LEN = 10;
        public const int INFOFEED_CSEEQ_ISSUE_TYPE_DESCRIPTION_LEN = 25;
        /// <summary>
        /// A separate symbol length of 15, shorter than the 25 used for CSE equity symbols; a
        /// buffer sized with one and copied with the other would be 10 bytes off.
        /// </summary>
        public const int INFOFEED_EQ_SYMBOL_LEN = 15;
        public const int INFOFEED_CSEEQ_ISIN_LEN = 50;
        /// <summary>
        /// Entry counts rather than byte lengths, 5 and 10.
        /// </summary>
        public const int INFOFEED_CSEEQ_MAX_BESTBUYSELL = 5;
        public const int INFOFEED_CSEEQ_MAX_TOUCHLINE = 10;        
        public const int INFOFEED_CSEEQ_INDEX_NAME_LEN = 25;
        public const int INFOFEED_CSEEQ_INDEX_L_NAME_LEN = 100;
        /// <summary>
        /// One file name string per kind of terminal data: scrip, data, touchline, additional info
        /// and the three index kinds.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CSE_SCRIP_INFO = "CSEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_CSE_DATA_INFO = "CSEDataInfo.cs";
        public const string TERMINAL_FILE_NAME_CSE_EQ_TOUCHLINE_INFO = "CSEEQTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_CSE_EQ_ADDITIONAL_INFO = "CSEEQAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_CSE_INDEX_INFO = "CSEEQIndexInfo.cs";
        public const string TERMINAL_FILE_NAME_CSE_INDEXMASTER_INFO = "CSEEQIndexMasterInfo.cs";
        public const string TERMINAL_FILE_NAME_CSEEQ_INDEX_ADDITIONALINFO = "CSEEQIndexAdditionalInfo.cs";


        public enum InfoFeedCSEInstrumentTypes
        {
            INFOFEED_CSE_EQ_INSTRUMENTTYPE = 1
        }

        /// <summary>
        /// The value 0 here is what CTickerPlantCSEAdditionalInfo.GetMsgCode returns. The same
        /// member name in TerminalCSEEQAdditionalMsgCode carries 90028, so qualify the enum
        /// whenever the name is used.
        /// </summary>
        public enum InfoFeedCSEEQAdditionalMsgCode
        {
            INFOFEED_USER_CSE_EQ_ADDITIONAL_INFO_MSG_CODE = 0
        }

        /// <summary>
        /// Feed message codes run without gaps from 100 to 118, 19 codes in all, each set
        /// explicitly so reordering members does not change their values.
        /// </summary>
        public enum InfoFeedCSEEQMsgCode
        {
            INFOFEED_CSEEQ_MARKET_OPEN_MSG_CODE = 100,
            INFOFEED_CSEEQ_MARKET_CLOSE_MSG_CODE = 101,
            INFOFEED_CSEEQ_TOUCHLINE_MSG_CODE = 102,
            INFOFEED_CSEEQ_NOMD_TOUCHLINE_MSG_CODE = 103,
            INFOFEED_CSEEQ_BROADCAST_MESSAGE_MSG_CODE = 104,
            INFOFEED_CSEEQ_MULTIPLE_INDICES_BROADCAST_MSG_CODE = 105,
            INFOFEED_CSEEQ_SECURITY_DESCPTR_ADDTION_MSG_CODE = 106,
            INFOFEED_CSEEQ_SECURITY_DESCPTR_MODIFICATION_MSG_CODE = 107,
            INFOFEED_CSEEQ_SECURITY_DESCPTR_DELETION_MSG_CODE = 108,
            INFOFEED_CSEEQ_MARKET_STATISTICS_MSG_CODE = 109,
            INFOFEED_CSEEQ_INDEX_INFORMATION_MSG_CODE = 110,
            INFOFEED_CSEEQ_CORPORATE_ACTION_MSG_CODE = 111,
            INFOFEED_CSEEQ_END_OF_THE_FEED_MSG_CODE = 112,
            INFOFEED_CSEEQ_HEARTBEAT_SIGNAL_MSG_CODE = 113,
            INFOFEED_CSEEQ_SCRIP_MASTER_MSG_CODE = 114,
            INFOFEED_CSEEQ_INDEX_MASTER_MSG_CODE = 115,
            INFOFEED_CSE_BENCHMARK_INDEX_MSG_CODE = 116,
            INFOFEED_CSEEQ_PRE_OPEN_TOUCHLINE_MSG_CODE = 117,
            INFOFEED_CSEEQ_PRE_OPEN_INDEX_MSG_CODE = 118
        }
        public enum TerminalCSEEQAdditionalMsgCode
        {
            INFOFEED_USER_CSE_EQ_ADDITIONAL_INFO_MSG_CODE = 90028
        }
        /// <summary>
        /// The second member takes 2 implicitly. TICK_TYPE1 is an alias for 1, so turning the value
        /// 1 back into a name may give either member. Inserting a member before the second one
        /// would shift its implicit value.
        /// </summary>
        public enum TerminalCSEMsgTypes
        {
            TERMINAL_CSE_EQ_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_CSEEQ_INDEX_INFORMATION_MSG_CODE,
            TICK_TYPE1 = TERMINAL_CSE_EQ_TOUCHLINE_MSG_CODE
        }

        /// <summary>
        /// 90031 follows the same terminal-side numbering as the 90028 additional-info code and is
        /// unrelated to the feed codes 100 to 118.
        /// </summary>
        public enum TerminalCSEEQIndexAdditionalMsgCode
        {
            TERMINAL_CSE_EQ_INDEX_ADDITIONAL_INFO_MSG_CODE = 90031
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalCSEMsgCodes
        {
            TER_CSEMC_FUT_OI = 1
        }
    } //Class CCSEEQConstants Ends
}
