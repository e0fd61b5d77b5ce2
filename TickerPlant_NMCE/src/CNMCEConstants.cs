/************************************************************************
*	File Name		:	NMCEConstants.cs.									
*	Description:										
*			This file defines CNMCEConstants class, which contains all constants
*			and enumerations specific to NMCE exchange and INFO FEED API	
**************************************************************************/ 

//	namespace start
namespace TickerPlant_NMCE
{
	/// <summary>
	/// Constants for the NMCE exchange and the info feed. Values must stay in step with the feed's
	/// encoding.
	/// </summary>
	public class CNMCEConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
	    public const string strNMCEExchangeCode = "NMCE";
		#region	Enumerations
		/// <summary>
		/// Message codes of the feed. TerminalNMCEMsgTypes repeats the same numbers for the
		/// terminal side.
		/// </summary>
		public enum	InfoFeedNMCEMessageCode
		{
			INFOFEED_NMCE_FAO_TOUCHLINE_MSG_CODE		=	1,	//	BCast
			INFOFEED_NMCE_SPOT_TOUCHLINE_MSG_CODE		=	2,	//	BCast
			INFOFEED_NMCE_SCRIP_MASTER_MSG_CODE		=	3,  //  BCast
			INFOFEED_NMCE_MARKET_STATISTICS_MSG_CODE	=	4   //  BCast
		}

		/// <summary>
		/// Compared with the InstrumentType field of each record header. This number is also stored
		/// as the first column of NMCEScripMaster.
		/// </summary>
		public enum	InfoFeedNMCEInstrumentTypes
		{
			/// <summary>
			/// Used as the instrument part of every FAO touchline key, so changing it breaks
			/// existing keys.
			/// </summary>
			INFOFEED_NMCE_FAO_INST			= 1,
			INFOFEED_NMCE_SPOT_INST			= 2
		}


		/// <summary>
		/// Must keep the same values as InfoFeedNMCEMessageCode if codes are passed between the two
		/// enums.
		/// </summary>
		public enum	TerminalNMCEMsgTypes
		{
			INFOFEED_NMCE_FAO_TOUCHLINE_MSG_CODE		=	1,
			INFOFEED_NMCE_SPOT_TOUCHLINE_MSG_CODE		=	2,
			INFOFEED_NMCE_SCRIP_MASTER_MSG_CODE		=	3,
			INFOFEED_NMCE_MARKET_STATISTICS_MSG_CODE	=	4,
			TICK_TYPE1 = INFOFEED_NMCE_FAO_TOUCHLINE_MSG_CODE
		};
		#endregion

		#region Constants
		//Filenames checking and opening
		public const string TERMINAL_FILE_NAME_NMCESCRIPINFO	= "NMCEScripInfo.cs";
		public const string TERMINAL_FILE_NAME_NMCEDATAINFO		= "NMCEDataInfo.cs";
		public const string TERMINAL_FILE_NAME_NMCETOUCHLINEINFO = "NMCETouchlineInfo.cs";

		// NMCE intrument Name.

		public const string	INFOFEED_NMCE_INTRUMENT_FUTURE		= "FUTCOM";
		//Limits and Constants
		public const int	TERMINAL_NMCE_SYMBOL_LEN				= 20;
		/// <summary>
		/// Fixed widths of the text fields in the feed record. They must agree with the struct
		/// layout used for marshalling.
		/// </summary>
		public const int	TERMINAL_NMCE_OPTION_TYPE				= 2 ;
		public const int	TERMINAL_NMCE_PRICE_QUOTATION_UNIT_LEN	= 10;
		public const int	TERMINAL_NMCE_TRADING_UNIT_LEN		    = 10;
		public const int	TERMINAL_NMCE_PRODUCT_TYPE_LEN		    = 3;
		public const int	TERMINAL_NMCE_PRODUCT_CODE_LEN		    = 7 ;
		public const int	TERMINAL_NMCE_SERIES_NAME_LEN		    = 30 ;
		public const int	TERMINAL_NMCE_SERIES_CODE_LEN		    = 20 ;
		public const int	TERMINAL_NMCE_CONTRACT_MONTH_LEN	    = 7 ;
		public const int	TERMINAL_NMCE_SERIES_CODE_WITH_STRIKE_PRICE_LEN = 20 ;
		/// <summary>
		/// Holds a count, not a field width.
		/// </summary>
		public const int	TERMINAL_NMCE_MAX_SCRIP_DETAIL			= 10;
		public const int	TERMINAL_NMCE_SESSION_REMARKS_LEN		=256;
		#endregion

        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalNMCEMsgCodes
        {
            TER_NMCEMC_FUT_OI = 1,
            TER_NMCEMC_SPOT_OI = 2
        }
	}
	//	namespace end
}
