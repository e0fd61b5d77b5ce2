namespace TickerPlant_ACE
{
	public class CACEConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
	    public const string strACEExchangeCode = "ACE";
	    // The quick watch's ACE instrument types: the instrument names below.
	    public const string strACEInsTypeFAO = TICKERPLANT_INSTRUMENT_ACE_FAO;
	    public const string strACEInsTypeSpot = TICKERPLANT_INSTRUMENT_ACE_SPOT;
	    public const string strACEInsTypeSpread = TICKERPLANT_INSTRUMENT_ACE_SPREAD;
		/// <summary>
		/// Message codes of the incoming feed; 101 is the touchline without market depth.
		/// </summary>
		public enum InfoFeedACEFAOMsgCode 
		{
			INFOFEED_ACE_FAO_TOUCHLINE_MSG_CODE						= 100,
			INFOFEED_ACE_FAO_NOMD_TOUCHLINE_MSG_CODE				= 101,
			INFOFEED_ACE_FAO_SCRIP_MASTER_MSG_CODE					= 102			
		}

		public enum InfoFeedACEInstrumentTypes
		{
			INFOFEED_ACE_FAO_INST	= 1,
		}

		/// <summary>
		/// Field lengths of the feed records. Byte buffers built from them get one extra byte, as
		/// in the NOMD touchline constructor.
		/// </summary>
		public const int INFOFEED_ACE_FAO_SYMBOL_LEN					= 30;
		public const int INFOFEED_ACE_FAO_OPTION_TYPE					= 2;
		public const int INFOFEED_ACE_FAO_PRICE_QUOTATION_UNIT_LEN		= 20;
		public const int INFOFEED_ACE_FAO_LAST_TRADED_TIME_LEN			= 30;
		public const int INFOFEED_ACE_FAO_SECURITY_TYPE_LEN				= 25;
		public const int INFOFEED_ACE_FAO_UNIQUE_IDENTIFIER_LEN			= 30;
		public const int INFOFEED_ACE_FAO_SECURITY_ID_LEN				= 30;

		public const int INFOFEED_ACE_FAO_CMDTY_GROUP_LEN				= 30;
		public const int INFOFEED_ACE_FAO_CONTRACT_DESC_LEN				= 30;
		public const int INFOFEED_ACE_FAO_QUOTATION_UNIT_LEN			= 30;
		public const int INFOFEED_ACE_FAO_TRADING_UNIT_LEN				= 30;
		public const int INFOFEED_ACE_FAO_AUCTION_SERIES_LEN			= 30;
		public const int INFOFEED_ACE_FAO_NEAR_MONTH_CONTRACT_LEN		= 30;
		public const int INFOFEED_ACE_FAO_FAR_MONTH_CONTRACT_LEN		= 30;
		public const int INFOFEED_ACE_FAO_BASIS_DELIVERY_CENTER_LEN		= 30;
		/// <summary>
		/// Used as a count, not a field length.
		/// </summary>
		public const int INFOFEED_MAX_NO_OF_SCRIP						= 50;
		public const int INFOFEED_ACE_FAO_SESSION_REMARKS_LEN			= 50;

		public const int INFOFEED_ACE_FAO_DELIVERY_UNIT_LEN				= 25;
		public const int INFOFEED_ACE_FAO_PRICE_QUOTE_UNIT_LEN			= 40;
		public const int INFOFEED_ACE_FAO_DAILY_PRICE_LIMIT_LEN			= 20;
		public const int INFOFEED_ACE_FAO_MAX_ORDER_SIZE_LEN			= 50;

		/// <summary>
		/// Only 5 best bid are provided from the priceManager for ACE.
		/// </summary>
		public const int INFOFEED_ACE_FAO_MAX_BESTBID                   = 5;
		/// <summary>
		/// Only 5 best ask are provided from the priceManager for ACE.
		/// </summary>
		public const int INFOFEED_ACE_FAO_MAX_BESTASK                   = 5;


		public enum TerminalACEMsgTypes     
		{
			TERMINAL_ACE_TOUCHLINE_MSG_CODE					= 1,
			LTP_ONLY = TERMINAL_ACE_TOUCHLINE_MSG_CODE   
		}
	
		public enum TerminalACEAdditionalMsgTypes     
		{
			/// <summary>
			/// User-facing code for the additional info message, kept apart from the feed message
			/// codes above.
			/// </summary>
			INFOFEED_USER_ACE_FAO_ADDITIONAL_INFO_MSG_CODE		= 90036
		}
	
		public const string TERMINAL_FILE_NAME_ACESCRIPINFO		= "ACEScripInfo.cs";
		public const string TERMINAL_FILE_NAME_ACEFAOTOUCHLINE      = "ACETouchlineInfo.cs";
		public const string TERMINAL_FILE_NAME_ACEFAODATAINFO       = "ACEDataInfo.cs";
		public const string TERMINAL_FILE_NAME_ACEFAOADDITIONAL		= "ACEFAOAdditionalInfo.cs";

		/// <summary>
		/// Instrument names as text; the security type numbers below give the same three kinds as
		/// numbers: Spot 0, F&amp;O 1, Spread 2.
		/// </summary>
		public const string TICKERPLANT_INSTRUMENT_ACE_FAO		= "F&O";
		public const string TICKERPLANT_INSTRUMENT_ACE_SPOT		= "Spot";
		public const string TICKERPLANT_INSTRUMENT_ACE_SPREAD	= "Spread";

		/// <summary>
		/// Security Types.
		/// Used for getting the quote of speicified instrument.
		/// </summary>
		public const short TICKERPLANT_SECURITY_TYPE_FAO		= 1	;
		public const short TICKERPLANT_SECURITY_TYPE_SPOT		= 0	;
		public const short TICKERPLANT_SECURITY_TYPE_SPREAD		= 2	;
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalACEMsgCodes
        {
            ACE_FUT_OI = 1
        }
	}
	// end of CACEConstants
}
