/*
 * Groups the exchange's numeric codes and fixed sizes in one class: enums for instrument types,
 * feed message codes and terminal message types, plus integer and string constants. BSECOMDataInfo
 * casts InfoFeedBSECOMInstrumentTypes.INFOFEED_BSECOM_FAO_INST to int when it deletes
 * additional-info records. Several enum members are aliases that share another member's value, so
 * one value can be reached under more than one name. Because every member is a const or an enum
 * value, referencing assemblies compile the numbers into their own code, so a change here means
 * rebuilding them too.
 */
namespace TickerPlant_BSECOM
{
	/// <summary>
	/// Summary description for BSECOMConstants.
	/// </summary>
	public class BSECOMConstants
	{
		/// <summary>
		/// Both aliases below are defined from INFOFEED_BSECOM_FAO_INST, so they follow it if it
		/// changes. With three names on value 1, Enum.ToString for 1 may return any of them, so
		/// compare values, not names.
		/// </summary>
		public enum InfoFeedBSECOMInstrumentTypes
		{
			INFOFEED_BSECOM_FAO_INST 		=		1,
			INFOFEED_BSECOM_SPOT_INST		=		2,
			// The futures and options type under the name the portfolio search (031) gives it.
			InfoFeedBSECOMInstrumentTypes_FUT = INFOFEED_BSECOM_FAO_INST,
			// ... and under the name the main program's (046) quick watch gives it.
			FAO = INFOFEED_BSECOM_FAO_INST
		}
		public enum InfoFeedBSECOMMsgCode
		{
			/// <summary>
			/// Codes run from 1 to 12 with no gaps. A new code needs an unused number, since C#
			/// accepts a duplicate value without error and the new code would silently alias an
			/// existing message.
			/// </summary>
			INFOFEED_BSECOM_MARKET_OPEN_MSG_CODE			=		1,
			INFOFEED_BSECOM_MULTI_CLOSING_PRICE_MSG_CODE	=		2,
			INFOFEED_BSECOM_MULTI_MARKET_PICTURE_MSG_CODE	=		3,
			INFOFEED_BSECOM_MARKET_PICTURE_MSG_CODE			=		4,
			INFOFEED_BSECOM_NOMD_MARKET_PICTURE_MSG_CODE    =		5,
			INFOFEED_BSECOM_MULTI_OPEN_INTEREST_MSG_CODE	=		6,
			INFOFEED_BSECOM_OPEN_INTEREST_MSG_CODE 			=		7,
			INFOFEED_BSECOM_HEARTBEAT_INFO_MSG_CODE 		=		8,
			INFOFEED_BSECOM_SCRIP_HELP_MSG_CODE 			=		9,
			INFOFEED_BSECOM_SCRIP_MASTER_MSG_CODE 			=		10,
			INFOFEED_BSECOM_MULTI_SCRIP_HELP_MSG_CODE       =		11,
			INFOFEED_BSECOM_MULTI_SESSION_CHANGE_MSG_CODE	=		12,
		}

		public const int  INFOFEED_VERSION_LEN						=		11 ;
		public const int  INFOFEED_BSECOM_INSTRUMENT_TYPE_LEN		=		6 ;	
		public const int  INFOFEED_BSECOM_SYMBOL_LEN				=		12 ;
		public const int  INFOFEED_BSECOM_OPTION_LEN				=		2 ;
		public const int  INFOFEED_BSECOM_PRECISION_LEN				=		1 ;
		public const int  INFOFEED_BSECOM_LTP_TIMESTAMP				=		12 ;
		public const int  INFOFEED_BSECOM_MAX_BESTBUYSELL			=		5 ;
		public const int  INFOFEED_BSECOM_FILLER_LEN				=		4 ;

		public const int  INFOFEED_MAX_NO_OF_SCRIP					=		50 ;
		public const int INFOFEED_BSECOM_ASSET_SYMBOL_LEN			=	12 ;
		public const int INFOFEED_BSECOM_UNDERLYING_ASSET_SYMBOL_LEN =	12 ;
		public const int INFOFEED_BSECOM_UNDERLYING_ASSET_GROUP_LEN	=	22 ;
		public const int INFOFEED_BSECOM_ASSET_DESCRIPTION_LEN		=	25 ;
		public const int INFOFEED_BSECOM_PRICE_QUOTATION_UNIT_LEN	=	25 ;

		public const int INFOFEED_BSECOM_RESERVE3_LEN				=	5 ;
		public const int INFOFEED_BSECOM_RESERVE5_LEN				=	5 ;
		public const int INFOFEED_BSECOM_PRODUCTDESCRIPTION_LEN		=	5 ;
		public const int INFOFEED_BSECOM_TRADINGCURRENCY_LEN		=	3 ;
		public const int INFOFEED_BSECOM_RESERVE21_LEN				=	3 ;

		public const int INFOFEED_BSECOM_DELIVERYUNIT_LEN			=	5 ;
		public const int INFOFEED_BSECOM_PRODUCTMONTH_LEN			=	7 ;
		public const int INFOFEED_BSECOM_RESERVE27_LEN				=	2 ;
		public const int INFOFEED_BSECOM_INSTRUMENTLONGNAME_LEN		=	30 ;
		public const int INFOFEED_BSECOM_TRADINGUNIT_LEN			=	5 ; 
		public const int INFOFEED_BSECOM_ASSETCLASS_LEN				=	6 ;
		public const int INFOFEED_BSECOM_OPTIONONFUTURE_LEN			=	50 ;
		public const int INFOFEED_BSECOM_UNDERLYINGFUTURETOKENNO_LEN =	50 ;
		public const int INFOFEED_BSECOM_CONTRACTENDTIMEINDICATOR_LEN =	50 ;
		public const int INFOFEED_BSECOM_RESERVE29_LEN				=	50 ;
		public const int INFOFEED_BSECOM_RESERVE1_LEN				=	1 ;
		public enum TerminalBSECOMMsgTypes
		{
			TERMINAL_BSECOM_TOUCHLINE_MSG_CODE				= 1,
			TERMINAL_BSECOM_OPEN_INTEREST_INFO_MSG_CODE		= 2,
			/// <summary>
			/// TICK_TYPE1 shares value 1 with the touchline code, so a switch over this enum cannot
			/// have case labels for both; the compiler rejects duplicate case values.
			/// </summary>
			TICK_TYPE1 = TERMINAL_BSECOM_TOUCHLINE_MSG_CODE
		}
		
		// Message types for Additional Information
		public enum TerminalBSECOMAdditionalMsgTypes
		{
			INFOFEED_USER_BSECOM_ADDITIONAL_INFO_MSG_CODE  = 90048
		}
		
		/// <summary>
		/// This string and the file-name strings below spell source file names with the .cs
		/// extension. They are plain strings, so renaming a file does not update them.
		/// </summary>
		public const string TERMINAL_FILENAME_AdditionalINFO   = "BSECOMAdditionalInfo.cs";
		public const string INFOFEED_BSECOM_INSTRUMENT_FUTCOM  = "FUTCOM";

		public const string TERMINAL_FILE_NAME_BSECOM_MARKET_PICTURE_INFO =	"BSECOMMarketPictureInfo.cs";
		public const string TERMINAL_FILE_NAME_BSECOM_OPEN_INTEREST_INFO  =	"CBSECOMOpenInterest.cs";
		public const string TERMINAL_FILE_NAME_BSECOM_DATA_INFO = "BSECOMDataInfo.cs";
		public const string TERMINAL_FILE_NAME_BSECOM_SCRIP_INFO = "BSECOMScripInfo.cs";

        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalBSECOMMsgCodes
        {
            TER_BSECOMMC_FUT_OI = 1
        }
	}
}
