using System;

namespace TickerPlant_LIFFE
{
	/// <summary>
	/// This class contains the Enum Definitions for 
	/// InfoFeed LIFFE FAO.
	/// </summary>
	public class CLIFFEConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
	    public const string strLIFFEExchangeCode = "LIFFE";
        /// <summary>
        /// Codes for the kind of message in an info-feed record. The byte cast on the first member
        /// does not change the enum's underlying type, which stays int.
        /// </summary>
        public enum InfoFeedLIFFEMsgCode
        {
            INFOFEED_LIFFE_TOUCHLINE_MSG_CODE = (byte) 1,
            INFOFEED_LIFFE_SCRIP_MASTER_MSG_CODE = 2,
            INFOFEED_LIFFE_SYMBOL_RESET_MSG_CODE = 3,
            INFOFEED_LIFFE_NOMD_TOUCHLINE_MSG_CODE = 4,
            LIFFE_MC = INFOFEED_LIFFE_TOUCHLINE_MSG_CODE
        }

        /// <summary>
        /// Values rise by one from 19500, with REQ and INFO in pairs. For example, COMMODITY REQ is
        /// 19500 and INFO is 19501, and SCRIP_MASTER_DN_INFO is 19507. Inserting a member shifts
        /// every value after it.
        /// </summary>
        public enum InfoFeedLIFFEDownLoadMessageTypes
        {
            INFOFEED_LIFFE_COMMODITY_TOUCHLINE_DN_REQ = 19500,
            INFOFEED_LIFFE_COMMODITY_TOUCHLINE_DN_INFO,
            INFOFEED_LIFFE_EQIDX_TOUCHLINE_DN_REQ,
            INFOFEED_LIFFE_EQIDX_TOUCHLINE_DN_INFO,
            INFOFEED_LIFFE_IRD_TOUCHLINE_DN_REQ,
            INFOFEED_LIFFE_IRD_TOUCHLINE_DN_INFO,
            INFOFEED_LIFFE_SCRIP_MASTER_DN_REQ,
            INFOFEED_LIFFE_SCRIP_MASTER_DN_INFO
        }

        /// <summary>
        /// Unique Ticker Plant LIFFE MSG Codes
        /// </summary>
        public enum TerminalLIFFEMsgTypes
        {
            TERMINAL_LIFFE_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_LIFFE_INDEX_MSG_CODE = 2
        }

        /// <summary>
        /// This enumeration is used for LIFFE Additional Message Codes to be sent 
        /// by the terminal
        /// </summary>
        public enum TerminalLIFFEAdditionalMsgTypes
        {
            /// <summary>
            /// A fixed code sent by the terminal for additional-info messages.
            /// </summary>
            INFOFEED_LIFFE_ADDITIONAL_MSG_CODE = 90033
        }

        /// <summary>
        /// This enumeration is used for LIFFE FAO and Spread Session Indicators
        /// to send info feed broadcast
        /// </summary>
        public enum InfoFeedLIFFESessionIndicators
        {
            /// <summary>
            /// The numbers match the "RTH" and "ETH" strings defined below. Code that converts
            /// between the two forms depends on this pairing.
            /// </summary>
            INFOFEED_LIFFE_SESSION_INDICATOR_RTH = 1,
            INFOFEED_LIFFE_SESSION_INDICATOR_ETH = 2,
        }

        /// <summary>
        /// Instrument Types used in LIFFE 
        /// </summary>
        public enum InfoFeedLIFFEInstrumentTypes
        {
            INFOFEED_LIFFE_COMMODITY_FAO_INST = 1,
            INFOFEED_LIFFE_EQ_AND_INDEX_INST = 2,
            INFOFEED_LIFFE_IRD_INST = 3
        }

        /// <summary>
        /// This constant is  defined to used the LIFFE Symbol Length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_SYMBOL_LEN = 20;
        /// <summary>
        /// The fixed byte lengths of the fields in the feed structures. Changing one changes the
        /// record layout that both sides must agree on.
        /// </summary>
        public const int INFOFEED_LIFFE_EXCHANGE_SYMBOL_LEN = 20;
        public const int INFOFEED_LIFFE_UNIQUE_SYMBOL_LEN = 20;
        /// <summary>
        /// This matches the two-character option type strings defined below, such as "CA" and "PE".
        /// </summary>
        public const int INFOFEED_LIFFE_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_LIFFE_DISPLAY_SYMBOL_LEN = 20;
        public const int INFOFEED_LIFFE_DESCRIPTION_LEN = 100;
        public const int INFOFEED_LIFFE_MONTH_LEN = 25;

        /// <summary>
        /// This constant is  defined to used the LIFFE Spread Month Length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_SPREAD_MONTH_LEN = 25;

        /// <summary>
        /// This constant is  defined to used the Product length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_PRODUCT_CODE_LEN = 10;

        /// <summary>
        /// This constant is  defined to used the LIFFE Source exchange Length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_SOURCE_EXCHANGE_LEN = 2;

        /// <summary>
        /// This constant is  defined to used the LIFFE Source exchange Description 
        /// length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_SOURCE_EXCHANGE_DESCP_LEN = 20;

        /// <summary>
        /// This constant is  defined to used the LIFFE Instrument Indentifier length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_INSTRUMENT_INDENTIFIER_LEN = 2;

        /// <summary>
        /// This constant is  defined to used the LIFFE Instrument Indentifier Description length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_INSTRUMENT_INDENTIFIER_DESCP_LEN = 20;

        /// <summary>
        /// This constant is  defined to used the LIFFE Long Desctption Length in strcuture
        /// </summary>
        public const int INFOFEED_LIFFE_LONG_DESCP_LEN = 100;

        /// <summary>
        /// This constant is defined to used to indicate the max Best Order Book depth
        /// </summary>
        public const int INFOFEED_LIFFE_MAX_BEST_BID_ASK = 5;

        /// <summary>
        /// This constant is  defined to used to set the max LiFFE touchline details array 
        /// size in strcutures
        /// </summary>
        public const int INFOFEED_LIFFE_MAX_TOUCHLINE_DETAIL = 10;

        /// <summary>
        /// This constant is  defined to used to set the max LiFFE scrip details array 
        /// size in strcutures
        /// </summary>
        public const int INFOFEED_LIFFE_MAX_SCRIP_DETAIL = 10;

        /// <summary>
        /// Constant for FileName
        /// </summary>
        public const string TERMINAL_FILE_NAME_LIFFE_TOUCHLINEINFO = "LIFFETouchlineInfo.cs";
        /// <summary>
        /// File names passed to CErrorLog as the source of a log entry.
        /// </summary>
        public const string TERMINAL_FILE_NAME_LIFFE_SCRIPINFO = "LIFFEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_LIFFE_DATAINFO = "LIFFEDataInfo.cs";
        public const string TERMINAL_FILE_NAME_LIFFEADDITIONAL = "LIFFEAdditionalInfo.cs";

        /// <summary>
        /// This constant is  defined to discriminate between various LIFFE FAO instruments
        /// </summary>
        public const string INFOFEED_LIFFE_INTRUMENT_FUTURE = "FUTURE";
        public const string INFOFEED_LIFFE_INTRUMENT_OPTION = "OPTION";
        public const string INFOFEED_LIFFE_INTRUMENT_SPREAD = "SPREAD";

        /// <summary>
        /// This constant is defined to discriminate between various LIFFE FAO instruments
        /// </summary>
        public const int INFOFEED_LIFFE_INTRUMENT_ID_FUTURE = 1;
        public const int INFOFEED_LIFFE_INTRUMENT_ID_OPTION = 2;
        public const int INFOFEED_LIFFE_INTRUMENT_ID_SPREAD = 3;

        /// <summary>
        /// This constant is defined to discriminate between various LIFFE FAO Option instruments
        /// </summary>
        public const string INFOFEED_LIFFE_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_LIFFE_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_LIFFE_OPTION_TYPE_CE = "CE";
        public const string INFOFEED_LIFFE_OPTION_TYPE_PE = "PE";

        /// <summary>
        /// This constant is defined to discriminate between various LIFFE FAO instruments
        /// </summary>
        public const string INFOFEED_LIFFE_INTRUMENT_F = "F";
        public const string INFOFEED_LIFFE_INTRUMENT_O = "O";

        /// <summary>
        /// This constant is defined to discriminate between various LIFFE FAO Session Indicator
        /// </summary>
        public const string INFOFEED_LIFFE_SESSION_INDICATOR_ETH = "ETH";
        public const string INFOFEED_LIFFE_SESSION_INDICATOR_RTH = "RTH";

        /// <summary>
        /// Message type of the LIFFE ticks that the UI's real-time keys name (the touchline, 1).
        /// </summary>
        public enum InfoFeedLIFFEMsgTypes
        {
            LIFFE_TICKDATA = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum InfoFeedLIFFEMsgCodes
        {
            LIFFE_TICKDATA = 1
        }
	}
}
