namespace TickerPlant_BSEINX
{
	#region ClassStart


	/// <summary>
	/// Holds the field lengths, counts, instrument names, log file names and message codes of the
	/// BSEINX feed, shared by its readers and the market picture store.
	/// </summary>
	public class CBSEINXConstants
	{
		// The exchange's name as the segment list names it (the quick watch's exchange box), and the profile
		// slots of one control-broadcast request (SizeConst of tagInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq).
		public const string strBSEINXExchangeCode = "BSE-INX";
		public const int INFOFEED_BSEINX_MAX_NO_OF_INSTRUMENTS = 50;
	#region MessageLengths

		#region Commmon

		/// <summary>
		/// Byte length of the feed version field, common to every message rather than tied to one
		/// BSEINX message.
		/// </summary>
		public const int INFOFEED_VERSION_LEN = 11;

		#endregion Commmon

		#region BSEINXMessages

		/// <summary>
		/// Length of BSEINXAssetSymbol In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_ASSET_SYMBOL_LEN = 12;

		/// <summary>
		/// Length of BSEINXInstrumentName In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_INSTRUMENT_NAME_LEN = 6;

		/// <summary>
		/// Length of BSEINXOption In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_OPTION_LEN = 2;

		/// <summary>
		/// Length of BSEINXAssetClass In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_ASSET_CLASS_LEN = 6;

		/// <summary>
		/// Length of BSEINXUnderlyingAsset In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_UNDERLYING_ASSET_LEN = 12;

		/// <summary>
		/// Length of BSEINXUnderlyingAssetGroup In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_UNDERLYING_ASSET_GROUP_LEN = 25;

		/// <summary>
		/// Length of BSEINXAssetDescription In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_ASSET_DESCRIPTION_LEN = 25;

		/// <summary>
		/// Length of BSEINXQuotationUnit In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_QUOTATION_UNIT_lEN = 20;

		/// <summary>
		/// Length of BSEINXReserved to maintain Tag Value pairs in derived classes
		/// </summary>
		public const int INFOFEED_BSE_INX_RESERVED_LEN = 50;

		/// <summary>
		/// Length of BSEINXContractName In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_CONTRACT_NAME_LEN = 30;

		/// <summary>
		/// Length of BSEINXTradingCurrency In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_TRADING_CURRENCY_LEN = 3;
		
		/// <summary>
		/// Length of BSEINXSettlementCurrency In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_SETTLEMENT_CURRENCY_LEN = 3;

		/// <summary>
		/// Length of BSEINXPerformanceBondCurrency In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_PERFORMANCE_BOND_CURRENCY_LEN = 3;

		/// <summary>
		/// Length of BSEINXDeliveryUnit In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_DELIVERY_UNIT_LEN = 20;

		/// <summary>
		/// Maximum no. of buy sell in BSEINXBestBuySell Price
		/// </summary>
		public const int INFOFEED_BSE_INX_MAX_BESTBUYSELL = 5;

		/// <summary>
		/// Length of BSEINXFiller In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_FILLER_LEN = 4;

		/// <summary>
		/// Maximum no of Closing Price in Multi Closing Price
		/// </summary>
		public const int INFOFEED_BSE_INX_MAX_CLOSINGPRICE = 100;

		/// <summary>
		/// Length of BSEINXNewsTitle In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_NEWSTITLE_LEN = 40;

		/// <summary>
		/// Maximum no. of news in News Message
		/// </summary>
		public const int INFOFEED_BSE_INX_MAX_NEWS = 1;
	
		/// <summary>
		/// Length of BSEINXPrecision In Bytes
		/// </summary>
		public const int INFOFEED_BSE_INX_PRECISION_LEN = 1;

		/// <summary>
		/// Maximum no. of scrips contained in message
		/// </summary>
		public const int INFOFEED_MAX_NO_OF_SCRIP = 50;

		/// <summary>
		/// BSEINXFutureInstrumentType
		/// </summary>
		public const string INFOFEED_BSE_INX_FUTURE_INSTRUMENT = "FUTURE";

		/// <summary>
		/// BSEINXCashInstrumentType
		/// </summary>
		public const string INFOFEED_BSE_INX_EQUITY_INSTRUMENT = "EQUITY";

		/// <summary>
		/// BSEINXOptionInstrumentType
		/// </summary>
		public const string INFOFEED_BSE_INX_OPTION_INSTRUMENT = "OPTION";

		/// <summary>
		/// BSEINXSpotInstrumentType
		/// </summary>
		public const string INFOFEED_BSE_INX_SPOT_INSTRUMENT = "SPOT";

		#endregion BSEINXMessages

	#endregion MessageLengths

	#region BSEINXFileNames

		/// <summary>
		/// Source file names passed as the first argument of CErrorLog.WriteLog, so a log line can
		/// be traced back to the class that wrote it.
		/// </summary>
		public const string TERMINAL_FILE_NAME_BSE_INX_SCRIPINFO = "BSEINXScripInfo.cs";

		public const string TERMINAL_FILE_NAME_BSE_INX_DATAINFO = "BSEINXDataInfo.cs";

		public const string TERMINAL_FILE_NAME_BSE_INX_MARKET_PICTURE_INFO = "BSEINXMarketPictureInfo.cs";

		public const string TERMINAL_FILE_NAME_BSE_INX_ADDITIONAL_INFO = "BSEINXAdditionalInfo.cs";

		public const string TERMINAL_FILE_NAME_BSE_INX_OPEN_INTEREST_INFO = "BSEINXOpenInterestInfo.cs";

		/// <summary>
		/// Option type codes for call and put; compare them only after trailing null bytes are
		/// stripped from the fixed-width option field.
		/// </summary>
		public const string INFOFEED_BCX_OPTION_TYPE_OPTION_CE = "CE";

		public const string INFOFEED_BCX_OPTION_TYPE_OPTION_PE = "PE";

	#endregion BSEINXFileNames

	#region BSEINXInstruments

		/// <summary>
		/// The instrument type is the second part of every market picture key, so changing this
		/// value orphans any keys already stored under the old one.
		/// </summary>
		public enum InfoFeedBSEINXInstrumentTypes
		{
			INFOFEED_BSE_INX_INST = 1,
		}

	#endregion BSEINXInstruments

	#region BSEINXInfoFeedMessages

			/// <summary>
			/// Message codes as they arrive on the info feed; the numbering runs from 1 to 13
			/// without gaps.
			/// </summary>
			public enum InfofeedBSEINXMsgTypes
			{
				INFOFEED_BSEINX_MARKET_OPEN_MSG_CODE = 1,
				INFOFEED_BSEINX_MULTI_OPENING_PRICE_MSG_CODE = 2,
				INFOFEED_BSEINX_MULTI_CLOSING_PRICE_MSG_CODE = 3,
				INFOFEED_BSEINX_MULTI_MARKET_PICTURE_MSG_CODE = 4,
				INFOFEED_BSEINX_MARKET_PICTURE_MSG_CODE = 5,
				INFOFEED_BSEINX_NOMD_MARKET_PICTURE_MSG_CODE = 6,
				INFOFEED_BSEINX_MULTI_OPEN_INTEREST_MSG_CODE = 7,
				INFOFEED_BSEINX_OPEN_INTEREST_MSG_CODE = 8,
				INFOFEED_BSEINX_HEARTBEAT_INFO_MSG_CODE = 9,
				INFOFEED_BSEINX_SCRIP_HELP_MSG_CODE = 10,
				INFOFEED_BSEINX_SCRIP_MASTER_MSG_CODE = 11,
				INFOFEED_BSEINX_MULTI_SCRIP_HELP_MSG_CODE = 12,
				INFOFEED_BSEINX_MULTI_SESSION_CHANGE_MSG_CODE = 13
			}

	#endregion BSEINXInfoFeedMessages

	#region BSEINXTerminalMessages

			/// <summary>
			/// Terminal codes reuse the same numbers as the info feed codes, so a code can move
			/// from one enum to the other by casting through int; keep both lists in step.
			/// </summary>
			public enum TerminalBSEINXMsgTypes
			{
				TERMINAL_BSEINX_MARKET_OPEN_MSG_CODE = 1,
				INFOFEED_BSEINX_MULTI_OPENING_PRICE_MSG_CODE = 2,
				TERMINAL_BSEINX_MULTI_CLOSING_PRICE_MSG_CODE = 3,
				TERMINAL_BSEINX_MULTI_MARKET_PICTURE_MSG_CODE = 4,
				TERMINAL_BSEINX_MARKET_PICTURE_MSG_CODE = 5,
				TERMINAL_BSEINX_NOMD_MARKET_PICTURE_MSG_CODE = 6,
				TERMINAL_BSEINX_MULTI_OPEN_INTEREST_MSG_CODE = 7,
				TERMINAL_BSEINX_OPEN_INTEREST_MSG_CODE = 8,
				TERMINAL_BSEINX_HEARTBEAT_INFO_MSG_CODE = 9,
				TERMINAL_BSEINX_SCRIP_HELP_MSG_CODE = 10,
				TERMINAL_BSEINX_SCRIP_MASTER_MSG_CODE = 11,
				TERMINAL_BSEINX_MULTI_SCRIP_HELP_MSG_CODE = 12,
				TERMINAL_BSEINX_MULTI_SESSION_CHANGE_MSG_CODE = 13
			}

			/// <summary>
			/// Additional info has its own code, well outside the 1 to 13 range of the other
			/// message codes.
			/// </summary>
			public enum TerminalBSEINXAdditionalMsgTypes
			{
				INFOFEED_BSE_INX_ADDITIONAL_INFO_MSG_CODE = 90044
			}

	#endregion BSEINXTerminalMessages
	}

	#endregion ClassStart
}
