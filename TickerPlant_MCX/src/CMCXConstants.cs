using System;

namespace TickerPlant_MCX
{

	public class CMCXConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).\nIts F&O instruments as the quick watch lists them (the feed's instrument names, as CNCDEXConstants' INFOFEED_NCDEX_INSTRUMENT_*).
	    public const string strMCXExchangeCode = "MCX";
	    // Market type of a normal-market portfolio row (1, as BSE's and MCX-SX's).
	    public const int MCX_MARKET_TYPE_NORMAL = 1;
	    public const string strMCXInstrumentTypeFUTCOM = "FUTCOM";
	    public const string strMCXInstrumentTypeFUTIDX = "FUTIDX";
	    public const string strMCXInstrumentTypeOPTFUT = "OPTFUT";
	    public const string strMCXInstrumentTypeOPTCOM = "OPTCOM";
		public CMCXConstants()
		{
		}

		#region Infofeed Defines for Structure Fields.

	  /// <summary>
	  /// Field widths of the feed's fixed-length structures, in bytes; they must match the wire
	  /// layout.
	  /// </summary>
	  public const int INFOFEED_MCX_SYMBOL_LEN                    = 20;
	  public const int INFOFEED_FT_DESCRIPTION_LEN                = 100;
	  public const int INFOFEED_MCX_FAO_ADDITIONAL_SYMBOL_LEN     = 15;
	  /// <summary>
	  /// Index-name buffers should hold at least this many bytes, since names are copied into them
	  /// whole.
	  /// </summary>
	  public const int INFOFEED_MCX_INDEX_LEN                     = 20;
	  public const int INFOFEED_MCX_RATE_UNIT_LEN                 = 20;
	  public const int INFOFEED_MCX_LAST_TRADED_TIME_LEN          = 25;

	  public const int INFOFEED_MCX_OPTION_TYPE                   = 2;

      public const int INFOFEED_MCX_FAO_INDEX_NAME_LEN            = 20;

	  public const int INFOFEED_MCX_MAX_BESTBID                   = 5;
      public const int INFOFEED_MCX_MAX_BESTASK                   = 5;

      /// <summary>
      /// Upper bounds on the number of detail records in one message.
      /// </summary>
      public const int INFOFEED_MCX_MAX_SCRIP_DETAIL              = 10;
      public const int INFOFEED_MCX_MAX_FT_CODE_LINK_MASTER       = 10;
      public const int INFOFEED_MCX_MAX_MKT_STATISTICS_DETAIL     = 10;
      public const int INFOFEED_MCX_MAX_INDEX_MASTER              = 10;


      public const int INFOFEED_MCX_INSTRUMENT_CODE_LEN           = 13;
      public const int INFOFEED_MCX_INSTRUMENT_DESCRIPTION_LEN    = 25;
      public const int INFOFEED_MCX_INSTRUMENT_INFO_LEN           = 40;
      public const int INFOFEED_MCX_COMMODITY_GROUP_LEN           = 25;
      public const int INFOFEED_MCX_UNDERLYING_COMMODITY_LEN      = 10;
      public const int INFOFEED_MCX_INSTRUMENT_NAME_LEN           = 6;
      public const int INFOFEED_MCX_PRICE_QUOTE_UNIT_LEN          = 5;
      public const int INFOFEED_MCX_TRADING_UNIT_LEN              = 5;
      public const int INFOFEED_MCX_DELIVERY_UNIT_LEN             = 5;
      public const int INFOFEED_MCX_SPECIFICATION_LEN             = 100;
      public const int INFOFEED_MCX_RESERVED1_LEN                 = 3;
      public const int INFOFEED_MCX_RESERVED4_LEN                 = 12;
      public const int INFOFEED_MCX_CONTRACT_MONTH_LEN            = 10;

	  #endregion Infofeed Defines for Structure Fields.

	  #region MCX Message Codes

      /// <summary>
      /// Message codes in feed headers; they must match the sending side exactly.
      /// </summary>
      public const int INFOFEED_MCX_TOUCHLINE_MSG_CODE            = 209;
      public const int INFOFEED_MCX_MARKETSTATISTICS_MSG_CODE     = 155;
      public const int INFOFEED_MCX_INDEX_MSG_CODE                = 210;
      public const int INFOFEED_MCX_SCRIP_MASTER_MSG_CODE         = 200;
      public const int INFOFEED_MCX_INDEX_MASTER_MSG_CODE         = 800;
      /// <summary>
      /// Name of the FAO Comdex index as the feed sends it.
      /// </summary>
      public const string INFOFEED_MCX_FAO_COMDEX_INDEX_NAME      = "MCXCOMDEX";
      
	  /// <summary>
	  /// Strike price and option type sent for contracts that carry no option leg.
	  /// </summary>
	  public const int INFOFEED_MCX_FAO_STRIKE_PRICE              = 0;
      public const string INFOFEED_MCX_FAO_OPTION_TYPE            = "XX";

	  #endregion MCX Message Codes

	  #region Messages Supported.

      // Broadcast Messages from Infofeed.
	  public enum InfoFeedMCXMsgCode
	  {
		
		  INFOFEED_MCX_NOMD_TOUCHLINE_MSG_CODE  = 1     //1
	  }

	  // Data Download messages from Infofeed.
	  public enum InfoFeedMCXDownLoadMessageTypes
	  {
		  /// <summary>
		  /// REQ/INFO pairs: each request code is even and its reply is the next odd code.
		  /// </summary>
		  INFOFEED_MCX_FTCODE_LINK_MASTER_DN_REQ  = 13000,  //13000
          INFOFEED_MCX_FTCODE_LINK_MASTER_DN_INFO = 13001,  //13001
          INFOFEED_MCX_SCRIP_MASTER_DN_REQ        = 13002,  //13002
          INFOFEED_MCX_SCRIP_MASTER_DN_INFO       = 13003,  //13003
          INFOFEED_MCX_MKT_STATISTICS_DN_REQ      = 13004,  //13004
          INFOFEED_MCX_MKT_STATISTICS_DN_INFO     = 13005,  //13005
          INFOFEED_MCX_INDEX_MASTER_DN_REQ        = 13006,  //13006
          INFOFEED_MCX_INDEX_MASTER_DN_INFO       = 13007   //13007
	  }

      // Instrument Types supported.
      public enum InfoFeedMCXInstrumentTypes
      {
          /// <summary>
          /// These values are stored in nInstType and used in queries.
          /// </summary>
          INFOFEED_MCX_FUTURE_INST                = 1,      // 1
          INFOFEED_MCX_SPOT_INST                  = 2,      // 2
          // The mandi spot report's and the commodity overview's requests name the spot instrument so (no file
          // gives them another value).
          MCXCOM                                  = 2,
          COMMODITY                               = 2

      }


	
		public const string INFOFEED_MCX_INSTRUMENT_FUTCOM  = "FUTCOM";
        public const string INFOFEED_MCX_INSTRUMENT_COM     = "COM";
        /// <summary>
        /// The constant named OPTCOM holds "OPTFUT"; OPTCOM1 carries "OPTCOM". Both are instrument
        /// codes.
        /// </summary>
        public const string INFOFEED_MCX_INSTRUMENT_OPTCOM  = "OPTFUT";
        public const string INFOFEED_MCX_INSTRUMENT_OPTCOM1 = "OPTCOM";

        public const string INFOFEED_MCX_OPTIONTYPE_CE      = "CE";
        public const string INFOFEED_MCX_OPTIONTYPE_PE      = "PE";

		public const string INFOFEED_MCX_INSTRUMENT_FUTIDX  = "FUTIDX";
	  #endregion  Messages Supported.

		/// <summary>
		/// Source file names passed as the module name when logging.
		/// </summary>
		public const string TERMINAL_FILE_NAME_MCXSPOTTOUCHLINE           = "MCXTouchlineInfo.cs";
		public const string TERMINAL_FILE_NAME_MCXFAOADDITIONAL           = "MCXFAOAdditionalInfo.cs";
		public const string TERMINAL_FILE_NAME_MCXINDEXADDITIONAL         = "MCXIndexAdditionalInfo.cs";
		public const string TERMINAL_FILE_NAME_MCXSCRIPINFO               = "MCXScripInfo.cs";
		public const string TERMINAL_FILE_NAME_MCXINDEXMASTERINFO         = "MCXIndexMasterInfo.cs";
		public const string TERMINAL_FILE_NAME_MCXDATAINFO                = "MCXDataInfo.cs";
        public const int    INFOFEED_MCX_TOUCHLINE_RESERVED   = 50;

		/// <summary>
		/// FT code of the primary index.
		/// </summary>
		public const int      TERMINAL_MCX_PRIMARY_INDEX_FTCODE =  4944;

		public enum TerminalMCXMsgTypes
		{
			TERMINAL_MCX_TOUCHLINE_MSG_CODE  = 1,		// 1		-- Touchline Broadcast
			TERMINAL_MCX_INDEX_MSG_CODE      = 2,  // 2        -- Index
			TICK_TYPE1 = TERMINAL_MCX_TOUCHLINE_MSG_CODE,
			TICK_TYPE2 = TERMINAL_MCX_INDEX_MSG_CODE,
			// the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
			// TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
			TICKERPLANT_MCX_TOUCHLINE = TERMINAL_MCX_TOUCHLINE_MSG_CODE,
			TICKERPLANT_MCX_FO_VOLUME_CROSS_OVER = 9,
			TICKERPLANT_MCX_FO_OI_CROSS_OVER = 10,
			TICKERPLANT_MCX_FO_UPSIDE_GAP = 15,
			TICKERPLANT_MCX_FO_DOWNSIDE_GAP = 16,
			TICKERPLANT_MCX_FO_DAY_HIGH = 17,
			TICKERPLANT_MCX_FO_DAY_LOW = 18,
			TICKERPLANT_MCX_FO_WEEK52_HIGH = 50,
			TICKERPLANT_MCX_FO_WEEK52_LOW = 51,
			TICKERPLANT_MCX_FO_LIFE_TIME_HIGH = 52,
			TICKERPLANT_MCX_FO_LIFE_TIME_LOW = 53,
			TICKERPLANT_MCX_FO_WEEK_HIGH = 54,
			TICKERPLANT_MCX_FO_WEEK_LOW = 55,
			TICKERPLANT_MCX_FO_MONTH_HIGH = 56,
			TICKERPLANT_MCX_FO_MONTH_LOW = 57,
			TICKERPLANT_MCX_FO_WEEK_VOLUME_CROSS_OVER = 58,
			TICKERPLANT_MCX_FO_NEAR_WEEK52_HIGH = 59,
			TICKERPLANT_MCX_FO_NEAR_WEEK52_LOW = 60
		}

		public enum TerminalMCXReqResMsgTypes
		{
			/// <summary>
			/// Add and delete codes come in pairs, each delete following its add.
			/// </summary>
			TERMINAL_USER_MCXSPOT_CNTRLBCAST_ADD_REQ	        = 1000,		//--User adds request for a MCXSpotTouchline Information .            
			TERMINAL_USER_MCXSPOT_CNTRLBCAST_DEL_REQ            = 1001,		//--User Deletes request for a MCXSpotTouchline Information .          
			TERMINAL_USER_MCXFAO_CNTRLBCAST_ADD_REQ				= 1002,		//--User adds request for a MCXFAOTouchline Information .            
			TERMINAL_USER_MCXFAO_CNTRLBCAST_DEL_REQ             = 1003		//--User Deletes request for a MCXFAOTouchline Information .          
		}

		public enum TerminalMCXAdditionalMsgTypes
		{
			INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE    = 90005,      //90005 --User can request for a Detailed information of a MCXFAO Scrip.
			INFOFEED_USER_MCX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE= 90006    //90006 -- User can request for a Detailed information of a MCXIndex.
		}

		
	
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalMCXMsgCodes
        {
            TER_MCX_FUT_OI = 1,
            TER_MCX_FUT_OI_TICKERINDEX = 2
        }
	}
}
