/*
 * Gathers the DCE message codes, session and instrument values, field lengths and log file names
 * that the feed-handling classes share, as constants and nested enums.
 */
using System;

namespace TickerPlant_DCE
{
    public class CDCEConstants
    {
        #region Enum Declarations

        /// <summary>
        /// Scrip master download message types, with 30000 for the request and 30001 for the
        /// information message.
        /// </summary>
        public enum InfoFeedDalianDownLoadMessageTypes
        {
            INFOFEED_DCE_SCRIP_MASTER_DN_REQ = 30000,
            INFOFEED_DCE_SCRIP_MASTER_DN_INFO = 30001
        }

        public enum InfoFeedDalianInstrumentTypes
        {
            INFOFEED_DCE_FAO_INST = 1
        }

        public enum InfoFeedDalianMsgCode
        {
            INFOFEED_DCE_TOUCHLINE_MSG_CODE = 1,  //to fetch touchline data..
            INFOFEED_DCE_SCRIP_MASTER_MSG_CODE = 2	//scrip master msg code..		
        }

        public enum InfoFeedDCESessionIndicators
        {
            INFOFEED_DCE_SESSION_INDICATOR_RTH = 1,
            INFOFEED_DCE_SESSION_INDICATOR_ETH = 2
        }
        public enum TerminalDCEMsgTypes
        {
            TERMINAL_DCE_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_DCE_INDEX_MSG_CODE = 2,
            /// <summary>
            /// TICK_TYPE1 is an alias with the same value 1 as the touchline code, so the two
            /// compare equal as numbers.
            /// </summary>
            TICK_TYPE1 = TERMINAL_DCE_TOUCHLINE_MSG_CODE
        }

        /// <summary>
        /// This enum and the next one both give 90027; CDCEAdditionalInfo.ConvertStructToClassInfo
        /// uses the second one, TerminalDCETAdditionalMsgTypes.
        /// </summary>
        public enum TerminalDCEAdditionalMsgTypes
        {
            INFOFEED_USER_DCE_ADDITIONAL_INFO_MSG_CODE = 90027	//User additional information..
        }

        public enum TerminalDCETAdditionalMsgTypes
        {
            INFOFEED_USER_DCE_ADDITIONAL_INFO_MSG_CODE = 90027	//User additional information..
        }
        #endregion

        #region DCE String Constants

        public const string INFOFEED_DCE_SESSION_INDICATOR_ETH = "ETH";
        public const string INFOFEED_DCE_SESSION_INDICATOR_RTH = "RTH";
        public const string INFOFEED_DCE_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_DCE_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_DCE_INTRUMENT_FUTURE = "FUTURE";
        public const string INFOFEED_DCE_INTRUMENT_OPTION = "OPTION";
        public const string INFOFEED_DCE_INTRUMENT_F = "F";
        public const string INFOFEED_DCE_INTRUMENT_O = "O";

        #endregion

        /// <summary>
        /// Byte arrays for these fields are copied with one byte beyond the length, for example 21
        /// bytes for a symbol and 3 for an option type in ConvertStructToClassInfo.
        /// </summary>
        public const int INFOFEED_DCE_SYMBOL_LEN = 20;
        public const int INFOFEED_DCE_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_DCE_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_DCE_TRADING_UNIT_LEN = 20;
        public const int INFOFEED_DCE_PRICE_QUOTE_LEN = 10;
        public const int INFOFEED_DCE_TICK_SIZE_LEN = 10;
        public const int INFOFEED_DCE_DISPLAY_SYMBOL_LEN = 30;
        public const int INFOFEED_DCE_DESCRIPTION_LEN = 100;

        #region User File Name Constants

        /// <summary>
        /// Passed as the first argument of CErrorLog.WriteLog to tag log entries;
        /// CDCEAdditionalInfo uses TERMINAL_FILE_NAME_DCEADDITIONLINFO.
        /// </summary>
        public const string TERMINAL_FILE_NAME_DCE_TOUCHLINEINFO = "DCETouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_DCE_SCRIPINFO = "DCEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_DCE_DATAINFO = "DCEDataInfo.cs";
        public const string TERMINAL_FILE_NAME_DCEADDITIONLINFO = "DCEAdditionalInfo.cs";

        #endregion
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalDCEMsgCodes
        {
            TER_DCEMC_FUT_OI = 1
        }
    }
}
