using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// Shared constants for the FIMMDA segment: field lengths, log file names, instrument types and
    /// message codes used by the feed and terminal sides.
    /// </summary>
    public class CFIMMDAConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strFIMMDAExCode = "FIMMDA";
        // The quick watch's benchmark-index instrument type (the text its expiry lookup switches on for FIMMDA and FBIL).
        public const string strFIMMDAInsTypeBI = "Benchmark Index";
        #region Constants Declaration

        //Size of some data arrays
        public const int INFOFEED_FIMMDA_SYMBOL_DESCRIPTION_LEN = 100;
        /// <summary>
        /// The short-description length below keeps its value, so callers must pick the buffer size
        /// that matches the record layout they read.
        /// </summary>
        public const int INFOFEED_FIMMDA_SYMBOL_SHORT_DESCRIPTION_LEN = 25;
        /// <summary>
        /// Wider short-description length; code that sizes buffers by the 25-byte constant will
        /// truncate longer symbols.
        /// </summary>
        public const int INFOFEED_FIMMDA_SYMBOL_SHORT_DESCRIPTION_LEN_CBATS = 200; // for increasing symbol length 
        public const int INFOFEED_FIMMDA_SYMBOL_LEN = 25;
        public const int INFOFEED_FIMMDA_BENCHMARK_INDEX_LEN = 10;
        public const int INFOFEED_FIMMDA_BENCHMARK_TENOR_LEN = 10;
        public const int INFOFEED_FIMMDA_BENCHMARK_SOURCE_LEN = 30;
        public const int INFOFEED_FIMMDA_BENCHMARK_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_FIMMDA_BENCHMARK_FREQUENCY_LEN = 15;
        public const int INFOFEED_FIMMDA_BENCHMARK_ISIN_LEN = 50;
        public const int INFOFEED_FIMMDA_BENCHMARK_INDEX_IDENTIFIER_LEN = 15;
        public const int INFOFEED_FIMMDA_BENCHMARK_REMARKS_LEN = 150;
        public const int INFOFEED_FIMMDA_BENCHMARK_RATINGS_LEN = 20;

        #endregion Constants Declaration     
        /// <summary>
        /// These names are only passed to CErrorLog as the source label, so a change alters log
        /// text and nothing else.
        /// </summary>
        public const string TERMINAL_FILE_NAME_FIMMDA_TOUCHLINEINFO = "FIMMDATouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_FIMMDA_SCRIPINFO = "FIMMDAScripInfo.cs";
        public const string TERMINAL_FILE_NAME_FIMMDA_DATAINFO = "FIMMDADataInfo.cs";

        /// <summary>
        /// Instrument type 2 is the only value AddOrUpdateFIMMDABenchmarkIndexTouchlineInfo
        /// accepts. Type 1 is the one CreateKey folds into corporate bond keys.
        /// </summary>
        public enum InfoFeedFIMMDAInstrumentTypes
        {
            #region Enumeration for InfoFeed InstrumentTypes
            //Added for FIMMDA DVM InstrumentTypes
            INFOFEED_FIMMDA_CORPORATE_BONDS_INST = 1,
            INFOFEED_FIMMDA_BENCHMARK_INDEX_INST = 2,
            #endregion Enumeration for InfoFeed InstrumentTypes
        }
        
        /// <summary>
        /// The feed-side and terminal-side codes share numbers 1 to 6, so a change to one enum must
        /// be mirrored in the other to keep them aligned.
        /// </summary>
        public enum InfoFeedFIMMDAMsgCode
        {
            #region Enumeration for InfoFeed Messages
            // FIMMDA
            INFOFEED_FIMMDA_CORPORATE_BONDS_INFO_MSG_CODE = 1, // Corporate Bond Info
            INFOFEED_FIMMDA_CORPORATE_BONDS_SCRIP_MASTER_MSG_CODE = 2, // Corporate Bond Master
            // Realtime messages
            INFOFEED_FIMMDA_BENCHMARK_INDEX_MSG_CODE = 3,
            INFOFEED_FIMMDA_BENCHMARK_INDEX_MASTER_MSG_CODE = 4,
            // Exchange messages
            INFOFEED_FIMMDA_TOUCHLINE_MSG_CODE = 5, // FIMMDA Touchline
            INFOFEED_FIMMDA_SCRIP_MASTER_MSG_CODE = 6, // FIMMDA Scrip Master
            #endregion Enumeration for InfoFeed Messages
        }

        /// <summary>
        /// Mirrors InfoFeedFIMMDAMsgCode value for value.
        /// </summary>
        public enum TerminalFIMMDAMsgCode
        {
            #region Enumeration for Terminal Messages
            // FIMMDA
            TERMINAL_FIMMDA_CORPORATE_BONDS_INFO_MSG_CODE = 1, // Corporate Bond Info
            TERMINAL_FIMMDA_CORPORATE_BONDS_SCRIP_MASTER_MSG_CODE = 2, // Corporate Bond Master
            // Realtime messages
            TERMINAL_FIMMDA_BENCHMARK_INDEX_MSG_CODE = 3,
            TERMINAL_FIMMDA_BENCHMARK_INDEX_MASTER_MSG_CODE = 4,
            // Exchange messages
            TERMINAL_FIMMDA_TOUCHLINE_MSG_CODE = 5, // FIMMDA Touchline
            TERMINAL_FIMMDA_SCRIP_MASTER_MSG_CODE = 6, // FIMMDA Scrip Master
            #endregion Enumeration for Terminal Messages            
        }

        /// <summary>
        /// Index name and FT code for the GOI benchmark, kept as a pair.
        /// </summary>
        public const string INFOFEED_FIMMDA_INDEX_NAME_GOI = "GOI";
        public const int INFOFEED_FIMMDA_GOI_FTCODE = 6186;
        
        /// <summary>
        /// Message type of the FIMMDA closing quotes that the UI's real-time keys name: the touchline (5).
        /// </summary>
        public enum InfoFeedFIMMDAMsgTypes
        {
            FIMMDA_CLOSING_QUOTE = 5
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum InfoFeedFIMMDAMsgCodes
        {
            FIMMDA_CLOSING_QUOTE = 1
        }
    }
}
