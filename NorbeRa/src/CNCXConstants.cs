/*
 * Holds fixed values for an NCX feed, with no logic. Enums give the numbers of incoming feed
 * messages, master-download request and reply codes, instrument kinds and terminal message codes.
 * Integer constants give field lengths and counts. String constants give instrument, option-type
 * and file-name texts.
 */
namespace NorbeRa
{
        /// <summary>
        /// Only constants and nested enums are declared here, so an instance created with the
        /// public constructor holds no data.
        /// </summary>
        internal class CNCXConstants
        {
                public CNCXConstants()
                {
                }
                /// <summary>
                /// One numbering runs across both groups: codes 1 to 13 carry NCXFAO names and
                /// codes 14 to 18 carry NCXIRD names.
                /// </summary>
                public enum InfoFeedNCXFAOMsgCode
                {
                        INFOFEED_NCXFAO_MARKET_OPEN_MSG_CODE = 1,
                        INFOFEED_NCXFAO_MARKET_CLOSE_MSG_CODE = 2,
                        INFOFEED_NCXFAO_TOUCHLINE_MSG_CODE = 3,
                        INFOFEED_NCXFAO_MARKET_MESSAGE_INFO_MSG_CODE = 4,
                        INFOFEED_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE = 5,
                        INFOFEED_NCXFAO_EOD_CONTRACT_UPDATE_ADDITION_MSG_CODE = 6,
                        INFOFEED_NCXFAO_EOD_CONTRACT_UPDATE_MODIFICATION_MSG_CODE = 7,
                        INFOFEED_NCXFAO_EOD_CONTRACT_UPDATE_DELETION_MSG_CODE = 8,
                        INFOFEED_NCXFAO_MARKET_STATISTICS_MSG_CODE = 9,
                        INFOFEED_NCXFAO_EOD_DATA_END_INFO_MSG_CODE = 10,
                        INFOFEED_NCXFAO_HEARTBEAT_INFO_MSG_CODE = 11,
                        INFOFEED_NCXFAO_SCRIP_MASTER_MSG_CODE=12,
                        INFOFEED_NCXFAO_NOMD_TOUCHLINE_MSG_CODE=13,
                        INFOFEED_NCXIRD_TOUCHLINE_MSG_CODE = 14,
                        INFOFEED_NCXIRD_OPEN_INTEREST_INFO_MSG_CODE = 15,
                        INFOFEED_NCXIRD_EOD_CONTRACT_UPDATE_ADDITION_MSG_CODE = 16,
                        INFOFEED_NCXIRD_MARKET_STATISTICS_MSG_CODE = 17,
                        INFOFEED_NCXIRD_NOMD_TOUCHLINE_MSG_CODE=18
                }

                /// <summary>
                /// Codes come in pairs: each even code is a request (_REQ) and the next odd code
                /// its _INFO partner, first for the link master and then for the scrip master.
                /// </summary>
                public enum InfoFeedNCXFAODownLoadMessageTypes
                {
                        INFOFEED_NCX_FTCODE_LINK_MASTER_DN_REQ = 25000,
                        INFOFEED_NCX_FTCODE_LINK_MASTER_DN_INFO = 25001,
                        INFOFEED_NCX_FAO_SCRIP_MASTER_DN_REQ = 25002,
                        INFOFEED_NCX_FAO_SCRIP_MASTER_DN_INFO = 25003
                }

                /// <summary>
                /// Two kinds, 1 for FAO and 2 for IRD, the same two prefixes the message codes
                /// above use.
                /// </summary>
                public enum InfoFeedNCXInstrumentTypes
                {
                        INFOFEED_NCX_FAO_INST 		= 1,
                        INFOFEED_NCX_IRD_INST		= 2
                }

                public enum TerminalNCXMsgTypes
                {
                        TERMINAL_NCX_TOUCHLINE_MSG_CODE 	= 1,
                        TERMINAL_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE = 2
                }

                /// <summary>
                /// These codes, 90011 and 90013, lie far outside the range of TerminalNCXMsgTypes,
                /// whose codes are 1 and 2.
                /// </summary>
                public enum TerminalNCXAdditionalMsgTypes
                {
                        TERMINAL_NCX_FAO_ADDITIONAL_INFO_MSG_CODE = 90011,
                        TERMINAL_NCX_IRD_ADDITIONAL_INFO_MSG_CODE = 90013
                }
                public const int INFOFEED_NCXFAO_OPTION_TYPE = 2;

                /// <summary>
                /// The FAO and IRD instrument and symbol lengths below are equal (6 and 10), but
                /// each is a separate constant, so changing one leaves the others as they are.
                /// </summary>
                public const int INFOFEED_NCXFAO_INSTRUMENT_LEN = 6;
                public const int INFOFEED_NCXFAO_SYMBOL_LEN = 10;
                public const int INFOFEED_NCXFAO_ADDITIONAL_SYMBOL_LEN = 15;
                public const int INFOFEED_NCXFAO_RATE_UNIT_LEN = 20;
                public const int INFOFEED_NCXFAO_MARKET_MESSAGE_INFO_MAX_MESSAGE_STRING_LEN = 240;

                public const int INFOFEED_NCXFAO_CONTRACT_NAME_LEN = 30;
                public const int INFOFEED_NCXFAO_MARKET_MSG_INFO_NCX_MSG_CODE_LEN = 1;
                public const int INFOFEED_NCXFAO_CREDIT_RATING = 12;

                public const int INFOFEED_NCXFAO_SERIES_LEN = 2;
                public const int INFOFEED_NCXFAO_NAME_LEN = 25;
                /// <summary>
                /// Several reserved sizes share the value 2 under different names; each must be
                /// changed on its own.
                /// </summary>
                public const int INFOFEED_NCXFAO_RESERVED = 4;
                public const int INFOFEED_NCXFAO_RESERVED1 = 2;
                public const int INFOFEED_NCXFAO_RESERVED2 = 3;
                public const int INFOFEED_NCXFAO_RESERVED33 = 2;
                public const int INFOFEED_NCXFAO_RESERVED331 = 2;
                public const int INFOFEED_NCXFAO_RESERVED332 = 2;
                public const int INFOFEED_NCXFAO_RESERVED333 = 2;

		
                public const int INFOFEED_NCXFAO_REMARKS = 24;
                /// <summary>
                /// These repeat the FAO instrument and symbol lengths (10 and 6) as separate names.
                /// </summary>
                public const int INFOFEED_NCXFAO_SYMBOL_FOR_ASSET = 10;
                public const int INFOFEED_NCXFAO_INSTRUMENT_OF_ASSET = 6;
                public const int INFOFEED_NCXIRD_INSTRUMENT_LEN = 6;
                public const int INFOFEED_NCXIRD_SYMBOL_LEN = 10;
                public const int INFOFEED_NCXIRD_EXPIRY_DATE = 11;
                public const int INFOFEED_NCXIRD_STRIKE_PRICE = 10;
                public const int INFOFEED_NCXIRD_OPTION_TYPE = 2;

                /// <summary>
                /// The best-buy and best-sell counts are 5 for both IRD and FAO.
                /// </summary>
                public const int INFOFEED_NCXIRD_MAX_BESTBUY = 5;

                public const int INFOFEED_NCXIRD_MAX_BESTSELL = 5;
                /// <summary>
                /// The scrip-detail and market-statistics counts are both 10.
                /// </summary>
                public const int INFOFEED_NCXFAO_MAX_SCRIP_DETAIL = 10;
                public const int INFOFEED_NCXFAO_MAX_MKT_STATISTICS_DETAIL = 10;
                public const int INFOFEED_NCXFAO_MAX_BESTBUY = 5;

                public const int INFOFEED_NCXFAO_MAX_BESTSELL = 5;

                public const int INFOFEED_NCX_NORMAL_MARKET_ALLOWED = 1;

                ///////////////////////////////////////////////////////


                public const int INFOFEED_NCXFAO_TOUCHLINE_RESERVED = 50;

                /// <summary>
                /// The IRD touchline reserved size matches the FAO one (50).
                /// </summary>
                public const int INFOFEED_NCXIRD_TOUCHLINE_RESERVED = 50;

                ///////////////////////////////////////////////////////			

                public const string TERMINAL_FILE_NAME_NCX_SCRIP_INFO           = "NCXScripInfo.cs";
                /// <summary>
                /// Each of these file-name strings ends in ".cs".
                /// </summary>
                public const string TERMINAL_FILE_NAME_NCX_DATA_INFO            = "NCXDataInfo.cs";
                public const string TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO   = "NCXFAOTouchlineInfo.cs";
                public const string TERMINAL_FILENAME_AdditionalINFO            = "NCXFAOAdditionalInfo.cs";
                public const string TERMINAL_FILE_NAME_NCX_FAO_OPEN_INTEREST_INFO   = "NCXFAOOpenInterestInfo.cs";   
		
                /// <summary>
                /// Instrument code texts; the NCX ones are six letters each.
                /// </summary>
                public const string INFOFEED_INSTRUMENT_FAO = "F&O";
                public const string INFOFEED_NCX_INSTRUMENT_FUTCUR  = "FUTCUR";
                public const string INFOFEED_NCX_INSTRUMENT_OPTCUR  = "OPTCUR";
                public const string INFOFEED_NCX_INSTRUMENT_FUTIRD  = "FUTIRD";
                public const string INFOFEED_NCX_INSTRUMENT_FUTIRT  = "FUTIRT";
                
                /// <summary>
                /// "1 USD" has five characters, the value of TERMINAL_NCX_PRICE_QUOTATION_LENGTH.
                /// </summary>
                public const string TERMINAL_NCX_PRICE_QUOTATION_UNIT = "1 USD";
                public const int TERMINAL_NCX_PRICE_QUOTATION_LENGTH = 5;

                /// <summary>
                /// Two-letter option-type codes: CA and PA under OPTSTK names, CE and PE under
                /// OPTIDX names.
                /// </summary>
                public const string INFOFEED_NCX_OPTION_TYPE_OPTSTK_CA = "CA";
                public const string INFOFEED_NCX_OPTION_TYPE_OPTSTK_PA = "PA";
                public const string INFOFEED_NCX_OPTION_TYPE_OPTIDX_CE = "CE";
                public const string INFOFEED_NCX_OPTION_TYPE_OPTIDX_PE = "PE";



        }
}
