/*
 * Keeps the DGCX feed's fixed values as compile-time constants and enums: field lengths for the
 * FAO and FNO layouts, option type and instrument strings, file names, and numeric message codes
 * for the feed and the terminal. No code runs here; other classes read these values. Because they
 * are const, each caller's build embeds the value, so a change only reaches assemblies rebuilt
 * against it. Several enums reuse the same small numbers, so an int code has meaning only when
 * read against one enum.
 */
using System;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Holds nothing but constants and nested enums, so no instance is ever needed.
    /// </summary>
    public class CDGCXConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strDGCXExchangeCode = "DGCX";

        // Constants for DGCX

        public const int INFOFEED_DGCX_SYMBOL_LEN = 10;
        /// <summary>
        /// Equals INFOFEED_DGCX_OPTION_TYPE_LEN; both are 2, which is the length of each option
        /// type string below (CA, PA, CE, PE).
        /// </summary>
        public const int INFOFEED_DGCX_OPTION_TYPE = 2;
        public const int INFOFEED_DGCX_INDEX_NAME_LEN = 20;
        public const int INFOFEED_DGCX_PRICE_QUOTATION_UNIT_LEN = 20;
        public const int INFOFEED_DGCX_LAST_TRADED_TIME_LEN = 20;
        public const int INFOFEED_DGCX_LAST_UPDATED_TIME_LEN = 25;
        /// <summary>
        /// The FAO block has one combined limit of 5, while the FNO block keeps separate buy and
        /// sell limits, each also 5.
        /// </summary>
        public const int INFOFEED_DGCX_MAX_BESTBUYSELL = 5;
        public const int INFOFEED_DGCX_UNDERLYING_CONTRACT_LEN = 20;
        public const int INFOFEED_DGCX_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_DGCX_MAX_INDEX_MASTER = 10;
        public const int INFOFEED_DGCX_INSTRUMENT_CODE_LEN = 13;
        public const int INFOFEED_DGCX_INSTRUMENT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_DGCX_INSTRUMENT_INFO_LEN = 40;
        public const int INFOFEED_DGCX_COMMODITY_GROUP_LEN = 26;
        public const int INFOFEED_DGCX_UNDERLYING_COMMODITY_LEN = 10;
        public const int INFOFEED_DGCX_INSTRUMENT_NAME_LEN = 6;
        public const int INFOFEED_DGCX_PRICE_QUOTE_UNIT_LEN = 5;
        public const int INFOFEED_DGCX_TRADING_UNIT_LEN = 5;
        public const int INFOFEED_DGCX_DELIVERY_UNIT_LEN = 5;
        public const int INFOFEED_DGCX_SPECIFICATION_LEN = 100;
        public const int INFOFEED_DGCX_SERIES_LEN = 2;
        public const int INFOFEED_DGCX_RECORD_TYPE_LEN = 7;
        public const int INFOFEED_DGCX_CONTRACT_CODE_LEN = 11;
        public const int INFOFEED_DGCX_COMMODITY_ASSET_LEN = 11;
        public const int INFOFEED_DGCX_CONTRACT_DESC_LEN = 26;
        public const int INFOFEED_DGCX_QUOTATION_METRIC_LEN = 6;
        /// <summary>
        /// All the date lengths in this block are 11, so the date fields share one width.
        /// </summary>
        public const int INFOFEED_DGCX_CONTRACT_START_DATE_LEN = 11;
        public const int INFOFEED_DGCX_RESERVED1_LEN = 6;
        public const int INFOFEED_DGCX_RESERVED3_LEN = 6;
        public const int INFOFEED_DGCX_CONTRACT_END_DATE_LEN = 11;
        public const int INFOFEED_DGCX_TENDER_START_DATE_LEN = 11;
        public const int INFOFEED_DGCX_TENDER_END_DATE_LEN = 11;
        public const int INFOFEED_DGCX_DELIVERY_START_DATE_LEN = 11;
        public const int INFOFEED_DGCX_DELIVERY_END_DATE_LEN = 11;
        public const int INFOFEED_DGCX_EXPIRY_PROCESS_DATE_LEN = 11;
        public const int INFOFEED_DGCX_REMARKS_LEN = 26;
        public const int INFOFEED_DGCX_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_DGCX_DISPLAY_SYMBOL_LEN = 30;
        public const int INFOFEED_DGCX_DESCRIPTION_LEN = 100;
        public const int INFOFEED_DGCX_SPREAD_MONTH_LEN = 25;
        
        //file name
        public const string TERMINAL_FILE_NAME_DGCXDATAINFO = "DGCXDataInfo.cs";
        public const string TERMINAL_FILE_NAME_DGCXSCRIPINFO = "DGCXScripInfo.cs";
        public const string TERMINAL_FILE_NAME_DGCXTOUCHLINE = "DGCXTouchLine.cs";
        public const string TERMINAL_FILE_NAME_DGCXADDITIONALINFO = "DGCXAdditionalInfo.cs";

        // Option Type Values

        public const string INFOFEED_DGCX_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_DGCX_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_DGCX_OPTION_TYPE_CE = "CE";
        public const string INFOFEED_DGCX_OPTION_TYPE_PE = "PE";

        /// <summary>
        /// Six characters long, the same as INFOFEED_DGCX_INSTRUMENT_NAME_LEN.
        /// </summary>
        public const string INFOFEED_DGCX_INSTRUMENT_FUTCOM = "FUTCOM";


        public const int INFOFEED_DGCX_FAO_ADDITIONAL_SYMBOL_LEN = 15;

        //FNO
        public const int INFOFEED_DGCX_FNO_UNIQUE_IDENTIFIER_LEN = 64;
        public const int INFOFEED_DGCX_FNO_UNDERLYING_UNIQUE_IDENTIFIER_LEN = 64;
        /// <summary>
        /// FNO widths often differ from their FAO counterparts (symbol 32 against 10, spread month
        /// 32 against 25), so the two sets of constants cannot be swapped.
        /// </summary>
        public const int INFOFEED_DGCX_FNO_SYMBOL_LEN = 32;
        public const int INFOFEED_DGCX_FNO_INSTRUMENT_LEN = 15;
        public const int INFOFEED_DGCX_FNO_RESERVED1_LEN = 2;
        public const int INFOFEED_DGCX_FNO_COMMODITY_GROUP_LEN = 250;
        public const int INFOFEED_DGCX_FNO_COMMODITY_ASSET_LEN = 250;
        public const int INFOFEED_DGCX_FNO_NAME_OF_INSTRUMENT_NAME_LEN = 250;
        public const int INFOFEED_DGCX_FNO_OPTION_TYPE_LEN = 2 ;
        public const int INFOFEED_DGCX_FNO_INSTRUMENT_NAME_LEN = 250;
        public const int INFOFEED_DGCX_FNO_UNDERLYING_QUANTITY_UNIT_LEN = 10;
        public const int INFOFEED_DGCX_FNO_CONTRACT_DESCRIPTION_LEN = 250;
        public const int INFOFEED_DGCX_FNO_RESERVED2_LEN = 5;
        public const int INFOFEED_DGCX_FNO_NEAR_MONTH_CONTRACT_LEN = 64;
        public const int INFOFEED_DGCX_FNO_FAR_MONTH_CONTRACT_LEN = 64;
        public const int INFOFEED_DGCX_FNO_DELIVERY_MONTH_LEN = 30;
        public const int INFOFEED_DGCX_FNO_DISPLAY_SYMBOL_LEN = 32;
        public const int INFOFEED_DGCX_FNO_DESCRIPTION_LEN = 100;
        public const int INFOFEED_DGCX_FNO_SPREAD_MONTH_LEN = 32;

        //FNO BestBuy
        public const int INFOFEED_DGCX_FNO_MAX_BESTBUY = 5;
        //FNO BestSell
        public const int INFOFEED_DGCX_FNO_MAX_BESTSELL = 5;
        
        public const int INFOFEED_DGCX_FNO_LAST_TRADED_TIME_LEN = 20;

        //sub msg code for master download
        private enum InfoFeedDGCXDownLoadMessageTypes
        {
            /// <summary>
            /// Private, so only code inside this class can use it. Values come in pairs, an even
            /// request code followed by its reply one higher: 41000/41001 for the scrip master and
            /// 41002/41003 for the index master.
            /// </summary>
            INFOFEED_DGCX_SCRIP_MASTER_DN_REQ = 41000,
            INFOFEED_DGCX_SCRIP_MASTER_DN_INFO = 41001,
            INFOFEED_DGCX_INDEX_MASTER_DN_REQ = 41002,
            INFOFEED_DGCX_INDEX_MASTER_DN_INFO = 41003
        }

        //message code
        public enum InfoFeedDGCXMsgCode
        {
            /// <summary>
            /// Codes 1 to 6 carry no FNO prefix and 7 to 10 are FNO. TerminalDGCXMsgTypes repeats 1
            /// to 8 under other names, so a cast by value keeps a name for those codes only, while
            /// 9 and 10 become unnamed values.
            /// </summary>
            INFOFEED_DGCX_FAO_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_DGCX_FAO_NOMD_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_DGCX_INDEX_MSG_CODE = 3,
            INFOFEED_DGCX_MARKET_STATISTICS_MSG_CODE = 4,
            INFOFEED_DGCX_SCRIP_MASTER_MSG_CODE = 5,
            INFOFEED_DGCX_INDEX_MASTER_MSG_CODE = 6,
            INFOFEED_DGCX_FNO_TOUCHLINE_MSG_CODE = 7,
            INFOFEED_DGCX_FNO_NOMD_TOUCHLINE_MSG_CODE = 8,
            INFOFEED_DGCX_FNO_MARKET_STATISTICS_MSG_CODE = 9,
            INFOFEED_DGCX_FNO_SCRIP_MASTER_MSG_CODE = 10
        }
		public enum TerminalDGCXAdditionalMsgTypes
		{
			/// <summary>
			/// 90017 and 90040 do not overlap the feed codes 1 to 10 or the download codes 41000 to
			/// 41003.
			/// </summary>
			INFOFEED_USER_DGCX_FAO_ADDITIONAL_INFO_MSG_CODE = 90017,
            INFOFEED_USER_DGCX_FNO_ADDITIONAL_INFO_MSG_CODE = 90040
		}
        //message_code in structure
        public enum TerminalDGCXMsgTypes
        {
            TERMINAL_DGCX_FAO_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_DGCX_FAO_NOMD_TOUCHLINE_MSG_CODE = 2,
            TERMINAL_DGCX_INDEX_MSG_CODE = 3,
            TERMINAL_DGCX_MARKET_STATISTICS_MSG_CODE = 4,
            TERMINAL_DGCX_SCRIP_MASTER_MSG_CODE = 5,
            TERMINAL_DGCX_INDEX_MASTER_MSG_CODE = 6,
            TERMINAL_DGCX_FNO_TOUCHLINE_MSG_CODE = 7,
            TERMINAL_DGCX_FNO_NOMD_TOUCHLINE_MSG_CODE = 8,
            /// <summary>
            /// An alias for value 1, the same as TERMINAL_DGCX_FAO_TOUCHLINE_MSG_CODE. A switch
            /// cannot list both as separate cases, and ToString on 1 may return either name.
            /// </summary>
            TICK_TYPE1 = TERMINAL_DGCX_FAO_TOUCHLINE_MSG_CODE
        }
        //Instrument Types

        public enum InfoFeedDGCXInstrumentTypes
        {
            INFOFEED_DGCX_FAO_INST = 1,
            INFOFEED_DGCX_FNO_INST = 2
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalDGCXMsgCodes
        {
            /// <summary>
            /// Values 1 and 2 overlap the FAO touchline codes in the other enums, so these numbers
            /// must be read with this enum alone.
            /// </summary>
            DGCX_FUT_OI = 1,
            DGCX_SPOT_OI = 2
        }
    }
}
