using System;
using System.ComponentModel;

using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace TickerPlant_Common
{
	/// <summary>
	/// This class contains the constants that are used in the Terminal Indpendent Interface
	/// </summary>
	/// <remarks>
	/// This class is the central depository of the constants that should be used by all the classes
	/// in the Terminal Project. This class is also responsible for the String Tables.
	/// </remarks>
	public class  CTerminalConstants
	{
		#region Constants
		#region // Masters Constants

		#region General
		/// <summary>
		/// Specifies the maximum length of the Series
		/// </summary>
		public const int LORVADEX_SERIES_LEN = 2;
		/// <summary>
		/// Specifies the length of the option type
		/// </summary>
		public const int LORVADEX_OPTION_TYPE_LEN = 2;
		/// <summary>
		/// Specifies the length of the instrument 
		/// </summary>
		public const int LORVADEX_INSTRUMENT_LEN = 6;
		/// <summary>
		/// Represents the Null string
		/// </summary>
		public const string LORVADEX_NULL_STRING	= "";
		/// <summary>
		/// Specifies the Length of the TradingType
		/// </summary>
		public const int LORVADEX_TRADING_TYPE_LEN = 2;


		/// <summary>
		/// Specifies Market Watch MaxFont
		/// </summary>
		public const int LORVADEX_MARKETWATCH_MAX_FONT = 14;

		/// <summary>
		/// Specifies Market Watch MinFont
		/// </summary>
		public const int LORVADEX_MARKETWATCH_MIN_FONT = 8;
		
		/// <summary>
		/// Length of the Currency Name allowed
		/// </summary>
		public const int LORVADEX_CURRENCY_NAME_LEN = 25;
		/// <summary>
		/// Defines the Settlement Deal Type Length
		/// </summary>
		public const int LORVADEX_SETTLEMENT_DEAL_TYPE = 4;

        /// <summary>
        /// Defines book Indicator Type Length
        /// </summary>
        public const int LORVADEX_BOOK_INDICATOR_TYPE_LEN = 4;

        /// <summary>
        /// Defines Instrument Indentity Length
        /// </summary>
        public const int LORVADEX_INSTRUMENT_IDENTITY_LEN = 20;

        /// <summary>
        /// Defines Instrument_Indicator Length
        /// </summary>
        public const int LORVADEX_INSTRUMENT_INDICATOR_LEN = 4;
        /// <summary>
        /// Defines the Length of Every Exchange Symbol
        /// </summary>
        public const int LORVADEX_EXCHANGE_SYMBOL_LEN = 20;
		/// <summary>
		/// this value defines the length detailed information that can be specified for
		/// the Symbol.
		/// </summary>
		public const int LORVADEX_SYMBOL_DETAIL_INFO_LEN = 100;
        /// <summary>
        /// Maximum length of the CNX Index allowed
        /// </summary>
        public const int LORVADEX_INDEX_NAME_LEN = 20;
		/// <summary>
		/// length of the ISIN Number
		/// </summary>
		public const int LORVADEX_ISIN_NO_LEN = 100;
		/// <summary>
		/// length of the NSE WDM issuer name
		/// </summary>
		public const int LORVADEX_NSE_WDM_ISSUER_NAME_LEN = 30;
		/// <summary>
		/// length of the NSE WDM issuer description
		/// </summary>
		public const int LORVADEX_NSE_WDM_ISSUER_DESCRIPTION_LEN = 50;
        /// <summary>
		/// length of the Tullett's Instrument Code Description
		/// </summary>
		public const int LORVADEX_TULLETT_INSTRUMENT_CODE_DESCRIPTION_LEN = 100;
        /// <summary>
		/// length of the Tullett's Country Code Description
		/// </summary>
		public const int LORVADEX_TULLETT_COUNTRY_CODE_DESCRIPTION_LEN = 50;
        /// <summary>
        /// length of the Tullett's Product Code Length 
        /// </summary>
        public const int LORVADEX_TULLETT_PRODUCT_CODE_LEN = 50;
		/// <summary>
		/// Defines the  Position of SEGMENT ID in Profile.txt File 
		/// </summary>
		public const int LORVADEX_PROFILE_SEGMENTID_POSITION = 0;
		/// <summary>
		/// Defines the INSTRUMENT Type position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_INSTRUMENTTYPE_POSITION = 1;
		/// <summary>
		/// Defines the MessageType of the profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_REQUESTTYPE_POSITION = 2;

        /// <summary>
        /// Defines the FT Code position in Profile.txt File
        /// </summary>
        public const int LORVADEX_PROFILE_FTCODE_POSITION = 3;

		/// <summary>
		/// Defines the Exchange Symbol in the Profile.txt File
		/// </summary>
        public const int LORVADEX_PROFILE_PMETAL_EXCHANGE_SYMBOL_POSITION =4;
		// MCX-Futures & Options Token position
		
		/// <summary>
        /// Defines Underlying position
		/// </summary>
        public const int LORVADEX_PROFILE_MCX_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
		/// <summary>
        /// Defines Expiry Date Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCX_EXPIRY_DATE_POSITION = 5;
		/// <summary>
        /// Defines Strike Price  position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCX_STRIKE_PRICE_POSITION = 6;
		/// <summary>
        /// Defines Option Type Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCX_OPTION_TYPE_POSITION = 7;
		/// <summary>
        /// Defines the Instrument Identifier Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCX_INSTRUMENT_IDENTIFIER_POSITION = 4;
        /// <summary>
        /// Token positions are zero-based indexes into a split profile message. Tokens 0 to 3 are
        /// shared by every segment: segment ID, instrument type, request type and FT code.
        /// Exchange-specific fields start at index 4. This MCX arbitrage symbol sits at 8, after
        /// the option type at 7.
        /// </summary>
        public const int LORVADEX_ARBITRAGE_PROFILE_MCX_SYMBOL_POSITION = 8;
		//NCDEX-Futures & Options Token position

        /// <summary>
        /// Defines the Instrument Postion in profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_NCDEX_INSTRUMENT_POSITION = 4;

        /// <summary>
        /// Defines the Expiry Date Postion in profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_NCDEX_EXPIRY_DATE_POSITION = 5;

        /// <summary>
        /// Defines the Strike Price Postion in profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_NCDEX_STRIKE_PRICE_POSITION = 6;

        /// <summary>
        /// Defines the Option Type Postion in profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_NCDEX_OPTION_TYPE_POSITION = 7;

        /// <summary>
        /// Defines the FAO Symbol Postion in profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_NCDEX_FAO_SYMBOL_POSITION = 9;

		/// <summary>
		/// Defines Spots token position
		/// </summary>
        public const int LORVADEX_PROFILE_NCDEX_SPOT_SYMBOL_POSITION = 4;

        /// <summary>
        /// COMEX profile symbol at 4. The broadcast counterpart is 3.
        /// </summary>
        public const int LORVADEX_PROFILE_COMEX_EXCHANGE_SYMBOL_POSITION = 4;

        /// <summary>
        /// NYMEX profile symbol at 4. The broadcast counterpart is 3.
        /// </summary>
        public const int LORVADEX_PROFILE_NYMEX_EXCHANGE_SYMBOL_POSITION = 4;
		//NSE EQ
        public const int LORVADEX_PROFILE_NSE_SERIES_POSITION = 4;
		//NSE WDM

		/// <summary>
		/// position of the NSE WDM symbol
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_WDM_SYMBOL_POSITION		= 4;
        /// <summary>
        /// Broadcast index 3 corresponds to profile index 4,
        /// LORVADEX_PROFILE_NSE_WDM_SYMBOL_POSITION.
        /// </summary>
        public const int LORVADEX_BROADCAST_NSE_WDM_SYMBOL_POSITION = 3;
		/// <summary>
		/// position of the NSE DEBT instrument 
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_DEBT_INSTRUMENT_POSITION = 4;
		/// <summary>
		/// position of the NSE DEBT SYMBOL 
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_DEBT_SYMBOL_POSITION = 5;
		/// <summary>
		/// position of the NSE DEBT MATURITY DATE
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_DEBT_MATURITY_DATE_POSITION = 6;
        /// <summary>
        /// Broadcast messages have no request-type token, so each broadcast field sits one index
        /// lower than its profile counterpart. Here the profile instrument is 4 and the broadcast
        /// instrument is 3.
        /// </summary>
        public const int LORVADEX_BROADCAST_NSE_DEBT_INSTRUMENT_POSITION = 3;
        /// <summary>
        /// Profile has the symbol at 5; broadcast has it at 4.
        /// </summary>
        public const int LORVADEX_BROADCAST_NSE_DEBT_SYMBOL_POSITION = 4;
        /// <summary>
        /// Profile has the maturity date at 6; broadcast has it at 5.
        /// </summary>
        public const int LORVADEX_BROADCAST_NSE_DEBT_MATURITY_DATE_POSITION = 5;

        /// <summary>
        /// SGX profile symbol at 4.
        /// </summary>
        public const int LORVADEX_PROFILE_SGX_EXCHANGE_SYMBOL_POSITION = 4;

        /// <summary>
        /// ICE profile symbol at 4.
        /// </summary>
        public const int LORVADEX_PROFILE_ICE_EXCHANGE_SYMBOL_POSITION = 4;

        /// <summary>
        /// CBOT profile symbol at 4, with expiry at 5.
        /// </summary>
        public const int LORVADEX_PROFILE_CBOT_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
        /// Defines the Expiry date Position of the CBOT.
		/// </summary>
        public const int LORVADEX_PROFILE_CBOT_EXPIRY_DATE_POSITION      = 5;

        /// <summary>
        /// CME profile symbol at 4.
        /// </summary>
        public const int LORVADEX_PROFILE_CME_EXCHANGE_SYMBOL_POSITION = 4;

		/// <summary>
		/// Defines the Insurance Policy code position
		/// </summary>
        public const int LORVADEX_PROFILE_INSURANCE_POLICY_CODE_POSITION = 4;

		/// <summary>
		/// Defines the Mutual Fund Scheme Code position
		/// </summary>
        public const int LORVADEX_PROFILE_MUTUALFUND_SCHEME_CODE_POSITION	= 4;

		// MCXSE-Futures & Options Token position
		
		/// <summary>
		/// Defines the series position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_SERIES_POSITION = 5;
		/// <summary>
		/// This field refers to the market type position in the request Type 1 message for MCXSE
		/// </summary>
		public const int LORVADEX_PROFILE_MCXSE_MARKET_TYPE_POSITION			=4;
		/// <summary>
		/// Defines the Underlying Unique Identity Position in the Profile.txt File
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_DER_UNDERLYING_UNIQUE_IDENTIFIER_POSITION = 4;
		/// <summary>
        /// Defines Expiry Date Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_DER_EXPIRY_DATE_POSITION = 6;
		/// <summary>
        /// Defines Strike Price  position in profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_MCXSE_DER_STRIKE_PRICE_POSITION      = 7;
		/// <summary>
        /// Defines Option Type Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_DER_OPTION_TYPE_POSITION = 5;
		/// <summary>
        /// Defines Underlying  position
		/// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_DER_UNDERLYING_UNIQUE_IDENTIFIER_POSITION = 3;
		/// <summary>
        /// Defines Expiry date Position
		/// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_DER_EXPIRY_DATE_POSITION	= 5;
		/// <summary>
        /// Defines Strike Price Position
		/// </summary>
		public const int LORVADEX_BROADCAST_MCXSE_DER_STRIKE_PRICE_POSITION	= 6;
		/// <summary>
        /// Defines Option Type Position
		/// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_DER_OPTION_TYPE_POSITION = 4;
        /// <summary>
        /// defines the instrument Identifier position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_INSTRUMENT_IDENTIFIER_POSITION = 4;
        /// <summary>
        /// defines the instrument Indicator position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_INSTRUMENT_INDICATOR_POSITION = 5;
        /// <summary>
        /// defines the settelment indicator position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_SETTLEMENT_INDICATOR_POSITION = 6;
        /// <summary>
        /// defines the maturity date position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_MATURITY_DATE_POSITION = 7;
        // CCIL - Profile.txt
        /// <summary>
        /// Defines CCIL-ISIN Position in Profile.Txt
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_ISIN_POSITION = 4;
        /// <summary>
        /// Defines CCIL-Instrument Position in Profile.Txt
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_INSTRUMENT_POSITION = 5;
        /// <summary>
        /// Defines CCIL-SHRT_DESC Position in Profile.Txt
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_INSTRUMENT_SHORT_DESCRIPTION_POSITION = 7;
        /// <summary>
        /// Defines CCIL-TYPE Of Market  Position in Profile.Txt
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_TYPE_OF_MARKET_POSITION = 8;
        /// <summary>
        /// Defines CCIL-BkInd Position in Profile.Txt
        /// </summary>
        public const int TICKERPLANNT_PROFILE_CCIL_BOOK_INDICATOR_POSITION = 9;
        /// <summary>
        /// The CCIL symbol type follows the book indicator at 9, which is the last CCIL profile
        /// field.
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_SYMBOL_TYPE_POSITION = 10;

        /// <summary>
        /// Defines the CCIL Instrument Identity Position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_INSTRUMENT_IDENTITY_POSITION = 4;
        /// <summary>
        /// Defines CCIL-CBLO ID Position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_CBLO_CBLOID_POSITION = 4;
        /// <summary>
        /// Defines CCIL-SETTELMENT INDICATOR Position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_CBLO_SETTLEMENT_INDICATOR_POSITION = 5;
        /// <summary>
        /// Defines CCIL-FTCODE Position
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_CBLO_FTCODE_POSITION = 3;

		// Repo Changes
		/// <summary>
		/// Defines the Symbol position in profile file message.
		/// </summary>
		public const int LORVADEX_PROFILE_CCIL_REPO_CCIL_SYMBOL_POSITION = 3;
		
		/// <summary>
		/// Call and repo symbols share index 4 with other CCIL profile symbols. The instrument type
		/// token decides which one applies.
		/// </summary>
		public const int LORVADEX_PROFILE_CCIL_CALL_SYMBOL_POSITION = 4;
		
		/// <summary>
		/// Repo symbol index 4 differs from LORVADEX_PROFILE_CCIL_REPO_CCIL_SYMBOL_POSITION, which
		/// is 3. The two names are read from different messages or cases.
		/// </summary>
		public const int LORVADEX_PROFILE_CCIL_REPO_SYMBOL_POSITION = 4;


		
		/// <summary>
		/// Defines the position of the exchange toke in the Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_DCE_EXCHANGE_SYMBOL_POSITION		= 4;
        /// <summary>
		/// Defines the position of the symbol in the Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_CSE_SYMBOL_POSITION     = 4;
        //ACE

        //if request type == Profile then in index 4 of Profile Response have the unique identifier (in case of Options, the name of the underlying is also sent in the response).       
        /// <summary>
		/// Defines the Instrument Token Position in Profile.txt file.
		/// </summary>
        public const int LORVADEX_PROFILE_ACE_SYMBOL_POSITION = 5;

        /// <summary>
        /// Defines the Underlying Instrument Token Position in Profile.txt file.
        /// </summary>
        public const int LORVADEX_PROFILE_ACE_UNIQUE_IDENTIFIER_POSITION = 4;


		//NSEL
        /// <summary>
		/// Defines the Instrument Token Position in Profile.txt file.
		/// </summary>
		public const int LORVADEX_PROFILE_NSEL_SYMBOL_POSITION = 5;
		/// <summary>
		/// Defines the Underlying Instrument Token Position in Profile.txt file.
		/// </summary>
        public const int LORVADEX_PROFILE_NSEL_INSTRUMENT_IDENTIFIER_POSITION = 4;
		//BROADCAST and Financial Snapshot
		/// <summary>
        /// Defines the Symbol Token Position in Broadcast and Financial Snapshot
		/// </summary>
        public const int LORVADEX_PROFILE_CCIL_SYMBOL_POSITION = 4;
        /// <summary>
        /// Defines the Last Update Time Position in Broadcast and Financial Snapshot
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_LAST_UPDATE_TIME_POSITION = 5;
        /// <summary>
        /// Defines the Creation Time Position in Broadcast and Financial Snapshot
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_CREATION_TIME_POSITION = 6;
		/// <summary>
		/// Defines the NSE Equity category in the opening message, profile file message.
		/// </summary>
		public const int LORVADEX_EQUITY_INST_TYPE						=1;

        #endregion //General
        #region // NSEFAO Profile Token Position

		/// <summary>
		/// Defines the Expiry position of the NSE either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_FAO_EXPIRY_DATE_POSITION = 5;
		/// <summary>
		/// Defines the Instrument of the NSE either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_FAO_INSTRUMENT_POSITION = 4;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_PROFILE_NSE_FAO_STRIKE_PRICE_POSITION = 6;
		/// <summary>
		/// Defines the Option Type Position in the file Profile.Txt
		/// </summary>
		public const int LORVADEX_PROFILE_NSE_FAO_OPTION_TYPE_POSITION = 7;
		#endregion

		#region // FOREX Profile Token Position
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_INTL_FOREX_FWD_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
		public const int LORVADEX_PROFILE_INTL_FOREX_SPOT_EXCHANGE_SYMBOL_POSITION	= 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_INTL_FOREX_CROSS_CURRENCY_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_INTL_FOREX_MIFOR_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_INTL_FOREX_MIOIS_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
		public const int LORVADEX_PROFILE_INTL_FOREX_TDR_EXCHANGE_SYMBOL_POSITION	= 4;
		#endregion // FOREX Profile Token Position

		#region // Precious Metals Profile Token Position
        /// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_LME_METAL_EXCHANGE_SYMBOL_POSITION = 4;
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_LME_PLASTIC_EXCHANGE_SYMBOL_POSITION = 4;

		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_LME_STEEL_EXCHANGE_SYMBOL_POSITION = 4;
		#endregion // Precious Metal Different Exchange Profile Token position

		#region // MCXSE Profile Token Position

		//MCXSE-Futures & Options

		/// <summary>
		/// Defines the Identifier of Underlying position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
		/// <summary>
		/// Defines the Expiry Date Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_EXPIRY_DATE_POSITION = 6;
		/// <summary>
		/// Defines the Strike Price position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_STRIKE_PRICE_POSITION		= 7;
		/// <summary>
		/// Defines the Option Type Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_OPTION_TYPE_POSITION = 5;
		#endregion

		//NMCE - Profile.txt
		#region // NMCE Profile Token Position
		/// <summary>
		/// Defines the NMCE-SeriesID Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_SERIESID_POSITION				= 4;
		/// <summary>
		/// Defines the NMCE-AssetID Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_ASSERTID_POSITION				= 5;
		/// <summary>
		/// Defines the NMCE-Symbol Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_SYMBOL_POSITION				= 6;
		/// <summary>
		/// Defines the NMCE-SeriesExpiryDate Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_SERIESEXPIRYDATE_POSITION		= 7;
		/// <summary>
		/// Defines the NMCE-StrikePrice Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_STRIKEPRICE_POSITION			= 8;
		/// <summary>
		/// Defines the NMCE-OptionType Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_OPTIONTYPE_POSITION			= 9;
		/// <summary>
		/// Defines the NMCE-SeriesType Position in the file Profile.txt
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_SERIESTYPEE_POSITION			= 10;
		/// <summary>
		/// Defines the NMCE-SeriesID Position in the file bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_SERIESID_POSITION			= 3;
		/// <summary>
		/// Defines the NMCE-Asset ID Position in the file bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_ASSERTID_POSITION			= 4;
		/// <summary>
		/// Defines the NMCE-Symbol Position in the file bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_SYMBOL_POSITION				= 5;
		/// <summary>
		/// Defines the NMCE-SeriesExpiryDate Position in the file bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAST_SERIESEXPIRYDATE_POSITION		= 6;
		/// <summary>
		/// Defines the NMCE-StrikePrice Position in the file bst.txt
		/// </summary>
		public const int LORVADEX_NMCE_BROADCAST_STRIKEPRICE_POSITION		= 7;
		/// <summary>
		/// Defines the NMCE-OptionType Position in the file Bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAT_NMCE_OPTIONTYPE_POSITION			= 8;
		/// <summary>
		/// Defines the NMCE-SeriesType Position in the file Bst.txt
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_SERIESTYPE_POSITION			= 9;
		/// <summary>
		/// Defines the Instrument Identifier Position in Profile.txt file.
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_INSTRUMENT_IDENTIFIER_POSITION= 4;
		/// <summary>
		/// Defines the Identifier of Underlyings Position in profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_IDENTIFIER_OF_UNDERLYINGS_POSITION = 5;
		/// <summary>
		/// Defines the Contract Expiry Position in profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_CONTRACT_EXPIRY_POSITION = 7;
		/// <summary>
		/// Defines the Market Type Position in profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_MARKET_TYPE_POSITION=10;
		/// <summary>
		/// Defines the Instrument Identifier Position in Bst.txt file.
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_INSTRUMENT_IDENTIFIER_POSITION = 3;
		/// <summary>
		/// Defines the Identifier of Underlyings Position in Bst.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_IDENTIFIER_OF_UNDERLYINGS_POSITION = 4;
		/// <summary>
		/// Defines the Contract Expiry Position in Bst.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_CONTRACT_EXPIRY_POSITION = 6;
        /// <summary>
		/// Defines the Market Type Position in Bst.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_NMCE_MARKETTYPE_POSITION=9;
		/// <summary>
		/// Defines the Symbol Type Position in Profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_NMCE_DATA_SYMBOL_TYPE_POSITION= 7;
        #endregion //NMCE - Profile.txt
        #region // NCX FAO  Profile Token Position

		/// <summary>
		/// Defines the Expiry position of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NCX_FAO_EXPIRY_DATE_POSITION = 5;
		/// <summary>
		/// Defines the Instrument of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NCX_FAO_INSTRUMENT_POSITION = 4;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_PROFILE_NCX_FAO_STRIKE_PRICE_POSITION = 6;
		/// <summary>
		/// Defines the Option Type Position in the file Profile.Txt
		/// </summary>
        public const int LORVADEX_PROFILE_NCX_FAO_OPTION_TYPE_POSITION = 7;

		/// <summary>
		/// Defines the Expiry position of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NCX_FAO_EXPIRY_DATE_POSITION = 4;
		/// <summary>
		/// Defines the Instrument of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NCX_FAO_INSTRUMENT_POSITION = 3;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_BROADCAST_NCX_FAO_STRIKE_PRICE_POSITION = 5;
		/// <summary>
		/// Defines the Option Type Position in the file Bst.Txt
		/// </summary>
        public const int LORVADEX_BROADCAST_NCX_FAO_OPTION_TYPE_POSITION = 6;

		
		/// <summary>
		/// Defines the Expiry position Token of the NSE-CUR either equity or WDM in the timesells file.
		/// </summary>
		public const int LORVADEX_TIMESELLS_NCXFAO_EXPIRYDATE_POSITION   =5;

        #endregion
        #region // NSECOM  Profile Token Position

		/// <summary>
		/// Defines the Expiry position of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NSECOM_FAO_EXPIRY_DATE_POSITION = 6;
		/// <summary>
		/// Defines the Instrument of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_NSECOM_FAO_INSTRUMENT_POSITION = 4;
        /// <summary>
		/// Defines the Sequence of the NSECOM IRD.
		/// </summary>
        public const int LORVADEX_PROFILE_NSECOM_FAO_SYMBOL_POSITION = 5;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_PROFILE_NSECOM_FAO_STRIKE_PRICE_POSITION = 7;
		/// <summary>
		/// Defines the Option Type Position in the file Profile.Txt
		/// </summary>
        public const int LORVADEX_PROFILE_NSECOM_FAO_OPTION_TYPE_POSITION = 8;
		
		
		/// <summary>
		/// Defines the Expiry position of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSECOM_FAO_EXPIRY_DATE_POSITION = 5;
		/// <summary>
		/// Defines the Instrument of the NSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSECOM_FAO_INSTRUMENT_POSITION = 3;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_BROADCAST_NSECOM_FAO_STRIKE_PRICE_POSITION = 6;
		/// <summary>
		/// Defines the Option Type Position in the file Bst.Txt
		/// </summary>
        public const int LORVADEX_BROADCAST_NSECOM_FAO_OPTION_TYPE_POSITION = 7;
		/// <summary>
		/// Defines the Sequence of the NSECOM IRD.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSECOM_FAO_SYMBOL_POSITION = 4;
		/// <summary>
		/// This Field specifies the Market Type in Broadcast 
		/// </summary>
		public const int LORVADEX_BROADCAST_NSECOM_FAO_MARKET_TYPE_POSITION=8;
		#endregion

		#region // BSECOM  Profile Token Position

		/// <summary>
		/// Defines the Expiry position of the BSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_EXPIRY_DATE_POSITION = 7;
		/// <summary>
		/// Defines the Instrument of the BSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_INSTRUMENT_POSITION = 5;
		/// <summary>
		/// Defines the Sequence of the BSECOM IRD.
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_SYMBOL_POSITION = 6;
		/// <summary>
		/// Defines the SCRIP CODE of the BSECOM.
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_SCRIPCODE_POSITION = 4;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_STRIKE_PRICE_POSITION = 8;
		/// <summary>
		/// Defines the Option Type Position in the file Profile.Txt
		/// </summary>
        public const int LORVADEX_PROFILE_BSECOM_OPTION_TYPE_POSITION = 9;

		/// <summary>
		/// Defines the Expiry position of the BSE-CUR either equity or WDM.And 
		/// this is for deciding whether the instrument is expired and round robin contract for intraday analysis.
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_EXPIRY_DATE_POSITION = 6;
		/// <summary>
		/// Defines the Instrument of the BSE-CUR either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_INSTRUMENT_POSITION = 4;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_STRIKE_PRICE_POSITION = 7;
		/// <summary>
		/// Defines the Option Type Position in the file Bst.Txt
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_OPTION_TYPE_POSITION = 8;
		/// <summary>
		/// Defines the Sequence of the BSECOM IRD.
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_SYMBOL_POSITION = 5;
		/// <summary>
		/// Defines the SCRIP CODE of the BSECOM.
		/// </summary>
        public const int LORVADEX_BROADCAST_BSECOM_SCRIPCODE_POSITION = 3;
		#endregion
		#region // Tullett Prebon Profile Token Position

		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_TULLET_EXCHANGE_SYMBOL_POSITION = 4;


		/// <summary>
		/// Defines the ExchangeSymbol for the BroadCast response type
		/// </summary>
        public const int LORVADEX_BROADCAST_TULLET_EXCHANGE_SYMBOL_POSITION = 3;
		#endregion Tullett Prebon Profile Token Position

		#region // Money Market Profile Token Position

		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_MONEY_MARKET_EXCHANGE_SYMBOL_POSITION = 4;


		/// <summary>
		/// Defines the ExchangeSymbol for the BroadCast response type
		/// </summary>
        public const int LORVADEX_BROADCAST_MONEY_MARKET_EXCHANGE_SYMBOL_POSITION = 3;
		//GENERAL FEED BROADCAST       
        public const int LORVADEX_BROADCAST_GENERAL_FEED_SYMBOL_POSITION = 3;

		#endregion Money Market Profile Token Position

		#region // FIMMDA Profile Token Position
		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_FIMMDA_SYMBOL_POSITION = 4;
		#endregion FIMMDA Profile Token Position

        #region // FBIL Profile Token Position

		/// <summary>
		/// Defines the ExchangeSymbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_FBIL_SYMBOL_POSITION = 4;
		#endregion FIMMDA Profile Token Position

		#region // Global Indices Profile Token Position
		/// <summary>
        /// Defines the Symbol for the Profile response type
		/// </summary>
        public const int LORVADEX_PROFILE_GLOBAL_INDICES_INDEX_CODE_POSTION = 4;
		/// <summary>
		/// Defines the Symbol for the Broadcast response type
		/// </summary>
        public const int LORVADEX_BROADCAST_GLOBAL_INDICES_INDEX_CODE_POSTION = 3;
		/// <summary>
		/// Defines the InstrumentType Position in profile.txt file
		/// </summary>
		public const int LORVADEX_PROFILE_GLOBAL_INDICES_INSTRUMENT_TYPE_POSTION = 1;
		#endregion
		#region // SMX Profile Token Position
		
		/// <summary>
		/// Defines the Identifier of Underlying position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_SMX_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
		/// <summary>
		/// Defines the Expiry Date Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_SMX_EXPIRY_DATE_POSITION = 5;
		/// <summary>
		/// Defines the Strike Price position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_SMX_STRIKE_PRICE_POSITION = 6;
		/// <summary>
		/// Defines the Option Type Position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_SMX_OPTION_TYPE_POSITION = 7;

		#endregion

        #region //GBOT Profile Token Position
         
        /// <summary>
        /// Defines the Identifier of Underlying position in profile.txt file
		/// </summary>
        public const int LORVADEX_PROFILE_GBOT_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
        /// <summary>
        /// Defines the Expiry Date Position in profile.txt file
        /// </summary>
        public const int LORVADEX_PROFILE_GBOT_EXPIRY_DATE_POSITION = 5;
        /// <summary>
        /// Defines the Strike Price position in profile.txt file
        /// </summary>
        public const int LORVADEX_PROFILE_GBOT_STRIKE_PRICE_POSITION = 6;
        /// <summary>
        /// Defines the Option Type Position in profile.txt file
        /// </summary>
        public const int LORVADEX_PROFILE_GBOT_OPTION_TYPE_POSITION = 7;

        #endregion

        #region //ICEX Broadcast Token Position
        /// <summary>
        /// Defines the Unique Identifier position in Broadcast.txt response
        /// </summary>
        public const int LORVADEX_BROADCAST_ICEX_IDENTIFIER_OF_UNIQUEIDENTIFIER_POSITION = 4;
        /// <summary>
        /// ICEX broadcast symbol at 5. ICEX broadcast indexes are not profile minus one: the unique
        /// identifier is 4 in broadcast but 3 in profile.
        /// </summary>
        public const int LORVADEX_BROADCAST_ICEX_EXCHANGE_SYMBOL_POSITION = 5;
        /// <summary>
        /// This field specifies the expiry date for the ICEX in the broadcast response
        /// </summary>
        public const int LORVADEX_BROADCAST_ICEX_EXPIRY_DATE_POSITION = 6;
        /// <summary>
        /// This field specifies the strike price for the ICEX in the broadcast response
        /// </summary>
        public const int LORVADEX_BROADCAST_ICEX_STRIKE_PRICE_POSITION = 7;
        /// <summary>
        /// This field specifies the option type for the ICEX in the broadcast response
        /// </summary>
        public const int LORVADEX_BROADCAST_ICEX_OPTION_TYPE_POSITION = 8;

        #endregion

        #region //ICEX Profile Token Position

        /// <summary>
        /// Defines the Underlying Unique Identifier position in profile.txt file
        /// </summary>
        public const int LORVADEX_PROFILE_ICEX_IDENTIFIER_OF_UNIQUE_POSITION = 3;
        /// <summary>
        /// This field specifies the exchange symbol in the profile response
        /// </summary>
        public const int LORVADEX_PROFILE_ICEX_SYMBOL_POSITION = 4;
        /// <summary>
        /// This field specifies the expiry date for the ICEX in the profile response
        /// </summary>
        public const int LORVADEX_PROFILE_ICEX_EXPIRY_DATE_POSITION = 5;
        /// <summary>
        /// This field specifies the strike price for the ICEX in the profile response
        /// </summary>
        public const int LORVADEX_PROFILE_ICEX_STRIKE_PRICE_POSITION = 6;
        /// <summary>
        /// This field specifies the option type for the ICEX in the profile response
        /// </summary>
        public const int LORVADEX_PROFILE_ICEX_OPTION_TYPE_POSITION = 7;

        /// <summary>
        /// ICEX event time-and-sales uses the shared header, with the FT code at 2 and the
        /// underlying identity at 3.
        /// </summary>
        public const int LORVADEX_EVENT_TIMESELLS_ICEX_FTCODE_POSITION = 2;
        /// <summary>
        /// The underlying identity follows the FT code directly, one slot before expiry.
        /// </summary>
        public const int LORVADEX_EVENT_TIMESELLS_ICEX_UNDERLYINGIDENTITY_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_ICEX_EXPIRY_POSITION = 4;

        #endregion

        #region //BFX Profile Token Position

        /// <summary>
        /// BFX profile follows the common futures layout, 4 to 7. The broadcast counterparts are 3
        /// to 6.
        /// </summary>
        public const int LORVADEX_PROFILE_BFX_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
        public const int LORVADEX_PROFILE_BFX_EXPIRY_DATE_POSITION = 5;
        public const int LORVADEX_PROFILE_BFX_STRIKE_PRICE_POSITION = 6;
        public const int LORVADEX_PROFILE_BFX_OPTION_TYPE_POSITION = 7;

        #endregion

        #region Profile and BroadCast
		/// <summary>
		/// Defines the position of Segment ID in the BroadCast and TimeSells Message
		/// </summary>
		public const int LORVADEX_BROADCAST_SEGMENTID_POSITION = 0;
		/// <summary>
		/// Defines the position of Instrument Type Token in Broadcast or Timesells Response
		/// </summary>
		public const int LORVADEX_BROADCAST_INSTRUMENTTYPE_POSITION= 1;
        /// <summary>
        /// Defines the Position of FT Code in the BroadCaset and TimeSells Message
        /// </summary>
        public const int LORVADEX_BROADCAST_FTCODE_POSITION = 2;

		// Price Watch Broadcast Positions
		/// <summary>
		/// Defines the popsition of the Exchange Symbol in Broadcast.txt
		/// </summary>
        public const int LORVADEX_BROADCAST_EXCHANGE_SYMBOL_POSITION = 3;
		/// <summary>
		/// Defines the position of Exchange Symbol Token In Broadcast Responses
		/// </summary>
        public const int LORVADEX_BROADCAST_PRECIOUS_METAL_EXCHANGE_SYMBOL_POSITION = 3;

		//MCX Broadcast Token Position

		// Indentifier of Underlyings Position in MCX bst.txt file
		/// <summary>
		/// This Position Defines the Identifier of Underlying Position in Broadcast Message
		/// </summary>
        public const int LORVADEX_BROADCAST_MCX_IDENTIFIER_OF_UNDERLYING_POSITION= 3;
		/// <summary>
		/// This Position Defines the expiry date Position in bst.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_MCX_EXPIRY_DATE_POSITION = 4;
		/// <summary>
		/// This Position Defines the strike price Position in bst.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_MCX_STRIKE_PRICE_POSITION = 5;
		/// <summary>
		/// This Position Defines the Option Type position in bst.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_MCX_OPTION_TYPE_POSITION			= 6;
		/// <summary>
		/// This Position Defines the Instrument Identifier Position in Bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_MCX_INSTRUMENT_IDENTIFIER_POSITION= 3;
		//NCDEX Broadcast Token Position
		/// <summary>
		/// This Field Defines the Instrument Position in the bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_INSTRUMENT_POSITION = 3;
        /// <summary>
        /// This Field Defines the Expiry Date Position in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_EXPIRY_DATE_POSITION = 4;
        /// <summary>
        /// This Field Defines the Strike Price Position in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_STRIKE_PRICE_POSITION = 5;
        /// <summary>
        /// This Field Defines the Option Type Position in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_OPTION_TYPE_POSITION = 6;
        /// <summary>
        /// This Field Defines the Market Type Position in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_MARKET_TYPE_POSITION = 7;
        /// <summary>
        /// This Field Defines the FAOSymbol Position token in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_FAO_SYMBOL_POSITION = 8;
        /// <summary>
        /// This Field Defines the SpotSymbol Position token in the bst.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_NCDEX_SPOT_SYMBOL_POSITION = 3;
		//COMEX Broadcast Token Position
		/// <summary>
		/// Defines Exchange Symbol Position in cbst.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_COMEX_EXCHANGE_SYMBOL_POSITION = 3;
		//NYMEX Broadcast Token Position
        /// <summary>
        /// Defines Exchange Symbol Position in Broadcast file
        /// </summary>
        public const int LORVADEX_BROADCAST_NYMEX_EXCHANGE_SYMBOL_POSITION = 3;
		//SGX Broadcast Token Position
		/// <summary>
		/// Defines Exchange Symbol Position in Broadcast.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_SGX_EXCHANGE_SYMBOL_POSITION = 3;
		//NSE Equity Broadcast Token Position
		//NSE F&O 
		/// <summary>
		/// Defines the Series Position in bst.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_NSE_SERIES_POSITION				= 3;
		//MCXSE Broadcast Token Position
		//MCXSE-Equity
		/// <summary>
		/// Defines the Series position in bst.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_SERIES_POSITION = 4;
		/// <summary>
		/// Defines the Undelying Unique Identifier Position in BroadCast Response
		/// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_DEBT_UNIQUE_IDENTIFIER_POSITION = 3;
		/// <summary>
		/// Defines the Undelying Unique Identifier Position in Profile Response
		/// </summary>
        public const int LORVADEX_PROFILE_MCXSE_DEBT_UNIQUE_IDENTIFIER_POSITION = 4;
        #endregion
        /// <summary>
		/// This poisiton defines the Market Type token position in Broadcast.txt file
		/// </summary>
        public const int LORVADEX_BROADCAST_NSE_EQ_MARKET_TYPE_POSITION = 4;

        //ACE
        /// <summary>
		/// Defines the Unique Identifier Position in bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_ACE_UNIQUE_IDENTIFIER_POSITION = 3;
        /// <summary>
		/// Defines the Instrument Token Position in bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_ACE_SYMBOL_POSITION = 4;

		//NSEL Broadcast Token position
		/// <summary>
		/// Defines the Instrument Identifier Position in Bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSEL_INSTRUMENT_IDENTIFIER_POSITION = 3;
		/// <summary>
		/// Defines the Instrument Token Position in bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSEL_SYMBOL_POSITION = 4;

		//NSE F&O Broadcast
		/// <summary>
		/// Defines the Expiry position of the NSE either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSE_FAO_EXPIRY_DATE_POSITION = 4;
		/// <summary>
		/// Defines the Instrument of the NSE either equity or WDM.
		/// </summary>
        public const int LORVADEX_BROADCAST_NSE_FAO_INSTRUMENT_POSITION = 3;
		/// <summary>
		/// Defines the strike price position 
		/// </summary>
        public const int LORVADEX_BROADCAST_NSE_FAO_STRIKE_PRICE_POSITION = 5;
		/// <summary>
		/// Defines the Option Type Position in the file Bst.Txt
		/// </summary>
        public const int LORVADEX_BROADCAST_NSE_FAO_OPTION_TYPE_POSITION = 6;

		//ICE futures Broadcast Token Position
        /// <summary>
        /// Defines the Instrument Token Position in the Brodcast.txt file.
        /// </summary>
        public const int LORVADEX_BROADCAST_ICE_FUTURES_EXCHANGE_SYMBOL_POSITION= 3;

		//CBOT Broadcast Token Position
		/// <summary>
		/// Defines the Exchange Symbol Position in the bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_CBOT_EXCHANGE_SYMBOL_POSITION = 3;

		//CME Broadcast Token Position
		/// <summary>
		/// Defines the Exchange Symbol Position in the bst.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_CME_EXCHANGE_SYMBOL_POSITION = 3;

		//BURSA MALAYSIA Broadcast Token Position
		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_BURSA_MALAYSIA_EXCHANGE_SYMBOL_POSITION = 3;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_BURSA_MALAYSIA_EXCHANGE_SYMBOL_COMMODITYFAO_POSITION = 3;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Profile.txt file.
		/// </summary>
        public const int LORVADEX_PROFILE_BURSA_MALAYSIA_EXCHANGE_SYMBOL_COMMODITYFAO_POSITION = 4;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_BURSA_MALAYSIA_EXCHANGE_SYMBOL_COMMODITYSPREAD_POSITION = 3;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Profile.txt file.
		/// </summary>
        public const int LORVADEX_PROFILE_BURSA_MALAYSIA_EXCHANGE_SYMBOL_COMMODITYSPREAD_POSITION = 4;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_BURSA_MALAYSIA_EXCHANGE_SYMBOL_FINANCIAL_FAO_POSITION = 3;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Profile.txt file.
		/// </summary>
        public const int TIKCERPLANT_PROFILE_BURSA_MALAYSIA_EXCHANGE_SYMBOL_FINANCIAL_FAO_POSITION = 4;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_BROADCAST_BURSA_MALAYSIA_EXCHANGE_SYMBOL_FINANCIAL_SPREAD_POSITION = 3;
		/// <summary>
		/// Defines the Exchange Symbol Position in the Profile.txt file.
		/// </summary>
        public const int LORVADEX_PROFILE_BURSA_MALAYSIA_EXCHANGE_SYMBOL_FINANCIAL_SPREAD_POSITION = 4;

		/// <summary>
		/// Defines the Exchange Symbol Position in the Broadcast.txt file.
		/// </summary>
        public const int LORVADEX_QUICKWATCH_TIMENSALES_EXCHANGE_SYMBOL_POSITION = 3;

        //ACE F&O Broadcast Token Position
        public const int LORVADEX_BROADCAST_ACE_FAO_UNIQUEIDENTIFIER_POSITION = 3;
        /// <summary>
        /// ACE F&amp;O broadcast: unique identifier 3, symbol 4. This matches the ACE profile
        /// values 4 and 5 minus one.
        /// </summary>
        public const int LORVADEX_BROADCAST_ACE_FAO_SYMBOL_POSITION = 4;
        //NSEL Spot Broadcast Token Position
        public const int LORVADEX_BROADCAST_NSEL_SPOT_INSTRUMENT_IDENTIFIER_POSITION = 3;
        /// <summary>
        /// NSEL spot broadcast: identifier 3, symbol 4.
        /// </summary>
        public const int LORVADEX_BROADCAST_NSEL_SPOT_SYMBOL_POSITION = 4;
        //Forex and LME Broadcast Token Position
        public const int LORVADEX_BROADCAST_INTL_FOREX_FWD_EXCHANGE_SYMBOL_POSITION = 3;
        /// <summary>
        /// All forex and LME broadcast symbols sit at 3, the first field after the broadcast
        /// header.
        /// </summary>
        public const int LORVADEX_BROADCAST_INTL_FOREX_Spot_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_FOREX_MIFOR_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_INTL_FOREX_CROSS_CURRENCY_SPOT_COMPOSITE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_LME_METAL_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_LME_PLASIC_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_LME_STEEL_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_INTL_FOREX_MIOIS_COMPOSITE_SYMBOL_POSITION = 3;
        /// <summary>
        /// Profile counterpart at 4.
        /// </summary>
        public const int LORVADEX_PROFILE_FOREX_EXCHANGE_SYMBOL_POSITION = 4;
        public const int LORVADEX_BROADCAST_INTL_FOREX_MIFOR_COMPOSITE_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_INTL_FOREX_TDR_COMPOSITE_SYMBOL_POSITION = 3;
        //CCIL Broadcast Token Position
        public const int LORVADEX_BROADCAST_CCIL_INSTRUMENT_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_INSTRUMENT_INDICATOR_POSITION = 4;
        public const int LORVADEX_BROADCAST_CCIL_SETTLEMENT_INDICATOR_POSITION = 5;
        public const int LORVADEX_BROADCAST_CCIL_MATURITY_DATE_POSITION = 6;
        /// <summary>
        /// Settlement type and maturity date both map to index 6. Which one a message carries
        /// depends on its instrument type.
        /// </summary>
        public const int LORVADEX_BROADCAST_CCIL_SETTLEMENTTYPE_POSITION = 6;
        public const int LORVADEX_BROADCAST_CCIL_ISIN_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_INSTRUMENT_POSITION = 4;
        /// <summary>
        /// The CCIL short description jumps from 4 to 6. Index 5 is not named for this message.
        /// </summary>
        public const int LORVADEX_BROADCAST_CCIL_INSTRUMENT_SHORT_DESCRIPTION_POSITION = 6;
        public const int LORVADEX_BROADCAST_CCIL_TYPE_OF_MARKET_POSITION = 7;
        /// <summary>
        /// Book indicator is at broadcast index 8, one below the profile index 9 of
        /// TICKERPLANNT_PROFILE_CCIL_BOOK_INDICATOR_POSITION.
        /// </summary>
        public const int TICKERPLANNT_BROADCAST_CCIL_BOOK_INDICATOR_POSITION = 8;
        /// <summary>
        /// Symbol type is at broadcast index 9, one below the profile index 10.
        /// </summary>
        public const int LORVADEX_BROADCAST_CCIL_SYMBOL_TYPE_POSITION = 9;
        /// <summary>
        /// CROMS profile fields run 4 to 7; the broadcast versions below run 3 to 6.
        /// </summary>
        public const int LORVADEX_PROFILE_CCIL_CROMS_INSTRUMENT_IDENTIFIER_POSITION = 4;
        public const int LORVADEX_PROFILE_CCIL_CROMS_REPO_INDICATOR_POSITION = 5;
        public const int LORVADEX_PROFILE_CCIL_CROMS_SETTLEMENT_INDICATOR_POSITION = 6;
        public const int LORVADEX_PROFILE_CCIL_CROMS_INSTRUMENT_INDICATOR_POSITION = 7;
        /// <summary>
        /// CROMS broadcast fields are the profile fields shifted by one: identifier 3, repo
        /// indicator 4, settlement 5, instrument indicator 6.
        /// </summary>
        public const int LORVADEX_BROADCAST_CCIL_CROMS_INSTRUMENT_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_CROMS_REPO_INDICATOR_POSITION = 4;
        public const int LORVADEX_BROADCAST_CCIL_CROMS_SETTLEMENT_INDICATOR_POSITION = 5;
        public const int LORVADEX_BROADCAST_CCIL_CROMS_INSTRUMENT_INDICATOR_POSITION = 6;
        public const int LORVADEX_BROADCAST_CCIL_CALLMONEY_INSTRUMENT_IDENTITY_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_CALLMONEY_INSTRUMENT_INDICATOR_POSITION = 4;
        /// <summary>
        /// The CBLO ID in broadcast is at 3, matching profile index 4 of
        /// LORVADEX_PROFILE_CCIL_CBLO_CBLOID_POSITION.
        /// </summary>
        public const int LORVADEX_BROADCAST_CCIL_CBLO_CLOID_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_CBLO_SETTLEMENT_INDICATOR_POSITION = 4;
        public const int LORVADEX_BROADCAST_CCIL_REPO_CCIL_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_CALL_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_CCIL_FOREX_SPOT_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_FIMMDA_BENCHMARK_INDEX_SYMBOL_POSTION = 3;
        public const int LORVADEX_BROADCAST_FBIL_BENCHMARK_INDEX_SYMBOL_POSTION = 3;
        public const int LORVADEX_BROADCAST_GLOBAL_INDICES_SYMBOL_POSTION = 3;
        //MCXSE Broadcast Token Position
        public const int LORVADEX_BROADCAST_MCXSE_IDENTIFIER_OF_UNDERLYING_POSITION = 3;
        /// <summary>
        /// MCXSE expiry is at 5 and option type at 4. Option type comes before expiry in this
        /// segment, unlike MCX, NCDEX and SMX.
        /// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_EXPIRY_DATE_POSITION = 5;
        public const int LORVADEX_BROADCAST_MCXSE_STRIKE_PRICE_POSITION = 6;
        /// <summary>
        /// Option type is at 4 in broadcast and 5 in profile, matching
        /// LORVADEX_PROFILE_MCXSE_OPTION_TYPE_POSITION.
        /// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_OPTION_TYPE_POSITION = 4;
        /// <summary>
        /// The market type shares index 3 with the underlying identifier. Only one of them is
        /// present, depending on the instrument type.
        /// </summary>
        public const int LORVADEX_BROADCAST_MCXSE_MARKET_TYPE_POSITION = 3;
        /// <summary>
        /// A VAS message type replaces the FT code in slot 2.
        /// </summary>
        public const int LORVADEX_BROADCAST_VAS_MESSAGETYPE_POSITION = 2;
        /// <summary>
        /// The study type is the first field after the header.
        /// </summary>
        public const int LORVADEX_BROADCAST_QM_STUDYTYPE_POSITION = 3;
        /// <summary>
        /// General-feed profile symbol at 4, followed by the short source at 5.
        /// </summary>
        public const int LORVADEX_PROFILE_GENERALFEED_SYMBOL_POSITION = 4;
        public const int LORVADEX_PROFILE_GENERALFEED_SHORT_SOURCE_POSITION = 5;
        /// <summary>
        /// Selector values 0 and 1 choose where a portfolio is loaded from.
        /// </summary>
        public const short LORVADEX_LOAD_PORTFOLIO_FROM_MDI = 0;
        public const short LORVADEX_LOAD_PORTFOLIO_FROM_FILTERED_PROFILE = 1;
        //LIFFE Token Position
        public const int LORVADEX_BROADCAST_LIFFE_EXCHANGE_SYMBOL_POSITION = 3;
        /// <summary>
        /// LIFFE expiry follows the symbol at 3.
        /// </summary>
        public const int LORVADEX_BROADCAST_LIFFE_EXPIRY_DATE_POSITION = 4;
        public const int LORVADEX_PROFILE_LIFFE_EXCHANGE_SYMBOL_POSITION = 4;
        //SMX Broadcast Token Position
        public const int LORVADEX_BROADCAST_SMX_UNDERLYING_UNIQUE_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_BROADCAST_SMX_EXPIRY_DATE_POSITION = 4;
        public const int LORVADEX_BROADCAST_SMX_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_BROADCAST_SMX_OPTION_TYPE_POSITION = 6;
        /// <summary>
        /// Policy code for insurance and mutual fund broadcast at 3.
        /// </summary>
        public const int LORVADEX_BROADCAST_INSURANCE_POLICYCODE_POSITION = 3;
        public const int LORVADEX_BROADCAST_MF_POLICYCODE_POSITION = 3;
        //Chart Token Position
        public const int VELVINOR_EXPIRY_DATE_POSITION = 6;
        /// <summary>
        /// Instrument type sits at 1, the same as in profile and broadcast.
        /// </summary>
        public const int VELVINOR_INSTRUMENT_TYPE_POSITION = 1;
        public const int VELVINOR_STRIKE_PRICE_POSITION = 7;
        public const int VELVINOR_OPTION_TYPE_POSITION = 5;
        public const int VELVINOR_IDENTIFIER_UNDERLYING_POSITION = 4;
        //GBOT Broadcast Token Position
        public const int LORVADEX_BROADCAST_GBOT_UNDERLYING_UNIQUE_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_BROADCAST_GBOT_EXPIRY_DATE_POSITION = 4;
        public const int LORVADEX_BROADCAST_GBOT_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_BROADCAST_GBOT_OPTION_TYPE_POSITION = 6;
        //BFX Broadcast Token Position
        public const int LORVADEX_BROADCAST_BFX_UNDERLYING_UNIQUE_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_BROADCAST_BFX_EXPIRY_DATE_POSITION = 4;
        public const int LORVADEX_BROADCAST_BFX_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_BROADCAST_BFX_OPTION_TYPE_POSITION = 6;
        //BSE-CUR Token Position
        public const int LORVADEX_PROFILE_BCX_FAO_ASSET_TOKEN = 4;
        public const int LORVADEX_PROFILE_BCX_FAO_INSTRUMENT_TYPE_NAME_POSITION = 5;
        public const int LORVADEX_PROFILE_BCX_FAO_SYMBOL_POSITION = 6;
        public const int LORVADEX_PROFILE_BCX_FAO_EXPIRY_DATE_POSITION = 7;
        public const int LORVADEX_PROFILE_BCX_FAO_STRIKE_PRICE_POSITION = 8;
        public const int LORVADEX_PROFILE_BCX_FAO_OPTION_TYPE_POSITION = 9;
        public const int LORVADEX_PROFILE_BCX_FAO_MARKET_TYPE_POSITION = 10;
        /// <summary>
        /// BSE-CUR broadcast is the profile layout minus one: asset token 3 through option type 8.
        /// There is no market type constant here.
        /// </summary>
        public const int LORVADEX_BROADCAST_BCX_FAO_ASSET_TOKEN = 3;
        public const int LORVADEX_BROADCAST_BCX_FAO_INSTRUMENT_TYPE_NAME_POSITION = 4;
        public const int LORVADEX_BROADCAST_BCX_FAO_SYMBOL_POSITION = 5;
        public const int LORVADEX_BROADCAST_BCX_FAO_EXPIRY_DATE_POSITION = 6;
        public const int LORVADEX_BROADCAST_BCX_FAO_STRIKE_PRICE_POSITION = 7;
        public const int LORVADEX_BROADCAST_BCX_FAO_OPTION_TYPE_POSITION = 8;
        //BSE-INX Token Position
        public const int LORVADEX_PROFILE_BSE_INX_CONTRACT_NO_POSITION = 3;
        public const int LORVADEX_PROFILE_BSE_INX_ASSET_CODE_POSITION = 4;
        public const int LORVADEX_PROFILE_BSE_INX_FT_CODE_POSITION = 5;
        public const int LORVADEX_PROFILE_BSE_INX_ASSET_SYMBOL_POSITION = 6;
        public const int LORVADEX_PROFILE_BSE_INX_INSTRUMENT_NAME_POSITION = 7;
        public const int LORVADEX_PROFILE_BSE_INX_EXPIRY_DATE_POSITION = 8;
        public const int LORVADEX_PROFILE_BSE_INX_STRIKE_PRICE_POSITION = 9;
        public const int LORVADEX_PROFILE_BSE_INX_OPTION_TYPE_POSITION = 10;
        /// <summary>
        /// BSE-INX broadcast puts the contract number at index 2, the slot that holds the FT code
        /// in other broadcasts. So the generic LORVADEX_BROADCAST_FTCODE_POSITION does not apply to
        /// this segment, and its FT code is read from index 4.
        /// </summary>
        public const int LORVADEX_BROADCAST_BSE_INX_CONTRACT_NO_POSITION = 2;
        /// <summary>
        /// The rest of the BSE-INX broadcast layout is the profile layout shifted down by one. For
        /// example, asset code is 4 in profile and 3 here.
        /// </summary>
        public const int LORVADEX_BROADCAST_BSE_INX_ASSET_CODE_POSITION = 3;
        public const int LORVADEX_BROADCAST_BSE_INX_FT_CODE_POSITION = 4;
        public const int LORVADEX_BROADCAST_BSE_INX_ASSET_SYMBOL_POSITION = 5;
        public const int LORVADEX_BROADCAST_BSE_INX_INSTRUMENT_NAME_POSITION = 6;
        public const int LORVADEX_BROADCAST_BSE_INX_EXPIRY_DATE_POSITION = 7;
        public const int LORVADEX_BROADCAST_BSE_INX_STRIKE_PRICE_POSITION = 8;
        public const int LORVADEX_BROADCAST_BSE_INX_OPTION_TYPE_POSITION = 9;
        /// <summary>
        /// Spread and custom-index ticker symbols take the first broadcast field.
        /// </summary>
        public const int LORVADEX_BROADCAST_TICKER_SPREAD_SYMBOL_POSITION = 3;
        public const int LORVADEX_BROADCAST_TICKER_CUSTOMINDEX_SYMBOL_POSITION = 3;
        /// <summary>
        /// Maximum lengths of economic-event text fields.
        /// </summary>
        public const int LORVADEX_ECON_EVENT_COUNTRY_NAME_LEN = 50;
        public const int LORVADEX_ECON_EVENT_FREQUENCY_NAME_LEN = 50;
        public const int LORVADEX_ECON_EVENT_NAME_LEN = 100;

        //Separators
        public const char LORVADEX_SEPERATOR_COMMA = ',';
        public const char LORVADEX_SEPERATOR_TILDE = '~';
        public const char LORVADEX_SEPERATOR_PIPE = '|';
        public const char LORVADEX_SEPERATOR_DASH = '-';
        public const char LORVADEX_SEPERATOR_COLON = ':';
        public const char LORVADEX_SEPERATOR_SPACE = ' ';
        public const char LORVADEX_SEPERATOR_HASH = '#';
        /// <summary>
        /// Two-character separators are strings, since a char cannot hold them. Use the Split
        /// overload that takes a string array.
        /// </summary>
        public const string LORVADEX_SEPERATOR_DOUBLEAT = "@@";
        public const string LORVADEX_SEPERATOR_QNMARK = "?";
        public const char LORVADEX_SEPERATOR_AT = '@';
        public const char LORVADEX_SEPERATOR_EXP = '^';
        public const char LORVADEX_SEPERATOR_LT = '<';
        public const string LORVADEX_SEPERATOR_DOUBLE_HASH = "##";
        /// <summary>
        /// '+' is used as an arithmetic operator in expression text, not as a field separator.
        /// </summary>
        public const char LORVADEX_ARITHMETIC_OPERATOR_PLUS = '+';
        /// <summary>
        /// CSE broadcast symbol at index 3, the first field after the header.
        /// </summary>
        public const int LORVADEX_BROADCAST_CSE_SYMBOL_POSITION = 3;
        /// <summary>
        /// The string form of '#' exists beside the char form for APIs that take a string, such as
        /// String.Contains or concatenation.
        /// </summary>
        public const string LORVADEX_SEPERATOR_STR_HASH = "#";
        public const string LORVADEX_ALL_STRING = "ALL";
        public const string LORVADEX_EQUITY_STRING = "Equity";
        public const string LORVADEX_COMMODITY_STRING = "Cmdty";
        public const string LORVADEX_FOREX_STRING = "FX";
        public const string LORVADEX_INSURANCE_STRING = "Insurance";
        public const string LORVADEX_MUTUALFUND_STRING = "MF";
        public const string LORVADEX_SYMBOL_SEARCH_STRING = "Symbol Search";
        /// <summary>
        /// Message type for predefined market watches. It stays apart from the small message type
        /// codes 1, 2, 5 and 6 used for touchline, index and the others.
        /// </summary>
        public const int LORVADEX_PREDEFINED_MKTWTCH_MESSAGE_TYPE = 1000;
        /// <summary>
        /// Contract month labels used to name near, next and far futures.
        /// </summary>
        public const string LORVADEX_STRING_NEAR = "NEAR";
        public const string LORVADEX_STRING_NEXT = "NEXT";
        public const string LORVADEX_STRING_FAR = "FAR";
        /// <summary>
        /// Prefixes for call and put.
        /// </summary>
        public const string LORVADEX_C_DOT = "C.";
        public const string LORVADEX_P_DOT = "P.";
        /// <summary>
        /// "#" plus exchange suffix. The ".BSE" style suffixes below are the same without the hash.
        /// </summary>
        public const string LORVADEX_HASH_DOT_BSE = "#.BSE";
        public const string LORVADEX_HASH_DOT_NSE = "#.NSE";
        public const string LORVADEX_HASH_DOT_MCX_SE = "#.SX";
        public const string LORVADEX_DOT_BSE = ".BSE";
        public const string LORVADEX_DOT_NSE = ".NSE";
        public const string LORVADEX_DOT_MCX = ".MCX";
        public const string LORVADEX_DOT_NCDEX = ".NCDEX";
        public const string LORVADEX_DOT_COMEX = ".COMEX";
        public const string LORVADEX_DOT_NYMEX = ".NYMEX";
        public const string LORVADEX_DOT_GLOBALIDX = ".GLOBALIDX";
        /// <summary>
        /// MCX-SX uses the suffix ".SX", not the segment name "MCX-SX".
        /// </summary>
        public const string LORVADEX_DOT_MCX_SE = ".SX";
        public const string LORVADEX_DOT_NSE_CUR = ".NSE-CUR";
        public const string LORVADEX_DOT_MF = ".MF";
        public const string LORVADEX_DOT_FX = ".FX";
        public const string LORVADEX_DOT_FEDAI = ".FEDAI";
        public const string LORVADEX_DOT_INS = ".INSURANCE";
        public const string LORVADEX_DOT_ECB = ".ECB";
        public const string LORVADEX_DOT_RBI = ".RBI";
        public const string LORVADEX_DOT_ACE = ".ACE";

        //Candle Stick Patterns
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_BearishEngulfing = "Bearish Engulfing";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_BullishEngulfing = "Bullish Engulfing";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_CrossDoji = "Cross Doji";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_DragonFlyDoji = "Dragon Fly Doji";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_GraveStoneDoji = "Grave Stone Doji";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_BearishKicker = "Bearish Kicker";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_BullishKicker = "Bullish Kicker";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_ThreeBlackCrows = "Three Black Crows";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_ThreeWhiteSoldiers = "Three White Soldiers";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_HangingMan = "Hanging Man";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_Bullish_Cross_Harami = "Bullish Cross Harami";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_Bearish_Cross_Harami = "Bearish Cross Harami";
        public const string LORVADEX_EQ_Screener_CandleStickPatterns_Long_Leg_Doji = "Long Leg Doji";

        //Window names
        public const string TERMINAL_QUICK_WATCH_WINDOW_STRING = "QuickWatch";
        public const string TERMINAL_WORKSPACE_TOOLBAR_WINDOW_STRING = "WorkspaceToolBar";
        public const string TERMINAL_MODULELIST_TOOLBAR_WINDOW_STRING = "ModuleListToolBar";
        public const string TERMINAL_CHART_TOOLBAR_WINDOW_STRING = "ChartToolBar";
        public const string TERMINAL_TICKER_TOOLBAR_WINDOW_STRING = "PriceTicker";
        public const string TERMINAL_FLARE_NEWS_TICKER_TOOLBAR_WINDOW_STRING = "NewsTicker";
        public const string TERMINAL_TIMEWATCH_TOOLBAR_WINDOW_STRING = "TimeWatchToolBar";
        public const string TERMINAL_INDEXWATCH_TOOLBAR_WINDOW_STRING = "IndexWatch";
        public const string TERMINAL_CHART = "Chart";
        public const string TERMINAL_MARKET_WATCH_WINDOW_STRING = "CfrmMarketWatch";
        public const string TERMINAL_ARBITRAGE_WATCH_WINDOW_STRING = "CfrmArbitrageWatch";
        public const string TERMINAL_INTRADAY_HISTORY_WINDOW_STRING = "CFrmIntradayHistory";
        public const string TERMINAL_PARITY_CALCULATOR_WINDOW_STRING = "CFrmParityCalculator";
        public const string TERMINAL_BOND_CALCULATOR_WINDOW_STRING = "CFrmBondCalculator";
        public const string TERMINAL_BOND_CALCULATOR_VIEW_WINDOW_STRING = "CFrmBondCalcView";
        public const string TERMINAL_OPTION_STRATEGY_WINDOW_STRING = "CFrmOptionStrategy";
        public const string TERMINAL_OPTION_STRATEGY_DETAILS_WINDOW_STRING = "CFrmOptionStrategyDetails";
        public const string TERMINAL_SPOT_RATE_CALCULATOR_WINDOW_STRING = "CFrmSpotRateCalculator";
        /// <summary>
        /// The same text is also held by TERMINAL_INDICES_VIEW_WINDOW_STRING, so both constants
        /// refer to one window.
        /// </summary>
        public const string TERMINAL_INDEX_WATCH_WINDOW_STRING = "CFrmIndicesView";
        public const string TERMINAL_LOGIN_WINDOW_STRING = "CFrmLogin";
        public const string TERMINAL_MARKET_DEPTH_WINDOW_STRING = "CFrmMarketDepth";
        public const string TERMINAL_FWD_RATE_CALCULATOR_WINDOW_STRING = "CFrmFWDRateCalculator";
        public const string TERMINAL_RSS_NEWS_WINDOW_STRING = "FrmRSSNews";
        public const string TERMINAL_FWD_RATE_HISTORICAL_WINDOW_STRING = "CFrmFWDRateCalculatorHistorical";
        public const string TERMINAL_COLUMN_PROFILE_WINDOW_STRING = "CFrmColumnProfile";
        public const string TERMINAL_USER_STATUS_WINDOW_STRING = "CFrmUserStatus";
        public const string TERMINAL_VISUAL_SETTINGS_WINDOW_STRING = "CFrmVisualSettings";
        public const string TERMINAL_SELECT_FIELDS_WINDOW_STRING = "CFrmSelectFields";
        public const string TERMINAL_MDI_TERMINAL_APP_WINDOW_STRING = "CMDITerminalApp";
        public const string TERMINAL_PORTFOLIO_SEARCH_APP_WINDOW_STRING = "CfrmPortfolioSearch";
        public const string TERMINAL_PREFERENCES_APP_WINDOW_STRING = "CFrmPreferences";
        public const string TERMINAL_QUICK_WATCH_APP_WINDOW_STRING = "CFrmQuickWatch";
        public const string TERMINAL_CORPORATE_SEARCH_WINDOW_STRING = "CFrmCorpSearchWindow";
        public const string TERMINAL_FINANCE_CHILD_WINDOW_STRING = "CFrmFinanceChildWindow";
        public const string TERMINAL_INDICES_VIEW_WINDOW_STRING = "CFrmIndicesView";
        public const string TERMINAL_CLIENT_CONFIGURATION_WINDOW_STRING = "CFrmClientConfiguration";
        public const string TERMINAL_CREATE_ALERTS_WINDOW_STRING = "CFrmCreateAlerts";
        public const string TERMINAL_SYMBOL_LOOKUP_WINDOW_STRING = "CFrmSymbolLookup";
        public const string TERMINAL_ALERTS_WINDOW_STRING = "CFrmAlerts";
        public const string TERMINAL_ALERT_DISPLAY_WINDOW_STRING = "CFrmAlertDisplay";
        public const string TERMINAL_ALERT_HISTORY_WINDOW_STRING = "CFrmAlertHistory";
        public const string TERMINAL_GET_QUOTE_WINDOW_STRING = "CFrmGetQuotes";
        public const string TERMINAL_FOREX_QUOTE_WINDOW_STRING = "FrmForexQuote";
        public const string TERMINAL_LOAD_WORKSPACE_WINDOW_STRING = "CFrmLoadWorkSpace";
        public const string TERMINAL_MESSAGE_BOX_WINDOW_STRING = "CTerminalMessageBox";
        public const string TERMINAL_EQUITIES_TOP_GAINERS_STRING = "CFrmTopGainers";
        public const string TERMINAL_EQUITIES_TOP_LOSERS_STRING = "CFrmTopLosers";
        public const string TERMINAL_TICKERINTELIGENCE_COMMENTRY_NEWS = "FrmTICommentry";
        public const string TERMINAL_EQUITIES_NSEBSE_TOP_GAINERS_STRING = "FrmNSEBSETopGainers";
        public const string TERMINAL_EQUITIES_NSEBSE_TOP_LOSERS_STRING = "FrmNSEBSETopLosers";
        public const string TERMINAL_EQUITIES_VOLUME_TOPPERS_STRING = "CFrmVolumeToppers";
        public const string TERMINAL_EQUITIES_TURNOVER_TOPPERS_STRING = "CFrmTurnOverToppers";
        public const string TERMINAL_EQUITIES_PIVOT_POINT_REPORT_STRING = "CFrmEQPivotPointReport";
        public const string TERMINAL_EQUITIES_LOW_PRICE_HIGH_VOLUME_STRING = "CFrmLowPriceHighVolume";
        public const string TERMINAL_EQUITIES_UNUSUAL_VOLUME_STOCKS_STRING = "CFrmUnusualVolumeStocks";
        public const string TERMINAL_EQUITIES_ADVANCE_DECLINES_STRING = "CFrmAdvanceDeclines";
        public const string TERMINAL_EQUITIES_MARKET_TURNOVER_STRING = "CFrmMarketTurnOver";
        public const string TERMINAL_EQUITIES_ONLY_BUYERS_SELLERS_STRING = "CFrmOnlyBuyersSellers";
        public const string TERMINAL_EQUITIES_SECTOR_GAINERS_STRING = "CFrmSectorGainers";
        public const string TERMINAL_EQUITIES_SECTOR_LOSERS_STRING = "CFrmSectorLosers";
        public const string TERMINAL_EQUITIES_INDEX_DRIVERS_STRING = "CFrmIndexDrivers";
        public const string TERMINAL_EQUITIES_INTRADAY_BLOCK_DEALS_STRING = "CFrmIntradayBlockDeals";
        public const string TERMINAL_EQUITIES_NEW_LISTINGS_STRING = "CFrmNewListing";
        public const string TERMINAL_EQUITIES_ADR_PRICES_STRING = "CFrmADRPrices";
        public const string TERMINAL_EQUITIES_MARKET_STATISTIC_STRING = "CFrmEQMarketStatistic";
        public const string TERMINAL_EQUITIES_PRE_MARKET_STATISTIC_STRING = "CFrmEQPreMarketStatistic";
        public const string TERMINAL_CALL_AUCTION_STRING = "CFrmCallAuction";
        public const string TERMINAL_EQUITIES_DELIVERY_REPORT_STRING = "CFrmEQDeliveryReport";
        public const string TERMINAL_DERIVATIVE_MARKET_STATISTIC_STRING = "CFrmDerivativeMarketStatistic";
        public const string TERMINAL_COMMODITY_MARKET_STATISTIC_STRING = "CFrmCommodityMarketStatistics";
        public const string TERMINAL_COMMODITY_MARKET_TURNOVER_STRING = "CFrmCommodityMarketTurnOver";
        public const string TERMINAL_FOREX_FAO_MARKET_STATISTIC_STRING = "CFrmFOREXFAOMarketStatistic";
        /// <summary>
        /// The same text is also held by TERMINAL_BOARD_MEETING_STRING.
        /// </summary>
        public const string TERMINAL_BOARD_METTING_STRING = "CFrmBoardMeeting";
        public const string TERMINAL_EQUITIES_BSE_ANNOUNCEMENTS_STRING = "CFrmBSEAnnouncements";
        public const string TERMINAL_EQUITIES_NSE_ANNOUNCEMENTS_STRING = "CFrmNSEAnnouncements";
        public const string TERMINAL_EQUITIES_BSE_ANNOUNCEMENTS_DETAIL_STRING = "CFrmBSEAnnouncementsDetails";
        public const string TERMINAL_EQUITIES_NSE_ANNOUNCEMENTS_DETAIL_STRING = "CFrmNSEAnnouncementsDetails";
        public const string TERMINAL_BOARD_MEETING_STRING = "CFrmBoardMeeting";
        public const string TERMINAL_BOOK_CLOSURE = "CFrmBookClosure";
        public const string TERMINAL_RESEARCH_REPORT = "CFrmResearchReport";
        public const string TERMINAL_STATISTIC_ANALYSIS_REPORT = "FrmStatisticAnalysis";
        public const string TERMINAL_BULK_DEALS = "CFrmBulkDeals";
        public const string TERMINAL_ONLINE_BULK_DEAL_STRING = "CFrmOnlineBulkDeal";
        public const string TERMINAL_EQUITIES_BAR_REVERSAL_STRING = "CFrmBarReversal";
        public const string TERMINAL_DERIVATIVE_BAR_REVERSAL_STRING = "CFrmDerivativeBarReversal";
        public const string TERMINAL_EQUITIES_STOCK_TREND_STRING = "CFrmStockTrend";
        public const string TERMINAL_EQUITIES_INTRADAY_BULK_DEALS_STRING = "CFrmIntradayBulkDeals";
        public const string TERMINAL_EQUITIES_INTRADAY_BULK_DEALS_DETAILS_STRING = "CFrmIntradayBulkDealsDetails";
        public const string TERMINAL_TIME_SELLS_STRING = "CFrmTimeSales";
        /// <summary>
        /// Number of time-and-sales windows allowed open at once.
        /// </summary>
        public const int TERMINAL_TIME_SELLS_INSTANCE_COUNT = 1;
        public const string TERMINAL_TOOL_QUERY_MODULE_OUTPUT_STRING = "CFrmQueryModuleOutput";
        public const string TERMINAL_TOOL_QUERY_MODULE_REPORT_STRING = "CFrmStrategyReport";
        public const string TERMINAL_COMMODITIES_ACTIVE_CONTRACT_STRING = "CFrmActiveContract";
        public const string TERMINAL_COMMODITIES_TOP_GAINERS_STRING = "CFrmCommodityTopGainers";
        public const string TERMINAL_COMMODITIES_TOP_LOSERS_STRING = "CFrmCommodityTopLosers";
        public const string TERMINAL_COMMODITIES_COMMODITY_UNDERLYING_STRING = "CFrmCommodityUnderlying";
        public const string TERMINAL_COMMODITIES_WAREHOUSE_REPORT_STRING = "CFrmCommodityWareHouseReport";
        public const string TERMINAL_COMMODITIES_LME_CASH_PRICE_REPORT_STRING = "CFrmCommodityLMECashPriceReport";
        public const string TERMINAL_COMMODITIES_LME_SUMMARY_REPORT_STRING = "CFrmLMESummaryReport";
        public const string TERMINAL_COMMODITIES_SPOTPRICES_REPORT_STRING = "CFrmCommoditySpotPricesReport";
        public const string TERMINAL_COMMODITIES_WAREHOUSE_DETAILS_STRING = "CFrmCommodityWareHouseDetails";
        public const string TERMINAL_COMMODITIES_UNUSUAL_CRASHERS_STRING = "CFrmCommodityUnusualCrashers";
        public const string TERMINAL_COMMODITIES_BULLION_REPORT_STRING = "CFrmBullionReport";
        public const string TERMINAL_COMMODITIES_BULLION_REPORT_DETAIL_STRING = "CFrmBullionReportDetail";
        public const string TERMINAL_COMMODITIES_OI_GAINERS_STRING = "CFrmCommodityOIGainers";
        public const string TERMINAL_COMMODITIES_OI_LOSERS_STRING = "CFrmCommodityOILosers";
        public const string TERMINAL_COMMODITIES_TRENDS_STRING = "CFrmCommodityTrends";
        public const string TERMINAL_DERIVATIVES_MARKET_TURNOVER_STRING = "CFrmDerivativeMarketTurnOver";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_UNDERLYING_STRING = "CFrmMostActiveUnderlyings";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_ALL_CONTRACTS_STRING = "CFrmDerivativeAllContracts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_FUTURES_STRING = "CFrmDerivativeNiftyFutures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_OPTIONS_STRING = "CFrmDerivativeNiftyOptions";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JR_FUTURES_STRING = "CFrmDerivativeCNXNiftyJrFutures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JR_OPTIONS_STRING = "CFrmDerivativeCNXNiftyJrOptions";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_FUTURES_STRING = "CFrmDerivativeCNXITFutures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_OPTIONS_STRING = "CFrmDerivativeCNXITOptions";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANK_NIFTY_FUTURES_STRING = "CFrmDerivativeBankNiftyFutures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANK_NIFTY_OPTIONS_STRING = "CFrmDerivativeBankNiftyOptions";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_FUTURES_STRING = "CFrmDerivativeCNX100Futures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_OPTIONS_STRING = "CFrmDerivativeCNX100Options";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_FUTURES_STRING = "CFrmDerivativeStockFutures";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_OPTIONS_STRING = "CFrmDerivativeStockOptions";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_ALL_CONTRACTS_STRING = "CFrmMostActivePutsAllContracts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_NIFTY_PUTS_STRING = "CFrmNIFTYPuts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXNIFTY_JUNIOR_PUTS_STRING = "CFrmCNXNIFTYJuniorPuts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXIT_PUTS_STRING = "CFrmCNXITPuts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_BANK_NIFTY_PUTS_STRING = "CFrmBANKNIFTYPuts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNX100_PUTS_STRING = "CFrmCNX100Puts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_STOCK_PUTS_STRING = "CFrmStockPuts";
        public const string TERMINAL_DERIVATIVES_TRENDS_STRING = "CFrmDerivativesTrends";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_ALL_CONTRACTS_STRING = "CFrmMostActiveCallsAllContracts";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_NIFTY_CALLS_STRING = "CFrmNIFTYCalls";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXNIFTY_JUNIOR_CALLS_STRING = "CFrmCNXNIFTYJuniorCalls";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXIT_CALLS_STRING = "CFrmCNXITCalls";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_BANK_NIFTY_CALLS_STRING = "CFrmBANKNIFTYCalls";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNX100_CALLS_STRING = "CFrmCNX100Calls";
        public const string TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_STOCK_CALLS_STRING = "CFrmStockCalls";
        public const string TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS_STRING = "CFrmDerivativesTopGainers";
        public const string TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS_STRING = "CFrmDerivativesTopLosers";
        public const string TERMINAL_DERIVATIVES_MARKET_REPORT_UNUSUALS_CRASHERS_STRING = "CFrmDerivativesUnusualsCrashers";
        public const string TERMINAL_PUT_CALL_RATIO = "FrmPutCallRatio";
        /// <summary>
        /// Report column and label texts, not window names.
        /// </summary>
        public const string TERMINAL_DERIVATIVES_EXCHANGE_STRING = "NSE";
        public const string TERMINAL_DERIVATIVES_UNDERLYING_STRING = "Underlying";
        public const string TERMINAL_DERIVATIVES_VOLUME_STRING = "Volume";
        public const string TERMINAL_DERIVATIVES_OI_STRING = "OI";
        public const string TERMINAL_LTP_STRING = "LTP";
        public const string TERMINAL_DERIVATIVES_EXPIRYDATE_STRING = "Expiry Date";
        public const string TERMINAL_DERIVATIVES_INSTRUMENT_STRING = "Instrument";
        public const string TERMINAL_PUT_CALL_RATIO_DETAIL = "FrmPutCallRatioDetail";
        public const string TERMINAL_EQUITIES_LAS_REPORT_STRING = "CFrmLASReport";
        public const string TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS_STRING = "CFrmDerivativesOIGainers";
        public const string TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS_STRING = "CFrmDerivativesOILosers";
        public const string TERMINAL_FAO_INTRADAY_BLOCK_DEALS_STRING = "CFrmFAOBulkDeal";
        public const string TERMINAL_FOREX_REPORT_STRING = "CFrmForexReport";
        public const string TERMINAL_MANDI_SPOT_REPORT_STRING = "CFrmMandiSpotMarketReport";
        public const string TERMINAL_MANDI_COMPOSITE_REPORT_STRING = "CFrmMandiSpotCompositeReport";
        public const string TERMINAL_WEEKLY_COMMODITY_REPORT_STRING = "CFrmCommodityOverViewReport";
        public const string TERMINAL_MANDI_REPORT_SOURCE_LIST_STRING = "frmMandiSourceList";
        public const string TERMINAL_WORLD_CURRENCY_FORWARDS_STRING = "CFrmWorldCurrencyForwards";
        public const string TERMINAL_WORLD_CURRENCIES_IN_INR_STRING = "CFrmWorldCurrenciesInINR";
        public const string TERMINAL_FOREX_REPORT_SOURCE_LIST_STRING = "CFrmForexSourceList";
        public const string TERMINAL_FOREX_FUTURES_REPORT_STRING = "CFrmFOREXFutureReport";
        public const string TERMINAL_CROSS_CURRENCY_MATRIX = "CFrmCrossCurrencyMatrix";
        public const string TERMINAL_FEDAI_REPORT = "CFrmFEDAIReport";
        public const string TERMINAL_FOREX_PIVOT_POINT_REPORT = "CFrmForexPivotPoint";
        public const string TERMINAL_DEBT_AND_MONEY_MOST_ACTIVE_STRING = "CFrmDebtMoneyMostActive";
        public const string TERMINAL_DEBT_AND_MONEY_TOP_GAINERS_STRING = "CFrmDebtMoneyTopGainers";
        public const string TERMINAL_DEBT_AND_MONEY_TOP_LOSERS_STRING = "CFrmDebtMoneyTopLosers";
        public const string TERMINAL_DEBT_AND_MONEY_VOLUME_TOPPERS_STRING = "CFrmDebtMoneyVolumeToppers";
        public const string TERMINAL_DEBT_AND_MONEY_BENCH_MARK_RATES_STRING = "CFrmDebtMoneyBenchMarkRates";
        public const string TERMINAL_DEBT_AND_MONEY_MARKET_STASTICS_STRING = "CFrmDebtMoneyMarketStastics";
        public const string TERMINAL_DEBT_AND_MONEY_SPREAD_ANALYSIS_STRING = "CFrmDebtMoneySpreadAnalysis";
        public const string TERMINAL_DEBT_AND_MONEY_LIBOR_REPORT_STRING = "CFrmDebtMoneyLIBORReport";
        public const string TERMINAL_DEBT_AND_MONEY_RBI_REPORT_STRING = "CFrmDebtMoneyRBIReport";
        public const string TERMINAL_DOWJONESNEWS_WINDOW_STRING = "CFrmDowJonesNews";
        public const string TERMINAL_REUTERSNEWS_WINDOW_STRING = "CFrmReutersNews";
        public const string TERMINAL_TICKERWIRENEWS_WINDOW_STRING = "CFrmTickerWireNews";
        public const string TERMINAL_PTINEWS_WINDOW_STRING = "CFrmPTINews";
        public const string TERMINAL_AGRIWATCHNEWS_WINDOW_STRING = "CFrmAgriWatchNews";
        public const string TERMINAL_NEWSBUZZ_WINDOW_STRING = "CFrmNewsBuzz";
        public const string TERMINAL_FILTERED_NEWSBUZZ_WINDOW_STRING = "CFrmFilteredNewsBuzz";
        public const string TERMINAL_NEWSBUZZ_DETAIL_WINDOW_STRING = "CFrmNewsBuzzDetail";
        public const string TERMINAL_TOPNEWS_FORM_STRING = "CFrmTopNews";
        public const string TERMINAL_CORPORATE_INFO_STRING = "CFrmCorporateInfo";
        public const string TERMINAL_INITIAL_PUBLIC_OFFER_STRING = "CFrmInitialPublicOffer";
        public const string TERMINAL_CORPORATE_SEARCH_COMPANY_WINDOW_STRING = "CFrmCorpSearchWindow";
        public const string TERMINAL_WORLD_INDICES_STRING = "CFrmWorldIndices";
        public const string TERMINAL_INDEX_WATCH_STRING = "CFrmDomesticIndicesIndexWatch";
        public const string TERMINAL_INDEX_CHART_STRING = "CFrmDomesticIndicesIndexChart";
        public const string TERMINAL_INDEX_BETA_VALUES = "CFrmIndexBetaValues";
        public const string TERMINAL_KEY_INDICES_STRING = "CFrmKeyIndices";
        public const string TERMINAL_INDEX_WEIGHTAGE_DETAILS_STRING = "CFrmIndexWeightageDetails";
        public const string TERMINAL_DHAKA_STOCK_EXCHANGE_STRING = "FrmDhakaStockExchange";
        public const string TERMINAL_EVENT_TRACKER_STRING = "CFrmEventTracker";
        public const string TERMINAL_EVENT_TRACKER_FAO_STRING = "CFrmEventTrackerFAO";
        public const string TERMINAL_EVENT_TRACKER_EQUITY_INDEX_STRING = "CFrmEventTrackerEquityIndex";
        public const string TERMINAL_EVENT_TRACKER_FAO_INDEX_STRING = "CFrmEventTrackerFAOIndex";
        public const string TERMINAL_PROFILE_BASED_MARKET_EYE_STRING = "CFrmProfileBasedMarketEye";
        public const string TERMINAL_BANGLADESH_REPORT_STRING = "CFrmBangladeshReport";
        public const string TERMINAL_OPTION_PRICER_STRING = "CFrmOptionPricer";
        public const string TERMINAL_NAV_REPORT_STRING = "CFrmNAVReport";
        public const string TERMINAL_NAV_REPORT_DETAILS_STRING = "CFrmNAVReportDetails";
        public const string TERMINAL_NEW_FUND_OFFER_STRING = "CFrmNewFundOffer";
        public const string TERMINAL_AUM_REPORT_STRING = "CFrmAUMReport";
        public const string TERMINAL_AUM_REPORT_DETAILS_STRING = "CFrmAUMReportDetails";
        public const string TERMINAL_RANKINGS_TOP_GAINERS_STRING = "CFrmMutualFundRankingsTopGainers";
        public const string TERMINAL_RANKINGS_LAGGARDS_STRING = "CFrmMutualFundRankingsLaggards";
        public const string TERMINAL_COMPARE_FUNDS_STRING = "CFrmMutualFundSchemeCompare";
        public const string TERMINAL_MUTUAL_FUND_SCREENER_STRING = "CFrmMutualFundScreener";
        public const string TERMINAL_BUSINESS_STANDARD_NEWS_WINDOW_STRING = "CFrmBusinessStandardNews";
        public const string TERMINAL_ECONOMIC_INDICATOR_WPI_REPORT_STRING = "CFrmWPIReport";
        public const string TERMINAL_ECONOMIC_INDICATOR_CPI_REPORT_STRING = "CFrmCPIReport";
        public const string TERMINAL_CFrmCandleStickPatterns_STRING = "CFrmCandleStickPatterns";
        public const string TERMINAL_COMMODITY_CANDLESTICK_PATTERNS = "CFrmCandlestickPatternsCommodity";
        public const string TERMINAL_TOOLS_TICKER_AUDIO_STRING = "FrmSelectAudio";
        public const string TERMINAL_MARKET_REPORT_STRING = "CFrmMarketReport";
        public const string TERMINAL_INTLSPOT_SOURCE_LIST_STRING = "CFrmIntlSpotSourceList";
        public const string TERMINAL_EXCEL_MARKET_WATCH_WINDOW_STRING = "CfrmExcelMarketWatch";
        public const string TERMINAL_TICKER_WINDOW_STRING = "Cticker";
        public const string TERMINAL_SELECT_CHART_WINDOW_STRING = "CFrmSelectChart";
        public const string TERMINAL_EXPIRED_CONTRACT_SELECT_CHART_WINDOW_STRING = "CFrmExpiredContractSelectChart";
        public const string TERMINAL_CHART_DATA_WINDOW = "CFrmChartDataWindow";
        public const string TERMINAL_PERFORMANCE_CHART_WINDOW_STRING = "CFrmPerformanceChart";
        public const string TERMINAL_CONTENT_CURVE_WINDOW_STRING = "CFrmContentCurve";
        public const string TERMINAL_COMPARE_CURVE_WINDOW_STRING = "CFrmCompareCurve";
        public const string TERMINAL_SPREAD_CONFIG_WINDOW_STRING = "CFrmSpreadConfig";
        public const string TERMINAL_CUSTOM_INDEX_CHART_WINDOW_STRING = "CFrmCustomIndexChart";
        public const string TERMINAL_LME_REPORT_STRING = "CFrmLMEReport";
        public const string TERMINAL_LME_REPORT_MORNING_EVALUATION_STRING = "CFrmLMEReportMorningEvaluation";
        public const string TERMINAL_LME_REPORT_MONTHLY_AVG_STRING = "CFrmLMEReportMonthlyAvg";
        public const string TERMINAL_LME_REPORT_EVENING_EVALUATION_STRING = "CFrmLMEReportEveningEvaluation";
        public const string TERMINAL_LME_REPORT_RING_STRING = "CFrmLMEReportRing";
        public const string TERMINAL_LME_REPORT_24HRS_INTEROFFICE_COMPOSITE_STRING = "CFrmLMEReport24HrsInterofficeComposite";
        public const string TERMINAL_LME_REPORT_24HRS_BROKERS_QUOTE_STRING = "CFrmLMEReport24HrsBrokersQuote";
        public const string TERMINAL_MF_ACTIVITIES_STRING = "CFrmMFActivities";
        public const string TERMINAL_FII_ACTIVITIES_STRING = "CFrmFIIActivities";
        public const string TERMINAL_MF_INVESTMENTS_STRING = "CFrmMFInvestments";
        public const string TERMINAL_CREDIT_RATING_STRING = "CFrmCreditRating";
        public const string TERMINAL_COMPANYSEARCH_STRING = "CFrmCompanySearchWindow";
        public const string TERMINAL_LME_REPORT_PROMPT_DATES_STRING = "CFrmLMEReportPromptDates";
        public const string TERMINAL_LME_FUTURE_OPTION_REPORT = "CFrmLMEFuturesAndOptionReport";
        public const string TERMINAL_LME_REPORT_COMPOSITE_EVALUATION_STRING = "CFrmLMEReportCompositeEvaluation";
        public const string TERMINAL_INSURANCE_LATEST_NAV_REPORT_STRING = "CFrmInsuranceLatestNAVReport";
        public const string TERMINAL_INSURANCE_TOP_GAINERLOSERS_STRING = "CFrmInsuranceTopGainersLosers";
        public const string TERMINAL_INSURANCE_HISTORICAL_NAV_REPORT_STRING = "CFrmInsuranceHistoricalNAVReport";
        public const string TERMINAL_INSURANCE_COMPARE_POLICIES_STRING = "CFrmInsuranceComparePolicies";
        public const string TERMINAL_CURRENCY_FEDAI_REPORT = "CfrmFedaiReport_New";
        /// <summary>
        /// Upper bound on policies in one insurance comparison.
        /// </summary>
        public const int TERMINAL_INSURANCE_MAX_COMPARE_POLICIES = 50;
        public const string TERMINAL_MVP_HEDGE_RATIO_CLCULATOR = "LorvaDex_CorpPlus_HedgeRatioCalculator";
        public const string TREMINAL_MVP_CURRENCY_DERIVATIVE_PRICER = "FrmDerivativePricer";
        public const string TERMINAL_NYMEX_DATA_INFO_STRING = "CNYMEXDataInfo";
        public const string TERMINAL_NCDEX_DATA_INFO_STRING = "CNCDEXDataInfo";
        public const string TERMINAL_MCX_DATA_INFO_STRING = "CMCXDataInfo";
        public const string TERMINAL_COMEX_DATA_INFO_STRING = "CCOMEXDataInfo";
        public const string TERMINAL_BSE_DATA_INFO_STRING = "CBSEDataInfo";
        /// <summary>
        /// Session indicators for regular and extended trading hours.
        /// </summary>
        public const string TERMINAL_SESSION_INDICATOR_RTH = "RTH";
        public const string TERMINAL_SESSION_INDICATOR_ETH = "ETH";
        public const string TERMINAL_FII_INVESTMENTS_STRING = "CFrmFIIInvestments";
        public const string TERMINAL_FII_DERIVATIVE_TRADES_STRING = "CFrmFIIsDerivativeTrades";
        public const string TERMINAL_COTTON_ASSOCIATION_OF_INDIA_STRING = "CFrmCottonAssociationIndia";
        public const string TERMINAL_BOMBAY_METAL_EXCHANGE_STRING = "CFrmBombayMetalExchange";
        public const string TERMINAL_MVP_DII_TRADING = "LorvaDex_CorpPlus_DIITrading";
        public const string TERMINAL_EVENT_CALENDAR_STRING = "CFrmEventCalendar";
        public const string TERMINAL_EVENT_CALENDAR_DETAILS_STRING = "CFrmEventCalendarDetails";
        public const string TERMINAL_BANK_DEPOSIT_RATES_STRING = "CFrmBankDepositRates";
        public const string TERMINAL_BANK_DEPOSIT_RATE_MCLR_STRING = "CFrmBankDepositRateMCLR";
        public const string TERMINAL_BANK_DEPOSIT_RATE_SAVING_RATES_STRING = "CFrmBankDepositRateSavingsRates";
        public const string TERMINAL_PRIMARY_ISSUANCES_STRING = "CFrmPrimaryIssuances";
        public const string TERMINAL_GENERAL_FEED_REPORT_STRING = "CFrmGeneralFeedReport";
        public const string TERMINAL_GENERAL_FEED_REPORT_DETAIL_STRING = "FrmGeneralFeedReport-Details";
        public const string TERMINAL_OPTION_CALCULATOR_STRING = "CFrmOptionCalculator";
        public const string TERMINAL_OPTION_CHAIN_STRING = "CFrmOptionChainReq";
        public const string TERMINAL_OPTION_IV_AND_GREEKES = "CFrmOptionIVandGreek";
        public const string TERMINAL_OPTION_IV_AND_GREEKS_CHART = "CFrmOptionIVandGreeksChart";
        /// <summary>
        /// Suffix "|CE" after the pipe separator. Splitting on LORVADEX_SEPERATOR_PIPE gives the
        /// form name and the option side.
        /// </summary>
        public const string TERMINAL_OPTION_IV_AND_GREEKES_CE = "CFrmOptionIVandGreek|CE";
        /// <summary>
        /// Same as the call variant, with side "PE".
        /// </summary>
        public const string TERMINAL_OPTION_IV_AND_GREEKES_PE = "CFrmOptionIVandGreek|PE";
        public const string TERMINAL_OPTION_OI_ANALYSIS = "CFrmOptionOIAnalysis";
        public const string TERMINAL_OPTION_CHG_IN_OI_ANALYSIS = "CFrmOptionChgInOIAnalysis";
        public const string TERMINAL_FAIR_VALUE_CALCULATOR_STRING = "CFrmFairValueCalculator";
        public const string TERMINAL_HEDGE_RATIO_CALCULATOR_STRING = "FrmHedgeRatioCalculator";
        public const string TERMINAL_LIFE_INSURERS_FIRST_YEAR_PREMIUM_STRING = "CFrmLifeInsurersFirstYrPremium";
        public const string TERMINAL_PIVOT_POINT_CALCULATOR_WINDOW_STRING = "CFrmPivotPointCalculator";
        public const string TERMINAL_DEBT_MONEY_BPLR_STRING = "CFrmDebtMoneyBPLR";
        public const string TERMINAL_DEBT_MONEY_BASERATE_STRING = "FrmDebtMoneyBASERATE";
        public const string TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING = "CFrmAlertHistoryNews";
        public const string TERMINAL_PROFILE_BASED_STOCK_SCREENER_STRING = "CFrmStockScreener";
        public const string TERMINAL_CORPINFO_SCREENERS_STRING = "CFrmScreeners";
        public const string TERMINAL_NEWS_HEADLINE_FILTER_WINDOW_STRING = "CFrmNewsHeadlinesFilterList";
        public const string TERMINAL_DASHBOARD = "FrmDashBoard";
        public const string TERMINAL_ROLLOVER_REPORT_STRING = "CFrmRolloverReport";
        public const string LORVADEX_BUY_STRING = "BUY";
        public const string LORVADEX_SELL_STRING = "SELL";

        //Segments
        public const string LORVADEX_SEGMENT_BSECOM = "BSECOM";
        public const string LORVADEX_SEGMENT_NSECOM = "NSECOM";
        public const string LORVADEX_SEGMENT_ICEX = "ICEX";
        public const string LORVADEX_SEGMENT_MCX = "MCX";
        public const string LORVADEX_SEGMENT_BSE = "BSE";
        public const string LORVADEX_SEGMENT_NSE = "NSE";
        public const string LORVADEX_SEGMENT_COMEX = "COMEX";
        public const string LORVADEX_SEGMENT_DJ = "DJ";
        public const string LORVADEX_SEGMENT_LME = "LME";
        public const string LORVADEX_SEGMENT_NYMEX = "NYMEX";
        public const string LORVADEX_SEGMENT_NCDEX = "NCDEX";
        public const string LORVADEX_SEGMENT_TICKERWIRE = "TICKERWIRE";
        /// <summary>
        /// The text differs from the constant name, so compare against this value, not the name.
        /// </summary>
        public const string LORVADEX_SEGMENT_TPCONTENTS = "MONEYLIFE";
        public const string LORVADEX_SEGMENT_FOREX = "FOREX";
        /// <summary>
        /// Precious metals segment text contains a dot, so split this value on '.' with care.
        /// </summary>
        public const string LORVADEX_SEGMENT_PRECIOUSMETAL = "INTL.SPOT";
        public const string LORVADEX_SEGMENT_CORPORATEDATABASE = "CMOTS";
        public const string LORVADEX_SEGMENT_CMOTS_NEWS = "CMOTSNEWS";
        public const string LORVADEX_SEGMENT_DFM = "DFM";
        public const string LORVADEX_SEGMENT_DOMESTICFOREX = "DOMESTIC FOREX";
        public const string LORVADEX_SEGMENT_BUSINESSSTANDARD = "Business Standard";
        public const string LORVADEX_SEGMENT_PREMIUMFEATURES = "PREMIUM FEATURES";
        public const string LORVADEX_SEGMENT_REUTERS = "REUTERS";
        public const string LORVADEX_SEGMENT_PTI = "PTI";
        public const string LORVADEX_SEGMENT_COMTRENDZ = "COMTREND";
        public const string LORVADEX_SEGMENT_ADSM = "ADSM";
        public const string LORVADEX_SEGMENT_CCIL = "CCIL";
        public const string LORVADEX_SEGMENT_AGRIWATCH = "AGRIWATCH";
        /// <summary>
        /// This value contains a dash. Splitting a combined key on LORVADEX_SEPERATOR_DASH would cut
        /// it in two.
        /// </summary>
        public const string LORVADEX_SEGMENT_MCX_SE = "MCX-SX";
        /// <summary>
        /// This value contains a dash, like MCX-SX.
        /// </summary>
        public const string LORVADEX_SEGMENT_NCX = "NSE-CUR";
        public const string LORVADEX_SEGMENT_MONEY_MARKET = "MoneyMkt";
        public const string LORVADEX_SEGMENT_MUTUAL_FUND = "Mutual Fund";
        public const string LORVADEX_SEGMENT_FIMMDA = "FIMMDA";
        public const string LORVADEX_SEGMENT_FEDAI = "FEDAI";
        public const string LORVADEX_SEGMENT_LIBOR = "LIBOR";
        public const string LORVADEX_SEGMENT_SIBOR = "SIBOR";
        public const string LORVADEX_SEGMENT_AUDIBOR = "AUDIBOR";
        public const string LORVADEX_SEGMENT_SHIBOR = "SHIBOR";
        public const string LORVADEX_SEGMENT_EURIBOR = "EURIBOR";
        public const string LORVADEX_SEGMENT_TIBOR = "TIBOR";
        public const string LORVADEX_SEGMENT_HIBOR = "HIBOR";
        public const string LORVADEX_SEGMENT_RBI = "RBI";
        public const string LORVADEX_SEGMENT_FBIL = "FBIL";
        public const string LORVADEX_SEGMENT_ECOIND = "ECOIND";
        public const string LORVADEX_SEGMENT_TULLETT = "TULLETT";
        public const string LORVADEX_SEGMENT_GLOBAL_INDICES = "Global IDX";
        public const string LORVADEX_SEGMENT_GENERAL_FEED = "GENERAL FEED";
        public const string LORVADEX_SEGMENT_CBOT = "CBOT";
        public const string LORVADEX_SEGMENT_CME = "CME";
        public const string LORVADEX_SEGMENT_BCX = "BSE-CUR";
        public const string LORVADEX_SEGMENT_DCE = "DCE";
        public const string LORVADEX_SEGMENT_CSE = "CSE";
        /// <summary>
        /// The general segment is "CMDTY", in capitals. The label LORVADEX_COMMODITY_STRING is
        /// "Cmdty", so string comparisons here are case-sensitive.
        /// </summary>
        public const string LORVADEX_SEGMENT_GENERAL = "CMDTY";
        public const string LORVADEX_SEGMENT_TICKER_SPREAD = "TICKER";
        public const string LORVADEX_SEGMENT_MANDI = "MANDI";
        public const string LORVADEX_SEGMENT_SGX = "SGX";
        public const string LORVADEX_SEGMENT_ICE = "ICE";
        public const string LORVADEX_SEGMENT_NMCE = "NMCE";
        public const string LORVADEX_SEGMENT_BURSA_MALAYSIA = "BURSAMALAYSIA";
        public const string LORVADEX_SEGMENT_LIFFE = "LIFFE";
        public const string LORVADEX_SEGMENT_SMX = "SMX";
        public const string LORVADEX_SEGMENT_ACE = "ACE";
        public const string LORVADEX_SEGMENT_NSEL = "NSEL";
        public const string LORVADEX_SEGMENT_INSURANCE = "INSURANCE";
        public const string LORVADEX_SEGMENT_BSEINX = "BSE-INX";

        //Instruments
        public const string LORVADEX_INSTRUMENT_INSURANCE_DEFAULT_INST = "INSURANCE";
        public const string LORVADEX_INSTRUMENT_MUTUALFUND_DEFAULT_INST = "MUTUAL FUND";
        public const string LORVADEX_INSTRUMENT_BSECOM_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NSECOM_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NSECOM_SPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_ICEX_ICEXFUTURE = "F&O";
        public const string LORVADEX_INSTRUMENT_ICEX_ICEXSPOT = "SPOT";
        /// <summary>
        /// The constant name is mixed case, but the value "CDS" is upper case.
        /// </summary>
        public const string LORVADEX_Instrument_MCX_SE_FUTURE = "CDS";
        public const string LORVADEX_INSTRUMENT_MCX_SE_IRD = "IRD";
        public const string LORVADEX_INSTRUMENT_MCX_SE_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_MCX_SE_DERIVATIVES = "F&O";
        public const string LORVADEX_INSTRUMENT_MCX_SE_DEBT = "DEBT";
        public const string LORVADEX_INSTRUMENT_MCX_FAO = "OPTFUT";
        public const string LORVADEX_INSTRUMENT_MCX_MCXFUTURE = "F&O";
        public const string LORVADEX_INSTRUMENT_MCX_MCXSPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_BSE_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_BSE_INDEX = "INDEX";
        public const string LORVADEX_INSTRUMENT_BSE_DERIVATIVES = "F&O";
        public const string LORVADEX_INSTRUMENT_NSE_NSEEQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_NSE_NSEINDEX = "INDEX";
        public const string LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVES = "F&O";
        public const string LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVESSPREAD = "SPREAD";
        public const string LORVADEX_INSTRUMENT_NSE_NSEDEBT = "DEBT";
        public const string LORVADEX_INSTRUMENT_NSE_NSEDEBENTURES = "DEBENTURES";
        public const string LORVADEX_INSTRUMENT_NSE_NSEWARRANTS = "WARRANTS";
        public const string LORVADEX_INSTRUMENT_NSE_NSEPREFERENCE = "PREFERENCE";
        public const string LORVADEX_INSTRUMENT_NSE_BENCHMARK_INDEX_INST = "BENCHMARK_INDEX";
        public const string LORVADEX_INSTRUMENT_NSE_WDM_INST = "WDM";
        public const string LORVADEX_INSTRUMENT_NSE_CORPBONDBCAST_INST = "CORP BOND";
        public const string LORVADEX_INSTRUMENT_COMEX_COMEXFAO = "F&O";
        public const string LORVADEX_INSTRUMENT_DJ_DJNEWS_SAR = "SAR_EQUITY";
        public const string LORVADEX_INSTRUMENT_DJ_DJNEWS_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_DJ_DJNEWS_BANKERS = "BANKERS";
        public const string LORVADEX_INSTRUMENT_NYMEX_NYMEXFAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NCDEX_NCDEXFAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NCDEX_NCDEXSPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_ACE_FAO = "F&O";
        /// <summary>
        /// ACE and NSEL use "Spot" in mixed case, unlike the upper-case "SPOT" of other segments.
        /// </summary>
        public const string LORVADEX_INSTRUMENT_ACE_SPOT = "Spot";
        public const string LORVADEX_INSTRUMENT_ACE_SPREAD = "Spread";
        public const string LORVADEX_INSTRUMENT_NSEL_SPOT = "Spot";
        public const string LORVADEX_INSTRUMENT_BSE_EQUITY_ANNOUNCEMENTS = "ANNOUNCEMENTS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_FIXED_INCOME = "FIXED_INCOME";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_EARNINGS = "EARNINGS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_CORPORATE = "CORPORATE";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_METALS = "METALS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_TRANSPORT_AND_AUTOMOBILE = "TRANSPORT_AND_AUTOMOBILE";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_OIL = "OIL";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_GRAINS = "GRAINS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_PLANTATION = "PLANTATION";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_ENERGY = "ENERGY";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_FMCG = "FMCG";
        public const string INFOFEED_NORVINOR_FINANCE = "FINANCE";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_DEBT_FIN_MARKETS = "DEBT_FIN_MARKETS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_TECHNOLOGY = "TECHNOLOGY";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_MEDIA = "MEDIA";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_TELECON = "TELECON";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_ECONOMY = "ECONOMY";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_GOVERMENT = "GOVERNMENT";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_POLITICAL = "POLITICAL";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_OTHERS = "OTHERS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_FOREX = "FOREX";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_CALENDAR_STATS = "CALENDAR_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_COMMODITY_STATS = "COMMODITY_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_ECONOMY_STATS = "ECONOMY_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_EQ_STATS = "EQ_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_FOREX_STATS = "FOREX_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_GILTS_STATS = "GILTS_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_HOUSING_STATS = "HOUSING_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_FIXED_INCOME_STATS = "FIXED_INCOME_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_AUTOMOBILES_STATS = "AUTOMOBILES_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_ENERGY_STATS = "ENERGY_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_RAILWAYS_STATS = "RAILWAYS_STATS";
        public const string LORVADEX_INSTRUMENT_TICKERWIRE_SHIPPING_STATS = "SHIPPING_STATS";
        public const string LORVADEX_INSTRUMENT_TPCONTENTS_MONEYLIFE = "MONEYLIFE";
        public const string LORVADEX_INSTRUMENT_FOREX_FOREXFORWARDINST = "FWD";
        public const string LORVADEX_INSTRUMENT_FOREX_FOREXSPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_FOREX_CROSSCURRENCY_INST = "CROSSCURRENCY";
        public const string LORVADEX_INSTRUMENT_FOREX_MIFOR_INST = "MIFOR";
        public const string LORVADEX_INSTRUMENT_FOREX_MIOIS_INST = "MIOIS";
        public const string LORVADEX_INSTRUMENT_FOREX_TDR_INST = "TDR";
        public const string LORVADEX_INSTRUMENT_PRECIOUSMETAL_SPOT_INST = "SPOT";
        public const string LORVADEX_INSTRUMENT_CORPORATEDATABASE_EQUITY = "Corporate Data";
        public const string LORVADEX_INSTRUMENT_CORPORATEDATABASE_COMMODITY = "COMMODITY";
        /// <summary>
        /// The DFM instrument is the empty string.
        /// </summary>
        public const string LORVADEX_INSTRUMENT_DFM = "";
        public const string LORVADEX_INSTRUMENT_DOMESTICFOREX_SPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_BUSINESSSTANDARD_EQUITY = "NEWS";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_CHART = "CHART";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_IPO = "IPO";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_INTRADAY_HISTORY = "IntraDayHistory";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_WORLD_INDICES = "WorldIndices";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_CHAT = "CHAT";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_STRATEGY = "STRATEGY";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_EXPORT_API = "PLUGININTERFACE";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_BONDSENSITIVITYANALYSIS = "BondSensitivityAnalysis";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_BANKREPORT = "BankReport";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_BULLIONREPORT = "BullionReport";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_STRATEGYREPORT = "StrategyReport";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_CREDITRATING = "CreditRating";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_EXPORT_TO_EXCEL_ADVANCED_INST = "AdvanceInst";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_EXPORT_TO_EXCEL_BASIC_INST = "BasicInst";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_EXPORT_TO_EXCEL_INTERMEDIATE_INST = "Intermediate";
        public const string LORVADEX_INSTRUMENT_PREMIUMFEATURES_DERIVATIVE_PRICER_INTERMEDIATE_INST = "Derivative Pricer";
        public const string LORVADEX_INSTRUMENT_REUTERS_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_REUTERS_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_PTI_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_PTI_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_COMTRENDZ_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_COMTRENDZ_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_COMTRENDZ_FOREX = "FOREX";
        public const string LORVADEX_INSTRUMENT_ADSM_EQUITY = "EQUITY";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_EQUITY = "Equity";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_COMMODITY = "Commodity";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_FOREX = "Forex";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_FIMM = "FIMM";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_MF = "MF";
        public const string LORVADEX_INSTRUMENT_RESEARCH_REPORT_FTKMC = "FTKMC";
        public const string LORVADEX_INSTRUMENT_CCIL_RBI_NDS_OM = "NDSOM";
        public const string LORVADEX_INSTRUMENT_CCIL_RBI_NDS_OCTR_OM = "NDSOM-OTCR";
        public const string LORVADEX_INSTRUMENT_CCIL_RBI_NDS_CALL_MONEY = "NDS CALL MONEY";
        /// <summary>
        /// The CCIL CBLO instrument value is "TREPS", while the general-feed CBLO value is "CBLO".
        /// </summary>
        public const string LORVADEX_INSTRUMENT_CCIL_CBLO = "TREPS";
        public const string LORVADEX_INSTRUMENT_CCIL_CALL = "CALL";
        public const string LORVADEX_INSTRUMENT_CCIL_REPO = "REPO";
        public const string LORVADEX_INSTRUMENT_CCIL_BENCHMARK_INDEX = "Benchmark_Index";
        public const string LORVADEX_INSTRUMENT_CCIL_FOREX = "FOREX";
        public const string LORVADEX_INSTRUMENT_CCIL_CROMS = "CROMS";
        public const string LORVADEX_INSTRUMENT_CCIL_ISIN = "ISIN";
        public const string LORVADEX_INSTRUMENT_LME_METAL = "METAL";
        public const string LORVADEX_INSTRUMENT_LME_PLASTIC = "PLASTIC";
        public const string LORVADEX_INSTRUMENT_LME_STEEL = "STEEL";
        public const string LORVADEX_INSTRUMENT_TYPE_LME_FWD = "FWD";
        public const string LORVADEX_INSTRUMENT_TYPE_LME_SPREAD = "SPREAD";
        public const string LORVADEX_INSTRUMENT_SGX_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_ICE_FAO = "FXIDX-US";
        public const string LORVADEX_INSTRUMENT_ICE_COMMODITY = "COMDTY-US";
        public const string LORVADEX_INSTRUMENT_ICE_EUROPE_FAO = "FXIDX-EUR";
        public const string LORVADEX_INSTRUMENT_ICE_EUROPE_COMMODITY = "COMDTY-EUR";
        public const string LORVADEX_INSTRUMENT_NMCE_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NMCE_SPOT = "SPOT";
        public const string LORVADEX_CCIL_MARKET_TYPE_WHIS = "WHIS";
        public const string LORVADEX_CCIL_MARKET_TYPE_CONT = "CONT";
        public const string LORVADEX_OPTION_CHAIN_CHART_STRIKE_PRICE = "Strike Price";
        public const string LORVADEX_OPTION_CHAIN_CHART_STRIKE_PRICE_PUT = "Strike Price Put";
        public const string LORVADEX_OPTION_CHAIN_CHART_STRIKE_PRICE_CALL = "Strike Price Call";
        public const string LORVADEX_OPTION_CHAIN_CHART_CHANGE_IN_OI_CALL = "%OIChge Call";
        public const string LORVADEX_OPTION_CHAIN_CHART_CHANGE_IN_OI_PUT = "%OIChge Put";
        public const string LORVADEX_OPTION_CHAIN_CHART_PUT = "put";
        public const string LORVADEX_OPTION_CHAIN_CHART_CALL = "call";
        public const string LORVADEX_INSTRUMENT_CBOT_FX_IDX = "FX IDX";
        public const string LORVADEX_INSTRUMENT_CBOT_COMMODITY = "COMMODITY";
        public const string LORVADEX_INSTRUMENT_CME_CURFAO = "CUR-FAO";
        public const string LORVADEX_INSTRUMENT_CME_CURIRD = "CUR-IRD";
        public const string CMOTS_INSTRUMENTTYPE_HOT_PURSUIT = "HOT PURSUIT";
        public const string CMOTS_INSTRUMENTTYPE_FOREIGN_MARKETS = "FOREIGN MARKETS";
        public const string CMOTS_INSTRUMENTTYPE_FOREX_NEWS = "FOREX NEWS";
        public const string CMOTS_INSTRUMENTTYPE_BULLION = "BULLION";
        public const string CMOTS_INSTRUMENTTYPE_CORPORATE_NEWS = "CORPORATE NEWS";
        public const string CMOTS_INSTRUMENTTYPE_MARKET_BEAT = "MARKET BEAT";
        public const string CMOTS_INSTRUMENTTYPE_ECONOMY_NEWS = "ECONOMY NEWS";
        public const string CMOTS_INSTRUMENTTYPE_CORPORATE_RESULTS = "CORPORATE RESULTS";
        public const string CMOTS_INSTRUMENTTYPE_STOCK_ALERT_MARKET_COMMENTARY = "STOCK ALERT - MARKET COMMENTARY";
        public const string CMOTS_INSTRUMENTTYPE_MARKET_COMMENTARY_PRESESSION = "MARKET COMMENTARY - PRESESSION";
        public const string CMOTS_INSTRUMENTTYPE_MARKET_COMMENTARY_MIDSESSION = "MARKET COMMENTARY - MIDSESSION";
        public const string CMOTS_INSTRUMENTTYPE_MARKET_COMMENTARY_ENDSESSION = "MARKET COMMENTARY - ENDSESSION";
        public const string CMOTS_INSTRUMENTTYPE_QUICK_REVIEW_ADD_IN_END_SESSION_SECTION = "QUICK REVIEW - ADD IN END SESSION SECTION";
        public const string CMOTS_INSTRUMENTTYPE_FUTURE_MARKET_MARKET_COMMENTARY = "FUTURE MARKET -MARKET COMMENTARY";
        public const string CMOTS_INSTRUMENTTYPE_MUTUAL_FUND_NEWS = "MUTUAL FUND NEWS";
        public const string CMOTS_INSTRUMENTTYPE_IPO_NEWS = "IPO NEWS";
        public const string CMOTS_INSTRUMENTTYPE_COMMODITY_LIVE_NEWS_PRE_SESSION = "COMMODITY LIVE NEWS - PRE SESSION";
        public const string CMOTS_INSTRUMENTTYPE_COMMODITY_LIVE_NEWS_MID_SESSION = "COMMODITY LIVE NEWS - MID SESSION";
        public const string CMOTS_INSTRUMENTTYPE_COMMODITY_LIVE_NEWS_END_SESSION = "COMMODITY LIVE NEWS - END SESSION";
        public const string CMOTS_INSTRUMENTTYPE_COMMODITY_NEWS = "COMMODITY NEWS";
        public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY_FAO = "COMMODITYFAO";
        public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY_SPREAD = "COMMODITYSPREAD";
        public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTTYPE_FINANCIAL_FAO = "FINANCIALFAO";
        public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTYPE_FINANCIAL_SPREAD = "FINANCIALSPREAD";
        public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY = "COMMODITY";
        public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTTYPE_FINANCIAL = "FINANCIAL";
        public const string INFOFEED_BURSA_MALAYSIA_INTRUMENT_FUTURE = "FUTURE";
        public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENT_SPREAD = "SPREAD";
        public const string LORVADEX_INSTRUMENT_LIFFE_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_SMX_FAO = "F&O";
        public const string LORVADEX_INSTRUMENT_TULLETT_FOREX_FWD = "FWD";
        public const string LORVADEX_INSTRUMENT_TULLETT_FOREX_SPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_TULLETT_MM = "MM";
        public const string LORVADEX_INSTRUMENT_TULLETT_BOND = "BOND";
        public const string LORVADEX_INSTRUMENT_TULLETT_FX_OPTION = "FX OPTION";
        public const string LORVADEX_INSTRUMENT_FIMMDA_CORPORATE_BONDS = "Corporate Bonds";
        public const string LORVADEX_INSTRUMENT_FIMMDA_BENCHMARK_INDEX = "Benchmark Index";
        /// <summary>
        /// "BENCHMARK INDEX" in capitals, while the instrument constant on the next line is
        /// "Benchmark Index".
        /// </summary>
        public const string LORVADEX_FBIL_BENCHMARK_INDEX = "BENCHMARK INDEX";
        public const string LORVADEX_INSTRUMENT_FBIL_BENCHMARK_INDEX = "Benchmark Index";
        public const string LORVADEX_INSTRUMENT_AGRIWATCH_SPOT = "SPOT";
        public const string LORVADEX_INSTRUMENT_AGRIWATCH_NEWS = "NEWS";
        public const string LORVADEX_INSTRUMENT_AGRIWATCH_REPORT = "REPORT";
        public const string LORVADEX_INSTRUMENT_MCX_COM = "COM";
        public const string LORVADEX_INSTRUMENT_MCX_FUTCOM = "FUTCOM";
        public const string LORVADEX_INSTRUMENT_COMEX_FAO = "FAO";
        public const string LORVADEX_INSTRUMENT_NYMEX_FAO = "FAO";
        public const string LORVADEX_INSTRUMENT_DCE_FAO = "FAO";
        public const string LORVADEX_INSTRUMENT_NAME_COMEX_FUTURE = "FUTURE";
        public const string LORVADEX_INSTRUMENT_NAME_COMEX_OPTION = "OPTION";
        public const string LORVADEX_INSTRUMENT_NAME_NYMEX_FUTURE = "FUTURE";
        public const string LORVADEX_INSTRUMENT_NAME_NYMEX_OPTION = "OPTION";
        public const string LORVADEX_INSTRUMENT_NAME_SGX_FUTURE = "FUTURE";
        public const string LORVADEX_INSTRUMENT_NAME_SGX_OPTION = "OPTION";
        public const string LORVADEX_INSTRUMENT_NCX_NCXFAO = "F&O";
        public const string LORVADEX_INSTRUMENT_NCX_NCXIRD = "IRD";
        public const string LORVADEX_INSTRUMENT_MONEY_MARKET_MONEY = "MONEY";
        public const string LORVADEX_INSTRUMENT_OIS = "OIS";
        public const string LORVADEX_INSTRUMENT_BCX_BCXFAO = "F&O";
        public const string LORVADEX_FIMMDA_CORPORATE_BONDS = "CORPORATE BONDS";
        public const string LORVADEX_NSE_CORPORATE_BONDS = "CORPORATE BONDS";
        public const string LORVADEX_BSE_CORPORATE_BONDS = "CORPORATE BONDS";
        public const string LORVADEX_FIMMDA_BENCHMARK_INDEX = "BENCHMARK INDEX";
        public const string LORVADEX_SEGMENT_RBI_SPOT = "SPOT";
        public const string LORVADEX_SEGMENT_LIBOR_BENCHMARK_INDEX = "BENCHMARK INDEX";
        public const string LORVADEX_FIMMDA_CD_DEALT_LEVEL = "CD DEALT LEVEL";
        public const string LORVADEX_FIMMDA_CP_DEALT_LEVEL = "CP DEALT LEVEL";
        public const string LORVADEX_INSTRUMENT_TYPE_INDICES = "INDICES";
        public const string LORVADEX_INSTRUMENT_BSE_EQ_NEWS = "BSE NEWS";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_CP = "CP";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_CD = "CD";
        /// <summary>
        /// General-feed term instrument text is "TM".
        /// </summary>
        public const string LORVADEX_INSTRUMENT_GENERALFEED_TERM = "TM";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_CALL = "CALL";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_CBLO = "CBLO";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_REPO = "REPO";
        /// <summary>
        /// The indicative yield instrument is "FI-CB". The description is "CB", found in
        /// LORVADEX_INSTRUMENT_GENERALFEED_INDICATIVE_YIELD_DESC.
        /// </summary>
        public const string LORVADEX_INSTRUMENT_GENERALFEED_INDICATIVE_YIELD = "FI-CB";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_LIBOR = "LIBOR";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_FEDAI = "FEDAI";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_RISK = "RISK";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_OPTION = "OPTION";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_RBI = "RBI";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_RBILAF = "RBILAF";
        public const string LORVADEX_SEGMENT_GBOT = "GBOT";
        public const string LORVADEX_SEGMENT_BFX = "BFX";
        public const string LORVADEX_INSTRUMENT_BCX_FUTURE = "F&O";
        /// <summary>
        /// The RBI reference rate instrument text is "FOREX".
        /// </summary>
        public const string LORVADEX_INSTRUMENT_GENERALFEED_RBI_REF_RATE = "FOREX";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_MONEY_MARKETS = "MONEY MARKETS";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_INDICATIVE_YIELD_DESC = "CB";
        public const string TERMINAL_MARKET_WATCH_BULK_DEALS_STRING = "CFrmMarketWatchBulkDeal";
        public const string TERMINAL_MARKET_WATCH_BULK_DEALS_STRING_ON_LINE = "CFrmMarketWatchBulkDealOnline";
        public const string TERMINAL_MARKET_WATCH_EXCHANGE_REPORTED_BULK_DEALS_STRING = "CFrmMarketWatchBulkDealExchangeRepoted";
        public const string TERMINAL_MARKET_SCRIP_WATCH_STRING = "CFrmScripWatch";
        public const string TERMINAL_MARKET_MARKET_MOVEMENT_STRING = "CFrmMarketMovement";
        public const string TERMINAL_MARKET_MARKET_PROFILE_STRING = "CFrmMarketProfile";
        public const string TERMINAL_BANKDEPOSITRATE_MCLR = "CFrmBankDepositRateMCLR";
        public const string TERMINAL_BANKDEPOSITRATE_SAVINGS_RATES = "CFrmBankDepositRateSavingsRates";

        //FIMMDA and FBIL index names
        public const string LORVADEX_FIMMDA_INDEXNAME_BONDS = "BONDS";
        public const string LORVADEX_FIMMDA_INDEXNAME_TB_BENCHMARK = "TB-Benchmark-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_TB_BENCHMARK_OLD = "TB-Benchmark";
        public const string LORVADEX_FIMMDA_INDEXNAME_TB_BENCHMARK_MONTHLY = "TB-Benchmark-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_CP_BENCHMARK = "CP Benchmark";
        public const string LORVADEX_FIMMDA_INDEXNAME_MIBIDMIBOR = "MIBID-MIBOR";
        public const string LORVADEX_FIMMDA_INDEXNAME_MIOIS = "MIOIS";
        public const string LORVADEX_FIMMDA_INDEXNAME_MIOCS = "MIOCS";
        public const string LORVADEX_FIMMDA_INDEXNAME_MIFOR = "MIFOR";
        public const string LORVADEX_FIMMDA_INDEXNAME_MITOR = "MITOR";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_PRICES_OLD = "GOI Prices";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_PRICES = "GOI Prices-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_PRICES_MONTHLY = "GOI Prices-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_CD_DEALT_LEVEL = "CD Dealt Level";
        public const string LORVADEX_FIMMDA_INDEXNAME_CP_DEALT_LEVEL = "CP Dealt Level";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_CS = "GOI CS-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_CS_MONTHLY = "GOI CS-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_PS = "GOI PS-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_GOI_PS_MONTHLY = "GOI PS-Monthly";
        public const string LORVADEX_FBIL_INDEXNAME_CERT_DEPOSIT = "Certificate Of Deposit";
        public const string LORVADEX_FBIL_INDEXNAME_FORWARD_PREMIA_CURVE = "Forward Premia Curve";
        public const string LORVADEX_FBIL_INDEXNAME_MIBOR_OIS = "MIBOR-OIS";
        public const string LORVADEX_FBIL_INDEXNAME_MIFOR_CURVE = "MIFOR Curve";
        public const string LORVADEX_FBIL_INDEXNAME_MROR = "MROR";
        public const string LORVADEX_FBIL_INDEXNAME_OVERNIGHT_MIBOR = "Overnight MIBOR";
        public const string LORVADEX_FBIL_INDEXNAME_TERM_MIBOR = "Term MIBOR";
        public const string LORVADEX_FBIL_INDEXNAME_TBILL_RATE = "T-Bill Rate";
        public const string LORVADEX_FBIL_INDEXNAME_FC_RUPEE = "FC-Rupee";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_OLD = "YIELD-CURVES";
        /// <summary>
        /// The current yield-curve name differs from the older "YIELD-CURVES" in
        /// LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_OLD.
        /// </summary>
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES = "Yield-Curves-CG-SA(D)";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_CG_AN_DAILY = "Yield-Curves-CG-AN(D)";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_CG_SA_MONTHLY = "Yield-Curves-CG-SA(M)";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_CG_AN_MONTHLY = "Yield-Curves-CG-AN(M)";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_SG_SA_MONTHLY = "Yield-Curves-SG-SA(M)";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_SG_AN_MONTHLY = "Yield-Curves-SG-AN(M)";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES_OLD = "ZCYC-CURVES";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES_DAILY = "ZCYC-CURVES-Daily";
        /// <summary>
        /// The ZCYC name is "ZCYCSA(D)", the same text as TERMINAL_FIMMDA_STRING_ZCYCSA_DAILY.
        /// </summary>
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES = "ZCYCSA(D)";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES_MONTHLY_OLD = "ZCYC-CURVES-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES_MONTHLY = "ZCYCSA(M)";
        public const string LORVADEX_FIMMDA_INDEXNAME_CORPORATE_BONDS_SPREADS = "Corporate Bonds Traded, Spreads(FIMMDA)";
        public const string LORVADEX_FIMMDA_INDEXNAME_AVERAGE_TRADED_CORPORATE_BONDS_SPREADS = "Corp Bonds Average Traded Spreads";
        public const string LORVADEX_FIMMDA_INDEXNAME_CORPORATE_BONDS_BENCHMARKS = "Corp Bonds Benchmark";
        public const string LORVADEX_FIMMDA_INDEXNAME_CORPORATE_BONDS_SPREADS_NSE = "Corporate Bonds Traded, Spreads(NSE)";
        public const string LORVADEX_FIMMDA_INDEXNAME_CORPORATE_BONDS_SPREADS_BSE = "Corporate Bonds Traded, Spreads(BSE)";
        public const string LORVADEX_FIMMDA_INDEXNAME_CORPORATE_BONDS_SPREADS_PI = "Corporate Bonds Traded, Spreads(PI)";
        public const string LORVADEX_FIMMDA_INDEXNAME_GILT_SPREAD_CORPORATE = "Spreads for Corporates";
        public const string LORVADEX_FIMMDA_INDEXNAME_GILT_SPREAD_NBFC = "Spreads for bonds of NBFCs";
        public const string LORVADEX_FIMMDA_INDEXNAME_GILT_SPREAD_PSU_BKS_FI = "Spreads for bonds of PSUs, Banks & FIs";
        public const string LORVADEX_FIMMDA_INDEXNAME_GILT_SPREAD_PSU_FI = "Spreads for bonds of PSUs & FIs";
        public const string LORVADEX_FIMMDA_INDEXNAME_GILT_SPREAD_BKS = "Spreads for bonds of Banks";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVE_AN_BANKS = "Yield-Curves-BANK-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVE_AN_CORP = "Yield-Curves-CORP-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVE_AN_NBFC = "Yield-Curves-NBFC-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVE_AN_PSU_FI = "Yield-Curves-PSU&FI-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZC_YIELD_CURVE_AN_BANKS = "ZCYC-Curves-BANK-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZC_YIELD_CURVE_AN_CORP = "ZCYC-Curves-CORP-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZC_YIELD_CURVE_AN_NBFC = "ZCYC-Curves-NBFC-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZC_YIELD_CURVE_AN_PSU_FI = "ZCYC-Curves-PSU&FI-AN";
        public const string LORVADEX_FIMMDA_INDEXNAME_SDL_PRICES_DAILY = "SDL Prices-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_SDL_PRICES_MONTHLY = "SDL Prices-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_SPL_PRICES_DAILY = "SPL Prices-Daily";
        public const string LORVADEX_FIMMDA_INDEXNAME_SPL_PRICES_MONTHLY = "SPL Prices-Monthly";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_AN_DAILY_CURVES = "ZCYCAN(D)";
        public const string LORVADEX_FIMMDA_INDEXNAME_ZCYC_AN_MONTHLY_CURVES = "ZCYCAN(M)";
        /// <summary>
        /// Ordinal codes 0 to 10 for the FIMMDA index names. They follow the order of the names
        /// above, starting with BONDS at 0 and ending with ZCYC curves at 10.
        /// </summary>
        public const int LORVADEX_FIMMDA_INDEXNAME_BONDS_VALUE = 0;
        public const int LORVADEX_FIMMDA_INDEXNAME_TB_BENCHMARK_VALUE = 1;
        public const int LORVADEX_FIMMDA_INDEXNAME_CP_BENCHMARK_VALUE = 2;
        public const int LORVADEX_FIMMDA_INDEXNAME_MIBIDMIBOR_VALUE = 3;
        public const int LORVADEX_FIMMDA_INDEXNAME_MIOIS_VALUE = 4;
        public const int LORVADEX_FIMMDA_INDEXNAME_MIOCS_VALUE = 5;
        public const int LORVADEX_FIMMDA_INDEXNAME_MIFOR_VALUE = 6;
        public const int LORVADEX_FIMMDA_INDEXNAME_MITOR_VALUE = 7;
        public const int LORVADEX_FIMMDA_INDEXNAME_GOI_PRICES_VALUE = 8;
        public const int LORVADEX_FIMMDA_INDEXNAME_YIELD_CURVES_VALUE = 9;
        public const int LORVADEX_FIMMDA_INDEXNAME_ZCYC_CURVES_VALUE = 10;
        /// <summary>
        /// LIBOR currency filter. "ALL" means no currency filter.
        /// </summary>
        public const string LORVADEX_LIBOR_CURRENCY_ALL = "ALL";
        public const string LORVADEX_LIBOR_CURRENCY_EUR = "EUR";
        public const string LORVADEX_LIBOR_CURRENCY_GBP = "GBP";
        public const string LORVADEX_LIBOR_CURRENCY_JPY = "JPY";
        public const string LORVADEX_LIBOR_CURRENCY_USD = "USD";
        public const string LORVADEX_LIBOR_CURRENCY_CAD = "CAD";
        public const string LORVADEX_INSTRUMENT_ECOIND_INDIAN = "INDIA";
        public const string LORVADEX_INSTRUMENT_ECOIND_WORLD = "WORLD";
        public const string LORVADEX_INSTRUMENT_DCE_FUTURE = "FUTURE";
        public const string LORVADEX_INSTRUMENT_DCE_OPTION = "OPTION";
        /// <summary>
        /// ECOIND world broadcast: event header ID 3, country 4, frequency 5. The profile versions
        /// are one higher, 4 to 6.
        /// </summary>
        public const int LORVADEX_BROADCAST_ECOIND_WORLD_EVENTHEADERID_POSITION = 3;
        public const int LORVADEX_BROADCAST_ECOIND_WORLD_COUNTRYNAME_POSITION = 4;
        public const int LORVADEX_BROADCAST_ECOIND_WORLD_FREQUENCYNAME_POSITION = 5;
        /// <summary>
        /// The ECOIND India symbol is at broadcast 3 and profile 4.
        /// </summary>
        public const int LORVADEX_BROADCAST_ECOIND_INDIA_SYMBOL_POSITION = 3;
        public const int LORVADEX_PROFILE_ECOIND_INDIA_SYMBOL_POSITION = 4;
        public const int LORVADEX_PROFILE_ECOIND_WORLD_EVENTHEADERID_POSITION = 4;
        public const int LORVADEX_PROFILE_ECOIND_WORLD_COUNTRYNAME_POSITION = 5;
        public const int LORVADEX_PROFILE_ECOIND_WORLD_FREQUENCYNAME_POSITION = 6;
        public const string LORVADEX_INSTRUMENT_DCE_DCEFAO = "F&O";
        public const string LORVADEX_INSTRUMENT_CSEEQ = "EQ";
        public const string LORVADEX_INSTRUMENT_GENERALFEED_CMDTY = "SPOT";
        /// <summary>
        /// Cap on status records held.
        /// </summary>
        public const int LORVADEX_MAX_STATUS_RECORDS = 10;
        /// <summary>
        /// Broadcast caps per display: 7 for the index toolbar, 10 for the ticker and alerts.
        /// </summary>
        public const int TERMINAL_INDEX_TOOLBAR_BCAST_LIMIT = 7;
        public const int TERMINAL_TICKER_BCAST_LIMIT = 10;
        public const int TERMINAL_ALERTS_BCAST_LIMIT = 10;
        /// <summary>
        /// Workspace history slots, from 0 for the latest to 3 for the oldest kept.
        /// </summary>
        public const int LORVADEX_LATESTWORKPACE = 0;
        public const int LORVADEX_PREVIOUSWORKPACE = 1;
        public const int LORVADEX_PREVIOUS1WORKPACE = 2;
        public const int LORVADEX_PREVIOUS2WORKPACE = 3;
        /// <summary>
        /// Integer flags. 0 is false and 1 is true.
        /// </summary>
        public const int LORVADEX_VALUE_FALSE = 0;
        public const int LORVADEX_VALUE_TRUE = 1;
        /// <summary>
        /// String flags in the same case that bool.ToString gives, "True" and "False".
        /// </summary>
        public const string LORVADEX_TRUE = "True";
        public const string LORVADEX_FALSE = "False";
        /// <summary>
        /// Symbol lookup event types: 1 for the list view, 2 for the button.
        /// </summary>
        public const int LORVADEX_SYMBOL_LOOKUP_BUTTON_EVENT_TYPE = 2;
        public const int LORVADEX_SYMBOL_LOOKUP_LISTVIEW_EVENT_TYPE = 1;
        /// <summary>
        /// Held as a string index, not an int.
        /// </summary>
        public const string LORVADEX_CORP_FORM_CLOSE_INDEX = "10";

        //Time and Sales Token Position
        public const int LORVADEX_TIMEANDSELLS_SEGMENTID_POSITION = 0;
        public const int LORVADEX_TIMEANDSELLS_INSTRUMENTTYPE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_FTCODE_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_BSE_SYMBOL_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_BSE_SERIES_POSITION = 4;
        /// <summary>
        /// MCX time-and-sales messages carry the FT code at index 1, not at the generic index 2 of
        /// LORVADEX_TIMEANDSELLS_FTCODE_POSITION. Every MCX field below is one slot lower than the
        /// shared layout.
        /// </summary>
        public const int LORVADEX_TIMEANDSELLS_MCX_FTCODE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_MCX_SYMBOL_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_MCX_EXPIRY_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_MCX_UNDERLYINGIDENTIFIER_POSITION = 4;
        /// <summary>
        /// NCDEX time-and-sales also starts its fields at index 1. The symbol comes last, at 6,
        /// after option type at 5.
        /// </summary>
        public const int LORVADEX_TIMEANDSELLS_NCDEX_FTCODE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_NCDEX_INSTRUMENTNAME_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_NCDEX_EXPIRY_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_NCDEX_STRIKEPRICE_POSITION = 4;
        public const int LORVADEX_TIMEANDSELLS_NCDEX_OPTIONTYPE_POSITION = 5;
        public const int LORVADEX_TIMEANDSELLS_NCDEX_SYMBOL_POSITION = 6;
        /// <summary>
        /// COMEX time-and-sales has expiry at 2 before the exchange symbol at 3, which is the
        /// reverse of the broadcast layout.
        /// </summary>
        public const int LORVADEX_TIMEANDSELLS_COMEX_FTCODE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_COMEX_EXPIRY_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_COMEX_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_NYMEX_FTCODE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_NYMEX_EXPIRY_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_NYMEX_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_NSEEQ_SEGMENTID_POSITION = 0;
        public const int LORVADEX_TIMEANDSELLS_NSEEQ_INSTRUMENTTYPE_POSITION = 1;
        public const int LORVADEX_TIMEANDSELLS_NSEEQ_FTCODE_POSITION = 2;
        public const int LORVADEX_TIMEANDSELLS_NSEEQ_SYMBOL_POSITION = 3;
        public const int LORVADEX_TIMEANDSELLS_NSEEQ_SERIES_POSITION = 4;
        /// <summary>
        /// NSE F&amp;O time-and-sales fields start at 4, one above the event variant at 3, because
        /// this message keeps a symbol at 3.
        /// </summary>
        public const int LORVADEX_TIME_SELLS_NSEFAO_INSTRUMENT_NAME_POSITION = 4;
        public const int LORVADEX_TIMESELLS_NSEFAO_EXPIRYDATE_POSITION = 5;
        public const int LORVADEX_TIMESELLS_NSEFAO_STRIKE_PRICE_POSITION = 6;
        public const int LORVADEX_TIMESELLS_NSEFAO_OPTION_TYPE_POSITION = 7;
        /// <summary>
        /// Event time-and-sales messages share the broadcast header: segment 0, instrument type 1,
        /// FT code 2. Segment fields start at 3.
        /// </summary>
        public const int LORVADEX_EVENT_TIMESELLS_NSEEQ_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_NSEFAO_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_NSEFAO_INSTRUMENT_NAME_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_NSEFAO_EXPIRYDATE_POSITION = 4;
        /// <summary>
        /// The prefix differs from the other names, but this is the NSE F&amp;O event strike at 5.
        /// </summary>
        public const int LORVADEXP_EVENT_TIMESELLS_NSEFAO_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_NSEFAO_OPTIONTYPE_POSITION = 6;
        public const int LORVADEX_EVENT_TIMESELLS_CSEEQ_FTCODE_POSITION = 2;
        /// <summary>
        /// Expiry at 5, matching LORVADEX_TIMESELLS_NCXFAO_EXPIRYDATE_POSITION.
        /// </summary>
        public const int LORVADEX_TIMESELLS_MCXSE_DER_EXPIRYDATE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_SEGMENTID_POSITION = 0;
        public const int LORVADEX_EVENT_TIMESELLS_INSTRUMENTTYPE_POSITION = 1;
        public const int LORVADEX_EVENT_TIMESELLS_BSE_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_MCX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_MCX_UNDERLYINGIDENTITY_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_MCX_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_MCX_STRIKEPRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_MCX_OPTIONTYPE_POSITION = 6;
        public const int LORVADEX_EVENT_TIMESELLS_ACE_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_ACE_UNIQUEIDENTIFIER_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_ACE_SYMBOL_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_NSEL_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_NSEL_INSTRUMENT_IDENTIFIER_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_NSEL_SYMBOL_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_INSTRUMENTNAME_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_STRIKEPRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_OPTIONTYPE_POSITION = 6;
        /// <summary>
        /// The NCDEX event symbol is at 8, not 7. Index 7 is not named here, so keep the gap if the
        /// message layout stays the same.
        /// </summary>
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_SYMBOL_POSITION = 8;
        public const int LORVADEX_EVENT_TIMESELLS_COMEX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_COMEX_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_NYMEX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_NCDEX_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_SGX_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_ICE_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_ICE_EXCHANGE_SYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_SMX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_SMX_UNDERLYINGIDENTITY_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_SMX_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_SMX_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_SMX_OPTION_TYPE_POSITION = 6;
        public const int LORVADEX_EVENT_TIMESELLS_BFX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_BFX_UNDERLYINGIDENTITY_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_BFX_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_BFX_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_BFX_OPTION_TYPE_POSITION = 6;
        public const int LORVADEX_EVENT_TIMESELLS_GBOT_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_GBOT_UNDERLYINGIDENTITY_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_GBOT_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_GBOT_STRIKE_PRICE_POSITION = 5;
        public const int LORVADEX_EVENT_TIMESELLS_GBOT_OPTION_TYPE_POSITION = 6;
        public const int LORVADEX_EVENT_TIMESELLS_LIFFE_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_LIFFE_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_DCE_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_DCE_EXCHANGESYMBOL_POSITION = 3;
        public const int LORVADEX_EVENT_TIMESELLS_LME_FTCODE_POSITION = 2;
        /// <summary>
        /// Message type codes: touchline 1, index 2, ECOIND 5, touchline contracts 6.
        /// </summary>
        public const int TERMINAL_TOUCHLINE_MESSAGE_TYPE = 1;
        public const int TERMINAL_INDEX_MESSAGE_TYPE = 2;
        public const int TERMINAL_ECOIND_MESSAGE_TYPE = 5;
        public const int TERMINAL_TOUCHLINE_CONTRACTS_MESSAGE_TYPE = 6;
        public const int TERMINAL_WORLDINDICES_INSTRUMENT = 4;
        /// <summary>
        /// -1 stands for all records, in place of a count.
        /// </summary>
        public const int TERMINAL_ALL_RECORDS_VALUE = -1;
        /// <summary>
        /// Chart key tokens: key 2, title 3, contract type 18.
        /// </summary>
        public const int TERMINAL_CHARTKEY_CHARTTITLE_POSITION = 3;
        public const int TERMINAL_CHARTKEY_CHARTKEY_POSITION = 2;
        public const int TERMINAL_CHARTKEY_CONTRACT_TYPE_POSITION = 18;

        #region // Indices Broadcast
		/// <summary>
		/// This position defines the Underlying Unique Identifier Position token in Broadcast.txt file
		/// </summary>
		public const int LORVADEX_BROADCAST_INDEX_FTCODE_POSITION = 3;
		/// <summary>
		/// This Poistion defines the Sector Token position for Sector Indices
		/// </summary>
		public const int LORVADEX_BROADCAST_SECTOR_POSITION			= 4;
		/// <summary>
		/// This position defines the Group Token Position for the Sector Indices
		/// </summary>
		public const int LORVADEX_BROADCAST_GROUP_POSITION			= 5;
		#endregion
        /// <summary>
        /// This Token specifies he Index / Indices tokens positions in the Index Download. 
        /// </summary>
        public const int LORVADEX_DOWNLOAD_MASTERS		=1;
        /// <summary>
        /// This Token specifies he Version Token Positions in the Index Download. 
        /// </summary>
        public const int LORVADEX_DOWNLOAD_VERSION		=2;


        #region // HTTP Request Type 12

        /// <summary>
        /// Specifies the configuration key of the masters download URL
        /// </summary>
        public const string LORVADEX_APPCONFIG_MASTERS_URL		=	"DownloadMasters";
        /// <summary>
        /// specifies the ISIN Code For the Insturment
        /// </summary>
        public const string TERMINAL_MASTERS_ISINCODE				= "sISINCode";
        /// <summary>
        /// Specifies the FT Code of the Instrument in the Masters List
        /// </summary>
        public const string TERMINAL_MASTERS_FTCODE					= "nFTCode";

        ///<summary>
        /// Following constant specifies Alert-Message Existence Status. If Alert-Message dos not exist, value will be
        /// 0, if it exist value will be 1.
        /// </summary>
        public const int LORVADEX_ALERT_MESSAGE_NOTEXIST         = 0;
                   
        /// <summary>
        ///Following constant specifies Alert-Message Existence Status. If Alert-Message does exist, value will be
        /// 1, if it does not exist value will be 0.
        /// </summary>
        public const int LORVADEX_ALERT_MESSAGE_EXIST            = 1;

        /// <summary>
        ///Following constant specifies Alert-Message Existence Status. If Continuous Alert-Message alerts, value will be
        /// 2.
        /// </summary>
        public const int LORVADEX_ALERT_MESSAGE_EXIST_MSG_CONTINUOUS = 2;


		///<summary>
		///This constant defines the default root element of Preference File
		///</summary>
		public const string LORVADEX_PREFERENCE_FILE_ROOTELEMENT = "Preferences";
        #endregion // HTTP Request Type 12

        #region // NMCE Constants

        /// <summary>
        /// Specifies series type of nmce
        /// </summary>
        public const string LORVADEX_NMCE_SERIES_TYPE_STRING       = "N";
        #endregion
        /// <summary>
        /// Specifies the all options string
        /// </summary>
        public const string LORVADEX_ALL_OPTIONS_STRING		= "ALLOPTIONS";
        /// <summary>
        /// Specifies equity string
        /// </summary>
        public const  string TERMINAL_SERIES_EQ	= "EQ";
        /// <summary>
        /// Specifies another equity string
        /// </summary>
        public const  string TERMINAL_SERIES_BE	= "BE";
		#region Curve Analysis Constants
		/// <summary>
		/// Default titles for the curve windows.
		/// </summary>
		public const string TERMINAL_CONTENT_CURVE_DEFAULT_TITLE = "Curve Analysis";
		public const string TERMINAL_COMPARE_CURVE_DEFAULT_TITLE = "Compare Curve Analysis";
		#endregion
        #region // NSEWDM Constants

        /// <summary>
        /// The NSE WDM segment uses the same text as LORVADEX_SEGMENT_NSE. The instrument type tells
        /// WDM data apart.
        /// </summary>
        public const string LORVADEX_SEGMENT_NSE_WDM				= "NSE";
        #endregion
        #region // NDEWDM Constants

        /// <summary>
        /// FT codes for FIMMDA series. These are numbers matched against the FT code token, not
        /// positions.
        /// </summary>
        public const int TERMINAL_FIMMDA_FTCODE_YC		= 6193;
        public const int TERMINAL_FIMMDA_FTCODE_ZCYC	= 6194;
        public const int TERMINAL_FIMMDA_FTCODE_TB		= 5603;
        public const int TERMINAL_FIMMDA_FTCODE_CP		= 6191;
        public const int TERMINAL_FIMMDA_FTCODE_MIOCS	= 6195;
        public const int TERMINAL_FIMMDA_FTCODE_MIOIS	= 6187;
        public const int TERMINAL_FIMMDA_FTCODE_GOI		= 6186;
        /// <summary>
        /// This shares the value 6194 with TERMINAL_FIMMDA_FTCODE_ZCYC, so a switch on FT code
        /// cannot list both cases.
        /// </summary>
        public const int TERMINAL_FIMMDA_FTCODE_SPD		= 6194;
	
        /// <summary>
        /// Money market FT codes. CP 6191 and OIS 6187 equal the FIMMDA CP and MIOIS codes.
        /// </summary>
        public const int TERMINAL_MONEY_MARKET_FTCODE_CP		= 6191;
        public const int TERMINAL_MONEY_MARKET_FTCODE_TM		= 6635;
        public const int TERMINAL_MONEY_MARKET_FTCODE_CD		= 6190;
        public const int TERMINAL_MONEY_MARKET_FTCODE_OIS		= 6187;
        public const int TERMINAL_MONEY_MARKET_FTCODE_FICB		= 5604;

		
		/// <summary>
		/// FT codes for individual CCIL and forex series.
		/// </summary>
		public const int TERMINAL_CCIL_NDSOM_CG_CONT_RGLR_FTCODE = 5601;
		public const int TERMINAL_FOREX_FTCODE_INRVOLS						= 7064;
		public const int TERMINAL_FOREX_FTCODE_USD						= 6069;
        #region // Display String for Fimmda in NDE-WDM
		/// <summary>
		/// Display symbols for curves. "(D)" and "(M)" mark daily and monthly variants.
		/// </summary>
		public const string TERMINAL_NDEWDM_STRING_YTM_CURVE											= "WDM GS YTM CURVE";
		public const string TERMINAL_CCIL_STRING_NDSOM															= "NDSOM";
		public const string TERMINAL_CCIL_STRING_NDSOM_YTM_CURVE_DISPLAY_SYMBOL							= "NDS-OM CG YTM CURVE";
        public const string TERMINAL_FIMMDA_STRING_YC															= "YC";
        public const string TERMINAL_FIMMDA_STRING_ZCYC														= "ZCYC";
        public const string TERMINAL_FIMMDA_STRING_YCCGAN_DAILY												= "YCCGAN(D)";
        public const string TERMINAL_FIMMDA_STRING_YCCGAN_MONTHLY												= "YCCGAN(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCGSA_DAILY												= "YCCGSA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCCGSA_MONTHLY												= "YCCGSA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCSGAN_MONTHLY												= "YCSGAN(M)";
        public const string TERMINAL_FIMMDA_STRING_YCSGSA_MONTHLY												= "YCSGSA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCYC_DAILY													= "ZCYC(D)";
        public const string TERMINAL_FIMMDA_STRING_ZCYC_MONTHLY												= "ZCYC(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCYCSA_DAILY												= "ZCYCSA(D)";
        public const string TERMINAL_FIMMDA_STRING_ZCYCSA_MONTHLY												= "ZCYCSA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCYCAN_DAILY												= "ZCYCAN(D)";
        public const string TERMINAL_FIMMDA_STRING_ZCYCAN_MONTHLY												= "ZCYCAN(M)";
        public const string TERMINAL_FIMMDA_STRING_GOI_DAILY													= "GOI(D)";
        public const string TERMINAL_FIMMDA_STRING_GOI_MONTHLY												= "GOI(M)";
        public const string TERMINAL_FIMMDA_STRING_CBATS_MONTHLY												= "CBATSMB";
        public const string TERMINAL_FIMMDA_STRING_CBATS_DAILY												= "CBATSDB";
        public const string TERMINAL_FIMMDA_STRING_GOI_DAILY_DISPLAY_SYMBOL									= "GOI(D) YTM Curve";
        public const string TERMINAL_FIMMDA_STRING_GOI_MONTHLY_DISPLAY_SYMBOL									= "GOI(M) YTM Curve";
        public const string TERMINAL_FIMMDA_STRING_CBATS_DAILY_CURVE_DISPLAY_SYMBOL							= "CB AAA(D) YTM Curve";
		public const string TERMINAL_FIMMDA_STRING_CBATS_MONTHLY_CURVE_DISPLAY_SYMBOL							= "CB AAA(M) YTM Curve";

		/// <summary>
		/// Daily spread curve symbols. Each is a rating letter set, with an optional + or -,
		/// followed by (D).
		/// </summary>
		public const string TERMINAL_FIMMDA_STRING_SYBAA_DAILY												= "SYBAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYBAA_PLUS_DAILY											= "SYBAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_SYBAAA_DAILY												= "SYBAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYCAA_DAILY												= "SYCAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYCAA_PLUS_DAILY											= "SYCAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_SYCAAA_DAILY												= "SYCAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYNAA_DAILY												= "SYNAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYNAA_PLUS_DAILY											= "SYNAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_SYNAAA_DAILY												= "SYNAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYPAA_DAILY												= "SYPAA(D)";
        public const string TERMINAL_FIMMDA_STRING_SYPAA_PLUS_DAILY											= "SYPAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_SYPAAA_DAILY												= "SYPAAA(D)";
        /// <summary>
        /// Monthly spread curve symbols in the same form, ending (M).
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_SZPA_MONTHLY												= "SZPA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPBBB_MONTHLY												= "SYPBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCA_PLUS_MONTHLY											= "SYCA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCA_MINUS_MONTHLY											= "SYCA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNAA_MINUS_MONTHLY										= "SYNAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPAA_MINUS_MONTHLY										= "SZPAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBAAA_MONTHLY												= "SYBAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPAAA_MONTHLY												= "SZPAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBAA_MINUS_MONTHLY										= "SYBAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPA_PLUS_MONTHLY											= "SYPA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPBBB_MONTHLY												= "SZPBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNBBB_PLUS_MONTHLY										= "SYNBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNAA_MINUS_MONTHLY										= "SZNAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBA_MINUS_MONTHLY											= "SZBA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNAA_PLUS_MONTHLY										= "SYNAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBAA_PLUS_MONTHLY										= "SYBAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNBBB_MONTHLY												= "SZNBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPBBB_PLUS_MONTHLY										= "SZPBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPA_MINUS_MONTHLY											= "SZPA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPAA_MONTHLY												= "SZPAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPAAA_MONTHLY												= "SYPAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCAA_MINUS_MONTHLY										= "SYCAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCA_MONTHLY												= "SZCA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCBBB_MINUS_MONTHLY										= "SYCBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBA_MONTHLY												= "SZBA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBAA_MONTHLY												= "SZBAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPAA_MONTHLY												= "SYPAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBAA_MINUS_MONTHLY										= "SZBAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNBBB_MONTHLY												= "SYNBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCA_MINUS_MONTHLY											= "SZCA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBBBB_MONTHLY												= "SYBBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPBBB_PLUS_MONTHLY										= "SYPBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNA_MINUS_MONTHLY											= "SYNA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNBBB_MINUS_MONTHLY										= "SYNBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCBBB_PLUS_MONTHLY										= "SZCBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPA_PLUS_MONTHLY											= "SZPA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPA_MINUS_MONTHLY											= "SYPA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBBBB_MINUS_MONTHLY										= "SYBBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBAA_PLUS_MONTHLY										= "SZBAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNA_PLUS_MONTHLY											= "SZNA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBA_PLUS_MONTHLY											= "SYBA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNAA_MONTHLY												= "SZNAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBBBB_MONTHLY												= "SZBBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNA_MONTHLY												= "SYNA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBBBB_PLUS_MONTHLY										= "SZBBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCAA_MINUS_MONTHLY										= "SZCAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCBBB_PLUS_MONTHLY										= "SYCBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNBBB_PLUS_MONTHLY										= "SZNBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPA_MONTHLY												= "SYPA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCAA_MONTHLY												= "SZCAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPAA_PLUS_MONTHLY										= "SYPAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCBBB_MONTHLY												= "SZCBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNAA_PLUS_MONTHLY										= "SZNAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCAA_MONTHLY												= "SYCAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCAAA_MONTHLY												= "SYCAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNBBB_MINUS_MONTHLY										= "SZNBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCA_PLUS_MONTHLY											= "SZCA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBA_PLUS_MONTHLY											= "SZBA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNA_PLUS_MONTHLY											= "SYNA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCAA_PLUS_MONTHLY										= "SZCAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPBBB_MINUS_MONTHLY										= "SYPBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNAA_MONTHLY												= "SYNAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCA_MONTHLY												= "SYCA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPAA_PLUS_MONTHLY										= "SZPAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBBBB_PLUS_MONTHLY										= "SYBBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNA_MONTHLY												= "SZNA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBBBB_MINUS_MONTHLY										= "SZBBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBA_MINUS_MONTHLY										= "SYBA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNA_MINUS_MONTHLY											= "SZNA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCAA_PLUS_MONTHLY										= "SYCAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_SYNAAA_MONTHLY												= "SYNAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZNAAA_MONTHLY												= "SZNAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYPAA_MINUS_MONTHLY										= "SYPAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZBAAA_MONTHLY												= "SZBAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCBBB_MINUS_MONTHLY										= "SZCBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SZCAAA_MONTHLY												= "SZCAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYCBBB_MONTHLY												= "SYCBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_SZPBBB_MINUS_MONTHLY										= "SZPBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBA_MONTHLY												= "SYBA(M)";
        public const string TERMINAL_FIMMDA_STRING_SYBAA_MONTHLY												= "SYBAA(M)";
        public const string TERMINAL_FIMMDA_STRING_PARYIELD													= "PARYIELD";
        /// <summary>
        /// Forex volatility display strings.
        /// </summary>
        public const string TERMINAL_FOREX_STRING_FEDAIRISKVAR										= "FEDAI RISK VAR";
        public const string TERMINAL_FOREX_STRING_FEDAIOPT25FLY										= "FEDAI OPT 25 FLY";
        public const string TERMINAL_FOREX_STRING_FEDAIOPTATMVOLS										= "FEDAI OPT ATM VOLS";
        public const string TERMINAL_FOREX_STRING_COMPOPTATMVOLS										= "COMP OPT ATM VOLS";
        public const string TERMINAL_FOREX_STRING_FEDAIOPT25RR										= "FEDAI OPT 25 RR";


        #region

        /// <summary>
        /// Monthly and daily yield-curve symbols by sector letter and rating. "+" and "-" are part
        /// of the key text.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_YCCA_MONTHLY										= "YCCA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCA_POSITIVE_MONTHLY								= "YCCA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCA_NEGATIVE_MONTHLY								= "YCCA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCAA_DAILY										= "YCCAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCCAA_MONTHLY										= "YCCAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCAA_POSITIVE_DAILY								= "YCCAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_YCCAA_POSITIVE_MONTHLY								= "YCCAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCAA_NEGATIVE_MONTHLY								= "YCCAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCAAA_DAILY										= "YCCAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCCAAA_MONTHLY										= "YCCAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCBBB_MONTHLY										= "YCCBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCBBB_POSITIVE_MONTHLY							= "YCCBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCCBBB_NEGATIVE_MONTHLY							= "YCCBBB-(M)";

        /// <summary>
        /// The same pattern, with sector letter B.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_YCBA_MONTHLY										= "YCBA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBA_POSITIVE_MONTHLY								= "YCBA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBA_NEGATIVE_MONTHLY								= "YCBA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBAA_DAILY										= "YCBAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCBAA_MONTHLY										= "YCBAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBAA_POSITIVE_DAILY								= "YCBAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_YCBAA_POSITIVE_MONTHLY								= "YCBAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBAA_NEGATIVE_MONTHLY								= "YCBAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBAAA_DAILY										= "YCBAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCBAAA_MONTHLY										= "YCBAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBBBB_MONTHLY										= "YCBBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBBBB_POSITIVE_MONTHLY							= "YCBBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCBBBB_NEGATIVE_MONTHLY							= "YCBBBB-(M)";

        /// <summary>
        /// The same pattern, with sector letters N and P.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_YCNA_MONTHLY										= "YCNA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNA_POSITIVE_MONTHLY								= "YCNA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNA_NEGATIVE_MONTHLY								= "YCNA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNAA_DAILY										= "YCNAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCNAA_MONTHLY										= "YCNAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNAA_POSITIVE_DAILY								= "YCNAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_YCNAA_POSITIVE_MONTHLY								= "YCNAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNAA_NEGATIVE_MONTHLY								= "YCNAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNAAA_DAILY										= "YCNAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCNAAA_MONTHLY										= "YCNAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNBBB_MONTHLY										= "YCNBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNBBB_POSITIVE_MONTHLY							= "YCNBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCNBBB_NEGATIVE_MONTHLY							= "YCNBBB-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPA_MONTHLY										= "YCPA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPA_POSITIVE_MONTHLY								= "YCPA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPA_NEGATIVE_MONTHLY								= "YCPA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPAA_DAILY										= "YCPAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCPAA_MONTHLY										= "YCPAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPAA_POSITIVE_DAILY								= "YCPAA+(D)";
        public const string TERMINAL_FIMMDA_STRING_YCPAA_POSITIVE_MONTHLY								= "YCPAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPAA_NEGATIVE_MONTHLY								= "YCPAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPAAA_DAILY										= "YCPAAA(D)";
        public const string TERMINAL_FIMMDA_STRING_YCPAAA_MONTHLY										= "YCPAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPBBB_MONTHLY										= "YCPBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPBBB_POSITIVE_MONTHLY							= "YCPBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_YCPBBB_NEGATIVE_MONTHLY							= "YCPBBB-(M)";

        /// <summary>
        /// Zero-coupon versions, monthly only.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_ZCCA_MONTHLY										= "ZCCA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCA_POSITIVE_MONTHLY								= "ZCCA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCA_NEGATIVE_MONTHLY								= "ZCCA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCAA_MONTHLY										= "ZCCAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCAA_POSITIVE_MONTHLY								= "ZCCAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCAA_NEGATIVE_MONTHLY								= "ZCCAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCAAA_MONTHLY										= "ZCCAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCBBB_MONTHLY										= "ZCCBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCBBB_POSITIVE_MONTHLY							= "ZCCBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCCBBB_NEGATIVE_MONTHLY							= "ZCCBBB-(M)";

        /// <summary>
        /// Zero-coupon, sector B.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_ZCBA_MONTHLY										= "ZCBA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBA_POSITIVE_MONTHLY								= "ZCBA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBA_NEGATIVE_MONTHLY								= "ZCBA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBAA_MONTHLY										= "ZCBAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBAA_POSITIVE_MONTHLY								= "ZCBAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBAA_NEGATIVE_MONTHLY								= "ZCBAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBAAA_MONTHLY										= "ZCBAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBBBB_MONTHLY										= "ZCBBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBBBB_POSITIVE_MONTHLY							= "ZCBBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCBBBB_NEGATIVE_MONTHLY							= "ZCBBBB-(M)";

        /// <summary>
        /// Zero-coupon, sector N.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_ZCNA_MONTHLY										= "ZCNA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNA_POSITIVE_MONTHLY								= "ZCNA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNA_NEGATIVE_MONTHLY								= "ZCNA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNAA_MONTHLY										= "ZCNAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNAA_POSITIVE_MONTHLY								= "ZCNAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNAA_NEGATIVE_MONTHLY								= "ZCNAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNAAA_MONTHLY										= "ZCNAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNBBB_MONTHLY										= "ZCNBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNBBB_POSITIVE_MONTHLY							= "ZCNBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCNBBB_NEGATIVE_MONTHLY							= "ZCNBBB-(M)";

        /// <summary>
        /// Zero-coupon, sector P.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_ZCPA_MONTHLY										= "ZCPA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPA_POSITIVE_MONTHLY								= "ZCPA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPA_NEGATIVE_MONTHLY								= "ZCPA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPAA_MONTHLY										= "ZCPAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPAA_POSITIVE_MONTHLY								= "ZCPAA+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPAA_NEGATIVE_MONTHLY								= "ZCPAA-(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPAAA_MONTHLY										= "ZCPAAA(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPBBB_MONTHLY										= "ZCPBBB(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPBBB_POSITIVE_MONTHLY							= "ZCPBBB+(M)";
        public const string TERMINAL_FIMMDA_STRING_ZCPBBB_NEGATIVE_MONTHLY							= "ZCPBBB-(M)";

        #endregion

        /// <summary>
        /// Treasury bill symbols, daily and monthly.
        /// </summary>
        public const string TERMINAL_FIMMDA_STRING_TB_DAILY											= "TB(D)";
        public const string TERMINAL_FIMMDA_STRING_TB_MONTHLY											= "TB(M)";
        public const string TERMINAL_FIMMDA_STRING_CP													= "CP";
        public const string TERMINAL_FIMMDA_STRING_MIOCS												= "MIOCS";
        public const string TERMINAL_FIMMDA_STRING_MIOIS												= "MIOIS";

        /// <summary>
        /// Money market labels. CP and FI-CB text equals the FIMMDA and general-feed values.
        /// </summary>
        public const string TERMINAL_MONEY_MARKET_STRING_CP													= "CP";
        public const string TERMINAL_MONEY_MARKET_STRING_TM													= "TM";
        public const string TERMINAL_MONEY_MARKET_STRING_CD													= "CD";
        public const string TERMINAL_MONEY_MARKET_STRING_OIS													= "OIS";
        public const string TERMINAL_MONEY_MARKET_STRING_FICB													= "FI-CB";

		/// <summary>
		/// Curve kind selector: 1 for forward, 2 for yield.
		/// </summary>
		public  const int TERMINAL_FORWARD_CURVE = 1;
		public const int TERMINAL_YEILD_CURVE = 2;


        #endregion
        #endregion //NDEWDM
        #region // DGCX Profile Token Position
        /// <summary>
        /// Defines the FAOSymbol for the Profile response type
        /// </summary>
        public const int LORVADEX_PROFILE_DGCX_IDENTIFIER_OF_UNDERLYING_POSITION = 4;
        /// <summary>
        /// DGCX profile follows the common futures layout: underlying 4, expiry 5, strike 6, option
        /// type 7.
        /// </summary>
        public const int LORVADEX_PROFILE_DGCX_EXPIRY_DATE_POSITION = 5;
        public const int LORVADEX_PROFILE_DGCX_STRIKE_PRICE_POSITION = 6;
        public const int LORVADEX_PROFILE_DGCX_OPTION_TYPE_POSITION = 7;

		/// <summary>
		/// DGCX F&amp;O profile uses another layout: unique ID 3, symbol 4, expiry 6, strike 7.
		/// Index 5 is not named.
		/// </summary>
		public const int LORVADEX_PROFILE_DGCX_FNO_UNIQUE_IDENTIFIER_POSITION = 3;
		public const int LORVADEX_PROFILE_DGCX_FNO_SYMBOL_POSITION = 4;
		public const int LORVADEX_PROFILE_DGCX_FNO_EXPIRY_DATE_POSITION = 6;
		public const int LORVADEX_PROFILE_DGCX_FNO_STRIKE_PRICE_POSITION = 7;
        #endregion // DGCX Profile Token Position

		/// <summary>
		/// DGCX broadcast is the profile layout minus one: underlying 3 through option type 6.
		/// </summary>
		public const int LORVADEX_BROADCAST_DGCX_EXPIRY_DATE_POSITION = 4;
        public const int LORVADEX_BROADCAST_DGCX_STRIKE_PRICE_POSITION = 5;
		public const int LORVADEX_BROADCAST_DGCX_IDENTIFIER_OF_UNDERLYING_POSITION = 3;
		public const int LORVADEX_BROADCAST_DGCX_OPTION_TYPE_POSITION = 6;

		/// <summary>
		/// DGCX F&amp;O broadcast has unique ID 3 and symbol 4. These are the same numbers as its
		/// profile entries, not shifted by one.
		/// </summary>
		public const int LORVADEX_BROADCAST_DGCX_FNO_UNIQUE_IDENTIFIER_POSITION	= 3;
		public const int LORVADEX_BROADCAST_DGCX_FNO_SYMBOL_POSITION				= 4;

		/// <summary>
		/// DGCX event time-and-sales uses the shared header, then underlying 3, expiry 4, strike 5,
		/// option 6.
		/// </summary>
		public const int LORVADEX_EVENT_TIMESELLS_DGCX_FTCODE_POSITION = 2;
        public const int LORVADEX_EVENT_TIMESELLS_DGCX_UNDERLYINGIDENTITY_POSITION = 3;
		public const int LORVADEX_EVENT_TIMESELLS_DGCX_EXPIRY_POSITION = 4;
        public const int LORVADEX_EVENT_TIMESELLS_DGCX_STRIKE_PRICE_POSITION = 5;
		public const int LORVADEX_EVENT_TIMESELLS_DGCX_OPTION_TYPE_POSITION = 6;

		/// <summary>
		/// The F&amp;O event variant reuses indexes 3 and 4 for unique ID and symbol.
		/// </summary>
		public const int LORVADEX_EVENT_TIMESELLS_DGCX_FNO_UNIQUE_IDENTIFIER_POSITION			= 3;
		public const int LORVADEX_EVENT_TIMESELLS_DGCX_FNO_SYMBOL_POSITION						= 4;
        
        // DGCX Segment
		/// <summary>
		/// Defines the DGCX segment name.
		/// </summary>
        public const string LORVADEX_SEGMENT_DGCX = "DGCX";

        #region // NMCE Instrument Type

        /// <summary>
        /// NMCE instrument types, matching LORVADEX_INSTRUMENT_NMCE_FAO and SPOT.
        /// </summary>
        public const string LORVADEX_INSTRUMENT_NMCE_NMCEFAO			= "F&O";
        public const string LORVADEX_INSTRUMENT_NMCE_NMCESPOT		= "SPOT";
        #endregion

		/// <summary>
		/// DGCX instrument types. "COM", "FUTCOM" and "OPTCOM" are distinct from the generic
		/// "F&amp;O".
		/// </summary>
		public const string LORVADEX_INSTRUMENT_DGCX_COM				= "COM";
		public const string LORVADEX_INSTRUMENT_DGCX_FUTCOM			= "FUTCOM";
		public const string LORVADEX_INSTRUMENT_DGCX_OPTCOM			= "OPTCOM";
		public const string LORVADEX_INSTRUMENT_DGCX_FAO				= "F&O";
		public const string LORVADEX_INSTRUMENT_GBOT_FAO				= "F&O";
		public const string LORVADEX_INSTRUMENT_BFX_FAO				= "F&O";		
        // DGCX Instrument Type        
		public const string LORVADEX_INSTRUMENT_DGCX_DGCXFUTURE		= "F&O";
		public const string LORVADEX_INSTRUMENT_DGCX_DGCXSPOT		= "SPOT";

		/// <summary>
		/// Window names for profile-based portfolio views.
		/// </summary>
		public const string TERMINAL_PROFILE_BASED_MUTUAL_FUND_PORTFOLIO_STRING	=	"CFrmProfileBasedMutualFund";
		public const string TERMINAL_PROFILE_BASED_INSURANCE_PORTFOLIO_STRING	=	"CFrmProfileBasedInsurance";
        public const string TERMINAL_PROFILE_BASED_MUTUAL_FUND_DATA = "CFrmPortfolioDashboard";
        public const string TERMINAL_PROFILE_BASED_MARKET_WIDE_OPEN_POSITION    =   "CFrmMarketWideOpenPosition";
        public const string TERMINAL_EQUITIES_BSE_ANNOUNCEMENTS_ONLINE_STRING = "CFrmBSEAnnouncementOnline";

        public const string LORVADEX_INSTRUMENT_NAME_DCE_FUTURE = "FUTURE";
        public const string LORVADEX_INSTRUMENT_NAME_DCE_OPTION = "OPTION";
        /// <summary>
        /// Maximum length of a ticker spread symbol.
        /// </summary>
        public const int INFOFEED_TICKER_SPREAD_SYMBOl_LEN = 500;

        //CSE
        public const string LORVADEX_CSE_NON_VOTING_SHARES = "NON-VOTING SHARES";
        public const string LORVADEX_CSE_ORDINARY_SHARES = "ORDINARY SHARES";
        public const string LORVADEX_CSE_INDEX = "INDEX";

        /// <summary>
        /// Tokens for building screener filter expressions.
        /// </summary>
        public const string TERMINAL_AND_STRING = "AND";
        public const string TERMINAL_OR_STRING = "OR";
        public const string TERMINAL_OPENING_BRACES_STRING = "(";
        public const string TERMINAL_CLOSING_BRACES_STRING = ")";

        /// <summary>
        /// Predefined watch names: exchange, "FUT", then the month label.
        /// </summary>
        public const string TERMINAL_PREDEFINED_NSE_NEAR = "NSE FUT NEAR";
        public const string TERMINAL_PREDEFINED_NSE_NEXT = "NSE FUT NEXT";
        public const string TERMINAL_PREDEFINED_NSE_FAR = "NSE FUT FAR";

        public const string TERMINAL_PREDEFINED_NIFTY50_FUT_NEAR = "NIFTY50 FUT NEAR";
        public const string TERMINAL_PREDEFINED_NIFTY50_FUT_NEXT = "NIFTY50 FUT NEXT";
        public const string TERMINAL_PREDEFINED_NIFTY50_FUT_FAR = "NIFTY50 FUT FAR";

        public const string TERMINAL_PREDEFINED_MCX_NEAR = "MCX FUT NEAR";
        public const string TERMINAL_PREDEFINED_MCX_NEXT = "MCX FUT NEXT";
        public const string TERMINAL_PREDEFINED_MCX_FAR = "MCX FUT FAR";

        /// <summary>
        /// MCXSE derivatives reuse the MCX texts, so the name alone does not show the segment.
        /// </summary>
        public const string TERMINAL_PREDEFINED_MCXSE_DER_NEAR = "MCX FUT NEAR";
        public const string TERMINAL_PREDEFINED_MCXSE_DER_NEXT = "MCX FUT NEXT";
        public const string TERMINAL_PREDEFINED_MCXSE_DER_FAR = "MCX FUT FAR";

        public const string TERMINAL_PREDEFINED_NCDEX_NEAR = "NCDEX FUT NEAR";
        public const string TERMINAL_PREDEFINED_NCDEX_NEXT = "NCDEX FUT NEXT";
        public const string TERMINAL_PREDEFINED_NCDEX_FAR = "NCDEX FUT FAR";

        /// <summary>
        /// A ".M" or ".N" suffix marks the variant lists.
        /// </summary>
        public const string TERMINAL_PREDEFINED_MCXSE_M_NEAR = "MCX FUT NEAR.M";
        public const string TERMINAL_PREDEFINED_MCXSE_M_NEXT = "MCX FUT NEXT.M";
        public const string TERMINAL_PREDEFINED_MCX_M_FAR = "MCX FUT FAR.M";

        /// <summary>
        /// NCDEX variant with the ".N" suffix.
        /// </summary>
        public const string TERMINAL_PREDEFINED_NCDEX_N_NEAR = "NCDEX FUT NEAR.N";
        public const string TERMINAL_PREDEFINED_NCDEX_N_NEXT = "NCDEX FUT NEXT.N";
        public const string TERMINAL_PREDEFINED_NCDEX_N_FAR = "NCDEX FUT FAR.N";

        //Equities_Screener
        public const string TERMINAL_EQUITIES_SCREENER_DAILY_PRICE_TREND_STRING   = "CFrmDailyPriceTrend";
        public const string TERMINAL_EQUITIES_SCREENER_TECHNICAL_STRING   = "CFrmTechnical";
        public const string TERMINAL_EQUITIES_SCREENER_INDEX_TREND = "CFrmIndexTrend";
        //Derivatives Pivot Point Report
        public const string TERMINAL_FAO_PIVOT_POINT_REPORT = "CFrmFAOPivotPointReport";
        public const string TERMINAL_COMMODITY_PIVOT_POINT_REPORT = "CFrmCommodityPivotPoint";
        public const string TERMINAL_STRATEGEY_OPTIMIZER = "FrmStrategyOptimizer";
        /// <summary>
        /// Maximum length of a custom-index ticker symbol.
        /// </summary>
        public const int INFOFEED_TICKER_CUSTOMINDEX_SYMBOl_LEN = 500;
		// Defines the Instrument Token Position in the Brodcast.txt file.
		public const int LORVADEX_BROADCAST_DCE_EXCHANGE_SYMBOL_POSITION  = 3;

        #endregion // Masters Constants
        #endregion //constants

        /// <summary>
        /// Token indexes of a download message: data type 0, file name 1, file offset 2.
        /// </summary>
        public enum DownloadMsgCode : int
        {
            TERMINAL_DOWNLOAD_DATA_TYPE = 0,
            TERMINAL_DOWNLOAD_FILE_NAME = 1,
            TERMINAL_DOWNLOAD_FILE_OFFSET = 2,
        }

        /// <summary>
        /// Help mode selector: 1 for static help, 2 for online help.
        /// </summary>
        public enum HelpMsgCode : int
        {
            TERMINAL_STATIC_HELP = 1,
            TERMINAL_ONLINE_HELP = 2,
        }
	}
}
