/*
 * Holds the fixed numbers and strings of the NCX feed code as nested enums of terminal, event,
 * info-feed and download message codes, plus integer and string constants for sizes, counts,
 * instrument and option-type text and log labels. Nothing here runs logic or keeps state; other
 * code reads the values as CNCXConstants.Name or CNCXConstants.EnumName.Member. Because the
 * members are const, their values are compiled into every caller, so a change takes effect only in
 * code rebuilt against it.
 */
using System;
using System.Net.Sockets;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public class CNCXConstants
    {
        /// <summary>
        /// The constructor sets nothing, because every member is a const or a nested enum and an
        /// instance carries no data.
        /// </summary>
        public CNCXConstants()
        {
        }

        #region Enum

        /// <summary>
        /// Several members share one number: TICK_TYPE1 and TICKERPLANT_NCX_TOUCHLINE are defined
        /// as TERMINAL_NCX_TOUCHLINE_MSG_CODE, so all three equal 1, and a switch over this enum
        /// can hold only one case label for that value.
        /// </summary>
        public enum TerminalNCXMsgTypes : int
        {
            TERMINAL_NCX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_NCXFAO_OPEN_INTEREST_INFO_MSG_CODE = 2,
            TICK_TYPE1 = TERMINAL_NCX_TOUCHLINE_MSG_CODE,
            // the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
            // TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
            TICKERPLANT_NCX_TOUCHLINE = TERMINAL_NCX_TOUCHLINE_MSG_CODE,
            /// <summary>
            /// Values jump from 10 to 15 and from 18 to 50, and a member added without an
            /// initializer takes the previous value plus one, so each new code here needs an
            /// explicit number.
            /// </summary>
            TICKERPLANT_NCX_FO_VOLUME_CROSS_OVER = 9,
            TICKERPLANT_NCX_FO_OI_CROSS_OVER = 10,
            TICKERPLANT_NCX_FO_UPSIDE_GAP = 15,
            TICKERPLANT_NCX_FO_DOWNSIDE_GAP = 16,
            TICKERPLANT_NCX_FO_DAY_HIGH = 17,
            TICKERPLANT_NCX_FO_DAY_LOW = 18,
            TICKERPLANT_NCX_FO_WEEK52_HIGH = 50,
            TICKERPLANT_NCX_FO_WEEK52_LOW = 51,
            TICKERPLANT_NCX_FO_LIFE_TIME_HIGH = 52,
            TICKERPLANT_NCX_FO_LIFE_TIME_LOW = 53,
            TICKERPLANT_NCX_FO_WEEK_HIGH = 54,
            TICKERPLANT_NCX_FO_WEEK_LOW = 55,
            TICKERPLANT_NCX_FO_MONTH_HIGH = 56,
            TICKERPLANT_NCX_FO_MONTH_LOW = 57,
            TICKERPLANT_NCX_FO_WEEK_VOLUME_CROSS_OVER = 58,
            TICKERPLANT_NCX_FO_NEAR_WEEK52_HIGH = 59,
            TICKERPLANT_NCX_FO_NEAR_WEEK52_LOW = 60
        }

        /// <summary>
        /// This is a separate enum from TerminalNCXMsgTypes; its values 90011 and 90013 lie far
        /// above every number there, so the two sets do not overlap when cast to int.
        /// </summary>
        public enum TerminalNCXAdditionalMsgTypes : int
        {
            TERMINAL_NCX_FAO_ADDITIONAL_INFO_MSG_CODE = 90011,
            TERMINAL_NCX_IRD_ADDITIONAL_INFO_MSG_CODE = 90013,
        }

        public enum InfoFeedNCXInstrumentTypes : int
        {
            INFOFEED_NCX_FAO_INST = 1,
            INFOFEED_NCX_IRD_INST = 2
        }

        /// <summary>
        /// The download codes come in pairs: each _REQ value is even, and its _INFO partner is that
        /// value plus one, for example 25002 and 25003.
        /// </summary>
        public enum InfoFeedNCXFAODownLoadMessageTypes : int
        {   
            
            INFOFEED_NCX_FTCODE_LINK_MASTER_DN_REQ  = 25000,
            INFOFEED_NCX_FTCODE_LINK_MASTER_DN_INFO = 25001,
            INFOFEED_NCX_FAO_SCRIP_MASTER_DN_REQ = 25002,
            INFOFEED_NCX_FAO_SCRIP_MASTER_DN_INFO = 25003
        }

        #endregion

        #region NCX_FAO_INFOFEED
        #region MessageCodes

           /// <summary>
           /// Codes 1 to 17 are one apart, with the FAO codes first and the IRD codes starting at
           /// 14.
           /// </summary>
           public enum InfoFeedNCXFAOMsgCode : int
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
               INFOFEED_NCXFAO_SCRIP_MASTER_MSG_CODE = 12,
               INFOFEED_NCXFAO_NOMD_TOUCHLINE_MSG_CODE =13,
               INFOFEED_NCXIRD_TOUCHLINE_MSG_CODE =14,
               INFOFEED_NCXIRD_OPEN_INTEREST_INFO_MSG_CODE = 15,
               INFOFEED_NCXIRD_EOD_CONTRACT_UPDATE_ADDITION_MSG_CODE = 16,
               INFOFEED_NCXIRD_MARKET_STATISTICS_MSG_CODE =17,
               /// <summary>
               /// This member has no initializer, so C# gives it the previous value plus one: 17 +
               /// 1 = 18.
               /// </summary>
               INFOFEED_NCXIRD_NOMD_TOUCHLINE_MSG_CODE

               }
        #endregion

        #region Constants

        /// <summary>
        /// Sizes for the FAO feed as plain ints; the option-type size 2 matches the two-character
        /// option strings such as "CE" defined further down.
        /// </summary>
        public const int INFOFEED_NCXFAO_OPTION_TYPE = 2;
           /// <summary>
           /// A size of 6 fits the six-character instrument strings FUTCUR, OPTCUR, FUTIRD and
           /// FUTIRT defined below.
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
           /// The RESERVED sizes are separate names even where they share a value, so each one can
           /// change without changing the others.
           /// </summary>
           public const int INFOFEED_NCXFAO_RESERVED = 4;
           public const int INFOFEED_NCXFAO_RESERVED1 = 2;
           public const int INFOFEED_NCXFAO_RESERVED2 = 3;
           public const int INFOFEED_NCXFAO_RESERVED33 = 2;
           public const int INFOFEED_NCXFAO_RESERVED331 = 2;
           public const int INFOFEED_NCXFAO_RESERVED332 = 2;
           public const int INFOFEED_NCXFAO_RESERVED333 = 2;
           public const int INFOFEED_NCXFAO_REMARKS = 24;
           public const int INFOFEED_NCXFAO_SYMBOL_FOR_ASSET = 10;
           public const int INFOFEED_NCXFAO_INSTRUMENT_OF_ASSET = 6;
        #endregion
        #endregion

        #region NCX_IRD_INFOFEED

        #region Constants

           /// <summary>
           /// The IRD sizes repeat FAO values (6, 10, 2) under their own names, so changing one
           /// family leaves the other as it is.
           /// </summary>
           public const int INFOFEED_NCXIRD_INSTRUMENT_LEN = 6;
           public const int INFOFEED_NCXIRD_SYMBOL_LEN = 10;
           public const int INFOFEED_NCXIRD_EXPIRY_DATE = 11;
           public const int INFOFEED_NCXIRD_STRIKE_PRICE = 10;
           public const int INFOFEED_NCXIRD_OPTION_TYPE = 2;
           public const int INFOFEED_NCXIRD_MAX_BESTBUY = 5;
           public const int INFOFEED_NCXIRD_MAX_BESTSELL = 5;          
           public const int INFOFEED_NCXFAO_MAX_SCRIP_DETAIL = 10;
           public const int INFOFEED_NCXFAO_MAX_MKT_STATISTICS_DETAIL = 10;
           public const int INFOFEED_NCXFAO_MAX_BESTBUY = 5;
           public const int INFOFEED_NCXFAO_MAX_BESTSELL = 5;
           
           /*Added to check whether normal market is allowed or not*/  
           public const int INFOFEED_NCX_NORMAL_MARKET_ALLOWED = 1;
           /// <summary>
           /// Both touchline reserved sizes are 50 but are kept as two names.
           /// </summary>
           public const int INFOFEED_NCXFAO_TOUCHLINE_RESERVED = 50;
           public const int INFOFEED_NCXIRD_TOUCHLINE_RESERVED = 50;

        #endregion
        #endregion

        #region InfoFeed NCX_FAO Touchline and NCX_IRD

        #region Constants

           /// <summary>
           /// These file-name strings serve as the first argument of CErrorLog.WriteLog;
           /// CNCXFAOTouchlineDetail passes TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO in each of
           /// its error log calls.
           /// </summary>
           public const string TERMINAL_FILE_NAME_NCX_SCRIP_INFO                 = "NCXScripInfo.cs";  
           public const string TERMINAL_FILE_NAME_NCX_DATA_INFO                    = "NCXDataInfo.cs";
           public const string TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO           = "NCXFAOTouchlineInfo.cs"; 
           public const string TERMINAL_FILENAME_AdditionalINFO                    = "NCXFAOAdditionalInfo.cs";
           public const string TERMINAL_FILE_NAME_NCX_FAO_OPEN_INTEREST_INFO       = "NCXFAOOpenInterestInfo.cs";


           /// <summary>
           /// "F&amp;O" is three characters, while the four instrument strings after it are six
           /// characters each.
           /// </summary>
           public const string INFOFEED_INSTRUMENT_FAO         = "F&O";
           public const string INFOFEED_NCX_INSTRUMENT_FUTCUR  = "FUTCUR";
           public const string INFOFEED_NCX_INSTRUMENT_OPTCUR  = "OPTCUR";
           public const string INFOFEED_NCX_INSTRUMENT_FUTIRD  = "FUTIRD";
           public const string INFOFEED_NCX_INSTRUMENT_FUTIRT  = "FUTIRT";

        /// <summary>
        /// Each option-type code is two characters, the size given by INFOFEED_NCXFAO_OPTION_TYPE
        /// and INFOFEED_NCXIRD_OPTION_TYPE.
        /// </summary>
        public const string INFOFEED_NCX_OPTION_TYPE_OPTSTK_CA = "CA";
        public const string INFOFEED_NCX_OPTION_TYPE_OPTSTK_PA = "PA";

        public const string INFOFEED_NCX_OPTION_TYPE_OPTIDX_CE = "CE";
        public const string INFOFEED_NCX_OPTION_TYPE_OPTIDX_PE = "PE";

        /// <summary>
        /// The unit text "1 USD" is five characters, which is the value of
        /// TERMINAL_NCX_PRICE_QUOTATION_LENGTH on the next line.
        /// </summary>
        public const string TERMINAL_NCX_PRICE_QUOTATION_UNIT = "1 USD";
        public const int TERMINAL_NCX_PRICE_QUOTATION_LENGTH = 5;
        #endregion

        #endregion
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalNCXMsgCodes
        {
            /// <summary>
            /// The values 1 and 2 also occur in the other enums here, but each enum is its own
            /// type, so comparing across them needs a cast to int.
            /// </summary>
            TER_NCXMC_FUT_OI = 1,
            TER_NCXMC_OPT_OI = 2
        }
    }
}
