/*
 * Gathers the fixed numbers and strings shared by the GBOT ticker plant code: lengths of
 * fixed-width feed fields, numeric message type and message code values for the feed and for the
 * terminal, names of files sent to the terminal, and the option type strings. Everything is either
 * a const or a nested enum of CGBOTConstants, so code reads it as CGBOTConstants.Name without
 * creating an instance. Const values are compiled into the code that uses them, so code in other
 * assemblies must be rebuilt after a value here changes.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Holds no state and no methods; the class only groups constants and enums.
    /// </summary>
    public class CGBOTConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string GBOTExchangeCode = "GBOT";

        
         /// List of GBOT field length
         public const int INFOFEED_GBOT_RECORD_TYPE_LEN               = 6; 
         /// <summary>
         /// Each _LEN value gives the length of one fixed-width feed field. For example, the option
         /// type length of 2 matches the two-letter option type strings further down (CA, PA, CE,
         /// PE).
         /// </summary>
         public const int INFOFEED_GBOT_PRODUCT_CODE_LEN              = 10; 
         public const int INFOFEED_GBOT_UNDERLYING_ASSET_LEN          = 10;  
         public const int INFOFEED_GBOT_UNDERLYING_GROUP_LEN          = 25;  
         public const int INFOFEED_GBOT_OPTION_TYPE_LEN               = 2;  
         public const int INFOFEED_GBOT_PRODUCT_DESCRIPTION_LEN       = 25;  
         public const int INFOFEED_GBOT_QUOTATION_UNIT_LEN            = 5;  
         public const int INFOFEED_GBOT_RESERVED3_LEN                 = 5;  
         public const int INFOFEED_GBOT_REMARKS_LEN                   = 25;  
         public const int INFOFEED_GBOT_TRADING_CURRENCY_CODE_LEN     = 3;  
         public const int INFOFEED_GBOT_SETTLING_CURRENCY_LEN         = 3;  
         public const int INFOFEED_GBOT_DELIVERY_UNIT_LEN             = 5;  
         public const int INFOFEED_GBOT_DISPLAY_SYMBOL_LEN            = 30;  
         public const int INFOFEED_GBOT_DESCRIPTION_LEN               = 100;  
         public const int INFOFEED_GBOT_SPREAD_MONTH_LEN              = 25;  
         public const int INFOFEED_GBOT_CONTRACT_MONTH_LEN            = 10;  
         public const int INFOFEED_GBOT_SYMBOL_LEN                    = 10;  
         public const int INFOFEED_GBOT_LAST_TRADED_TIME_LEN          = 20;  
         public const int INFOFEED_GBOT_PRICE_QUOTATION_UNIT_LEN      = 20;  
         public const int INFOFEED_GBOT_UNDERLYING_CONTRACT_LEN       = 20;  
         public const int INFOFEED_GBOT_INSTRUMENT_NAME_LEN           = 6;  
         public const int INFOFEED_GBOT_SERIES_LEN                    = 2;     
         /// <summary>
         /// Named as a maximum count rather than a length. The _MAX_SCRIP_DETAIL, _MAX_INDEX_MASTER
         /// and _MAX_ADDITIONAL_INFO_DETAIL values below follow the same pattern.
         /// </summary>
         public const int INFOFEED_GBOT_MAX_BESTBUYSELL               = 5;   
         public const int INFOFEED_GBOT_INDEX_NAME_LEN                = 50;
		 public const int INFOFEED_GBOT_INDEX_LNAME_LEN               = 100;
         public const int INFOFEED_GBOT_EXPIRY_DATE_LEN               = 11;
		 public const int INFOFEED_GBOT_QUOTATION_METRIC_LEN          = 5;
         public const int INFOFEED_FAO_INDEX_NAME_LEN                 = 20;
         public const int INFOFEED_GBOT_MAX_SCRIP_DETAIL              = 10;
         public const int INFOFEED_GBOT_MAX_INDEX_MASTER              = 10;
		
		 public const int INFOFEED_GBOT_FAO_ADDITIONAL_SYMBOL_LEN          = 15;
		 public const int INFOFEED_GBOT_FAO_MAX_ADDITIONAL_INFO_DETAIL     = 10;
		 public const int INFOFEED_GBOT_LAST_UPDATED_TIME_LEN              = 20;


      
        /// List of GBOT Record Type ENUM 

        public enum InfoFeedGBOTDownLoadMessageTypes
        {
            /// <summary>
            /// Requests and replies come in pairs: each _DN_REQ value is even and its _DN_INFO
            /// reply is one higher. For example, the scrip master request is 41010 and its info is
            /// 41011, so the three pairs run from 41010 to 41015 with no gaps.
            /// </summary>
            INFOFEED_GBOT_SCRIP_MASTER_DN_REQ     = 41010,
            INFOFEED_GBOT_SCRIP_MASTER_DN_INFO    = 41011,
            INFOFEED_GBOT_MKT_STATISTICS_DN_REQ   = 41012,
            INFOFEED_GBOT_MKT_STATISTICS_DN_INFO  = 41013,
            INFOFEED_GBOT_INDEX_MASTER_DN_REQ     = 41014,
            INFOFEED_GBOT_INDEX_MASTER_DN_INFO    = 41015
        };


        public enum InfoFeedGBOTInstrumentTypes
        {

            /// <summary>
            /// The only instrument type defined. Its value of 1 equals the literal instrument type
            /// that CGBOTFAOAdditionalInfo writes into its cache keys.
            /// </summary>
            INFOFEED_GBOT_FAO_INST                       = 1
          

        };


        /// <summary>
        /// Feed-side message codes. TerminalGBOTMsgCode below uses the same numbers 1 to 6 in the
        /// same order, so casting a value from one enum to the other lands on the member with the
        /// matching suffix; for example, 3 is the index code in both.
        /// </summary>
        public enum InfoFeedGBOTMsgCode
        {
            INFOFEED_GBOT_TOUCHLINE_MSG_CODE              = 1,
            INFOFEED_GBOT_NOMD_TOUCHLINE_MSG_CODE         = 2,
            INFOFEED_GBOT_INDEX_MSG_CODE                  = 3,
            INFOFEED_GBOT_MARKETSTATISTICS_MSG_CODE       = 4,
            INFOFEED_GBOT_SCRIP_MASTER_MSG_CODE           = 5,
            INFOFEED_GBOT_INDEX_MASTER_MSG_CODE           = 6        

        };


        public enum TerminalGBOTMsgCode
        {
            TERMINAL_GBOT_TOUCHLINE_MSG_CODE              = 1,
            TERMINAL_GBOT_NOMD_TOUCHLINE_MSG_CODE         = 2,
            TERMINAL_GBOT_INDEX_MSG_CODE                  = 3,
            TERMINAL_GBOT_MARKETSTATISTICS_MSG_CODE       = 4,
            TERMINAL_GBOT_SCRIP_MASTER_MSG_CODE           = 5,
            TERMINAL_GBOT_INDEX_MASTER_MSG_CODE           = 6        

        };
       
		public enum TerminalGBOTAdditionalMsgTypes
        {
            /// <summary>
            /// These codes lie well above the 1 to 6 range of the message codes above.
            /// CGBOTFAOAdditionalInfo.ConvertStructToClassInfo writes 90020 into the header of each
            /// record it converts, instead of the code carried in the feed header.
            /// </summary>
            INFOFEED_USER_GBOT_FAO_ADDITIONAL_INFO_MSG_CODE          = 90020,
            INFOFEED_USER_GBOT_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE    = 90021
        };
      
 
        /// List of GBOT File Name used for Data transfer to Terminal.

        public const string TERMINAL_FILE_NAME_GBOT_SCRIPINFO              = "GBOTScripInfo.cs";
        public const string TERMINAL_FILE_NAME_GBOT_DATAINFO               = "GBOTDataInfo.cs";
	    public const string TERMINAL_FILE_NAME_GBOT_TOUCHLINEINFO          = "GBOTTouchlineInfo.cs";
	    public const string TERMINAL_FILE_NAME_GBOT_FAO_ADDITIONALINFO     = "GBOTFAOAdditionalInfo.cs";
	    public const string TERMINAL_FILE_NAME_GBOT_FAO_INDEX_ADDITIONALINFO         = "BFXFAOIndexAdditionalInfo.cs";
	    public const string TERMINAL_FILE_NAME_GBOT_FAO_INDEXMASTERINFO    = "GBOTIndexMasterInfo.cs";

        /// Option Type

	    public const string INFOFEED_GBOT_OPTION_TYPE_CA = "CA";
        public const string INFOFEED_GBOT_OPTION_TYPE_PA = "PA";
        public const string INFOFEED_GBOT_OPTION_TYPE_CE = "CE";
        public const string INFOFEED_GBOT_OPTION_TYPE_PE = "PE";	

        /// <summary>
        /// Message type of the ticks that the UI's real-time keys name: the touchline (1).
        /// </summary>
        public enum TerminalGBOTMsgTypes
        {
            TICK_TYPE1 = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalGBOTMsgCodes
        {
            TER_GBOTMC_FUT_OI = 1
        }
    }
}
