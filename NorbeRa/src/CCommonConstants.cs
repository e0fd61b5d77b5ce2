/*
 * Gathers the program's shared literals into one class: short result flags, log and master file
 * names, exchange names and symbol suffixes, fixed field lengths for feed records, display labels
 * for market-watch, quote and tick columns, numeric column ids, and enums for feed segments,
 * instrument kinds and log file categories. Nearly every member is const, so the compiler copies
 * its value into each place that uses it, and code in other assemblies keeps the old value until
 * it is rebuilt. The exceptions are fields read or changed at run time: statics such as the
 * startup path, the time offset and record counts, plus five instance fields that start at -1. The
 * only outside call is the read of Application.StartupPath during static initialisation, which is
 * why System.Windows.Forms is imported.
 */
using System;
using System.Windows.Forms;

using NorbeRa;

namespace NorbeRa 
{
    /// <summary>
    /// Neither static nor sealed, so it can be instantiated; an instance is needed only to reach
    /// the five position fields near the enums, since every const, enum and static member is
    /// reached through the type name.
    /// </summary>
    public class CCommonConstants
    {	
        /// <summary>
        /// SUCCESS1 and FALSE both equal 0, and FAILURE1 is -1, so a short holding 0 reads as
        /// success under one pair and as false under the other; code comparing a result has to know
        /// which convention produced it.
        /// </summary>
        public const short SUCCESS1							=   0;
        public const short FAILURE1							=  -1;	
        /// <summary>
        /// These are short values, not bool, and they compile as ordinary members because C#'s bool
        /// literals are lowercase; any short other than 0 or 1 matches neither of them.
        /// </summary>
        public const short FALSE							=   0;
        public const short TRUE								=   1;

        public const string TERMINAL_FILE_NAME_DATALAYER	        =  "CDataLayer";
        /// <summary>
        /// Starts with a backslash and no drive letter, so Windows resolves it from the root of the
        /// current drive; the two OS-specific variants below are fully qualified on C: and add a
        /// BriroDor_Log folder before Excel_ErrorLog.
        /// </summary>
        public const string LORVADEX_ERROR_LOG_PATH		        =  "\\Program Files\\LorvaDex\\MarketViewTerminal\\Excel_ErrorLog";
        /// <summary>
        /// Points under Program Files (x86), the folder Windows uses for 32-bit programs on a
        /// 64-bit system; picking between this path and the 32-bit one below is left to the code
        /// that uses them.
        /// </summary>
        public const string LORVADEX_ERROR_LOG_PATH_64BIT_OS	    =  "C:\\Program Files (x86)\\LorvaDex\\MarketViewTerminal\\BriroDor_Log\\Excel_ErrorLog";
        public const string LORVADEX_ERROR_LOG_PATH_32BIT_OS	    =  "C:\\Program Files\\LorvaDex\\MarketViewTerminal\\BriroDor_Log\\Excel_ErrorLog";
        /// <summary>
        /// Holds no path separator, so it only locates something once combined with a base
        /// directory.
        /// </summary>
        public const string LORVADEX_MASTERS_LOG_PATH		    =  "MarketViewTerminalMasters";
        /// <summary>
        /// Ends in .cs, like TERMINAL_FILE_NAME_TP_CONTRIBUTORS_SCRIPINFO further down, while every
        /// master name in this class has either no extension or .dat.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CDATARECEIVED_INFO	=  "CDataRecieved.cs";

        /// <summary>
        /// The exchange master names in this block carry no extension, while the TP contributors,
        /// international forex and DGCX names below already end in .dat; appending .dat to every
        /// name alike would turn, for example, DGCXFAOScripMaster.dat into
        /// DGCXFAOScripMaster.dat.dat.
        /// </summary>
        public const string NSE_FAO_SCRIP_MASTER_FILE_NAME			=  "NSEFAOScripMaster";
        public const string NSE_INDEX_MASTER_FILE_NAME				=  "NSEIndexMaster";
        /// <summary>
        /// The value does not follow the exchange-based pattern of its neighbours, so searching the
        /// master values for BSE will not find it.
        /// </summary>
        public const string BSEEQ_INDEX_MASTER_FILE_NAME			=  "GarnoTecMaster";
        public const string NSE_EQ_SCRIP_MASTER_FILE_NAME			=  "NSEEQScripMaster";
        public const string NSE_OPTIONS_SCRIP_MASTER_FILE_NAME		=  "NSEOptionsScripMaster";
        public const string MCX_FAO_SCRIP_MASTER_FILE_NAME			=  "MCXFAOScripMaster";
        public const string MCX_SPOT_SCRIP_MASTER_FILE_NAME			=  "MCXSpotScripMaster";
        public const string MCX_INDEX_MASTER_FILE_NAME				=  "MCXIndexMaster";
        public const string MCXSE_INDEX_MASTER_FILE_NAME			=  "MCXSXIndexMaster";
        public const string NCDEX_FAO_SCRIP_MASTER_FILE_NAME		=  "NCDEXFAOScripMaster";
        public const string BSEEQ_SCRIP_MASTER_FILE_NAME			=  "BSEEQScripMaster";
        public const string COMEX_SCRIP_MASTER_FILE_NAME			=  "COMEXScripMaster";
        public const string NYMEX_SCRIP_MASTER_FILE_NAME			=  "NYMEXScripMaster";
        public const string TERMINAL_MF_SCRIP_MASTER_FILE_NAME		=  "MFScripMaster";
        public const string NCX_FAO_SCRIP_MASTER_FILE_NAME			=  "NCXFAOScripMaster";

        /// <summary>
        /// Every value in this group ends in .dat; the values are not always spelled like the
        /// constant names, for example the FOREXTDR name holds a value with TDR and the FOREXMIFOR
        /// name holds one with Mifor.
        /// </summary>
        public const string TP_CONTRIBUTORS_SPOT_SCRIP_MASTER_FILE_NAME					= "TPContributorsSpotScripMaster.dat";
        public const string TP_CONTRIBUTORS_FOREXTDR_SCRIP_MASTER_FILE_NAME				= "TPContributorsTDRScripMaster.dat";
        public const string TP_CONTRIBUTORS_FWD_SCRIP_MASTER_FILE_NAME					= "TPContributorsFWDScripMaster.dat";
        public const string TP_CONTRIBUTORSFOREX_FOREX_SCRIP_MASTER_FILE_NAME			= "TPContributorsFOREXScripMaster.dat";
        public const string TP_CONTRIBUTORS_CROSSCURRENCY_SCRIP_MASTER_FILE_NAME		= "TPContributorsCrossCurrencyScripMaster.dat";
        public const string TP_CONTRIBUTORS_FOREXMIFOR_SCRIP_MASTER_FILE_NAME			= "TPContributorsMiforScripMaster.dat";
        public const string TP_CONTRIBUTORS_FOREX_MIOIS_SCRIP_MASTER_FILE_NAME			= "TPContributorsMioisScripMaster.dat";
        /// <summary>
        /// Ends in .cs rather than .dat, so it follows a different naming rule from the TP
        /// contributors masters grouped with it.
        /// </summary>
        public const string TERMINAL_FILE_NAME_TP_CONTRIBUTORS_SCRIPINFO				= "TPContributorsScripInfo.cs";

        public const string INTL_FOREX_FWD_SCRIP_MASTER_FILE_NAME			= "IntlFOREXFwdScripMaster.dat";
        public const string INTL_FOREX_SPOT_SCRIP_MASTER_FILE_NAME			= "IntlFOREXSpotScripMaster.dat";
		/// <summary>
		/// The only exchange master name in this class that carries .dat; the NSE, MCX, NCDEX, BSE,
		/// COMEX, NYMEX and NCX masters above have none.
		/// </summary>
		public const string DGCX_FAO_SCRIP_MASTER_FILE_NAME	        		= "DGCXFAOScripMaster.dat";
						
        public const string TERMINAL_SYMBOL_USDINRCOMP						= "USDINRCOMP";
        public const string LORVADEX_LOCAL_CONFIG_XML_FILE_NAME			= "LocalClientConfig.xml";
        /// <summary>
        /// Every string ending in #.NSE also ends in .NSE, so a suffix test has to check
        /// LORVADEX_HASH_DOT_NSE before LORVADEX_DOT_NSE or the hash form is taken for the plain
        /// one; ABC#.NSE, for example, passes both EndsWith tests.
        /// </summary>
        public const string LORVADEX_DOT_NSE								=  ".NSE";
        public const string LORVADEX_HASH_DOT_NSE						=  "#.NSE";
        /// <summary>
        /// The MCX-SX suffix is .SX, not a dot before the exchange name, so neither can be produced
        /// from the other by adding or removing a dot.
        /// </summary>
        public const string LORVADEX_DOT_MCX_SE							=  ".SX";
        public const string LORVADEX_DOT_MF								=  ".MF";
        public const string LORVADEX_SEPERATOR_DOUBLEAT					=  "@@";
        /// <summary>
        /// Declared as char so it can go straight into String.Split; splitting X|Y|Z on it yields
        /// three parts, and an empty piece appears wherever two bars meet.
        /// </summary>
        public const char INFOFEED_KEY_DELIMITER							=  '|';
        public const char LORVADEX_SEPERATOR_DASH						=  '-';
        /// <summary>
        /// A char, so it compares equal to the character N but not to a one-letter string without
        /// conversion.
        /// </summary>
        public const char TERMINAL_MARKET_TYPE_NORMAL						=  'N';	
        public const string TERMINAL_EXCEL_WATCH_TITLE						=  "Excel Watch";
        public const string TERMINAL_QUICK_WATCH_TITLE						=  "Quick Watch";

        /// <summary>
        /// Exchange names used as plain text; most suffix constants add a leading dot, as NSE and
        /// .NSE or MF and .MF, but FOREX pairs with .FX and MCX-SX with .SX.
        /// </summary>
        public const string LORVADEX_SYMBOL_NSE							=  "NSE";
        public const string LORVADEX_SYMBOL_BSE							=  "BSE";
        public const string LORVADEX_SYMBOL_NCDEX						=  "NCDEX";
        public const string LORVADEX_SYMBOL_MCX							=  "MCX";
        /// <summary>
        /// Contains the dash that LORVADEX_SEPERATOR_DASH names, so splitting a key on '-' breaks
        /// this exchange name into two parts.
        /// </summary>
        public const string LORVADEX_SYMBOL_MCXSX						=  "MCX-SX";
        public const string LORVADEX_SYMBOL_FOREX						=  "FOREX";
        public const string LORVADEX_SYMBOL_COMEX						=  "COMEX";
        public const string LORVADEX_SYMBOL_NYMEX						=  "NYMEX";
		public const string LORVADEX_SYMBOL_DGCX							=  "DGCX";
        public const string LORVADEX_SYMBOL_MF							=  "MF";
        public const string LORVADEX_DOT_FX								=  ".FX";
        public const string LORVADEX_DOT_COMEX							=  ".COMEX";
        public const string LORVADEX_DOT_NYMEX							=  ".NYMEX";
				
        /// <summary>
        /// Both the NSE and BSE series constants hold EQ, so comparing a series string with either
        /// gives the same answer and the exchange has to come from some other field; EQ is two
        /// characters, equal to LORVADEX_SERIES_LEN.
        /// </summary>
        public const string LORVADEX_SYMBOL_NSE_EQ						=  "EQ";
        public const string LORVADEX_SYMBOL_BSE_EQ						=  "EQ";
        /// <summary>
        /// The same ETH and RTH texts exist under COMEX and NYMEX names; the COMEX names are reused
        /// as members of InfoFeedCOMEXSessionIndicators below, and inside this class the
        /// unqualified name is the string while the enum member, written with its type name, is an
        /// int.
        /// </summary>
        public const string INFOFEED_COMEX_SESSION_INDICATOR_ETH			=  "ETH";
        public const string INFOFEED_COMEX_SESSION_INDICATOR_RTH			=  "RTH";

        public const string INFOFEED_NYMEX_ETH								=  "ETH";
        public const string INFOFEED_NYMEX_RTH								=  "RTH";
        /// <summary>
        /// RTH is 1 and ETH is 2, the same numbers as InfoFeedCOMEXSessionIndicators below, so a
        /// NYMEX session code and a COMEX one compare equal as ints.
        /// </summary>
        public const int INFOFEED_NYMEX_SESSION_INDICATOR_RTH				=  1;
        public const int INFOFEED_NYMEX_SESSION_INDICATOR_ETH				=  2;
        /// <summary>
        /// PA and CA are two characters, matching INFOFEED_COMEX_OPTION_TYPE_LEN.
        /// </summary>
        public const string INFOFEED_COMEX_OPTION_TYPE_PA					=  "PA";
        public const string INFOFEED_COMEX_OPTION_TYPE_CA					=  "CA";
        public const string INFOFEED_COMEX_INTRUMENT_FUTURE					=  "FUTURE";
        public const string INFOFEED_COMEX_INTRUMENT_OPTION					=  "OPTION";
        /// <summary>
        /// The NYMEX F equals the COMEX F, so a string test on this letter alone does not show
        /// which exchange the code came from.
        /// </summary>
        public const string INFOFEED_COMEX_INTRUMENT_F						=  "F";
        public const string INFOFEED_COMEX_INTRUMENT_O						=  "O";
        public const string INFOFEED_NYMEX_INTRUMENT_F						=  "F";
        /// <summary>
        /// The DGCX kinds end with a period: FUTURE., OPTION. and SPREAD. are seven characters, the
        /// value of INFOFEED_DGCX_RECORD_TYPE_LEN, while SPOT. is five; exact comparison with the
        /// generic INFOFEED_INTRUMENT_FUTURE fails because of that period.
        /// </summary>
        public const string INFOFEED_DGCX_INTRUMENT_FUTURE					=  "FUTURE.";
        public const string INFOFEED_DGCX_INTRUMENT_OPTION					=  "OPTION.";
        public const string INFOFEED_DGCX_INTRUMENT_SPREAD					=  "SPREAD.";
        public const string INFOFEED_DGCX_INTRUMENT_SPOT					=  "SPOT.";
        /// <summary>
        /// Same text as INFOFEED_INTRUMENT_FUTURES, yet the two are separate constants, so editing
        /// one leaves the other unchanged.
        /// </summary>
        public const string INFOFEED_DGCX_FNO_INTRUMENT_FUTURE				=  "FUTURES";
        /// <summary>
        /// FUTURE, OPTION and SPREAD are six characters, the value of LORVADEX_INSTRUMENT_LEN and
        /// INFOFEED_INSTRUMENT_NAME_LEN; FUTURES has seven and SPOT four.
        /// </summary>
        public const string INFOFEED_INTRUMENT_FUTURE						=  "FUTURE";
        public const string INFOFEED_INTRUMENT_OPTION						=  "OPTION";
        public const string INFOFEED_INTRUMENT_SPREAD						=  "SPREAD";
        public const string INFOFEED_INTRUMENT_SPOT							=  "SPOT";
        public const string INFOFEED_INTRUMENT_FUTURES						=  "FUTURES";
        public const string LORVADEX_TEMP_EXT							=  "";
        public const string LORVADEX_TEMP_STRING							=  "Temp";
        /// <summary>
        /// Positions 2, 3 and 4 are consecutive, so the DGCX FNO unique identifier always sits one
        /// position before the DGCX FNO symbol, and the FT code one before that.
        /// </summary>
        public const int LORVADEX_BROADCAST_FTCODE_POSITION				=  2;
        public const int LORVADEX_BROADCAST_DGCX_FNO_UNIQUE_IDENTIFIER_POSITION	=  3;
        public const int LORVADEX_BROADCAST_DGCX_FNO_SYMBOL_POSITION		=  4;

        /// <summary>
        /// The move-up text ends with a period and the move-down text does not, so the two are not
        /// built from one template.
        /// </summary>
        public const string TERMINAL_MSG_MOVE_COLUMN_UP						=  "Cannot Move Up Further.";
        public const string TERMINAL_MSG_MOVE_COLUMN_DOWN					=  "Cannot Move Down Further";

        public const string TERMINAL_MSG_ADDCOLUMNS_TO_LISTBOX				=  "Please Select The Columns To Add.";
        public const string TERMINAL_MSG_REMOVECOLUMNS_FROM_LISTBOX			=  "Please Select the Columns to Remove.";
        public const int TERMINAL_ERROR_LOG_FILE_SIZE						=  100000;
        /// <summary>
        /// Message type 1000 lies far above the terminal message types 1, 2 and 5 declared further
        /// down, so it cannot equal any of them.
        /// </summary>
        public const int LORVADEX_PREDEFINED_MKTWTCH_MESSAGE_TYPE		=  1000;
        /// <summary>
        /// Segment ids 10000 and 10001 lie outside the 1 to 60 range of InfoFeedSegmentId, so they
        /// never equal a named member; casting them to that enum still compiles but yields unnamed
        /// values.
        /// </summary>
        public const int INFOFEED_TICKER_SPREAD_SEGMENT_ID					=  10000;
        public const int INFOFEED_TICKER_SPREAD_INSTRUMENT_TYPE				=  1;
        public const int INFOFEED_TICKER_SPREAD_FTCODE						=  0;
        /// <summary>
        /// As a const int it can size an array of 50 slots, indexed 0 to 49.
        /// </summary>
        public const int INFOFEED_TICKER_SPREAD_MAX_SYMBOL_COUNT			=  50;
        public const int INFOFEED_TICKER_CUSTOMINDEX_SEGMENT_ID				=  10001;
        public const int INFOFEED_TICKER_CUSTOMINDEX_INSTRUMENT_TYPE		=  1;
        public const int INFOFEED_TICKER_CUSTOMINDEX_FTCODE					=  0;
        /// <summary>
        /// Seconds since midnight: 9 * 3600 + 15 * 60 = 32400 + 900 = 33300.
        /// </summary>
        public const int LORVADEX_NSE_SESSION_START_TIMESTAMP			=  33300; //09:15:00
        public const int LORVADEX_MCXSE_EQ_SYMBOL_LEN					=  12;

        public const int LORVADEX_COMPANYNAME_LEN						=  100;
        public const int LORVADEX_SECTORNAME_LEN							=  100;
        public const int INFOFEED_VERSION_LEN								=  11;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_EXCHANGE_SYMBOL_LEN  =  20;
        /// <summary>
        /// Written as products that the compiler folds to single values: 20 * 2 = 40, 32 * 2 = 64,
        /// 3 * 2 = 6 and 5 * 2 = 10; the exchange symbol and source lengths of 20 are not doubled.
        /// </summary>
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_COMPOSITE_SYMBOL_LEN =  20 * 2;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_DESCRIPTION_LEN		=  32 * 2;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_SOURCE_LEN           =  20;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_SOURCE_SHORT_NAME_LEN=  3 * 2;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_SHORT_SYMBOL_LEN     =  5 * 2;
        public const int INFOFEED_TPCONTRIBUTORS_FOREX_UNIQUE_SYMBOL_LEN	=  25;

        public const int INFOFEED_INTL_FOREX_SYMBOL_LEN						=	20;
        /// <summary>
        /// Defined from INFOFEED_INTL_FOREX_SYMBOL_LEN, so changing that one constant changes both,
        /// currently 20.
        /// </summary>
        public const int INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL_LEN			=	INFOFEED_INTL_FOREX_SYMBOL_LEN;
        /// <summary>
        /// Again products: 32 * 2 = 64, 50 * 2 = 100 and 3 * 2 = 6; the international forex
        /// description length therefore equals the TP contributors one.
        /// </summary>
        public const int INFOFEED_INTL_FOREX_DESCRIPTION_LEN				=	32 * 2;
        public const int INFOFEED_INTL_SOURCE_NAME_LEN						=	50 * 2;
        public const int INFOFEED_INTL_SHORT_SOURCE_NAME_LEN				=	3 * 2;
        public const int MESSAGE_LEN										=	512;
        /// <summary>
        /// Two characters each for series and option type; EQ, PA and CA all fit exactly.
        /// </summary>
        public const int LORVADEX_SERIES_LEN								=	2;
        public const int LORVADEX_OPTION_TYPE_LEN						=	2;
        public const int LORVADEX_INSTRUMENT_LEN							=	6;
        public const int LORVADEX_CURRENCY_NAME_LEN						=	25;
        public const int LORVADEX_SETTLEMENT_DEAL_TYPE					=	4;
        public const int LORVADEX_BOOK_INDICATOR_TYPE_LEN				=	4;
        public const int LORVADEX_INSTRUMENT_IDENTITY_LEN				=	20;
        public const int LORVADEX_INSTRUMENT_INDICATOR_LEN				=	4;
        public const int LORVADEX_EXCHANGE_SYMBOL_LEN					=	20;
        public const int LORVADEX_SYMBOL_DETAIL_INFO_LEN					=	100;
        public const int LORVADEX_INDEX_NAME_LEN							=	20;
        /// <summary>
        /// The ISIN length here is 100 while INFOFEED_TULLETT_ISIN_LEN is 20, so buffers sized from
        /// the two constants differ fivefold.
        /// </summary>
        public const int LORVADEX_ISIN_NO_LEN							= 	100;
        public const int LORVADEX_NSE_WDM_ISSUER_NAME_LEN				= 	30;
        public const int LORVADEX_NSE_WDM_ISSUER_DESCRIPTION_LEN			= 	50;

        public const int INFOFEED_COMEX_SYMBOL_LEN							=  20;
        public const int INFOFEED_COMEX_OPTION_TYPE_LEN						=  2;
        public const int INFOFEED_NYMEX_SYMBOL_LEN							=  20;
        public const int INFOFEED_NYMEX_OPTION_TYPE_LEN						=  2;
        /// <summary>
        /// Both INFOFEED_DGCX_OPTION_TYPE and INFOFEED_DGCX_OPTION_TYPE_LEN hold 2, as does
        /// INFOFEED_DGCX_FNO_OPTION_TYPE_LEN; they are three independent names for the same number.
        /// </summary>
        public const int INFOFEED_DGCX_OPTION_TYPE							=   2;
        public const int INFOFEED_DGCX_RECORD_TYPE_LEN						=   7;
        public const int INFOFEED_DGCX_CONTRACT_CODE_LEN					=  11;
        public const int INFOFEED_DGCX_COMMODITY_ASSET_LEN					=  11;
        public const int INFOFEED_DGCX_COMMODITY_GROUP_LEN					=  26;
        public const int INFOFEED_DGCX_OPTION_TYPE_LEN						=	2;
        public const int INFOFEED_DGCX_CONTRACT_DESC_LEN					=  26;
        public const int INFOFEED_DGCX_QUOTATION_METRIC_LEN					=  6;
        /// <summary>
        /// This group has RESERVED1 and RESERVED3 of 6 each, while the FNO group below has
        /// RESERVED1 of 2 and RESERVED2 of 5, so same-named reserved lengths differ between the two
        /// groups.
        /// </summary>
        public const int INFOFEED_DGCX_RESERVED1_LEN						=  6;
        public const int INFOFEED_DGCX_RESERVED3_LEN						=  6;
        public const int INFOFEED_DGCX_REMARKS_LEN							=  26;
        public const int INFOFEED_DGCX_DISPLAY_SYMBOL_LEN					=  30;
        public const int INFOFEED_DGCX_DESCRIPTION_LEN						=  100;
        public const int INFOFEED_DGCX_SPREAD_MONTH_LEN						=  25;
        public const int INFOFEED_DGCX_PRICE_QUOTE_UNIT_LEN					=	5;
        public const int INFOFEED_DGCX_DELIVERY_UNIT_LEN					=	5;
        /// <summary>
        /// The FNO lengths run larger than the older DGCX ones: symbol 32 against display symbol
        /// 30, identifiers 64, and group, asset, instrument name and contract description 250.
        /// </summary>
        public const int INFOFEED_DGCX_FNO_INSTRUMENT_LEN					=	15;
        public const int INFOFEED_DGCX_FNO_RESERVED1_LEN					=	2;
        public const int INFOFEED_DGCX_FNO_SYMBOL_LEN						=	32;
        /// <summary>
        /// The unique and underlying unique identifiers share 64, as do the near-month and
        /// far-month contract fields below.
        /// </summary>
        public const int INFOFEED_DGCX_FNO_UNIQUE_IDENTIFIER_LEN			=	64;
        public const int INFOFEED_DGCX_FNO_UNDERLYING_UNIQUE_IDENTIFIER_LEN	=	64;
        public const int INFOFEED_DGCX_FNO_COMMODITY_GROUP_LEN				=	250;
        public const int INFOFEED_DGCX_FNO_COMMODITY_ASSET_LEN				=	250;
        public const int INFOFEED_DGCX_FNO_NAME_OF_INSTRUMENT_NAME_LEN		=	250;
        public const int INFOFEED_DGCX_FNO_OPTION_TYPE_LEN					=	2;
        public const int INFOFEED_DGCX_FNO_INSTRUMENT_NAME_LEN				=	250;
        public const int INFOFEED_DGCX_FNO_UNDERLYING_QUANTITY_UNIT_LEN		=	10;
        public const int INFOFEED_DGCX_FNO_CONTRACT_DESCRIPTION_LEN			=	250;
        public const int INFOFEED_DGCX_FNO_RESERVED2_LEN					=	5;
        public const int INFOFEED_DGCX_FNO_NEAR_MONTH_CONTRACT_LEN			=	64;
        public const int INFOFEED_DGCX_FNO_FAR_MONTH_CONTRACT_LEN			=	64;
        public const int INFOFEED_DGCX_FNO_DELIVERY_MONTH_LEN				=	30;
        public const int INFOFEED_DGCX_FNO_DISPLAY_SYMBOL_LEN				=	32;
        public const int INFOFEED_DGCX_FNO_DESCRIPTION_LEN					=	100;
        public const int INFOFEED_DGCX_FNO_SPREAD_MONTH_LEN					=  32;

	    /// <summary>
	    /// These three LORVADEX_TULLETT lengths hold the same numbers, 100, 50 and 50, as the
	    /// INFOFEED_TULLETT constants with matching names, but they are separate constants, so a
	    /// change to one set does not carry over.
	    /// </summary>
	    public const int LORVADEX_TULLETT_INSTRUMENT_CODE_DESCRIPTION_LEN	=  100;
        public const int LORVADEX_TULLETT_COUNTRY_CODE_DESCRIPTION_LEN		=  50;
        public const int LORVADEX_TULLETT_PRODUCT_CODE_LEN					=  50;
        public const int LORVADEX_ECON_EVENT_COUNTRY_NAME_LEN				=  50;
        public const int LORVADEX_ECON_EVENT_FREQUENCY_NAME_LEN				=  50;
        public const int LORVADEX_ECON_EVENT_NAME_LEN						=  100;

        /// <summary>
        /// Delivery, trading and price quote unit lengths are all 5, the same as the DGCX price
        /// quote and delivery unit lengths above.
        /// </summary>
        public const int INFOFEED_DELIVERY_UNIT_LENGTH						=  5;
        public const int INFOFEED_INSTRUMENT_NAME_LEN						=  6;
        public const int INFOFEED_UNDERLYING_COMMODITY_LEN					=  10;
        public const int INFOFEED_OPTION_TYPE								=  2;
        public const int INFOFEED_TRADING_UNIT_LEN							=  5;
        public const int INFOFEED_PRICE_QUOTE_UNIT_LEN						=  5;
        public const int INFOFEED_TULLETT_SYMBOL_LEN						=  20;
        public const int INFOFEED_TULLETT_DESCRIPTION_LEN					=  64;
        public const int INFOFEED_TULLETT_MAX_SCRIP_DETAIL					=  10;
        public const int INFOFEED_TULLETT_MARKET_GROUP_LEN					=  2;
        public const int INFOFEED_TULLETT_MARKET_GROUP_DESCRIPTION_LEN		=  50;
        public const int INFOFEED_TULLETT_INSTRUMENT_CODE_LEN				=  3;
        public const int INFOFEED_TULLETT_INSTRUMENT_CODE_DESCRIPTION_LEN	=  100;
        public const int INFOFEED_TULLETT_STUB_LEN							=  5;
        public const int INFOFEED_TULLETT_STUB_DESCRIPTION_LEN				=  100;
        /// <summary>
        /// Currency codes take 3 characters and country codes 2, and each has a description length
        /// of 50.
        /// </summary>
        public const int INFOFEED_TULLETT_CURRENCY_CODE_LEN					=  3;
        public const int INFOFEED_TULLETT_CURRENCY_CODE_DESCRIPTION_LEN		=  50;
        public const int INFOFEED_TULLETT_COUNTRY_CODE_LEN					=  2;
        public const int INFOFEED_TULLETT_COUNTRY_CODE_DESCRIPTION_LEN		=  50;
        public const int INFOFEED_TULLETT_BASIS_CODE_LEN					=  10;
        public const int INFOFEED_TULLETT_BASIS_CODE_DESCRIPTION_LEN		=  50;
        public const int INFOFEED_TULLETT_PRODUCT_CODE_LEN					=  50;
        public const int INFOFEED_TULLETT_LONG_DESCRIPTION_LEN				=  100;
        public const int INFOFEED_TULLETT_SHORT_DESCRIPTION_LEN				=  50;
        public const int INFOFEED_TULLETT_ISIN_LEN							=  20;
        public const int INFOFEED_TULLETT_TENOR_LEN							=  20;
        public const int INFOFEED_TULLETT_RATINGS_LEN						=  50;

        /// <summary>
        /// Message types 1, 2 and 5 only; 3 and 4 have no constant here, so a switch over these
        /// three names sends them to its default branch.
        /// </summary>
        public const int	TERMINAL_TOUCHLINE_MESSAGE_TYPE				=   1;
        public const int	TERMINAL_INDEX_MESSAGE_TYPE					=   2;
        public const int	TERMINAL_ECOIND_MESSAGE_TYPE				=   5;
        /// <summary>
        /// Column header text shown on screen; several headers in this class share text, so mapping
        /// header text back to a constant cannot tell those names apart.
        /// </summary>
        public const string TERMINAL_EXCHANGE							=	"Exch.";	
        public const string TERMINAL_INSTRUMENT_TYPE					=   "Inst.";	
        public const string TERMINAL_SYMBOL_INFO						=	"Descr.";	
        public const string TERMINAL_TIME								=   "Time";	
        /// <summary>
        /// The bid labels differ in form: TERMINAL_BUY_PRICE reads Bid, TERMINAL_Bid_PRICE reads
        /// Bid Price and TERMINAL_BID_PRICE reads BidPrice; because C# names are case-sensitive,
        /// TERMINAL_Bid_PRICE and TERMINAL_BID_PRICE are two distinct members.
        /// </summary>
        public const string TERMINAL_BUY_QTY							=   "Bid Qty";		
        public const string TERMINAL_BUY_PRICE							=   "Bid";		
        public const string TERMINAL_Bid_PRICE							=   "Bid Price";	
        public const string TERMINAL_ASK								=	"Ask";		
        public const string TERMINAL_ASKQTY								=	"Ask Qty";	
        public const string TERMINAL_LAST_TRADED_PRICE					=	"LTP";							
        public const string TERMINAL_NETCHANGE							=	"NetChg";					
        public const string TERMINAL_PERCENTCHANGE						=	"%Chg";				
        public const string TERMINAL_OPEN_INTEREST						=	"OI";
        public const string TERMINAL_HIGH								=	"High";
        public const string TERMINAL_LOW								=	"Low";
        public const string TERMINAL_CLOSE								=   "Close";

        /// <summary>
        /// Differs from the short Time header above, so the two columns show different captions.
        /// </summary>
        public const string TERMINAL_LAST_TRADED_TIME					=   "Last Traded Time";
        public const string TERMINAL_PRICE_QUOTATION_UNIT				=   "PQU";
        public const string TERMINAL_EXPIRY_DATE						=   "Expiry";	
        public const string TERMINAL_SYMBOL								=	"Symbol";	
        public const string TERMINAL_SCRIPCODE							=	"Scrip Code";
        
        public const string TERMINAL_SER_GROUP							=	"Group";	
        public const string TERMINAL_STRIKE_PRICE						=   "Stk Price";	
        public const string TERMINAL_INSTRUMENT_NAME					=   "Inst. Name";

        /// <summary>
        /// Col1 to Col5 pair in number with MARKETWATCH_USER_COLUMN1 to 5, ids 130 to 134, in
        /// MarketWatch_ColoumnId.
        /// </summary>
        public const string TERMINAL_USER_COLUMN1						=   "Col1";
        public const string TERMINAL_USER_COLUMN2						=   "Col2";
        public const string TERMINAL_USER_COLUMN3						=   "Col3";
        public const string TERMINAL_USER_COLUMN4						=   "Col4";
        public const string TERMINAL_USER_COLUMN5						=   "Col5";
        /// <summary>
        /// Its text, Volume, is also the value of TERMINAL_TICKWATCH_VOL.
        /// </summary>
        public const string TERMINAL_VOLUME_IN_THOUSAND					=   "Volume";
        /// <summary>
        /// DateTime is also the value of TERMINAL_COLUMN_DTDATETIME and of the mutual fund date
        /// constant, while TERMINAL_DATE_TIME reads Date-Time with a hyphen; the enum member
        /// MarketWatch_ColoumnId.MARKETWATCH_DATE_TIME is the int 141, not this string.
        /// </summary>
        public const string MARKETWATCH_DATE_TIME						=   "DateTime";
        public const string TERMINAL_ASK_PRICE							= 	"AskPrice";
        public const string TERMINAL_BID_PRICE							=   "BidPrice";
        /// <summary>
        /// TickVolume is shared with TERMINAL_DiffInVolume and TERMINAL_TICKWATCH_DIFFINVOLUME.
        /// </summary>
        public const string TERMINAL_TICKVOLUME							= 	"TickVolume";
        public const string TERMINAL_OPEN								=	"Open";

        /// <summary>
        /// These captions add the word Price to Open, High, Low and Close, so they do not compare
        /// equal to the plain TERMINAL_OPEN or TERMINAL_HIGH texts.
        /// </summary>
        public const string TERMINAL_TULLETT_OPEN						=	"Open Price";
        public const string TERMINAL_TULLETT_HIGH						=	"High Price";
        public const string TERMINAL_TULLETT_LOW						=	"Low Price";
        public const string TERMINAL_TULLETT_CLOSE						=	"Close Price";			
        
        public const string TERMINAL_TULLETT_NETCHANGE					=	"Price NetChg";					
        public const string TERMINAL_TULLETT_PERCENTCHANGE				=   "Price %Chg";

        /// <summary>
        /// The yield captions put Yield after the word, as Open Yield, while TERMINAL_YIELD_ASK and
        /// TERMINAL_YIELD_BUY further down put it first, as Yield Ask.
        /// </summary>
        public const string TERMINAL_TULLETT_YIELD_OPEN					=	"Open Yield";
        public const string TERMINAL_TULLETT_YIELD_HIGH					=	"High Yield";
        public const string TERMINAL_TULLETT_YIELD_LOW					=	"Low Yield";
        public const string TERMINAL_TULLETT_YIELD_CLOSE				=	"Close Yield";			
        
        public const string TERMINAL_TULLETT_YIELD_NETCHANGE			=	"NetChg Yield";					
        public const string TERMINAL_TULLETT_YIELD_PERCENTCHANGE		=   "%Chg Yield";

        public const string TERMINAL_TULLETT_YIELD_ASK					=	"Ask Yield";
        public const string TERMINAL_TULLETT_YIELD_BUY					=	"Bid Yield";

        /// <summary>
        /// Differs from TERMINAL_STRIKE_PRICE only by the period, so matching a header against only
        /// one of the two forms misses the other.
        /// </summary>
        public const string TERMINAL_STRIKE_PRICE_OLD					=	"Stk. Price";
        public const string TERMINAL_OPTION_TYPE						=	"Opt. Type";
        public const string TERMINAL_INSTRUMENT_IDENTIFIER				=	"Instrument Identifier";
        public const string TERMINAL_IDENTIFIER_OF_UNDERLYING			=	"Identifier of Underlying";
        
        public const string TERMINAL_FORMAT_DDE_TIME					= 	"hh:MM:ss";
	    public const string TERMINAL_FORMAT_DDE_DATE					=	"ddmmmyyyy";

        /// <summary>
        /// SeparatorCol1 to 5 pair in number with MARKETWATCH_COLUMN_SEPARATOR1 to 5, ids 142 to
        /// 146.
        /// </summary>
        public const string TERMINAL_SEPARATOR_COLUMN1					=	"SeparatorCol1";
        public const string TERMINAL_SEPARATOR_COLUMN2					=	"SeparatorCol2";
        public const string TERMINAL_SEPARATOR_COLUMN3					=	"SeparatorCol3";
        public const string TERMINAL_SEPARATOR_COLUMN4					=	"SeparatorCol4";
        public const string TERMINAL_SEPARATOR_COLUMN5					=	"SeparatorCol5";
        /// <summary>
        /// Differ from Bid Qty and Ask Qty only by the (Crs.) suffix.
        /// </summary>
        public const string TERMINAL_BUY_QTY_Crs						=  "Bid Qty(Crs.)";
        public const string TERMINAL_ASK_QTY_Crs						=  "Ask Qty(Crs.)";

        /// <summary>
        /// ATP and WAY appear more than once: TERMINAL_WEIGHTED_AVERAGE_PRICE, TERMINAL_ATP and
        /// TERMINAL_GETQUOTE_ATP all read ATP, and TERMINAL_WEIGHTED_AVERAGE_YIELD and TERMINAL_WAY
        /// both read WAY.
        /// </summary>
        public const string TERMINAL_WEIGHTED_AVERAGE_PRICE				=   "ATP";
        public const string TERMINAL_WEIGHTED_AVERAGE_YIELD				=   "WAY";
        public const string TERMINAL_LAST_TRADE_YIELD_RATE				=   "LTY";
        /// <summary>
        /// 52WkHigh and 52WkLow reappear as TERMINAL_GETQUOTE_52_WEEK_HIGH and
        /// TERMINAL_GETQUOTE_52_WEEK_LOW, so these market-watch headers and quote labels compare
        /// equal.
        /// </summary>
        public const string TERMINAL_52_WEEK_HIGH						=   "52WkHigh";
        public const string TERMINAL_52_WEEK_LOW						=   "52WkLow";                
        public const string TERMINAL_PREVIOUS_OPEN_INTEREST				=	"Prev.OI";		
        public const string TERMINAL_NET_CHANGE_OPEN_INTEREST			=	"NetChgOI";							
        public const string TERMINAL_PERCENT_CHANGE_OPEN_INTEREST		=	"%ChgOI";					
        public const string TERMINAL_DATE_TIME							=	"Date-Time";		
				
        public const string TERMINAL_COUPON_RATE						=   "Coupon Rate";					
        public const string TERMINAL_MATURITY_DATE						=   "Maturity Date";
        public const string TERMINAL_LISTING_DATE						=   "Listing Date";		
        public const string TERMINAL_SOURCE								=   "Source";							
        public const string TERMINAL_SHORT_SYMBOL						=   "SSymbol";					
        public const string TERMINAL_SHORT_SOURCE						=   "SSource";						
        public const string TERMINAL_YIELD_ASK							=   "Yield Ask";					
        public const string TERMINAL_YIELD_BUY							=   "Yield Bid";					
        public const string TERMINAL_ATP								=   "ATP";							
        /// <summary>
        /// Value(Mln) is also the value of TERMINAL_GETQUOTE_VALUE_IN_MLN.
        /// </summary>
        public const string TERMINAL_VALUE								=   "Value(Mln)";							
        public const string TERMINAL_LTQ								=   "LTQ";							
        public const string TERMINAL_PREV_OPEN							=   "Prev Open";					
        public const string TERMINAL_PREV_HIGH							=   "Prev High";					
        public const string TERMINAL_PREV_LOW							=   "Prev Low";					
        public const string TERMINAL_PREV_VOLUME						=   "Prev Vol";					
        /// <summary>
        /// The _OLD captions differ from the current ones only by punctuation, for example Prev.
        /// Open against Prev Open and Prev.Vol against Prev Vol.
        /// </summary>
        public const string TERMINAL_PREV_OPEN_OLD						=	"Prev. Open";				
        public const string TERMINAL_PREV_HIGH_OLD						=	"Prev. High";				
        public const string TERMINAL_PREV_LOW_OLD						=	"Prev. Low";				
        public const string TERMINAL_PREV_VOLUME_OLD					=	"Prev.Vol";					
        public const string TERMINAL_NEWS_INDICATOR						=	"News Indicator";					
        public const string TERMINAL_FACE_VALUE							=   "Face Val(Rs.)";				
        public const string TERMINAL_ISSUE_DATE							=   "Issue Date";				
        public const string TERMINAL_LAST_IP_DATE						=   "Last IP Date";				
        public const string TERMINAL_NEXT_IP_DATE						=   "Next IP Date";				
        public const string TERMINAL_ISIN								=   "ISIN";						
        public const string TERMINAL_CREDIT_RATINGS						=   "Ratings";					
        public const string TERMINAL_COUPON_FREQUENCY					=   "FREQ.";						
        public const string TERMINAL_WEIGHTED_CLOSE_PRICE				=   "Weighted Close";				
        public const string TERMINAL_TYPICAL_PRICE						=   "Typical Price";				
        public const string TERMINAL_MEDIAN_PRICE						=   "Median Price";				
        public const string TERMINAL_EPSTTM								=   "EPS TTM";					
        public const string TERMINAL_BOOK_VALUE							=   "Book Val";					
        public const string TERMINAL_NO_OF_SHARES						=   "No of Shares";                
        public const string TERMINAL_NET_SALES_TTM						=   "NetSales TTM(Crs)";			
        public const string TERMINAL_WEEK52_HIGH_MSGTIMESTAMP			=   "52WkHigh Date";			
        public const string TERMINAL_WEEK52_LOW_MSGTIMESTAMP			=   "52WkLow Date";			
        public const string TERMINAL_PE_RATIO							=   "P/E Ratio";					
        public const string TERMINAL_PS_RATIO							=   "P/S Ratio";					
        public const string TERMINAL_PRICE_BOOK							=   "P/B Ratio";					
        public const string TERMINAL_MARKET_CAP							=   "M.Cap(Mln)";
        public const string TERMINAL_PERIOD								=   "Tenor";						
        public const string TERMINAL_MID_YIELD							=   "Mid Yield";					
        public const string TERMINAL_MID_PRICE							=   "Mid Price";					
        public const string TERMINAL_SETTLEMENT_DATE					=   "Settlement Date";				
        public const string TERMINAL_SETTLEMENT_PRICE					=   "Settlement Price";			
        public const string TERMINAL_PREV_SETTLEMENT_PRICE				=   "Prev Settlement Price";		
        
        public const string TERMINAL_PRODUCT_MONTH						=   "Product Month";				
        public const string TERMINAL_MARKET_LOT							=   "Market Lot";					
        public const string TERMINAL_FORECAST							=   "Forecast";					
        public const string TERMINAL_COUNTRY							=   "Country";						
        public const string TERMINAL_EVENT_TIME							=   "Event Time";					
        public const string TERMINAL_EFFECTIVE_DATE						=   "Effective Date";				
        /// <summary>
        /// WAP and WAY pair with MARKETWATCH_WAP and MARKETWATCH_WAY, ids 189 and 190, and their
        /// stems recur in the instance fields MARKETWATCH_WAP_POS and MARKETWATCH_WAY_POS.
        /// </summary>
        public const string TERMINAL_WAP								=   "WAP";							
        public const string TERMINAL_WAY								=   "WAY";							
        public const string TERMINAL_SPREAD_OVER_GSEC					=   "Spd Over GS";					
        public const string TERMINAL_GSEC_BASE_YIELD					=   "GS Base Yield";				
        public const string TERMINAL_COMPANYNAME						=   "Company";				
        public const string TERMINAL_SECTORNAME							=   "Sector";						
        public const string TERMINAL_NO_OF_TRADES						=   "No of Trades";				
        public const string TERMINAL_HEADLINE							=   "HeadLine";                
        public const string TERMINAL_PREVIOUS_ATP						=	"Prev ATP";						
        public const string TERMINAL_PREVIOUS_VALUE						=	"Prev Value(Mln)";					
        /// <summary>
        /// These previous-day captions are written without spaces, unlike Prev ATP and Prev
        /// Value(Mln) just above.
        /// </summary>
        public const string TERMINAL_PREVIOUSTOPREVIOUSDAYOI			=	"PrevToPrevOI";
        public const string TERMINAL_PREVIOUSNETCHANGEINOI				=	"PrevNetChgOI";
        public const string TERMINAL_PREVIOUSPERCENTCHANGEINOI			=   "Prev%ChgOI";
        public const string TERMINAL_PREVIOUSNETCHANGE					=	"PrevNetChg";
        public const string TERMINAL_PREVIOUSPERCENTCHANGE				=   "Prev%Chg";
        public const string TERMINAL_PREVIOUS_BETA						=	"Prev Beta";
        public const string TERMINAL_PREVIOUS_DELIVERABLE_QTY			=   "Prev Deliverable Qty";
        /// <summary>
        /// Six rolling-window captions, 30-minute and one-hour volume, ATP and OI, in the same
        /// order as column ids 209 to 214.
        /// </summary>
        public const string TERMINAL_LAST30MINSVOLUME					=	"Last30MinsVolume";
        public const string TERMINAL_30MINSVALUEATP						=	"Last30MinsATP";
        public const string TERMINAL_LAST30MINSOI						=	"Last30MinsOI";
        public const string TERMINAL_LAST1HRVOLUME						=	"Last1HrVolume";
        public const string TERMINAL_1HRVALUEATP						=	"Last1HrATP";
        public const string TERMINAL_LAST1HROI							=	"Last1HrOI";
        /// <summary>
        /// The two total traded amount captions differ only in the unit in brackets: Crs. for the
        /// general one and Mio. for forex.
        /// </summary>
        public const string TERMINAL_TOTAL_TRADED_AMOUNT				=   "TTA(Crs.)";
        public const string TERMINAL_FOREX_TOTAL_TRADED_AMOUNT			=   "TTA(Mio.)";

        public const string TERMINAL_CONTRACT_TYPE						=   "Contract Type";
        /// <summary>
        /// BlankCell is also the value of TERMINAL_Blank_Cell and TERMINAL_NEWS_INDICATR.
        /// </summary>
        public const string TERMINAL_BLANK_CELL							=	"BlankCell";
        public const string TERMINAL_COLUMN_DTDATETIME					=	"DateTime";
        /// <summary>
        /// LORVADEX_MAX_COLUMNS is 120, while MarketWatch_ColoumnId below holds 119 ids, 100
        /// through 218.
        /// </summary>
        public const int LORVADEX_MAX_COLNAME_WIDTH					=	25;
        public const int LORVADEX_MAX_COLUMNS						=	120;
        /// <summary>
        /// Column kinds 0 and 1; the TP trend constants below reuse the same two numbers, so an int
        /// alone does not show which pair it belongs to.
        /// </summary>
        public const int LORVADEX_NUMERIC_COLUMN						=	0;
        public const int LORVADEX_ALPHANUMERIC_COLUMN				=	1;
        public const string LORVADEX_DEFAULT_FONT_FAMILY				=	"Tahoma";
        /// <summary>
        /// Needs the f suffix: a bare 8.25 is a double, and C# gives no implicit conversion from
        /// double to float, so the const would not compile without it.
        /// </summary>
        public const float LORVADEX_DEFAULT_FONT_SIZE				=	8.25f;
        public const int LORVADEX_DEFAULT_ROW_HEIGHT					=	14;
        public const int TP_MARKET_TREND_COLUMN							=	0;
        public const int TP_NORMAL_TREND_COLUMN							=	1;
        /// <summary>
        /// Instance fields rather than const or static: each CCommonConstants object holds its own
        /// copy starting at -1, which lies outside every zero-based index, and setting one on an
        /// object leaves every other object's copy unchanged.
        /// </summary>
        public int MARKETWATCH_RESIDUAL_DAYS_TO_MATURITY_POS=-1;
        public int MARKETWATCH_WAP_POS=-1;
        public int MARKETWATCH_WAY_POS=-1;
        public int MARKETWATCH_SPREAD_OVER_GSEC_POS=-1;
        public int MARKETWATCH_GSEC_BASE_YIELD_POS=-1;
        /// <summary>
        /// Starts at 0 with Main, so a TransferType field left at its default value is Main.
        /// </summary>
        public enum TransferType
        {
            Main = 0,
            Temp = 1,
            TempToMain = 2
        }
        /// <summary>
        /// Starts at 1, so the default value 0 matches no named member; a field left unset reads as
        /// (ContractType)0, not as the near month.
        /// </summary>
        public enum ContractType
        {
            LORVADEX_NEAR_MONTH						= 1,
            LORVADEX_FAR_MONTH						= 2,
            LORVADEX_NEXT_FAR_MONTH					= 3
        }

        /// <summary>
        /// Like ContractType, this enum and the instrument, session and segment enums below start
        /// at 1, so their default 0 is an unnamed value.
        /// </summary>
        public enum BSEInstrumentType
        {
            INFOFEED_BSE_EQ_INSTRUMENTTYPE				= 1,
            INFOFEED_BSE_DERV_INST						= 2,
            INFOFEED_BSE_CORPORATE_BONDS_INST			= 3,
            INFOFEED_BSE_ANNOUNCEMENT_INST				= 4
        }

        /// <summary>
        /// A single member; only the value 1 has a name.
        /// </summary>
        public enum InfoFeedCOMEXInstrumentTypes
        {
            INFOFEED_COMEX_FAO_INST						= 1
        }

        /// <summary>
        /// Member names repeat the string constants INFOFEED_COMEX_SESSION_INDICATOR_RTH and _ETH
        /// above; written with the enum type they are ints 1 and 2, while the unqualified names
        /// inside this class are the strings RTH and ETH.
        /// </summary>
        public enum InfoFeedCOMEXSessionIndicators
        {
            INFOFEED_COMEX_SESSION_INDICATOR_RTH		= 1,
            INFOFEED_COMEX_SESSION_INDICATOR_ETH		= 2
        }

        public enum InfoFeedDGCXInstrumentTypes
        {
            INFOFEED_DGCX_FAO_INST						= 1,
            INFOFEED_DGCX_FNO_INST						= 2
        }

        /// <summary>
        /// Future is 1 and option 2; TerminalNYMEXInstrumentTypes below also uses 1, for FAO, so
        /// converting between the two enums through an int maps future to FAO.
        /// </summary>
        public enum NYMEXInstrument
        {
            INFOFEED_NYMEX_FUTURE_INST					= 1,
            INFOFEED_NYMEX_OPTION_INST					= 2
        }

        public enum InfoFeedINTL_FOREXInstrumentTypes
        {
            INFOFEED_INTL_FOREX_FORWARD_INST			= 1,
            INFOFEED_INTL_FOREX_SPOT_INST				= 2,
            INFOFEED_INTL_FOREX_WORLDCURRENCY_INST		= 3
        }

        public enum InfoFeedMCXInstrumentTypes
        {
            INFOFEED_MCX_FUTURE_INST					= 1,
            INFOFEED_MCX_SPOT_INST						= 2
        }

        public enum InfoFeedMCXSEInstrumentTypes
        {
            INFOFEED_MCXSE_FAO_INST						= 1,
            INFOFEED_MCXSE_IRD_INST						= 2,
            INFOFEED_MCXSE_EQ_INST						= 3,
            INFOFEED_MCXSE_DERIVATIVE_INST				= 4
        }

        public enum InfoFeedNCDEXInstrumentTypes
        {
            INFOFEED_NCDEX_FAO_INST						= 1,
            INFOFEED_NCDEX_SPOT_INST					= 2
        }

        /// <summary>
        /// NSE instrument kinds take 1 through 5, each used once.
        /// </summary>
        public enum InfoFeedNSEInstrumentTypes
        {
            INFOFEED_NSE_EQUITY_INST					= 1,
            INFOFEED_NSE_DERV_INST						= 2,
            INFOFEED_NSE_BENCHMARK_INDEX_INST			= 3,
            INFOFEED_NSE_WDM_INST						= 4,
            INFOFEED_NSE_CORPORATE_BONDS_INST			= 5
        }

        /// <summary>
        /// Values run 1 through 23 with no gap and no repeat.
        /// </summary>
        public enum InfoFeedPremiumFeaturesInstrumentTypes
        {
            INFOFEED_PREMIUMFEATURES_CHART_INST						= 1,
            INFOFEED_IPO_INST										= 2,
            INFOFEED_INTRADAY_HISTORY_INST							= 3,
            INFOFEED_WORLD_INDICES									= 4,
            INFOFEED_CROSS_CURRENCY									= 5,
            INFOFEED_FII_EQ_TRADING_ACTIVITY_INST					= 6,
            INFOFEED_MF_EQ_TRADING_ACTIVITY_INST					= 7,
            INFOFEED_FII_FAO_TRADING_ACTIVITY_INST					= 8,
            INFOFEED_MF_FAO_TRADING_ACTIVITY_INST					= 9,
            INFOFEED_PF_CHART_INTERMEDIATE_INST						= 10,
            INFOFEED_PF_CHART_ADVANCED_INST							= 11,
            INFOFEED_PF_CHART_BASIC_INST							= 12,
            INFOFEED_LORVADEX_CHAT_INST							= 13,
            INFOFEED_LORVADEX_QUERY_INST							= 14,
            INFOFEED_EXPORT_API_INST								= 15,
            INFOFEED_EXPORT_BOND_CALC_INST							= 16,
            INFOFEED_QUERY_REPORT_INST								= 17,
            INFOFEED_LAS_REPORT_INST								= 18,
            INFOFEED_BULLION_REPORT									= 19,
            INFOFEED_CREDIT_RATING_INST								= 20,
            INFOFEED_EXPORT_TO_EXCEL_BASIC_INST						= 21,
            INFOFEED_EXPORT_TO_EXCEL_INTERMEDIATE_INST				= 22,
            INFOFEED_EXPORT_TO_EXCEL_ADVANCED_INST					= 23
        }

        /// <summary>
        /// Segment ids 1 through 60, each used once with no gap, so Enum.IsDefined returns false
        /// for any other number, such as the ticker spread id 10000.
        /// </summary>
        public enum InfoFeedSegmentId
        {
            INFOFEED_GLOBAL_SEGMENT_ID							= 1,
            INFOFEED_MCX_SEGMENT_ID								= 2,
            INFOFEED_BSE_SEGMENT_ID								= 3,
            INFOFEED_NSE_SEGMENT_ID								= 4,
            INFOFEED_COMEX_SEGMENT_ID							= 5,
            INFOFEED_DOWJONES_SEGMENT_ID						= 6,
            INFOFEED_LME_SEGMENT_ID								= 7,
            INFOFEED_NYMEX_SEGMENT_ID							= 8,
            INFOFEED_NCDEX_SEGMENT_ID							= 9,
            INFOFEED_DGCX_SEGMENT_ID							= 10,
            INFOFEED_TICKERWIRE_SEGMENT_ID						= 11,
            INFOFEED_INTL_FOREX_SEGMENT_ID						= 12,
            INFOFEED_PRECIOUSMETAL_SEGMENT_ID					= 13,
            INFOFEED_CORPORATEDATABASE_SEGMENT_ID				= 14,
            INFOFEED_NMCE_SEGMENT_ID							= 15,
            INFOFEED_DFM_SEGMENT_ID								= 16,
            INFOFEED_TPCONTRIBUTORS_SEGMENT_ID					= 17,
            INFOFEED_GLOBAL_BUSINESSSTANDARD_SEGMENT_ID			= 18,
            INFOFEED_PREMIUMFEATURES_SEGMENT_ID					= 19,
            INFOFEED_REUTERS_SEGMENT_ID							= 20,
            INFOFEED_PTI_SEGMENT_ID								= 21,
            INFOFEED_COMTRENDZ_SEGMENT_ID						= 22,
            INFOFEED_ADSM_SEGMENT_ID							= 23,
            INFOFEED_CCIL_SEGMENT_ID							= 24,
            INFOFEED_AGMARK_SEGMENT_ID							= 25,
            INFOFEED_FIMMDA_SEGMENT_ID							= 26,
            INFOFEED_LIBOR_SEGMENT_ID							= 27,
            INFOFEED_MUTUAL_FUND_SEGMENT_ID						= 28,
            INFOFEED_AGRIWATCH_SEGMENT_ID						= 29,
            INFOFEED_MONEYMARKETS_SEGMENT_ID					= 30,
            INFOFEED_RBI_SEGMENT_ID								= 31,
            INFOFEED_COMMODITYONLINE_SEGMENT_ID					= 32,
            INFOFEED_FEDAI_SEGMENT_ID							= 33,
            INFOFEED_MCXSE_SEGMENT_ID							= 34,
            INFOFEED_NCX_SEGMENT_ID								= 35,
            INFOFEED_USE_SEGMENT_ID								= 36,
            INFOFEED_POLYMER_SEGMENT_ID							= 37,
            INFOFEED_ECONOMIC_INDICATOR_SEGMENT_ID				= 38,
            INFOFEED_IEX_SEGMENT_ID								= 39,
            INFOFEED_NSEL_SEGMENT_ID							= 40,	
            INFOFEED_TULLETT_SEGMENT_ID							= 41,
            INFOFEED_GLOBALINDICES_SEGMENT_ID					= 42,
            INFOFEED_INSURANCE_SEGMENT_ID						= 43,
            INFOFEED_TPCONTENTS_SEGMENT_ID						= 44,
            INFOFEED_SGX_SEGMENT_ID								= 45,
            INFOFEED_ICE_FUTURES_SEGMENT_ID						= 46,
            INFOFEED_GENERAL_FEED_SEGMENT_ID					= 47,
            INFOFEED_CBOT_SEGMENT_ID							= 48,
            INFOFEED_CME_SEGMENT_ID								= 49,
            INFOFEED_BURSA_MALAYSIA_SEGMENT_ID					= 50,
            INFOFEED_RESEARCH_REPORT_SEGMENT_ID					= 51,
            INFOFEED_SMX_SEGMENT_ID								= 52,
            INFOFEED_SICOM_SEGMENT_ID							= 53,
            INFOFEED_LIFFE_SEGMENT_ID							= 54,
            INFOFEED_GBOT_SEGMENT_ID							= 55,
            INFOFEED_BFX_SEGMENT_ID								= 56,
            INFOFEED_DCE_SEGMENT_ID								= 57,
            INFOFEED_CORPORATE_REPORT_SEGMENT_ID				= 58,
            INFOFEED_CSE_SEGMENT_ID								= 59,
            INFOFEED_ACE_SEGMENT_ID								= 60
        }
        public enum InfoFeedTPContributorsFOREXInstrumentTypes
        {
            INFOFEED_TPCONTRIBUTORS_FOREX_SPOT_INST				= 1,
            INFOFEED_TPCONTRIBUTORS_FOREX_FWD_INST				= 2,
            INFOFEED_TPCONTRIBUTORS_FOREX_CROSS_CURRENCY_SPOT_INST	= 3,
            INFOFEED_TPCONTRIBUTORS_FOREX_MIFOR_INST				= 4,
            INFOFEED_TPCONTRIBUTORS_FOREX_MIOIS_INST				= 5,
            INFOFEED_TPCONTRIBUTORS_FOREX_TDR_INST					= 6
        }

        /// <summary>
        /// Future 1, option 2, spread 3, spot 4, the same order as the generic INFOFEED_INTRUMENT
        /// strings above; the semicolon after the closing brace is allowed in C# and has no effect.
        /// </summary>
        public enum InfofeedInstrumentId
        {
            INFOFEED_INSTRUMENT_ID_FUTURE			= 1,
            INFOFEED_INSTRUMENT_ID_OPTION			= 2,
            INFOFEED_INSTRUMENT_ID_SPREAD			= 3,
            INFOFEED_INSTRUMENT_ID_SPOT				= 4
        };

        public enum TerminalNYMEXInstrumentTypes
        {
            INFOFEED_NYMEX_FAO_INST					= 1
        }

        /// <summary>
        /// Daily 1001, weekly 1002, monthly 1003; as with the other enums here, 0 carries no name.
        /// </summary>
        public enum MarketMovementFrequeny
        {
            LORVADEX_DAILY_FREQUENCY				= 1001,
            LORVADEX_WEEKLY_FREQUENCY			= 1002,
            LORVADEX_MONTHLY_FREQUENCY			= 1003
        }

        /// <summary>
        /// Ids run 100 through 218 with no gap, 119 values in all, so the id of any member minus
        /// 100 gives its place in declaration order, for example MARKETWATCH_CLOSE 119 is at place
        /// 19.
        /// </summary>
        public enum MarketWatch_ColoumnId
        {
            MARKETWATCH_EXCHANGE						= 100,
            MARKETWATCH_INSTRUMENT_TYPE					= 101,
            MARKETWATCH_SYMBOL_INFO						= 102,
            MARKETWATCH_SYMBOL							= 103,
            MARKETWATCH_TIME							= 104,
            MARKETWATCH_SCRIPCODE						= 105,
            MARKETWATCH_SER_GROUP						= 106,
            MARKETWATCH_BUY_QTY							= 107,
            MARKETWATCH_BUY_PRICE						= 108,
            MARKETWATCH_ASK								= 109,
            MARKETWATCH_ASK_QTY							= 110,
            MARKETWATCH_LAST_TRADED_PRICE				= 111,
            MARKETWATCH_NETCHANGE						= 112,
            MARKETWATCH_PERCENTCHANGE					= 113,
            MARKETWATCH_VOLUME_IN_THOUSAND				= 114,
            MARKETWATCH_OPEN_INTEREST					= 115,
            MARKETWATCH_OPEN							= 116,
            MARKETWATCH_HIGH							= 117,
            MARKETWATCH_LOW								= 118,
            MARKETWATCH_CLOSE							= 119,
            MARKETWATCH_EXPIRY_DATE						= 120,
            MARKETWATCH_STRIKE_PRICE					= 121,
            MARKETWATCH_OPTION_TYPE						= 122,
            MARKETWATCH_INSTRUMENT_IDENTIFIER			= 123,
            MARKETWATCH_IDENTIFIER_OF_UNDERLYING		= 124,
            MARKETWATCH_LAST_TRADED_TIME				= 125,
            MARKETWATCH_PRICE_QUOTATION_UNIT			= 126,
            MARKETWATCH_INSTRUMENT_NAME					= 127,
            MARKETWATCH_COMMODITY_STATUS				= 128,
            MARKETWATCH_MARKET_TYPE						= 129,
            MARKETWATCH_USER_COLUMN1					= 130,
            MARKETWATCH_USER_COLUMN2					= 131,
            MARKETWATCH_USER_COLUMN3					= 132,
            MARKETWATCH_USER_COLUMN4					= 133,
            MARKETWATCH_USER_COLUMN5					= 134,
            MARKETWATCH_LAST_TRADED_YIELD				= 135,
            MARKETWATCH_52_WEEK_HIGH					= 136,
            MARKETWATCH_52_WEEK_LOW						= 137,
            MARKETWATCH_PREVIOUS_OPEN_INTEREST			= 138,
            MARKETWATCH_NET_CHANGE_OPEN_INTEREST		= 139,
            MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST	= 140,
            MARKETWATCH_DATE_TIME						= 141,
            MARKETWATCH_COLUMN_SEPARATOR1				= 142,
            MARKETWATCH_COLUMN_SEPARATOR2				= 143,
            MARKETWATCH_COLUMN_SEPARATOR3				= 144,
            MARKETWATCH_COLUMN_SEPARATOR4				= 145,
            MARKETWATCH_COLUMN_SEPARATOR5				= 146,
            MARKETWATCH_COUPON_RATE						= 147,
            MARKETWATCH_MATURITY_DATE					= 148,
            MARKETWATCH_SOURCE							= 149,
            MARKETWATCH_SHORT_SYMBOL					= 150,
            MARKETWATCH_SHORT_SOURCE					= 151,
            MARKETWATCH_YIELD_ASK						= 152,
            MARKETWATCH_YIELD_BUY						= 153,
            MARKETWATCH_ATP								= 154,
            MARKETWATCH_VALUE							= 155,
            MARKETWATCH_LTQ								= 156,
            MARKETWATCH_PREV_OPEN						= 157,
            MARKETWATCH_PREV_HIGH						= 158,
            MARKETWATCH_PREV_LOW						= 159,
            MARKETWATCH_PREV_VOLUME						= 160,
            MARKETWATCH_FACE_VALUE						= 161,
            MARKETWATCH_ISSUE_DATE						= 162,
            MARKETWATCH_LAST_IP_DATE					= 163,
            MARKETWATCH_NEXT_IP_DATE					= 164,
            MARKETWATCH_ISIN							= 165,
            MARKETWATCH_CREDIT_RATINGS					= 166,
            MARKETWATCH_COUPON_FREQUENCY				= 167,
            MARKETWATCH_WEIGHTED_CLOSE_PRICE			= 168,
            MARKETWATCH_TYPICAL_PRICE					= 169,
            MARKETWATCH_MEDIAN_PRICE					= 170,
            MARKETWATCH_EPSTTM							= 171,
            MARKETWATCH_NET_SALES_TTM					= 172,
            MARKETWATCH_NO_OF_SHARES					= 173,
            MARKETWATCH_BOOK_VALUE						= 174,
            MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP		= 175,
            MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP			= 176,
            MARKETWATCH_PE_RATIO						= 177,
            MARKETWATCH_PS_RATIO						= 178,
            MARKETWATCH_PRICE_BOOK						= 179,
            MARKETWATCH_MARKET_CAP						= 180,
            MARKETWATCH_NEWS_INDICATOR					= 181,
            MARKETWATCH_PERIOD							= 182,
            MARKETWATCH_MID_YIELD						= 183,
            MARKETWATCH_MID_PRICE						= 184,
            MARKETWATCH_SETTLEMENT_DATE					= 185,
            MARKETWATCH_SETTLEMENT_PRICE				= 186,
            MARKETWATCH_CONTRACT_MONTH					= 187,
            MARKETWATCH_MARKET_LOT						= 188,
            MARKETWATCH_WAP								= 189,
            MARKETWATCH_WAY								= 190,
            MARKETWATCH_SPREAD_OVER_GSEC				= 191,
            MARKETWATCH_GSEC_BASE_YIELD					= 192,
            MARKETWATCH_COUNTRY							= 193,
            MARKETWATCH_FORECAST						= 194,
            MARKETWATCH_EVENT_TIME						= 195,
            MARKETWATCH_EFFECTIVE_DATE					= 196,
            MARKETWATCH_COMPANY_NAME					= 197,
            MARKETWATCH_NO_OF_TRADES					= 198,
            MARKETWATCH_HEADLINES						= 199,
            MARKETWATCH_PREV_SETTLEMENT_PRICE			= 200,
            MARKETWATCH_PREVIOUS_ATP					= 201,
            MARKETWATCH_PREVIOUS_VALUE					= 202,
            MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI			= 203,
            MARKETWATCH_PREVIOUSNETCHANGEINOI			= 204,
            MARKETWATCH_PREVIOUSPERCENTCHANGEINOI		= 205,
            MARKETWATCH_PREVIOUSNETCHANGE				= 206,
            MARKETWATCH_PREVIOUSPERCENTCHANGE			= 207,
            MARKETWATCH_SECTOR_NAME						= 208,
            MARKETWATCH_LAST30MINSVOLUME				= 209,
            MARKETWATCH_30MINSVALUEATP					= 210,
            MARKETWATCH_LAST30MINSOI					= 211,
            MARKETWATCH_LAST1HRVOLUME					= 212,
            MARKETWATCH_1HRVALUEATP						= 213,
            MARKETWATCH_LAST1HROI						= 214,
            MARKETWATCH_ASK_PRICE						= 215,
            MARKETWATCH_TICKVOLUME						= 216,
            /// <summary>
            /// These last two members carry a TERMINAL_ prefix and share their names with the
            /// string constants TERMINAL_PREVIOUS_BETA and TERMINAL_PREVIOUS_DELIVERABLE_QTY;
            /// qualified with the enum type they are ids 217 and 218, while the unqualified class
            /// members are the caption texts.
            /// </summary>
            TERMINAL_PREVIOUS_BETA						= 217,
            TERMINAL_PREVIOUS_DELIVERABLE_QTY			= 218

        }

        /// <summary>
        /// Log file categories numbered 1 to 49. LORVADEX_NSEL_FILE was placed last, so NSEL keeps
        /// 49 here while its segment id is 40.
        /// </summary>
        public enum LorvaDexLogFilesCategory
        {
            LORVADEX_APP_FILE						= 1,
            LORVADEX_COMMON_FILE						= 2,
            LORVADEX_UI_FILE							= 3,
            LORVADEX_GLOBAL_FILE						= 4,
            LORVADEX_BSE_FILE						= 5,
            LORVADEX_MCX_FILE						= 6,
            LORVADEX_NCDEX_FILE						= 7,
            LORVADEX_COMEX_FILE						= 8,
            LORVADEX_NYMEX_FILE						= 9,
            /// <summary>
            /// Category numbers do not follow the segment ids: NSE is 10 here but 4 as a segment,
            /// and MCX is 6 here but 2, so one cannot stand in for the other.
            /// </summary>
            LORVADEX_NSE_FILE						= 10,
            LORVADEX_PRECIOUSMETAL_FILE				= 11,
            LORVADEX_INTL_FOREX_FILE					= 12,
            LORVADEX_LME_FILE						= 13,
            LORVADEX_TP_CONTRIBUTORS_FILE			= 14,
            LORVADEX_DOWNLOAD_MASTERS_APP_FILE		= 15,
            LORVADEX_NCX_FILE						= 16,
            LORVADEX_MCXSE_FILE						= 17,
            LORVADEX_CCIL_FILE						= 18,
            LORVADEX_MONEYMARKET_FILE				= 19,
            LORVADEX_AGRIWATCH_FILE					= 20,
            LORVADEX_DJNEWS_FILE						= 21,
            LORVADEX_TICKERWIRENEWS_FILE				= 22,
            LORVADEX_MUTUAL_FUND_FILE				= 23,
            LORVADEX_TULLETT_FILE					= 24,
            LORVADEX_FIMMDA_FILE						= 25,
            LORVADEX_GLOBALINDICES_FILE				= 26,
            LORVADEX_TPCONTENTS_FILE					= 27,
            LORVADEX_INSURANCE_FILE					= 28,
            LORVADEX_SGX_FILE						= 29,
            LORVADEX_GENERAL_FEED_FILE				= 30,
            LORVADEX_ICE_FILE						= 31,
            LORVADEX_NMCE_FILE						= 32,
            LORVADEX_CBOT_FILE						= 33,
            LORVADEX_CME_FILE						= 34,
            LORVADEX_BURSA_MALAYSIA_FILE				= 35,
            LORVADEX_FEEDPLUGININTERFACE_FILE		= 36,
            LORVADEX_LIFFE_FILE						= 37,
            LORVADEX_SMX_FILE						= 38,
            LORVADEX_DGCX_FILE						= 39,
            LORVADEX_GBOT_FILE						= 40,
            LORVADEX_BFX_FILE						= 41,
            LORVADEX_USE_FILE						= 42,
            LORVADEX_ECOIND_FILE						= 43,
            LORVADEX_DCE_FILE						= 44,
            LORVADEX_TICKER_SPREAD_FILE				= 45,
            LORVADEX_CSE_FILE						= 46,
            LORVADEX_STRATEGY_FILE					= 47,
            LORVADEX_ACE_FILE						= 48,
	        LORVADEX_NSEL_FILE                       = 49
        }
        /// <summary>
        /// static readonly, not const, because Application.StartupPath is known only at run time;
        /// it is read once, when the type's static fields are initialised, and then stays fixed for
        /// the life of the process.
        /// </summary>
        public static readonly string TERMINAL_APP_STARTUP_PATH			= Application.StartupPath;
        /// <summary>
        /// Mutable public statics with one copy per process, both starting at 0; any code can
        /// overwrite them through the type name.
        /// </summary>
        public static int LORVADEX_TIME_ZONE_OFFSET			=  0;
        public static int LORVADEX_ACTUAL_SERVER_TIME_STAMP=0;

        /// <summary>
        /// Starts as a boxed Int32 with value 1, so it is non-null from type initialisation onward.
        /// </summary>
        public static object    m_objMRENSEEQIndexMaster    = m_objMRENSEEQIndexMaster=1;
        /// <summary>
        /// Equity 200000, commodity 50000, and forex, insurance and mutual fund 20000 each; being
        /// static and not readonly, they can be changed at run time, and the new value then applies
        /// for the whole process.
        /// </summary>
        public static int m_nEquityRecords = 200000;
        public static int m_nCommodityRecords = 50000;
        public static int m_nForexRecords = 20000;
        public static int m_nInsuranceRecords = 20000;
        public static int m_nMutualFundRecords = 20000;
        /// <summary>
        /// Several quote captions repeat market-watch texts exactly, such as Close, 52WkHigh,
        /// Market Lot, ATP, LTQ and Value(Mln).
        /// </summary>
        public const string TERMINAL_GETQUOTE_PREVIOUS_CLOSE		="Close";	
        public const string TERMINAL_GETQUOTE_52_WEEK_HIGH		="52WkHigh";				
        public const string TERMINAL_GETQUOTE_52_WEEK_LOW		="52WkLow";						
        public const string TERMINAL_GETQUOTE_MARKET_LOT			="Market Lot";				
        /// <summary>
        /// The two price tick captions differ only by the (Rs.) suffix.
        /// </summary>
        public const string TERMINAL_GETQUOTE_PRICE_TICK			="Price Tick(Rs.)";				
        public const string TERMINAL_GETQUOTE_PRICE_TICK_WITHOUT_RS ="Price Tick";				
        public const string TERMINAL_GETQUOTE_ISSUED_CAPITAL_QTY	="Issued Cap(Qty)";
        public const string TERMINAL_GETQUOTE_QTY_FREEZE_PERCENTAGE	="Qty Freeze(%)";
        public const string TERMINAL_GETQUOTE_FACE_VALUE			="Face Value(Rs.)";		
        public const string TERMINAL_GETQUOTE_UNITS				="Units";								
        public const string TERMINAL_GETQUOTE_UNDERLYING_VALUE   = "Undrly. Value";				
        public const string TERMINAL_GETQUOTE_SCRIPCODE			="ScripCode";
        public const string TERMINAL_GETQUOTE_GROUPNAME          ="GroupName";					
        public const string TERMINAL_GETQUOTE_ATP				="ATP";								
        public const string TERMINAL_GETQUOTE_LTQ				="LTQ";							
        public const string TERMINAL_GETQUOTE_CONTRACTS_TRADED	="Contracts Traded";
        /// <summary>
        /// Turnover(Crs.) and Turnover are separate captions that differ only by the unit suffix.
        /// </summary>
        public const string TERMINAL_GETQUOTE_TURNOVER_IN_CRORES	="Turnover(Crs.)";
        public const string TERMINAL_GETQUOTE_VALUE_IN_MLN		="Value(Mln)";					
        public const string TERMINAL_GETQUOTE_TURNOVER			="Turnover";							
        public const string TERMINAL_GETQUOTE_CHANGE_IN_OI		="Change in OI";
        public const string TERMINAL_GETQUOTE_OI_PERCENTAGE_CHANGE="OI %Change";			
        /// <summary>
        /// Reads Expiry Date, unlike the shorter Expiry market-watch header.
        /// </summary>
        public const string TERMINAL_GETQUOTE_EXPIRY_DATE="Expiry Date";
        public const string TERMINAL_GETQUOTE_OPTION_TYPE		="Option Type";
        public const string TERMINAL_GETQUOTE_CONTRACT_SD		="Contract SD";			
        public const string TERMINAL_GETQUOTE_CONTRACT_ED		="Contract ED";			
        public const string TERMINAL_GETQUOTE_TENDER_SD			="Tender SD";			
        public const string TERMINAL_GETQUOTE_TENDER_ED			="Tender ED";			
        public const string TERMINAL_GETQUOTE_DELIVERY_SD		="Delivery SD";					
        public const string TERMINAL_GETQUOTE_DELIVERY_ED		="Delivery ED";					
        public const string TERMINAL_GETQUOTE_PRICE_QUOTE		="Price Quote";					
        public const string TERMINAL_GETQUOTE_TRADING			="Trading";						
        public const string TERMINAL_GETQUOTE_DELIVERY			="Delivery";						

        /// <summary>
        /// Written without spaces, and apart from the plain DateTime entry each begins with a
        /// lowercase s or n, for example nPERatio, so they do not match the spaced captions used
        /// for display.
        /// </summary>
        public const string TERMINAL_MUTUAL_FUND_FUDNAME					= "sFundName";
        public const string TERMINAL_MUTUAl_FUND_CREDIT_QUALITY			= "nAvgCreditQuality";
        public const string TERMINAL_MUTUAL_FUND_PE_RATIO					= "nPERatio";
        public const string TERMINAL_MUTUAL_FUND_PB_RATIO					= "nPBRatio";
        public const string TERMINAL_MUTUAl_FUND_MARKET_CAP				= "nMarketCapitalization";
        public const string TERMINAL_MUTUAl_FUND_TURN_OVER				= "nTurnOver";
        public const string TERMINAl_MUTUAl_FUND_ASSETS					= "nAssets";
        public const string TERMINAL_MUTUAL_FUND_AVG_MATURITY				= "nAvgMaturity";
        public const string TERMINAl_MUTUAl_FUND_DATE_TIME				= "DateTime";
        public const string TERMINAl_MUTUAL_FUND_TOP_HOLDINGS				= "nTopFiveHoldingPercent";
        public const string TERMINAL_MUTUAL_FUND_SCHEMECODE				= "nSchemeCode";
        public const string TERMINAL_MUTUAL_FUND_HOLDING_NAME				= "sHoldingName";
        public const string TERMINAL_MUTUAL_FUND_NET_ASSET_PERCENT		= "nNetAssetPercent";
        public const string TERMINAL_MUTUAL_FUND_MAX_DATE_TIME			= "nMaxListDate";
        public const string TERMINAL_MUTUAL_FUND_INSTRUMENT_NAME			= "sInstrumentName";

        /// <summary>
        /// Time is also the value of TERMINAL_TIME.
        /// </summary>
        public const string TERMINAL_DJNEWS_TIME							= "Time";
        public const string TERMINAL_DJNEWS_SUBJECT						= "Subject";

        /// <summary>
        /// Blank is a different string from BlankCell, so the two do not compare equal.
        /// </summary>
        public const string TERMINAL_BLANK_ITEM_NAME						=   "Blank";
        public const string TERMINAL_DELAY_COLUMN_NAME					=   "Delay(Mins.)";
        /// <summary>
        /// Same text as TERMINAL_ASKQTY.
        /// </summary>
        public const string TERMINAL_ASK_QTY= "Ask Qty";
        public const string TERMINAL_SEPARATOR_COL1 = "";
        public const string TERMINAL_SEPARATOR_COL2 = "";
        public const string TERMINAL_SEPARATOR_COL3 = "";
        public const string TERMINAL_SEPARATOR_COL4 = "";
        public const string TERMINAL_SEPARATOR_COL5 = "";
        /// <summary>
        /// Reads BlankCell rather than the News Indicator text of TERMINAL_NEWS_INDICATOR, and
        /// equals TERMINAL_Blank_Cell and TERMINAL_BLANK_CELL.
        /// </summary>
        public const string TERMINAL_NEWS_INDICATR = "BlankCell";
        public const string TERMINAL_Blank_Cell = "BlankCell";
        /// <summary>
        /// This block repeats, value for value, tick-watch constants below, for example
        /// TERMINAL_Best_Buy_Price and TERMINAL_TICKWATCH_BEST_BUY_PRICE both hold nBestBuyPrice;
        /// the pairs are separate constants, so changing one leaves its twin as it was.
        /// </summary>
        public const string TERMINAL_Best_Buy_Price				=	"nBestBuyPrice";
        public const string TERMINAL_Best_Buy_QTY				=	"nBestBuyQty";
        /// <summary>
        /// dtDateTime differs from the DateTime captions above by its dt prefix, so the two never
        /// compare equal.
        /// </summary>
        public const string TERMINAL_DateTime						=	"dtDateTime";
        public const string TERMINAL_BestSellPrice				=	"nBestSellPrice";
        public const string TERMINAL_BestSellQty					=	"nBestSellQty";
        public const string TERMINAL_DiffInVolume					=	"TickVolume";
        public const string TERMINAL_OpeningPrice					=	"nOpeningPrice";
        public const string TERMINAL_HighPrice					=	"nHighPrice";
        public const string TERMINAL_LowPrice						=	"nLowPrice";	
        public const string TERMINAL_ClosingPrice					=	"nClosingPrice";
        /// <summary>
        /// LTP, OI, bid and ask have no twin in the block above; bid and ask use nBidRate and
        /// nAskRate rather than the best buy and best sell names.
        /// </summary>
        public const string	TERMINAL_TICKWATCH_LTP				=   "nLTP";
        /// <summary>
        /// Volume has no n prefix, unlike its tick-watch neighbours, and equals
        /// TERMINAL_VOLUME_IN_THOUSAND.
        /// </summary>
        public const string	TERMINAL_TICKWATCH_VOL				=   "Volume";
        public const string	TERMINAL_TICKWATCH_BEST_BUY_PRICE	=   "nBestBuyPrice";
        public const string	TERMINAL_TICKWATCH_BEST_BUY_QTY		=   "nBestBuyQty";
        public const string	TERMINAL_TICKWATCH_OI				=   "nOpenInterest";
        public const string	TERMINAL_TICKWATCH_DATETIME			=   "dtDateTime";
        public const string	TERMINAL_TICKWATCH_BESTSELLPRICE		=   "nBestSellPrice";
        public const string	TERMINAL_TICKWATCH_BESTSELLQTY		=   "nBestSellQty";
        public const string	TERMINAL_TICKWATCH_DIFFINVOLUME		=   "TickVolume";
        public const string	TERMINAL_TICKWATCH_OPENINGPRICE		=   "nOpeningPrice";
        public const string	TERMINAL_TICKWATCH_HIGHPRICE			=   "nHighPrice";
        public const string	TERMINAL_TICKWATCH_LOWPRICE			=   "nLowPrice";
        public const string	TERMINAL_TICKWATCH_CLOSINGPRICE		=   "nClosingPrice";
        public const string	TERMINAL_TICKWATCH_BIDPRICE			=   "nBidRate";
        public const string	TERMINAL_TICKWATCH_ASKPRICE			=   "nAskRate";
    }
}
