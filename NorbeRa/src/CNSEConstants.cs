/*
 * Holds the numeric message codes, instrument type numbers, field lengths, flag characters and
 * fixed strings for the equity (EQ), FAO and WDM segments, all as compile-time values. Each enum
 * sets its first value and lets the later members count upward by one, so the order of members
 * decides their codes. The constants after the enums are independent literals: nothing here ties
 * one to another, even where two hold the same value.
 */
namespace NorbeRa
{
    /// <summary>
    /// A top-level class with no access modifier is internal, so these values can be reached only
    /// from within the same assembly, through names such as CNSEConstants.InfoFeedNSEEQMsgCode.
    /// </summary>
    class CNSEConstants
    {
        /// <summary>
        /// Msg code range : 100 thru 149
        /// </summary>
        public enum InfoFeedNSEEQMsgCode
        {
            /// <summary>
            /// The later members take 101, 102 and so on in order, so TOUCHLINE is 102 and
            /// CORPORATE_ACTION is 110. Inserting or reordering a member shifts every code after
            /// it.
            /// </summary>
            INFOFEED_NSE_EQ_MARKET_OPEN_MSG_CODE = 100,
            INFOFEED_NSE_EQ_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE,
            INFOFEED_NSE_EQ_BROADCAST_MESSAGE_MSG_CODE,
            INFOFEED_NSE_EQ_MULTIPLE_INDICES_BROADCAST_MSG_CODE,
            INFOFEED_NSE_EQ_SECURITY_DESCPTR_ADDTION_MSG_CODE,
            INFOFEED_NSE_EQ_SECURITY_DESCPTR_MODIFICATION_MSG_CODE,
            INFOFEED_NSE_EQ_SECURITY_DESCPTR_DELETION_MSG_CODE,
            INFOFEED_NSE_EQ_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSE_EQ_INDEX_INFORMATION_MSG_CODE,
            INFOFEED_NSE_EQ_CORPORATE_ACTION_MSG_CODE,
            INFOFEED_NSE_EQ_END_OF_THE_FEED_MSG_CODE,
            INFOFEED_NSE_EQ_HEARTBEAT_SIGNAL_MSG_CODE,
            INFOFEED_NSE_EQ_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSE_EQ_INDEX_MASTER_MSG_CODE,
            /// <summary>
            /// The sixteenth member, so its value is 100 + 15 = 115, which is still inside the
            /// stated 100–149 range.
            /// </summary>
            INFOFEED_NSE_BENCHMARK_INDEX_MSG_CODE
        };

        public enum TerminalNSEMsgTypes
        {
            /// <summary>
            /// The values run 1, 2, 3. TERMINAL_TOUCHLINE_MESSAGE_TYPE and
            /// TERMINAL_INDEX_MESSAGE_TYPE near the end of the class repeat 1 and 2 as separate
            /// literals.
            /// </summary>
            TERMINAL_NSE_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_NSE_INDEX_MSG_CODE,
            TERMINAL_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE
        };

        public enum InfoFeedNSEInstrumentTypes
        {
            /// <summary>
            /// The values run from 1 for equity to 5 for corporate bonds. Zero is left unused.
            /// </summary>
            INFOFEED_NSE_EQUITY_INST = 1,
            INFOFEED_NSE_DERV_INST,
            INFOFEED_NSE_BENCHMARK_INDEX_INST,
            INFOFEED_NSE_WDM_INST,
            INFOFEED_NSE_CORPORATE_BONDS_INST
        };

        /// <summary>
        /// Msg code range : 200 thru 249 
        /// </summary>
        public enum InfoFeedNSEFAOMsgCode
        {
            /// <summary>
            /// The codes count up from 200, so TOUCHLINE is 202, OPEN_INTEREST_INFO is 204 and
            /// SCRIP_MASTER ends at 211.
            /// </summary>
            INFOFEED_NSEFAO_MARKET_OPEN_MSG_CODE = 200,
            INFOFEED_NSEFAO_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSEFAO_TOUCHLINE_MSG_CODE,
            INFOFEED_NSEFAO_MARKET_MESSAGE_INFO_MSG_CODE,
            INFOFEED_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE,
            INFOFEED_NSEFAO_EOD_CONTARCT_UPDATE_ADDTION_MSG_CODE,
            INFOFEED_NSEFAO_EOD_CONTARCT_UPDATE_MODIFICATION_MSG_CODE,
            INFOFEED_NSEFAO_EOD_CONTARCT_UPDATE_DELETION_MSG_CODE,
            INFOFEED_NSEFAO_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSEFAO_EOD_DATA_END_INFO_MSG_CODE,
            INFOFEED_NSEFAO_HEARTBEAT_INFORMATION_MSG_CODE,
            INFOFEED_NSEFAO_SCRIP_MASTER_MSG_CODE            
        };

        public enum InfoFeedNSEWDMMsgCode
        {
            /// <summary>
            /// The codes run from 300 to 306. This block has no market-message or open-interest
            /// members, so its offsets differ from the FAO block: TOUCHLINE is 302, but
            /// MARKET_STATISTICS is 303, not 308.
            /// </summary>
            INFOFEED_NSEWDM_MARKET_OPEN_MSG_CODE = 300,
            INFOFEED_NSEWDM_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSEWDM_TOUCHLINE_MSG_CODE,            
            INFOFEED_NSEWDM_MARKET_STATISTICS_MSG_CODE,            
            INFOFEED_NSEWDM_EOD_DATA_END_INFO_MSG_CODE,
            INFOFEED_NSEWDM_HEARTBEAT_INFORMATION_MSG_CODE,
            INFOFEED_NSEWDM_SCRIP_MASTER_MSG_CODE
        };

        public enum InfoFeedNSEAOAdditionalMsgCode
        {            
            /// <summary>
            /// Its value sits next to the equity block below, which uses 90002 and 90003. Adding a
            /// member to that block would reach 90004, the same value as this one.
            /// </summary>
            INFOFEED_USER_NSE_FAO_ADDITIONAL_INFO_MSG_CODE = 90004
        };

        public enum InfoFeedNSEWDMAdditionalMsgCode
        {
            INFOFEED_USER_NSE_WDM_ADDITIONAL_INFO_MSG_CODE = 90032
        };

        public enum InfoFeedNSEEQAdditionalMsgCode
        {            
            INFOFEED_USER_NSE_EQ_ADDITIONAL_INFO_MSG_CODE = 90002,
            /// <summary>
            /// This member is 90003 because it follows 90002 implicitly.
            /// </summary>
            INFOFEED_USER_NSE_EQ_INDEX_ADDITIONAL_INFO_MSG_CODE
        };        

        public enum InfoFeedNSEEQBcastMsgCode
        {
            /// <summary>
            /// These values are 1 and 2, the same as the INFOFEED_NSE_EQ_BROADCAST_*MESSAGE_CODE
            /// int constants further down. The two are separate definitions, so changing one does
            /// not change the other.
            /// </summary>
            INFOFEED_NSE_EQ_BROADCAST_MESSAGE_NSE_CODE = 1,
            INFOFEED_NSE_EQ_BROADCAST_MESSAGE_AUC_CODE
        };


        public enum InfoFeedNSEEQCAInstrumentTypes
        {
            /// <summary>
            /// With no explicit start, the values begin at 0, so EQUITIES is 0 and OTHERS is 5. An
            /// enum field that was never assigned reads as EQUITIES.
            /// </summary>
            INFOFEED_NSE_EQ_EQUITIES,
            INFOFEED_NSE_EQ_PREFERENCE_SHARES,
            INFOFEED_NSE_EQ_DEBENTURES,
            INFOFEED_NSE_EQ_WARRANTS,
            INFOFEED_NSE_EQ_MISCELLANEOUS,
            INFOFEED_NSE_EQ_OTHERS
        };

        public enum InfoFeedNSEEQDownLoadMessageTypes
        {
            /// <summary>
            /// Requests and replies alternate from 12000. Each *_DN_REQ is even and its *_DN_INFO
            /// is the next odd number, for example SCRIP_MASTER 12002 and 12003. Keep each pair
            /// adjacent when editing.
            /// </summary>
            INFOFEED_NSE_FTCODE_LINK_MASTER_DN_REQ = 12000,
            INFOFEED_NSE_FTCODE_LINK_MASTER_DN_INFO,
            INFOFEED_NSE_EQ_SCRIP_MASTER_DN_REQ,
            INFOFEED_NSE_EQ_SCRIP_MASTER_DN_INFO,
            INFOFEED_NSE_EQ_MKT_STATISTICS_DN_REQ,
            INFOFEED_NSE_EQ_MKT_STATISTICS_DN_INFO,
            INFOFEED_NSE_INDEX_MASTER_DN_REQ,
            INFOFEED_NSE_INDEX_MASTER_DN_INFO
        };

        public enum InfoFeedNSEFAODownLoadMessageTypes
        {
            /// <summary>
            /// Follows the same pattern as the equity download codes: 20000/20001 for market
            /// statistics and 20002/20003 for the scrip master.
            /// </summary>
            INFOFEED_NSE_FAO_MKT_STATISTICS_DN_REQ = 20000,
            INFOFEED_NSE_FAO_MKT_STATISTICS_DN_INFO,
            INFOFEED_NSE_FAO_SCRIP_MASTER_DN_REQ,
            INFOFEED_NSE_FAO_SCRIP_MASTER_DN_INFO
        };

        /// <summary>
        /// The lengths from here on are plain counts. Several names share a value without being
        /// linked, such as INFOFEED_NSE_SYMBOL_LEN and INFOFEED_NSEFAO_SYMBOL_LEN, both 10.
        /// Changing one leaves the others as they are.
        /// </summary>
        public const int INFOFEED_NSE_EQ_SYMBOL_LEN = 10;
        public const int INFOFEED_NSE_EQ_SERIES_LEN = 2;
        public const int INFOFEED_NSE_EQ_INDEX_NAME_LEN = 17;
        public const int INFOFEED_NSE_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_NSE_ADDITIONAL_EQ_SERIES_LEN = 2;
        public const int INFOFEED_NSE_ADDITIONAL_EQ_INDEX_NAME_LEN = 20;
        /// <summary>
        /// The best-buy and best-sell counts are separate constants, both 5.
        /// </summary>
        public const int INFOFEED_NSE_EQ_MAX_BESTBUY = 5;
        public const int INFOFEED_NSE_EQ_MAX_BESTSELL = 5;
        public const char INFOFEED_NSE_EQ_SECURITY_STATUS_SUSPENDED = 'S'; /* To indicate trading suspended */        
        public const int INFOFEED_NSE_EQ_BROADCAST_NSEMESSAGE_CODE = 1;
        public const int INFOFEED_NSE_EQ_BROADCAST_AUCMESSAGE_CODE = 2;
        /// <summary>
        /// Evaluates to 512, twice the 256 that appears in the comment.
        /// </summary>
        public const int INFOFEED_NSE_EQ_MAX_BROADCAST_MESSAGE_STRING_LEN = (256*2); /* Max. message can be upto 256 chars. */
        public const int INFOFEED_FT_DESCRIPTION_LEN = 100;
        public const int INFOFEED_NSE_EQ_CORPORATE_ACTION_DESCRIPTION = 25;
        /// <summary>
        /// Both 'B' and 'R' appear in this flag set and in the CORPDATATYPE set below. A C# switch
        /// that mixed constants from both sets would not compile, because it would have duplicate
        /// case labels.
        /// </summary>
        public const char INFOFEED_NSE_EQ_DIVIDEND = 'D';
        public const char INFOFEED_NSE_EQ_RIGHTSFLAG = 'R';
        public const char INFOFEED_NSE_EQ_BONUSFLAG = 'B';
        public const char INFOFEED_NSE_EQ_INTERESTFLAG = 'I';
        public const char INFOFEED_NSE_EQ_AGMFLAG = 'A';
        public const char INFOFEED_NSE_EQ_EGMFLAG = 'E';
        public const char INFOFEED_NSE_EQ_OTHERS_FLAG = 'O';
        /// <summary>
        /// 'B' here has the same char value as INFOFEED_NSE_EQ_BONUSFLAG. A 'B' therefore means
        /// book closure or bonus only according to which field it was read from.
        /// </summary>
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_BOOK_CLOSURE = 'B';
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_RECORD_DATE = 'R';
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_NONE = 'N';        
        public const int INFOFEED_NSE_SYMBOL_LEN = 10;
        public const int INFOFEED_NSE_MAX_FT_CODE_LINK_MASTER = 10;
        public const int INFOFEED_NSE_EQ_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_NSE_EQ_MAX_INDEX_MASTER = 10;
        public const int INFOFEED_NSE_EQ_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_NSE_INDEX_MAX_FT_CODE_LINK_MASTER = 10;
        public const int INFOFEED_NSE_EQ_CREDIT_RATING = 12;
        public const int INFOFEED_NSE_EQ_SECURITY_DESCRIPTION_LEN = 25;
        public const int INFOFEED_NSE_EQ_ISIN_LEN = 20;
        public const int INFOFEED_NSE_EQ_REMARKS = 25;
        public const int TERMINAL_NSE_EQ_COMPANY_NAME_LEN = 100;
        public const int TERMINAL_NSE_EQ_SECTOR_NAME_LEN = 100;
        /// <summary>
        /// The index name and the FT code on the next line are kept as a pair. Nothing in the code
        /// enforces that they match.
        /// </summary>
        public const string INFOFEED_NSE_EQ_NIFTY_INDEX_NAME = "S&P CNX NIFTY";
        public const int INFOFEED_NSE_EQ_NIFTY_INDEX_FTCODE = 3556;
        /// <summary>
        /// Same value as INFOFEED_NSE_EQ_ISIN_LEN (20), but defined separately. The WDM ISIN length
        /// below is 26.
        /// </summary>
        public const int INFOFEED_EQ_ISIN_LEN = 20;
        public const int INFOFEED_NSE_WDM_SECURITY_TYPE_LEN = 2;
        public const int INFOFEED_NSE_WDM_SECURITY_NAME_LEN = 7;
        public const int INFOFEED_NSE_WDM_ISSUE_NAME_LEN = 6;
        public const int INFOFEED_NSE_WDM_ISSUE_DESCRIPTION_LEN = 50;
        public const int INFOFEED_NSE_WDM_COUPON_FREQUENCY_LEN = 12;
        public const int INFOFEED_NSE_WDM_TRADE_TYPE_LEN = 2;
        public const int INFOFEED_NSE_WDM_REPO_TERM_LEN = 3;
        public const int INFOFEED_NSE_WDM_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_NSE_WDM_MESSAGE_LEN = 100;
        public const int INFOFEED_NSE_WDM_SYMBOL_LEN = 25;
        public const int INFOFEED_NSE_WDM_SHORT_SYMBOL_LEN = 10;
        public const int INFOFEED_NSE_WDM_ISSUER_NAME_LEN = 30;
        public const int INFOFEED_NSE_WDM_ISSUER_DESCRIPTION_LEN = 50;
        public const int INFOFEED_NSE_WDM_ISIN_LEN = 26;
        public const int INFOFEED_NSE_WDM_CREDIT_RATING_LEN = 50;
        public const int TERMINAL_NSE_WDM_COMPANY_NAME_LEN = 50;
        /// <summary>
        /// Equal to the other MAX_*_DETAIL caps of 10, but each cap is its own literal.
        /// </summary>
        public const int INFOFEED_NSE_WDM_MAX_ADDITIONAL_INFO_DETAIL = 10;        
        public const int INFOFEED_NSEFAO_OPTION_TYPE = 2;
        public const int INFOFEED_NSEFAO_INSTRUMENT_LEN = 6;
        public const int INFOFEED_NSEFAO_SYMBOL_LEN = 10;
        public const int INFOFEED_NSEFAO_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_NSEFAO_MARKET_MESSAGE_INFO_MAX_MESSAGE_STRING_LEN = 240;
        public const int INFOFEED_NSEFAO_CONTRACT_NAME_LEN = 30;
        public const int INFOFEED_NSEFAO_MARKET_MSG_INFO_NSE_MSG_CODE_LEN = 1;
        public const int INFOFEED_NSEFAO_CREDIT_RATING = 12;
        public const int INFOFEED_NSEFAO_SERIES_LEN = 2;
        public const int INFOFEED_NSEFAO_NAME_LEN = 25;
        /// <summary>
        /// The reserved sizes are unrelated literals of 2 to 4. Their names differ only by suffix,
        /// so check the exact name before using one.
        /// </summary>
        public const int INFOFEED_NSEFAO_RESERVED = 4;
        public const int INFOFEED_NSEFAO_RESERVED1 = 2;
        public const int INFOFEED_NSEFAO_RESERVED2 = 3;
        public const int INFOFEED_NSEFAO_RESERVED33 = 2;
        public const int INFOFEED_NSEFAO_RESERVED331 = 2;
        public const int INFOFEED_NSEFAO_RESERVED332 = 2;
        public const int INFOFEED_NSEFAO_RESERVED333 = 2;
        public const int INFOFEED_NSEFAO_REMARKS = 24;
        public const int INFOFEED_NSEFAO_SYMBOL_FOR_ASSET = 10;
        public const int INFOFEED_NSEFAO_INSTRUMENT_OF_ASSET = 6;
        public const int INFOFEED_NSEFAO_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_NSEFAO_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_NSEFAO_MAX_BESTBUY = 5; /* 5 might get changed */
        public const int INFOFEED_NSEFAO_MAX_BESTSELL = 5; /* 5 might get changed */
        public const int INFOFEED_NSE_NORMAL_MARKET_ALLOWED = 1;
        /// <summary>
        /// These are plain string values ending in ".cs". Nothing in this class opens or reads
        /// them.
        /// </summary>
        public const string TERMINAL_FILE_NAME_NSE_SCRIP_INFO = "NSEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_DATA_INFO = "NSEDataInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_TOUCHLINE_INFO = "NSEEQTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_ADDITIONAL_INFO = "NSEEQAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_Indices_ADDITIONAL_INFO = "NSEEQIndicesAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_FAO_TOUCHLINE_INFO = "NSEFAOTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_FAO_ADDITIONAL_INFO = "NSEFAOAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_INDEX_MASTER_INFO = "NSEIndexMasterInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_INDEX_INFO = "NSEEQIndexInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_MULTIPLE_INDICES_BCAST = "NSEEQMultipleIndicesBcast.cs";        
        public const string TERMINAL_FILE_NAME_NSE_FAO_OPEN_INTEREST_INFO = "NSEFAOOpenInterestInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_INDEX_FTCODE_LINK_MASTER_INFO = "NSEIndexFTCodeMasterInfo.cs";
        
        /// <summary>
        /// The four instrument strings are each six characters, matching
        /// INFOFEED_NSEFAO_INSTRUMENT_LEN.
        /// </summary>
        public const string INFOFEED_INSTRUMENT_FUTIDX = "FUTIDX";
        /// <summary>
        /// The stored text is "FUTSTK", and any comparison uses that value, whatever the constant's
        /// name suggests.
        /// </summary>
        public const string INFOFEED_INSTRUMENT_FUTSDX = "FUTSTK";
        public const string INFOFEED_INSTRUMENT_OPTIDX = "OPTIDX";
        public const string INFOFEED_INSTRUMENT_OPTSDX = "OPTSTK";
        public const string TERMINAL_FILE_NAME_NSE_WDM_TOUCHLINE_INFO = "NSEWDMTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSEEQ_MARKETBREADTH_INFO = "NSEEQMarketBreadthInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_WDM_ADDITIONAL_INFO = "NSEWDMAdditionalInfo.cs";
        public const string TERMINAL_SERIES_EQ = "EQ";
        public const string TERMINAL_SERIES_BE = "BE";
        public const string TERMINAL_SERIES_DR = "DR";
        public const string TERMINAL_SERIES_IV = "IV";
        /// <summary>
        /// Holds the same text as INFOFEED_INSTRUMENT_FUTIDX but is a separate constant, so the two
        /// can be changed independently.
        /// </summary>
        public const string TERMINAL_DEFAULT_INSTRUMENT = "FUTIDX";

        /* Option Types for NSE OPTSTK */
        public const string INFOFEED_NSE_OPTION_TYPE_OPTSTK_CA = "CA";
        /// <summary>
        /// OPTSTK uses the CA/PA pair and OPTIDX uses CE/PE. Each is a two-character string,
        /// matching INFOFEED_NSEFAO_OPTION_TYPE.
        /// </summary>
        public const string INFOFEED_NSE_OPTION_TYPE_OPTSTK_PA = "PA";

        /* Option Types for NSE OPTIDX */
        public const string INFOFEED_NSE_OPTION_TYPE_OPTIDX_CE = "CE";
        public const string INFOFEED_NSE_OPTION_TYPE_OPTIDX_PE = "PE";

        public const int TERMINAL_TOUCHLINE_MESSAGE_TYPE = 1;
        public const int TERMINAL_INDEX_MESSAGE_TYPE = 2;
        /// <summary>
        /// Unlike 1 and 2 above, the value 5 has no counterpart in the TerminalNSEMsgTypes enum,
        /// whose values stop at 3.
        /// </summary>
        public const int TERMINAL_ECOIND_MESSAGE_TYPE = 5;
    }
}
