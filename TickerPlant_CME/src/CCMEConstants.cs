namespace TickerPlant_CME
{
    /// <summary>
    /// Defining constants
    /// </summary>
    public class CCMEConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strCMEExchangeCode = "CME";
        // The quick watch's CME instrument types (the texts its expiry lookup switches on).
        public const string strCMEExchangeCode_FAO = "CUR-FAO";
        public const string strCMEExchangeCode_IRD = "CUR-IRD";
        /// <summary>
        /// Message codes for feed records, used in message headers to tell touchline records from
        /// scrip-master records.
        /// </summary>
        public enum InfoFeedCMEMsgCode
        {
            INFOFEED_CME_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_CME_SCRIP_MASTER_MSG_CODE = 2
        };

		/// <summary>
		/// The terminal side uses the same numeric codes as the feed side, so the two enums must
		/// keep matching values.
		/// </summary>
		public enum TerminalCMEMsgCode
        {
            INFOFEED_CME_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_CME_SCRIP_MASTER_MSG_CODE = 2
        };

        public enum InfoFeedCMEAdditionalMsgCode
        {
            /// <summary>
            /// Message code written into the header of every converted additional-info record.
            /// </summary>
            INFOFEED_USER_CME_ADDITIONAL_INFO_MSG_CODE = 90034
        };

        /// <summary>
        /// Values start at 1 and the second follows on as 2, matching
        /// TERMINAL_INSTRUMENT_CME_CUR_FAO and TERMINAL_INSTRUMENT_CME_CUR_IRD.
        /// </summary>
        public enum InfoFeedCMEInstrumentTypes
        {
            INFOFEED_CME_CURFAO_INST = 1,
            INFOFEED_CME_CURIRD_INST
        };

        /// <summary>
        /// Field widths in bytes for fixed-length symbol and text fields.
        /// </summary>
        public const int INFOFEED_CME_SYMBOL_LEN = 20;

        public const int TERMINAL_CME_EXCHANGE_SYMBOL_LEN = 20;

        public const int INFOFEED_CME_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_CME_DESCRIPTION_LEN = 100;
        public const int INFOFEED_CME_SHORT_SYMBOL_LEN = 10;
        public const int INFOFEED_CME_UNIQUE_SYMBOL_LEN = 25;

        public const int TERMINAL_CME_EXCHANGE_DESCRIPTION_LEN = 100;
        public const int TERMINAL_CME_DISPLAY_SYMBOL_LEN = 50;
        public const int TERMINAL_CME_SYMBOL_DESCRIPTION_LEN = 100;		
				
		public const string TERMINAL_FILE_NAME_CME_SCRIP_INFO       = "CMEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_CME_TOUCHLINE_INFO   = "CMETouchlineInfo.cs";
		public const string TERMINAL_FILE_NAME_CME_DATA_INFO        = "CMEDataInfo.cs";
		public const string TERMINAL_FILE_NAME_CMEADDITIONLINFO     = "CMEAdditionalInfo.cs";

        public const string INFOFEED_CME_INTRUMENT_F            = "F";
        public const string INFOFEED_CME_INTRUMENT_O            = "O";

        public const string INFOFEED_CME_INTRUMENTTYPE_FUTURE   = "CUR-FAO";
        public const string INFOFEED_CME_INTRUMENT_IRD          = "CUR-IRD";

        //these  are the indentifiers used in the W response string for intremnt and optiontype
        public const string INFOFEED_CME_INTRUMENT_FUTURE       = "FUTURE";
        public const string INFOFEED_CME_INTRUMENT_OPTION       = "OPTION";

        public const string INFOFEED_CME_RTH                    = "RTH";
        public const string INFOFEED_CME_ETH                    = "ETH";
        public const string INFOFEED_CME_COMP                   = "COMP";

        /// <summary>
        /// Session indicator numbers that go with the RTH, ETH and COMP strings; COMP maps to 0.
        /// </summary>
        public const int INFOFEED_CME_SESSION_INDICATOR_RTH     = 1;
        public const int INFOFEED_CME_SESSION_INDICATOR_ETH     = 2;
        public const int INFOFEED_CME_SESSION_INDICATOR_COMP    = 0;

        public const string INFOFEED_CME_OPTION_TYPE_CA         = "CA";
        public const string INFOFEED_CME_OPTION_TYPE_PA         = "PA";

        public const int TERMINAL_INSTRUMENT_CME_CUR_FAO        = 1;
        public const int TERMINAL_INSTRUMENT_CME_CUR_IRD        = 2;
        /// <summary>
        /// Message type of the ticks that the UI's real-time keys name: the touchline (1).
        /// </summary>
        public enum TerminalCMEMsgTypes
        {
            TICK_TYPE1 = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalCMEMsgCodes
        {
            TER_CMEMC_FUT_OI = 1,
            TER_CMEMC_SPOT_OI = 2
        }
    }
}
