using System;

namespace TickerPlant_NCDEX
{
	public class CNCDEXConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
	    public const string strNCDEXExchCD = "NCDEX";
	    // The quick watch's NCDEX F&O instruments: the feed's instrument names below.
	    public const string strNCDEXInstrumentTypeFUTCOM = INFOFEED_NCDEX_INSTRUMENT_FUTCOM;
	    public const string strNCDEXInstrumentTypeFUTIDX = INFOFEED_NCDEX_INSTRUMENT_FUTIDX;
	    public const string strNCDEXInstrumentTypeOPTFUT = INFOFEED_NCDEX_INSTRUMENT_OPTCOM;
	    // Market type of a normal-market portfolio row (1, as BSE's and MCX-SX's).
	    public const int NCDEX_MARKET_TYPE_NORMAL = 1;
	    // The market-type byte the broadcast path hands to the open-interest lookup (the store's key does not use
	    // it); chosen.
	    public const byte NCDEX_OPEN_INTEREST_UPDATE = 1;
		public CNCDEXConstants()
		{
		}
	
        /* Information Feed (IF) NCDEX Download Message Types */
        public enum InfoFeedNCDEXDownLoadMessageTypes 
        {
	        INFOFEED_NCDEX_SCRIP_MASTER_DN_REQ = 21000,
	        INFOFEED_NCDEX_SCRIP_MASTER_DN_INFO =21001,
	        INFOFEED_NCDEX_INDEX_MASTER_DN_REQ = 21002,
	        INFOFEED_NCDEX_INDEX_MASTER_DN_INFO = 21003
        };

        /* IF NCDEX MsgCode constants   */
        public enum InfoFeedNCDEXMsgCode
        {
	        INFOFEED_NCDEX_MARKET_OPEN_MSG_CODE									=301,
	        INFOFEED_NCDEX_MARKET_CLOSE_MSG_CODE									=302,
	        INFOFEED_NCDEX_FAO_TOUCHLINE_MSG_CODE									=303,
	        INFOFEED_NCDEX_BCAST_MSG_CODE										=304,
	        INFOFEED_NCDEX_OPEN_INTEREST_MSG_CODE									=305,
	        INFOFEED_NCDEX_SPOT_TOUCHLINE_MSG_CODE								=306,
	        INFOFEED_NCDEX_MARKET_STATISTICS_MSG_CODE							=307,
	        INFOFEED_NCDEX_END_OF_FEED_MSG_CODE									=308,
	        INFOFEED_NCDEX_SCRIP_MASTER_MSG_CODE									=309,
	        INFOFEED_NCDEX_INDEX_MSG_CODE											=310,
	        INFOFEED_NCDEX_INDEX_MASTER_MSG_CODE									=311
        };

        /* Terminal NCDEX request message types */
        public enum TerminalNCDEXReqResMsgTypes
        {
	        TERMINAL_USER_NCDEXSPOT_CNTRLBCAST_ADD_REQ							=1000,
	        TERMINAL_USER_NCDEXSPOT_CNTRLBCAST_DEL_REQ							=1001,
	        TERMINAL_USER_NCDEXFAO_CNTRLBCAST_ADD_REQ							=1002,
	        TERMINAL_USER_NCDEXFAO_CNTRLBCAST_DEL_REQ							=1003
        };

        /* TE NCDEX Message Types */
        public enum TerminalNCDEXMsgTypes
        {
	        TERMINAL_NCDEX_TOUCHLINE_MSG_CODE										= 1,
	        TERMINAL_NCDEX_INDEX_MSG_CODE											= 2,
	        TERMINAL_NCDEX_OPEN_INTEREST_MSG_CODE									= 3,
	        TICK_TYPE1 = TERMINAL_NCDEX_TOUCHLINE_MSG_CODE,
	        TICK_TYPE2 = TERMINAL_NCDEX_INDEX_MSG_CODE,
	        // the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
	        // TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
	        TICKERPLANT_NCDEX_TOUCHLINE = TERMINAL_NCDEX_TOUCHLINE_MSG_CODE,
	        TICKERPLANT_NCDEX_FO_VOLUME_CROSS_OVER = 9,
	        TICKERPLANT_NCDEX_FO_OI_CROSS_OVER = 10,
	        TICKERPLANT_NCDEX_FO_UPSIDE_GAP = 15,
	        TICKERPLANT_NCDEX_FO_DOWNSIDE_GAP = 16,
	        TICKERPLANT_NCDEX_FO_DAY_HIGH = 17,
	        TICKERPLANT_NCDEX_FO_DAY_LOW = 18,
	        TICKERPLANT_NCDEX_FO_WEEK52_HIGH = 50,
	        TICKERPLANT_NCDEX_FO_WEEK52_LOW = 51,
	        TICKERPLANT_NCDEX_FO_LIFE_TIME_HIGH = 52,
	        TICKERPLANT_NCDEX_FO_LIFE_TIME_LOW = 53,
	        TICKERPLANT_NCDEX_FO_WEEK_HIGH = 54,
	        TICKERPLANT_NCDEX_FO_WEEK_LOW = 55,
	        TICKERPLANT_NCDEX_FO_MONTH_HIGH = 56,
	        TICKERPLANT_NCDEX_FO_MONTH_LOW = 57,
	        TICKERPLANT_NCDEX_FO_WEEK_VOLUME_CROSS_OVER = 58,
	        TICKERPLANT_NCDEX_FO_NEAR_WEEK52_HIGH = 59,
	        TICKERPLANT_NCDEX_FO_NEAR_WEEK52_LOW = 60
        };

        public enum TerminalNCDEXAdditionalMsgTypes
        {
	        TERMINAL_USER_NCDEX_FAO_ADDITIONAL_INFO_MSG_CODE						=90007,
	        TERMINAL_USER_NCDEX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE				=90008
        };

	
        public enum InfoFeedNCDEXInstrumentTypes
        {
	        INFOFEED_NCDEX_FAO_INST												=1,
	        INFOFEED_NCDEX_SPOT_INST												=2
        };
       /****************************************************************/
        /* Info Feed NCDEX Scrip Master Element Length Defines			*/
        /****************************************************************/
	
        public const int INFOFEED_NCDEX_BCAST_NCDEX_MSG_CODE					=	1;
        public const int INFOFEED_NCDEX_OPTION_TYPE_LEN						=	2	;
        public const int INFOFEED_NCDEX_INSTRUMENT_LEN						=	6	;
        public const int INFOFEED_NCDEX_SYMBOL_LEN							=	10	;
        public const int INFOFEED_NCDEX_FTDESCRIPTION_LEN					=	100	;
        public const int INFOFEED_NCDEX_FAO_INDEX_NAME_LEN					=	20 ;
        public const int INFOFEED_NCDEX_FAO_ADDITIONAL_SYMBOL_LEN				=	15	;
        public const int INFOFEED_NCDEX_BCAST_MESSAGE_STRING_LEN				=	240 ;
        public const int INFOFEED_NCDEX_CONTRACT_DESCRIPTION_LEN				=	25	;
        public const int INFOFEED_NCDEX_SERIES_LEN							=	2	;
        public const int INFOFEED_NCDEX_RESERVED_LEN							=	4   ;
        public const int INFOFEED_NCDEX_RESERVED1_LEN							=	2   ;
        public const int INFOFEED_NCDEX_RESERVED2_LEN							=	3   ;
        
        public const int INFOFEED_NCDEX_RESERVED33_LEN						=	2   ;
        public const int INFOFEED_NCDEX_RESERVED331_LEN						=	2   ;
        public const int INFOFEED_NCDEX_RESERVED332_LEN						=	2   ;
        public const int INFOFEED_NCDEX_RESERVED333_LEN						=	2   ;
        
        public const int INFOFEED_NCDEXFAO_TOUCHLINE_RESERVED					= 50  ;
	
        public const int INFOFEED_NCDEX_CREDIT_RATING_LEN						=	12  ;
        public const int INFOFEED_NCDEX_NAME_LEN								=	25  ;
        public const int INFOFEED_NCDEX_REMARKS_LEN							=	24  ; 
	
        public const int INFOFEED_NCDEX_SYMBOL_FOR_ASSSET_LEN					=	10  ;
        public const int INFOFEED_NCDEX_INSTRUMENT_OF_ASSET_LEN				=	6   ;
	
        public const int INFOFEED_NCDEX_PRICE_UNIT_LEN						=	20  ;
        public const int INFOFEED_NCDEX_QTY_UNIT_LEN							=	20  ;
        public const int INFOFEED_NCDEX_DELIVERY_UNIT_LEN						=	10  ;
	
        public const int INFOFEED_NCDEX_MAX_SCRIP_DETAIL						=	10  ;
	
        public const string INFOFEED_NCDEX_SPOT_AGRI_INDEX_NAME				= "NCDEXAGRI";
        public const string INFOFEED_NCDEX_INSTRUMENT_FUTCOM					= "FUTCOM"  ;	/* NCDEX Futures Commodity  Instrument */
        public const string INFOFEED_NCDEX_INSTRUMENT_FUTIDX					= "FUTIDX"	;	/* NCDEX Futures Index      Instrument */
        public const string INFOFEED_NCDEX_INSTRUMENT_COM						= "COM"		;
        public const string INFOFEED_NCDEX_INSTRUMENT_OPTCOM					= "OPTFUT"  ;	/* NCDEX Commodity Options  Instrument */
        public const string INFOFEED_NCDEX_OPTION_TYPE_OPTIDX_CE				= "CE"	  ;	/* NCDEX Options Index CALL Option Type */
        public const string INFOFEED_NCDEX_OPTION_TYPE_OPTIDX_PE				= "PE"	  ;	/* NCDEX Options Index PUT  Option Type */
        public const int TERMINAL_NCDEX_PRIMARY_INDEX_FTCODE					= 5097     ;
	
        public const int INFOFEED_NCDEX_MAX_INDEX_MASTER						=	10  ;
	
        /* Terminal Log File Name */
        public const string TERMINAL_FILE_NAME_NCDEXINDEXINFO					= "NCDEXIndexInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXINDEXMASTERINFO			    = "NCDEXIndexMasterInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXSCRIPINFO					= "NCDEXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXTOUCHLINEINFO				= "NCDEXTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXADDITIONALINFO			    = "NCDEXAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXINDEXADDITIONAL			    = "NCDEXIndexAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXDATAINFO					= "NCDEXDataInfo.cs";
        public const string TERMINAL_FILE_NAME_NCDEXOPENINTERESTINFO			= "NCDEXOpenInterestInfo.cs";
	
	
        public const string TERMINAL_NCDEX_INDEX_FUTEXAGRI						=	"FUTEXAGRI";
        public const string TERMINAL_NCDEX_INDEX_NCDEXAGRI					    =	"NCDEXAGRI";
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalNCDEXMsgCodes
        {
            TER_NCDEXMC_FUT_OI = 1,
            TER_NCDEXMC_FUT_OI_TICKERINDEX = 2
        }
	}
}
