/*
 * Collects the NSECOM FAO field lengths, message and instrument codes and instrument strings as
 * compile-time constants and nested enums used by the message classes. Byte buffers are sized as a
 * length constant plus one; for example, the additional-info symbol buffer is 10 + 1 = 11 bytes.
 * The touchline class uses matching literal sizes instead of these constants.
 */
namespace TickerPlant_NSECOM
{
    public class NSECOMConstants
    {
        /// <summary>
        /// 11 + 1 = 12 equals the fixed byte count both CopyFrom methods use for the header version
        /// buffer.
        /// </summary>
        public const int INFOFEED_VERSION_LEN = 11;
        /// <summary>
        /// The additional-info class uses this, plus one, for its allocation and copy length, so
        /// both move together; the touchline class's literal 7 does not follow it.
        /// </summary>
        public const int INFOFEED_NSECOMFAO_INSTRUMENT_LENGTH = 6;
        public const int INFOFEED_NSECOMFAO_SYMBOL_LENGTH = 10;
        public const int INFOFEED_NSECOMFAO_OPTION_TYPE = 2;
        public const int INFOFEED_NSECOM_FAO_COMSPECS_TYPE = 23;
        /// <summary>
        /// The touchline class hard-codes 4 for its extended arrays and loops instead of reading
        /// these.
        /// </summary>
        public const int INFOFEED_NSECOMFAO_MAX_BESTBUY = 4;
        public const int INFOFEED_NSECOMFAO_MAX_BESTSELL = 4;
        /// <summary>
        /// The market message buffer is built at 240 + 1 = 241 bytes.
        /// </summary>
        public const int INFOFEED_NSECOMFAO_MARKET_MESSAGE_INFO_MAX_MESSAGE_STRING_LEN = 240;
        public const int INFOFEED_NSECOMFAO_CONTRACT_NAME_LEN = 30;
        public const int INFOFEED_NSECOMFAO_SPREAD_INSTRUMENT1_LEN = 6;
        public const int INFOFEED_NSECOMFAO_SPREAD_INSTRUMENT2_LEN = 6;
        public const int INFOFEED_NSECOMFAO_SPREAD_SYMBOL1_LEN = 10;
        public const int INFOFEED_NSECOMFAO_SPREAD_SYMBOL2_LEN = 10;
        public const int INFOFEED_NSECOMFAO_SPREAD_OPTION1_TYPE = 2;
        public const int INFOFEED_NSECOMFAO_SPREAD_OPTION2_TYPE = 2;
        public const int INFOFEED_NSECOMFAO_SPREAD_BESTBUYSELL = 4;
        public const int INFOFEED_NSECOMFAO_SERIES_LEN = 2;
        public const int INFOFEED_NSECOMFAO_RESERVED = 4;
        public const int INFOFEED_NSECOMFAO_RESERVED1 = 2;
        public const int INFOFEED_NSECOMFAO_RESERVED2 = 3;
        public const int INFOFEED_NSECOMFAO_RESERVED33 = 2;
        public const int INFOFEED_NSECOMFAO_RESERVED331 = 2;
        public const int INFOFEED_NSECOMFAO_RESERVED332 = 2;
        public const int INFOFEED_NSECOMFAO_RESERVED333 = 2;
        public const int INFOFEED_NSECOMFAO_CREDIT_RATING = 12;
        public const int INFOFEED_NSECOMFAO_NAME_LEN = 25;
        public const int INFOFEED_NSECOMFAO_REMARKS = 24;
        public const int INFOFEED_NSECOMFAO_SYMBOL_FOR_ASSET = 10;
        public const int INFOFEED_NSECOMFAO_INSTRUMENT_OF_ASSET = 6;
        /// <summary>
        /// Three names share the value 1 (FAO_INST, FUT, FUTCOM), so ToString on that value may
        /// return any of them; compare by value, not by name.
        /// </summary>
        public enum InfoFeedNSECOMFAOInstrumentTypes
        {
            INFOFEED_NSECOMFAO_FAO_INST = 1,
            INFOFEED_NSECOM_SPOT_INST = 2,
            // The futures and options type under the name the portfolio search (031) gives it.
            InfoFeedNSECOMFAOInstrumentTypes_FUT = INFOFEED_NSECOMFAO_FAO_INST,
            // ... and under the name the main program's (046) quick watch gives it (its futures, FUTCOM).
            FUTCOM = INFOFEED_NSECOMFAO_FAO_INST,
        }
        public const string TERMINAL_FILE_NAME_NSECOM_DATA_INFO = "NSECOMDataInfo.cs";
        public const string TERMINAL_FILENAME_AdditionalINFO = "NSECOMAdditional.cs";
        public const string TERMINAL_FILE_NAME_NSECOM_SCRIP_INFO = "NSECOMScripInfo.cs";
        public const string TERMINAL_FILE_NAME_NSECOM_FAO_OPEN_INTEREST_INFO = "CNSECOMFAOOpenInterest.cs";
        public const string TERMINAL_FILE_NAME_NSECOMFAO_TOUCHLINE_INFO = "NSECOMFAOTouchlineInfo.cs";
        /// <summary>
        /// A Contains or EndsWith test for "COM" also matches "FUTCOM"; compare whole strings to
        /// tell them apart.
        /// </summary>
        public const string INFOFEED_NSECOM_INSTRUMENT_FUTCOM = "FUTCOM";      
        public const string INFOFEED_NSECOM_INSTRUMENT_COM = "COM";      
        /// <summary>
        /// Numbered implicitly from 1 in declaration order: market open 1, close 2, touchline 3,
        /// and so on to spread no-MD touchline 24. Inserting or reordering a member renumbers every
        /// later one.
        /// </summary>
        public enum InfoFeedNSECOMFAOMsgCode
        {
            INFOFEED_NSECOMFAO_MARKET_OPEN_MSG_CODE=1,
            INFOFEED_NSECOMFAO_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSECOMFAO_TOUCHLINE_MSG_CODE,
            INFOFEED_NSECOMFAO_MARKET_MESSAGE_INFO_MSG_CODE,
            INFOFEED_NSECOMFAO_OPEN_INTEREST_INFO_MSG_CODE,
            INFOFEED_NSECOMFAO_EOD_CONTRACT_UPDATE_ADDITION_MSG_CODE,
            INFOFEED_NSECOMFAO_EOD_CONTRACT_UPDATE_MODIFICATION_MSG_CODE,
            INFOFEED_NSECOMFAO_EOD_CONTRACT_UPDATE_DELETION_MSG_CODE,
            INFOFEED_NSECOMFAO_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSECOMFAO_EOD_DATA_END_INFO_MSG_CODE,
            INFOFEED_NSECOMFAO_HEARTBEAT_INFO_MSG_CODE,
            INFOFEED_NSECOMFAO_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSECOMFAO_NOMD_TOUCHLINE_MSG_CODE,
            INFOFEED_NSECOMSPOT_TOUCHLINE_MSG_CODE,
            INFOFEED_NSECOMSPOT_OPEN_INTEREST_INFO_MSG_CODE,
            INFOFEED_NSECOMSPOT_EOD_CONTRACT_UPDATE_ADDITION_MSG_CODE,
            INFOFEED_NSECOMSPOT_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSECOMSPOT_NOMD_TOUCHLINE_MSG_CODE,
            INFOFEED_NSECOMSPOT_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSECOMSPOT_EOD_CONTRACT_UPDATE_MODIFICATION_MSG_CODE,
            INFOFEED_NSECOMSPOT_EOD_CONTRACT_UPDATE_DELETION_MSG_CODE,
            INFOFEED_NSECOMFAO_SPREAD_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSECOMFAO_SPREAD_MD_TOUCHLINE_MSG_CODE,
            INFOFEED_NSECOMFAO_SPREAD_NOMD_TOUCHLINE_MSG_CODE,
        }
        public enum TerminalNSECOMFAOAdditionalMsgTypes
        {
            /// <summary>
            /// The value the additional-info class's GetMsgCode returns.
            /// </summary>
            TERMINAL_NSECOM_FAO_ADDITIONAL_INFO_MSG_CODE = 90047
        }
        /// <summary>
        /// Codes returned by GetMsgCode of the touchline and open interest message classes.
        /// </summary>
        public enum TerminalNSECOMFAOMsgTypes
        {
            /// <summary>
            /// Touchline is 1 here but 3 in InfoFeedNSECOMFAOMsgCode; the two enums are numbered
            /// independently and must not be mixed.
            /// </summary>
            TERMINAL_NSECOMFAO_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_NSECOMFAO_OPEN_INTEREST_INFO_MSG_CODE = 2
        }
    }
}
