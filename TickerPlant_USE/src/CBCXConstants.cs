/*
 * Gathers, in one class with no behaviour, the numeric constants, string literals and enumerations
 * that other code uses for the BCX futures-and-options feed and terminal. The info-feed and
 * terminal message-type enums give matching members the same numbers, 1 through 12, so a code from
 * one can be compared with the other as an integer. Every value here is a const or an enum member,
 * so it is fixed at compile time and costs nothing at run time.
 */
namespace TickerPlant_USE
{
    public class CBCXConstants
    {
        public enum InfoFeedBCXInstrumentTypes
        {
            /// <summary>
            /// The only member, fixed at 1, which is also the value of
            /// INFOFEED_BCX_FUTURE_INSTRUMENT_ID below.
            /// </summary>
            INFOFEED_BCX_FAO_INST = 1
        };

        /// <summary>
        /// These are const, so C# copies each value into every assembly that reads it; after
        /// changing one, each assembly that uses it must be rebuilt or it keeps the old number.
        /// </summary>
        public const int INFOFEED_BCX_FAO_PRODUCT_TYPE_LEN = 3;
        public const int INFOFEED_BCX_FAO_SERIES_NAME_LEN = 37;
        public const int INFOFEED_BCX_FAO_MULTIPLIER_LEN = 12;
        public const int INFOFEED_BCX_FAO_CONTRACT_MONTH_NAME_LEN = 11;
        public const int INFOFEED_BCX_FAO_SERIES_CODE_LEN = 23;
        public const int INFOFEED_BCX_FAO_MAX_CLOSINGPRICE = 40;
        public const int INFOFEED_BCX_FAO_ASSET_CODE_LEN = 8;
        public const int INFOFEED_BCX_FAO_MAX_VAR_BROADCAST_LEN = 15;
        public const int INFOFEED_BCX_FAO_MAX_OI_BROADCAST_LEN = 26;
        public const int INFOFEED_BCX_FAO_NEWSTITLE_LEN = 40;
        public const int INFOFEED_BCX_FAO_NEWS_CATEGORY_DISCRIPTION_LEN = 40;
        public const int INFOFEED_BCX_FAO_MAX_BESTBUYSELL = 5;
        public const int INFOFEED_BCX_FAO_MAX_SCRIP_DETAIL = 10;

        public enum InfofeedBCXFAOMsgTypes
        {
            /// <summary>
            /// Later members have no explicit value, so each is one more than the one before:
            /// MARKET_PICTURE is 4, HEARTBEAT_INFO is 8 and MULTI_SESSION_CHANGE is 12.
            /// </summary>
            INFOFEED_BCX_FAO_MARKET_OPEN_MSG_CODE = 1,
            INFOFEED_BCX_FAO_MULTI_CLOSING_PRICE_MSG_CODE,
            INFOFEED_BCX_FAO_MULTI_MARKET_PICTURE_MSG_CODE,
            INFOFEED_BCX_FAO_MARKET_PICTURE_MSG_CODE,
            INFOFEED_BCX_FAO_NOMD_MARKET_PICTURE_MSG_CODE,
            INFOFEED_BCX_FAO_MULTI_OPEN_INTEREST_MSG_CODE,
            INFOFEED_BCX_FAO_OPEN_INTEREST_MSG_CODE,
            INFOFEED_BCX_FAO_HEARTBEAT_INFO_MSG_CODE,
            INFOFEED_BCX_FAO_SCRIP_HELP_MSG_CODE,
            INFOFEED_BCX_FAO_SCRIP_MASTER_MSG_CODE,
            INFOFEED_BCX_FAO_MULTI_SCRIP_HELP_MSG_CODE,
            INFOFEED_BCX_FAO_MULTI_SESSION_CHANGE_MSG_CODE
        };

        public enum TerminalBCXFAOMsgTypes
        {
            /// <summary>
            /// Same order and starting value as InfofeedBCXFAOMsgTypes, so matching members hold
            /// equal numbers; inserting or reordering a member in one enum but not the other breaks
            /// that match.
            /// </summary>
            TERMINAL_BCX_FAO_MARKET_OPEN_MSG_CODE = 1,
            TERMINAL_BCX_FAO_MULTI_CLOSING_PRICE_MSG_CODE,
            TERMINAL_BCX_FAO_MULTI_MARKET_PICTURE_MSG_CODE,
            TERMINAL_BCX_FAO_MARKET_PICTURE_MSG_CODE,
            TERMINAL_BCX_FAO_NOMD_MARKET_PICTURE_MSG_CODE,
            TERMINAL_BCX_FAO_MULTI_OPEN_INTEREST_MSG_CODE,
            TERMINAL_BCX_FAO_OPEN_INTEREST_MSG_CODE,
            TERMINAL_BCX_FAO_HEARTBEAT_INFO_MSG_CODE,
            TERMINAL_BCX_FAO_SCRIP_HELP_MSG_CODE,
            TERMINAL_BCX_FAO_SCRIP_MASTER_MSG_CODE,
            TERMINAL_BCX_FAO_MULTI_SCRIP_HELP_MSG_CODE,
            TERMINAL_BCX_FAO_MULTI_SESSION_CHANGE_MSG_CODE,
            /// <summary>
            /// An alias, not a new code: it equals MARKET_PICTURE, which is 4, so a switch over
            /// this enum cannot have case labels for both names.
            /// </summary>
            TICK_TYPE1 = TERMINAL_BCX_FAO_MARKET_PICTURE_MSG_CODE
        };

        public enum TerminalBCXFAOAdditionalMsgTypes
        {
            /// <summary>
            /// Sits far above the 1 to 12 range of the message enums above, so it cannot collide
            /// with any of them.
            /// </summary>
            INFOFEED_USER_BCX_FAO_ADDITIONAL_INFO_MSG_CODE = 90024,
        }

        public const int INFOFEED_BCX_FAO_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_BCX_FAO_INSTRUMENT_TYPE_NAME_LEN = 6;
        public const int INFOFEED_BCX_FAO_SYMBOL_LEN = 10;
        public const int INFOFEED_BCX_FAO_PRECISION_LEN = 1;
        public const int INFOFEED_BCX_FAO_INSTRUMENT_NAME_LEN = 26;
        public const int INFOFEED_BCX_FAO_LTP_TIMESTAMP = 12;
        public const int INFOFEED_BCX_FAO_RESERVE_FIELD1_LEN = 2;
        public const int INFOFEED_BCX_FAO_FILLER_LEN = 4;

        /// <summary>
        /// Each of these, like the currency names further down, is six characters, the same as
        /// INFOFEED_BCX_FAO_INSTRUMENT_TYPE_NAME_LEN.
        /// </summary>
        public const string INFOFEED_BCX_FAO_INSTRUMENT = "FUTCUR";
        public const string INFOFEED_BCX_OPTION_INSTRUMENT = "OPTCUR";
        public const string INFOFEED_BCX_IRT_INSTRUMENT = "FUTIRT";
        public const string INFOFEED_BCX_IRD_INSTRUMENT = "FUTIRD";

       

        /// <summary>
        /// CUSEDataInfo passes the literal "BCXFAODataInfo.cs" to CErrorLog.WriteLog, the same text
        /// as TERMINAL_FILE_NAME_BCX_FAO_DATAINFO, rather than this constant, so editing one does
        /// not change the other.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BCX_FAO_SCRIPINFO = "BCXFAOScripInfo.cs";
        public const string TERMINAL_FILE_NAME_BCX_FAO_DATAINFO = "BCXFAODataInfo.cs";
        public const string TERMINAL_FILE_NAME_BCX_FAO_MARKET_PICTURE_INFO = "BCXFAOMarketPictureInfo.cs";
        public const string TERMINAL_FILE_NAME_BCX_FAO_ADDITIONAL_INFO = 
                                                                          "BCXFAOAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_BCX_FAO_OPEN_INTEREST_INFO =
                                                                        "BCXFAOOpenInterestInfo.cs";

        /// <summary>
        /// Both are two characters, the same as INFOFEED_BCX_FAO_OPTION_TYPE_LEN.
        /// </summary>
        public const string INFOFEED_BCX_OPTION_TYPE_OPTION_CE = "CE";
        public const string INFOFEED_BCX_OPTION_TYPE_OPTION_PE = "PE";

        public const string INFOFEED_USE_INSTRUMENT_EURFUT = "EURFUT";
        public const string INFOFEED_USE_INSTRUMENT_JPYFUT = "JPYFUT";
        public const string INFOFEED_USE_INSTRUMENT_GBPFUT = "GBPFUT";
        public const string INFOFEED_USE_INSTRUMENT_USDFUT = "USDFUT";
        /// <summary>
        /// Three ids numbered 1 to 3; the future id has the same value as
        /// InfoFeedBCXInstrumentTypes.INFOFEED_BCX_FAO_INST.
        /// </summary>
        public const int INFOFEED_BCX_FUTURE_INSTRUMENT_ID = 1;
        public const int INFOFEED_BCX_OPTION_INSTRUMENT_ID = 2;
        public const int INFOFEED_BCX_SPREAD_INSTRUMENT_ID = 3;	

        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalBCXFAOMsgCodes
        {
            TER_USEMC_FUT_OI = 1
        }
        /// <summary>
        /// Message type of the BCX futures ticks that the UI's real-time keys name (the touchline, 1).
        /// </summary>
        public enum TerminalBCXFOMsgTypes
        {
            /// <summary>
            /// Differs from TerminalBCXFAOMsgTypes.TICK_TYPE1, which is 4; the two enums are
            /// separate types, so their same-named members do not clash, but using the wrong one
            /// gives a different number.
            /// </summary>
            TICK_TYPE1 = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalBCXFOMsgCodes
        {
            /// <summary>
            /// Same value, 1, as TerminalBCXFAOMsgCodes.TER_USEMC_FUT_OI, in a separate enum type.
            /// </summary>
            TER_BCXMC_FUT_OI = 1
        }
    }
}
