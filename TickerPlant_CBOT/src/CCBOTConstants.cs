namespace TickerPlant_CBOT
{
    /// <summary>
    /// Shared message codes, field lengths, file labels and text labels for the exchange feed;
    /// values here must match what the feed and terminal send.
    /// </summary>
    public class CCBOTConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string CBOTExchangeCode = "CBOT";
        // The quick watch's CBOT instrument types (the texts its expiry lookup switches on).
        public const string CBOTExchangeCode_FXIDX = "FX IDX";
        public const string CBOTExchangeCode_COMMODITY = "COMMODITY";
        public enum TerminalCBOTMsgTypes
        {
            /* Terminal touchline msg code */
            TERMINAL_CBOT_TOUCHLINE_MSG_CODE = 1,
            /* Terminal scrip master msg code */
            TERMINAL_CBOT_SCRIP_MASTER_MSG_CODE = 2,
            /* Terminal symbol reset msg code */
            TERMINAL_CBOT_SYMBOL_RESET_MSG_CODE = 3,
            TICK_TYPE1 = TERMINAL_CBOT_TOUCHLINE_MSG_CODE
        }

        /* Terminal additional info msg code in terminal constants*/

        public enum TerminalCBOTAdditionalMsgTypes
        {
            /* Info feed additional config */
            INFOFEED_USER_CBOT_ADDITIONAL_INFO_MSG_CODE = 90026
        }

        public enum InfoFeedCBOTMsgCode
        {
            /*Touchline msg code */
            INFOFEED_CBOT_TOUCHLINE_MSG_CODE = 1,
            /*Scrip Master msg code */
            INFOFEED_CBOT_SCRIP_MASTER_MSG_CODE = 2,
            /*Symbol Reset msg code */
            INFOFEED_CBOT_SYMBOL_RESET_MSG_CODE = 3
        }

        /// <summary>
        /// Byte arrays built from these lengths carry one extra byte, since the copy in
        /// ConvertStructToClassInfo moves length plus one, so 20 gives 21 bytes.
        /// </summary>
        public const int INFOFEED_CBOT_SYMBOL_LEN = 20;
        public const int INFOFEED_CBOT_EXCHANGE_SYMBOL_LEN = 20;
        public const int INFOFEED_CBOT_OPTION_TYPE_LEN = 2;

        /// <summary>
        /// FX IDX starts at 1 and COMMODITY takes 2 by implicit numbering; both values go into the
        /// store keys, so renumbering them changes every key.
        /// </summary>
        public enum InfoFeedCBOTInstrumentTypes
        {
            INFOFEED_CBOT_FX_IDX_INST = 1,
            INFOFEED_CBOT_COMMODITY_INST
        }
        
        /// <summary>
        /// These names label log entries only and are passed as the file argument to the error log.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CBOTSCRIPINFO = "CBOTScripInfo.cs";
        public const string TERMINAL_FILE_NAME_CBOTDATAINFO = "CBOTDataInfo.cs";
        public const string TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO = "CBOTTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_CBOTADDITIONLINFO = "CBOTAdditionalInfo.cs";

        public const string INFOFEED_CBOT_INTRUMENT_TYPE_FXIDX = "FX IDX";
        public const string INFOFEED_CBOT_INTRUMENT_TYPE_COMMODITY = "COMMODITY";
        public const string INFOFEED_CBOT_INTRUMENT_F = "F";
        public const string INFOFEED_CBOT_INTRUMENT_O = "O";

        public const string INFOFEED_CBOT_INTRUMENT_FUTURE = "FUTURE";
        public const string INFOFEED_CBOT_INTRUMENT_OPTION = "OPTION";

        public const string INFOFEED_CBOT_RTH = "RTH";
        public const string INFOFEED_CBOT_ETH = "ETH";
        public const string INFOFEED_CBOT_COMP = "COMP";

        /// <summary>
        /// Session indicator numbers differ from enum order: COMP is 0, RTH is 1, ETH is 2.
        /// </summary>
        public const int INFOFEED_CBOT_SESSION_INDICATOR_RTH = 1;
        public const int INFOFEED_CBOT_SESSION_INDICATOR_ETH = 2;
        public const int INFOFEED_CBOT_SESSION_INDICATOR_COMP = 0;

        public const string INFOFEED_CBOT_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_CBOT_OPTION_TYPE_PA = "PA";
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalCBOTMsgCodes
        {
            TER_CBOTMC_FUT_OI = 1,
            TER_CBOTMC_SPOT_OI = 2
        }
    }
}
