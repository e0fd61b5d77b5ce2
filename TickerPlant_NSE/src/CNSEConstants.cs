/*
 * Holds the NSE feed's fixed numbers and texts: field byte lengths, array counts, message-code
 * enums, instrument, series and option-type strings, and file names, all as compile-time constants
 * or enum members on CNSEConstants. Several members are defined through others, so one literal
 * feeds many names. The F&O type strings resolve to the INFOFEED_INSTRUMENT_* texts further down,
 * and many instrument-type aliases resolve to INFOFEED_NSE_EQUITY_INST or INFOFEED_NSE_DERV_INST.
 * CNSEFAOTouchline wraps one CTickerPlantNSEFAOTouchline created in its constructor:
 * UpdateNSEFAOTouchline hands the caller's touchline to the held object's CopyFrom, and
 * GetNSEFAOTouchline makes the reverse CopyFrom call onto the caller's object.
 */
using System;

namespace TickerPlant_NSE
{
    ////////////////////////////////////////////////////////////
    //  NSE Specific Constants
    ////////////////////////////////////////////////////////////
    public class CNSEConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).\nIts F&O instruments as the quick watch lists them: the feed's names (INFOFEED_INSTRUMENT_*).
        public const string strNSEEXCHANGE = "NSE";
        /// <summary>
        /// C# lets a const name a const declared later in the same class, so this resolves to
        /// "FUTIDX". Other assemblies get const values compiled into their own code, so changing
        /// any const here needs those callers rebuilt.
        /// </summary>
        public const string strINSTRUMENTTYPEFUTIDX = INFOFEED_INSTRUMENT_FUTIDX;
        /// <summary>
        /// Resolves to "FUTSTK", the text INFOFEED_INSTRUMENT_FUTSDX holds; the value is what
        /// callers compare against, whatever the names say.
        /// </summary>
        public const string strINSTRUMENTTYPEFUTSTK = INFOFEED_INSTRUMENT_FUTSDX;
        public const string strINSTRUMENTTYPEOPTIDX = INFOFEED_INSTRUMENT_OPTIDX;
        public const string strINSTRUMENTTYPEOPTSTK = INFOFEED_INSTRUMENT_OPTSDX;

        // The main program's names (046). NSE's cash-market segment is the feed's NSE segment (4, as
        // ENUM_TICKERPLANT_SEGMENT_ID.NSE); its equity instrument is INFOFEED_NSE_EQUITY_INST (1).
        public const int SEGMENT_ID_NSECM = 4;
        /// <summary>
        /// The cast turns the enum member into 1. CASH, OTHER_EQ_RELATED, INSTRUMENT_EQ and
        /// INFOFEED_INS_EQ carry the same 1, so all of them match this constant.
        /// </summary>
        public const int INSTRUMENT_TYPE_EQUITIES = (int)InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST;
        // Market type of a normal-market portfolio row (1, as BSE's and MCX-SX's).
        public const int NSE_MARKET_TYPE_NORMAL = 1;
        // Sizes of the EQ control-broadcast request: 50 profile entries (SizeConst of
        // tagInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq), a series of 3 bytes (tagInfoFeedNSEEQProfileReq.Series).
        public const int PROFILE_REQUEST_BUFFER_SIZE = 50;
        public const int NSE_EQ_MARKET_TYPE_SERIES_LENGTH = 3;
        // Which re-subscription a control-broadcast pass sent (0 = none); chosen distinct.
        public const short FIXED_INSTANCE_UPDATE_SENT = 1;
        public const short NON_FIXED_INSTANCE_UPDATE_SENT = 2;
        // Byte sizes the LME scrip detail and touchline copy with (the widths CTickerPlantLMEScripDetail and
        // CTickerPlantLMETouchline allocate: exchange symbol, symbol, option type, currency name, instrument name, detail info).
        public const int MAXIMUM_EXCHANGE_SYMBOL_SIZE = 21;
        public const int MAXIMUM_SYMBOL_SIZE = 21;
        public const int MAXIMUM_OPTION_TYPE_SIZE = 3;
        public const int MAXIMUM_CURRENCY_NAME_SIZE = 26;
        public const int MAXIMUM_INSTRUMENT_NAME_SIZE = 26;
        public const int MAXIMUM_BYTE_SIZE_OF_DETAIL_INFO = 201;
        #region NSE Common Constants
        // NSE token size constants
        public const int INFOFEED_NSE_EQ_SYMBOL_LEN = 10;
        /// <summary>
        /// Two bytes is exactly the length of each TERMINAL_SERIES_* string further down (for
        /// example "EQ"), so a series fills this field with no room left over.
        /// </summary>
        public const int INFOFEED_NSE_EQ_SERIES_LEN = 2;
        public const int INFOFEED_NSE_EQ_INDEX_NAME_LEN = 17;
        /// <summary>
        /// This is a separate number from the 17-byte INFOFEED_NSE_EQ_INDEX_NAME_LEN. A buffer
        /// sized by one of them does not change when the other is edited.
        /// </summary>
        public const int INFOFEED_NSE_EQ_NEW_INDEX_NAME_LEN = 50;
        public const int INFOFEED_NSE_EQ_BUY_SELL_EXTENDED_LEN = 20;
        /// <summary>
        /// The 15-byte symbol length used for additional info, next to the 10-byte
        /// INFOFEED_NSE_EQ_SYMBOL_LEN. Each needs to be changed on its own.
        /// </summary>
        public const int INFOFEED_NSE_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_NSE_ADDITIONAL_EQ_SERIES_LEN = 2;
        public const int INFOFEED_NSE_ADDITIONAL_EQ_INDEX_NAME_LEN = 20;
        public const int INFOFEED_NSEEQINDEX_RESERVED9_LEN = 134;         // This is a workaround for broadcast buffer for multiple indices broadcast

        /// <summary>
        /// There are five buy levels and five sell levels, so arrays sized by these hold indexes 0
        /// to 4.
        /// </summary>
        public const int INFOFEED_NSE_EQ_MAX_BESTBUY = 5;
        public const int INFOFEED_NSE_EQ_MAX_BESTSELL = 5;
        /// <summary>
        /// This is a char, so it compares with a single status character, not with a string.
        /// </summary>
        public const char INFOFEED_NSE_EQ_SECURITY_STATUS_SUSPENDED = 'S';
        
        public const int INFOFEED_NSEDEBT_ISSUE_NAME_LEN = 6;
        public const int INFOFEED_NSEDEBT_ISSUE_DESCRIPTION_LEN = 100;
        public const int INFOFEED_NSEDEBT_SYMBOL_LEN = 10;
        public const int INFOFEED_NSEDEBT_COUPON_FREQUENCY_LEN = 12;
        public const int INFOFEED_NSEDEBT_ISIN_LEN = 25;
        public const int INFOFEED_NSEDEBT_CREDIT_RATINGS_LEN = 150;
        public const int INFOFEED_NSEDEBT_COMPANY_NAME_LEN = 50;
        public const int INFOFEED_NSEDEBT_INSTRUMENT_LEN = 6;
        public const int INFOFEED_NSEDEBT_MAX_BESTBUY = 5;
        public const int INFOFEED_NSEDEBT_MAX_BESTSELL = 5;
        /// <summary>
        /// This is the same 512 as INFOFEED_NSE_EQ_MAX_BROADCAST_MESSAGE_STRING_LEN, but each is
        /// its own literal.
        /// </summary>
        public const int INFOFEED_NSEDEBT_MAX_BROADCAST_MESSAGE_STRING_LEN = 512;
        public const int INFOFEED_NSEDEBT_SECURITY_DESCRIPTION_LEN = 100;
        /// <summary>
        /// The value 50 also appears in PROFILE_REQUEST_BUFFER_SIZE. They are separate literals, so
        /// editing one leaves the other at 50.
        /// </summary>
        public const int INFOFEED_MAX_NO_OF_SCRIP = 50;

        public const int INFOFEED_NSEDEBT_PLATFORMTYPE_LEN = 150;
        public const int INFOFEED_NSEDEBT_INSTRUMENT_DESCRIPTION_LEN = 100;
        public const int INFOFEED_NSEDEBT_ISSUER_NAME_LEN = 100;
        public const int INFOFEED_NSEDEBT_ISSUER_DESCRIPTION_LEN = 100;
        public const int INFOFEED_NSEDEBT_UNIQUE_SYMBOL_LEN = 100;
        public const int INFOFEED_NSEDEBT_OPTION_TYPE_LEN = 2;
        public const int INFOFEED_NSEDEBT_COUPON_TYPE_LEN = 20;
        public const int INFOFEED_NSEDEBT_REMARKS_LEN = 1000;

        /// <summary>
        /// These 1 and 2 repeat as INFOFEED_NSE_EQ_BROADCAST_MESSAGE_NSE_CODE and _AUC_CODE in
        /// InfoFeedNSEEQBcastMsgCode. Both declarations must change together to stay equal.
        /// </summary>
        public const int INFOFEED_NSE_EQ_BROADCAST_NSEMESSAGE_CODE = 1;
        public const int INFOFEED_NSE_EQ_BROADCAST_AUCMESSAGE_CODE = 2;

        public const int INFOFEED_NSE_EQ_MAX_BROADCAST_MESSAGE_STRING_LEN = 512;
        public const int INFOFEED_FT_DESCRIPTION_LEN = 100;

        public const int INFOFEED_NSE_EQ_CORPORATE_ACTION_DESCRIPTION = 25;
        /// <summary>
        /// Flag characters for corporate action kinds. 'B' and 'R' here are also the book-closure
        /// and record-date characters below. A single switch that listed both sets would have
        /// duplicate case labels, which the compiler rejects, so code must know which field a
        /// character came from.
        /// </summary>
        public const char INFOFEED_NSE_EQ_DIVIDEND = 'D';
        public const char INFOFEED_NSE_EQ_RIGHTSFLAG = 'R';
        public const char INFOFEED_NSE_EQ_BONUSFLAG = 'B';
        public const char INFOFEED_NSE_EQ_INTERESTFLAG = 'I';
        public const char INFOFEED_NSE_EQ_AGMFLAG = 'A';
        public const char INFOFEED_NSE_EQ_EGMFLAG = 'E';
        public const char INFOFEED_NSE_EQ_OTHERS_FLAG = 'O';

        /// <summary>
        /// Corporate-data type characters. 'B' and 'R' coincide with INFOFEED_NSE_EQ_BONUSFLAG and
        /// INFOFEED_NSE_EQ_RIGHTSFLAG above.
        /// </summary>
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_BOOK_CLOSURE = 'B';
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_RECORD_DATE = 'R';
        public const char INFOFEED_NSE_EQ_CORPDATATYPE_NONE = 'N';

        /// <summary>
        /// Int32 is the same type as int. This 10 matches INFOFEED_NSE_EQ_SYMBOL_LEN, but the two
        /// are separate literals.
        /// </summary>
        public const Int32 INFOFEED_NSE_SYMBOL_LEN = 10;

        // Maximum scrip and link master count
        public const int INFOFEED_NSE_MAX_FT_CODE_LINK_MASTER = 10;
        /// <summary>
        /// Each of these master and statistics counts is 10. Arrays sized by them take indexes 0 to
        /// 9.
        /// </summary>
        public const int INFOFEED_NSE_EQ_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_NSE_EQ_MAX_INDEX_MASTER = 10;
        public const int INFOFEED_NSE_EQ_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_NSE_INDEX_MAX_FT_CODE_LINK_MASTER = 10;

        public const int INFOFEED_NSE_EQ_CREDIT_RATING = 12;
        public const int INFOFEED_NSE_EQ_SECURITY_DESCRIPTION_LEN = 25;
        public const int INFOFEED_NSE_EQ_DPR_RATING_LEN = 23;
        public const int INFOFEED_NSE_EQ_ISIN_LEN = 20;
        public const int INFOFEED_NSE_EQ_REMARKS = 25;

        public const int TERMINAL_NSE_EQ_COMPANY_NAME_LEN = 100;
        public const int TERMINAL_NSE_EQ_SECTOR_NAME_LEN = 100;

        public const int INFOFEED_NSEEQ_NEXT_CORP_TYPE_LEN = 25;
        public const int INFOFEED_NSEEQ_RESERVED9_LEN = 188;              // This is a workaround for broadcast buffer for multiple indices broadcast

        /// <summary>
        /// Fixed FT codes for particular indices. Being consts, they are built into every caller,
        /// so a new code means rebuilding those callers.
        /// </summary>
        public const Int32 INFOFEED_NSE_EQ_NIFTY_INDEX_FTCODE = 3556;
        public const Int32 INFOFEED_NSE_EQ_BANKKNIFTY_INDEX_FTCODE = 458;
        public const Int32 INFOFEED_NSE_EQ_10YGSECYIELD_INDEX_FTCODE = 459; // 10 YR G-SEC INDEX ----> NIFTY GILT10 YR BENCH INDEX
        /// <summary>
        /// This is the same 20 as INFOFEED_NSE_EQ_ISIN_LEN, under a name without NSE in it.
        /// </summary>
        public const Int32 INFOFEED_EQ_ISIN_LEN = 20;

        /// <summary>
        /// Byte lengths for the WDM segment's fields. Some differ from the equity ones for a
        /// similar field, such as the 26-byte WDM ISIN against 20 for equity.
        /// </summary>
        public const int INFOFEED_NSE_WDM_SECURITY_TYPE_LEN = 2;
        public const int INFOFEED_NSE_WDM_SECURITY_NAME_LEN = 7;
        public const int INFOFEED_NSE_WDM_ISSUE_NAME_LEN = 6;
        public const int INFOFEED_NSE_WDM_ISSUE_DESCRIPTION_LEN = 50;
        public const int INFOFEED_NSE_WDM_COUPON_FREQUENCY_LEN = 12;
        public const int INFOFEED_NSE_WDM_TRADE_TYPE_LEN = 2;
        public const int INFOFEED_NSE_WDM_REPO_TERM_LEN = 3;

        // Maximum scrip and link master count
        public const int INFOFEED_NSE_WDM_MAX_SCRIP_DETAIL = 10;

        public const int INFOFEED_NSE_WDM_MESSAGE_LEN = 100;
        public const int INFOFEED_NSE_WDM_SYMBOL_LEN = 25;
        public const int INFOFEED_NSE_WDM_SHORT_SYMBOL_LEN = 10;
        public const int INFOFEED_NSE_WDM_ISSUER_NAME_LEN = 30;
        public const int INFOFEED_NSE_WDM_ISSUER_DESCRIPTION_LEN = 50;
        public const int INFOFEED_NSE_WDM_ISIN_LEN = 26;
        public const int INFOFEED_NSE_WDM_CREDIT_RATING_LEN = 50;
        public const int TERMINAL_NSE_WDM_COMPANY_NAME_LEN = 50;

        // Maximum scrip and link master count
        public const int INFOFEED_NSE_WDM_MAX_ADDITIONAL_INFO_DETAIL = 10;

        /// <summary>
        /// Byte length of a version string field.
        /// </summary>
        public const int INFOFEED_VERSION_LEN = 11;

        // Corporate bonds token size constants
        public const int INFOFEED_NSE_CORPORATE_BONDS_ISIN_LEN = 25;
        /// <summary>
        /// Byte lengths for corporate bond fields. They follow the same pattern as the other
        /// segments' length blocks.
        /// </summary>
        public const int INFOFEED_NSE_CORPORATE_BONDS_DESCRIPTOR_LEN = 150;
        public const int INFOFEED_NSE_CORPORATE_BONDS_SECURITY_NAME_LEN = 20;
        public const int INFOFEED_NSE_CORPORATE_BONDS_SHORT_SYMBOL_DESCRIPTION_LEN = 25;
        public const int INFOFEED_NSE_CORPORATE_BONDS_SYMBOL_INDEXNAME_LEN = 10;
        public const int INFOFEED_NSE_CORPORATE_BONDS_INDEXIDENTIFIRE_LEN = 15;
        public const int INFOFEED_NSE_CORPORATE_BONDS_TENOR_LEN = 10;
        public const int INFOFEED_NSE_CORPORATE_BONDS_FREQUENCY_LEN = 15;
        public const int INFOFEED_NSE_CORPORATE_BONDS_COMPANYNAME_LEN = 100;
        public const int INFOFEED_NSE_CORPORATE_BONDS_SYMBOL_DESCRIPTION_LEN = 100;
        public const int INFOFEED_NSE_CORPORATE_BONDS_SYMBOL_LEN = 30;

        // FAO spread token size constants
        public const int INFOFEED_NSEFAO_SPREAD_INSTRUMENT1_LEN = 6;
        /// <summary>
        /// Two length sets exist for spread legs: the NSEFAO_ set gives symbols 10 bytes and the
        /// FAO_ set gives them 15. Instrument (6) and option type (2) are the same in both sets.
        /// </summary>
        public const int INFOFEED_NSEFAO_SPREAD_INSTRUMENT2_LEN = 6;
        public const int INFOFEED_NSEFAO_SPREAD_SYMBOL1_LEN = 10;
        public const int INFOFEED_NSEFAO_SPREAD_SYMBOL2_LEN = 10;
        public const int INFOFEED_NSEFAO_SPREAD_OPTION1_TYPE = 2;
        public const int INFOFEED_NSEFAO_SPREAD_OPTION2_TYPE = 2;
        public const int INFOFEED_NSEFAO_SPREAD_SERIES1_LEN = 2;
        public const int INFOFEED_NSEFAO_SPREAD_SERIES2_LEN = 2;
        public const int INFOFEED_FAO_SPREAD_SYMBOL1_LEN = 15;
        public const int INFOFEED_FAO_SPREAD_OPTION1_TYPE = 2;
        public const int INFOFEED_FAO_SPREAD_INSTRUMENT1_LEN = 6;
        public const int INFOFEED_FAO_SPREAD_SYMBOL2_LEN = 15;
        public const int INFOFEED_FAO_SPREAD_OPTION2_TYPE = 2;
        public const int INFOFEED_FAO_SPREAD_INSTRUMENT2_LEN = 6;
        /// <summary>
        /// Count of best buy/sell levels in a spread record, fewer than the five of
        /// INFOFEED_NSEFAO_MAX_BESTBUY.
        /// </summary>
        public const int INFOFEED_NSEFAO_SPREAD_BESTBUYSELL = 4;

        // FAO token size constants
        public const int INFOFEED_NSEFAO_OPTION_TYPE = 2;
        /// <summary>
        /// F&amp;O field byte lengths. The 2-byte option type fits exactly the two-letter
        /// INFOFEED_NSE_OPTION_TYPE_* strings such as "CE".
        /// </summary>
        public const int INFOFEED_NSEFAO_INSTRUMENT_LEN = 6;
        public const int INFOFEED_NSEFAO_SYMBOL_LEN = 10;
        public const int INFOFEED_NSEFAO_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_NSEFAO_TOUCHLINE_RESERVED = 2;
        public const int INFOFEED_NSEFAO_OPEN_INTEREST_RESERVED = 20;
        public const int INFOFEED_NSEFAO_TOUCHLINE_RESERVED_NEW = 32;
        public const int INFOFEED_NSEFAO_MARKET_MESSAGE_INFO_MAX_MESSAGE_STRING_LEN = 240;
        public const int INFOFEED_NSEFAO_CONTRACT_NAME_LEN = 30;
        public const int INFOFEED_NSEFAO_MARKET_MSG_INFO_NSE_MSG_CODE_LEN = 1;
        public const int INFOFEED_NSEFAO_CREDIT_RATING = 12;
        public const int INFOFEED_NSEFAO_SERIES_LEN = 2;
        public const int INFOFEED_NSEFAO_NAME_LEN = 25;
        /// <summary>
        /// Reserved and padding sizes keep a record's byte layout. Changing one shifts every field
        /// after it in a structure that uses it.
        /// </summary>
        public const int INFOFEED_NSEFAO_ADDITIONAL_RESERVED_LEN = 128;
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

        // Maximum FAO scrip and market statistics count
        public const int INFOFEED_NSEFAO_MAX_SCRIP_DETAIL = 10;
        /// <summary>
        /// Record counts per download message (10) and depth levels (5 each way) for F&amp;O,
        /// matching the equity counts.
        /// </summary>
        public const int INFOFEED_NSEFAO_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_NSEFAO_MAX_BESTBUY = 5;
        public const int INFOFEED_NSEFAO_MAX_BESTSELL = 5;

        /// <summary>
        /// Market-type value for the normal market, the same 1 as NSE_MARKET_TYPE_NORMAL.
        /// </summary>
        public const int INFOFEED_NSE_NORMAL_MARKET_ALLOWED = 1;
        public const int INFOFEED_NSE_MD5_MAX_BEST_BUY_SELL = 4;
        public const int INFOFEED_NSE_MD20_MAX_BEST_BUY_SELL = 19;

        /// <summary>
        /// Only the first member has an explicit value. The rest count on from it, so DERV is 2
        /// through INDEX at 7, and inserting a member before INFOFEED_NSE_DERV_SPREAD_INST would
        /// renumber it.
        /// </summary>
        public enum InfoFeedNSEInstrumentTypes
        {
            INFOFEED_NSE_EQUITY_INST = 1,
            INFOFEED_NSE_DERV_INST,         // 2
            INFOFEED_NSE_BENCHMARK_INDEX_INST,  // 3
            INFOFEED_NSE_WDM_INST,              // 4
            INFOFEED_NSE_CORPORATE_BONDS_INST,  // 5
            INFOFEED_NSE_DEBT_INST,             // 6
            INFOFEED_NSE_INDEX_INST,            // 7
            /// <summary>
            /// Takes 8, one past INFOFEED_NSE_INDEX_INST.
            /// </summary>
            INFOFEED_NSE_DERV_SPREAD_INST,
            // the EQ delivery report (031) names the cash market's equity as CASH
            CASH = INFOFEED_NSE_EQUITY_INST,
            // the EQ pivot point report (031; its comment gives 1) and the stock trend (031) name it so
            OTHER_EQ_RELATED = INFOFEED_NSE_EQUITY_INST,
            /// <summary>
            /// Several names share one value here. Enum.ToString may show any of them, and a switch
            /// cannot have case labels for two names with the same value.
            /// </summary>
            INSTRUMENT_EQ = INFOFEED_NSE_EQUITY_INST,
            // the F&O pivot point report (031) names the futures its rows carry (keyed as F&O touchlines) so
            NSE_EQ_INSTRUMENTTYPE_NSETC = INFOFEED_NSE_DERV_INST,
            // the derivatives reports (021) ask for NSE F&O, and key its rows, under these names: the derivatives
            // instrument (2); "none" (0) where no instrument narrows a request
            FUTIDX = INFOFEED_NSE_DERV_INST, FUTURE = INFOFEED_NSE_DERV_INST, INDEXFUT = INFOFEED_NSE_DERV_INST,
            /// <summary>
            /// Every alias on this line except the last equals 2. InfoFeedInstrumentNONE is 0,
            /// which is also what an unassigned field of this enum type holds.
            /// </summary>
            NSE_FAO = INFOFEED_NSE_DERV_INST, INFO_FEED_NSE_FO_NSEOPT = INFOFEED_NSE_DERV_INST, InfoFeedInstrumentNONE = 0,
            // the main program's predefined portfolio records name the equity instrument so (its comment gives 1)
            INFOFEED_INS_EQ = INFOFEED_NSE_EQUITY_INST
        };
        #endregion

        /// <summary>
        /// The F&amp;O pivot point report's (031) names: NSE F&amp;O's segment (the feed's NSE segment, 4, that its
        /// rows carry), and the filter tags of its request (formula 1228, historical date 1128, instrument name
        /// 1120, volume 1203, price 1202, as the other pivot windows and the web service's filter list number them).
        /// </summary>
        public enum InfoFeedNSESegments { NSE_FO = 4, NSE_FNO = NSE_FO }
        /// <summary>
        /// The derivatives reports' (021) names of NSE F&amp;O's segment (4) and of the instrument type its touchline keys
        /// carry (the derivatives instrument, 2).
        /// </summary>
        public const int InfoFeedNSESegmentId = 4;
        /// <summary>
        /// FAO is 4 through InfoFeedNSESegmentId. SEGMENT_ID_NSECM and InfoFeedNSESegments.NSE_FO
        /// are also 4 but are written as separate literals.
        /// </summary>
        public enum InfoFeedNSESegmentName { FAO = InfoFeedNSESegmentId }
        /// <summary>
        /// FO_CNT takes the derivatives instrument's value, 2.
        /// </summary>
        public enum BitIdTypes { FO_CNT = InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST }
        /// <summary>
        /// A nested static class, used only to hold this const; OPTSTKFNO equals 2.
        /// </summary>
        public static class InfoFeedETIInstrumentTypes { public const int OPTSTKFNO = (int)InfoFeedNSEInstrumentTypes.INFOFEED_NSE_DERV_INST; }
        /// <summary>
        /// Each tag is written out explicitly, so reordering the members leaves every value
        /// unchanged.
        /// </summary>
        public enum InfoFeedNSEFilterDescriptors
        {
            NSE_EQ_FILTER_PIVOTPOINT_FORMULA = 1228,
            NSE_EQ_FILTER_HISTORICAL_DATE = 1128,
            NSE_EQ_FILTER_INSTRUMENT = 1120,
            NSE_EQ_FILTER_VOLUME = 1203,
            NSE_EQ_FILTER_PRICE = 1202
        }

        #region Message Code

        /// <summary>
        /// Numbered from 100 upward with no gaps. Tracing through, touchline is 102, heartbeat 112,
        /// and the last member, TOUCHLINE_MD5, is 123. Inserting a member anywhere but the end
        /// renumbers everything after it.
        /// </summary>
        public enum InfoFeedNSEEQMsgCode
        {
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
            INFOFEED_NSE_BENCHMARK_INDEX_MSG_CODE,
            INFOFEED_NSE_EQ_PRE_OPEN_TOUCHLINE_MSG_CODE,
            INFOFEED_NSE_EQ_PRE_OPEN_INDEX_MSG_CODE,
            INFOFEED_NSE_EQ_AUCTION_MARKET_MSG_CODE,
            INFOFEED_NSE_EQ_MARKET_STATUS_MSG_CODE,
            INFOFEED_NSE_EQ_BOD_MASTER_INFORMATION,
            INFOFEED_NSE_EQ_SECURITY_DESCPTR_MSG_CODE,
            INFOFEED_NSE_EQ_TOUCHLINE_NOMD_MSG_CODE,
            INFOFEED_NSE_EQ_TOUCHLINE_MD5_MSG_CODE
        };

        /// <summary>
        /// The index additional-info code follows at 90003.
        /// </summary>
        public enum InfoFeedNSEEQAdditionalMsgCode
        {
            INFOFEED_USER_NSE_EQ_ADDITIONAL_INFO_MSG_CODE = 90002,
            INFOFEED_USER_NSE_EQ_INDEX_ADDITIONAL_INFO_MSG_CODE
        };

        /// <summary>
        /// Counts up from 200. Touchline is 202, scrip master 211, MD5 touchline 212, and the
        /// spread NOMD touchline ends the list at 216.
        /// </summary>
        public enum InfoFeedNSEFAOMsgCode
        {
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
            INFOFEED_NSEFAO_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSEFAO_TOUCHLINE_MD5_MSG_CODE,
            INFOFEED_NSEFAO_TOUCHLINE_NOMD_MSG_CODE,
            INFOFEED_NSEFAO_SPREAD_SCRIP_MASTER_MSG_CODE,
            INFOFEED_NSEFAO_SPREAD_MD_TOUCHLINE_MSG_CODE,
            INFOFEED_NSEFAO_SPREAD_NOMD_TOUCHLINE_MSG_CODE
        };

        //
        // Following constants define session info send through broadcast
        private enum InfoFeedNSEFAOSessionInfo
        {
            /// <summary>
            /// This enum is private, so only code inside CNSEConstants can name these session
            /// values.
            /// </summary>
            INFOFEED_NSE_FAO_EVE_SESSION = 1,
            INFOFEED_NSE_FAO_MOR_SESSION = 2
        };

        /// <summary>
        /// A single-member code, 90004, apart from the 90002/90003 equity additional codes.
        /// </summary>
        public enum InfoFeedNSEAOAdditionalMsgCode
        {
            INFOFEED_USER_NSE_FAO_ADDITIONAL_INFO_MSG_CODE = 90004
        };

        /// <summary>
        /// Single member, 90045.
        /// </summary>
        public enum InfoFeedNSEAOSpreadAdditionalMsgCode
        {
            INFOFEED_USER_NSE_FAO_SPREAD_ADDITIONAL_INFO_MSG_CODE = 90045
        };

        /// <summary>
        /// These codes restart at 1. Values 1 to 3 also appear in other enums here, so the
        /// message's source must decide which enum applies.
        /// </summary>
        public enum InfoFeedNSECORPORATEBONDSMsgCode
        {
            INFOFEED_NSE_CORPORATE_BONDS_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_NSE_CORPORATE_BONDS_SCRIP_MASTER_MSG_CODE = 2,
            INFOFEED_NSE_CORPORATE_BONDS_BROADCAST_MESSAGE_MSG_CODE = 3
        };

        /// <summary>
        /// Counts from 300 to 306, with the scrip master last.
        /// </summary>
        public enum InfoFeedNSEWDMMsgCode
        {
            INFOFEED_NSEWDM_MARKET_OPEN_MSG_CODE = 300,
            INFOFEED_NSEWDM_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSEWDM_TOUCHLINE_MSG_CODE,
            INFOFEED_NSEWDM_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSEWDM_EOD_DATA_END_INFO_MSG_CODE,
            INFOFEED_NSEWDM_HEARTBEAT_INFORMATION_MSG_CODE,
            INFOFEED_NSEWDM_SCRIP_MASTER_MSG_CODE
        };

        /// <summary>
        /// Single member, 90032.
        /// </summary>
        public enum InfoFeedNSEWDMAdditionalMsgCode
        {
            INFOFEED_USER_NSE_WDM_ADDITIONAL_INFO_MSG_CODE = 90032
        };

        /// <summary>
        /// Counts from 600 to 610. Touchline is 602 and heartbeat 609.
        /// </summary>
        public enum InfoFeedNSEDEBTMsgCode
        {
            INFOFEED_NSEDEBT_MARKET_OPEN_MSG_CODE = 600,
            INFOFEED_NSEDEBT_MARKET_CLOSE_MSG_CODE,
            INFOFEED_NSEDEBT_TOUCHLINE_MSG_CODE,
            INFOFEED_NSEDEBT_BROADCAST_MESSAGE_MSG_CODE,
            INFOFEED_NSEDEBT_SECURITY_DESCPTR_ADDTION_MSG_CODE,
            INFOFEED_NSEDEBT_SECURITY_DESCPTR_MODIFICATION_MSG_CODE,
            INFOFEED_NSEDEBT_SECURITY_DESCPTR_DELETION_MSG_CODE,
            INFOFEED_NSEDEBT_MARKET_STATISTICS_MSG_CODE,
            INFOFEED_NSEDEBT_END_OF_THE_FEED_MSG_CODE,
            INFOFEED_NSEDEBT_HEARTBEAT_SIGNAL_MSG_CODE,
            INFOFEED_NSEDEBT_SCRIP_MASTER_MSG_CODE
        };

        /// <summary>
        /// Single member, 90041.
        /// </summary>
        public enum InfoFeedNSEDEBTAdditionalMsgCode
        {
            INFOFEED_USER_NSE_DEBT_ADDITIONAL_INFO_MSG_CODE = 90041
        };

        /// <summary>
        /// Values overlap inside this enum: INDEX and TICKERPLANT_NSE_UPSIDE_GAP are both 2, and
        /// the open-interest code and DOWNSIDE_GAP are both 3. One switch cannot list overlapping
        /// names as separate cases.
        /// </summary>
        public enum TerminalNSEMsgTypes
        {
            TERMINAL_NSE_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_NSE_INDEX_MSG_CODE,
            TERMINAL_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE,
            TICK = TERMINAL_NSE_TOUCHLINE_MSG_CODE,
            INDEX = TERMINAL_NSE_INDEX_MSG_CODE,
            /// <summary>
            /// TICKER_INDEX is 4, the same as TICKERPLANT_NSE_DAY_HIGH below.
            /// </summary>
            TICKER_INDEX = 4,
            // the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
            // TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
            TICKERPLANT_NSE_TOUCHLINE = TERMINAL_NSE_TOUCHLINE_MSG_CODE,
            TICKERPLANT_NSE_UPSIDE_GAP = 2,
            TICKERPLANT_NSE_DOWNSIDE_GAP = 3,
            TICKERPLANT_NSE_DAY_HIGH = 4,
            TICKERPLANT_NSE_DAY_LOW = 5,
            TICKERPLANT_NSE_WEEK52_HIGH = 6,
            TICKERPLANT_NSE_WEEK52_LOW = 7,
            /// <summary>
            /// The event numbers are explicit and not contiguous (for example 7, then 14, then 37),
            /// so new members need their own explicit values.
            /// </summary>
            TICKERPLANT_NSE_VOLUME_CROSS_OVER = 14,
            TICKERPLANT_NSE_WEEK_HIGH = 37,
            TICKERPLANT_NSE_WEEK_LOW = 38,
            TICKERPLANT_NSE_MONTH_HIGH = 39,
            TICKERPLANT_NSE_MONTH_LOW = 40,
            TICKERPLANT_NSE_WEEK_VOLUME_CROSS_OVER = 41,
            TICKERPLANT_NSE_NEAR_WEEK52_HIGH = 42,
            TICKERPLANT_NSE_NEAR_WEEK52_LOW = 43,
            TICKERPLANT_NSE_LIFE_TIME_HIGH = 46,
            TICKERPLANT_NSE_LIFE_TIME_LOW = 47,
            TICKERPLANT_NSE_INDEX_UPSIDE_GAP = 19,
            TICKERPLANT_NSE_INDEX_DOWNSIDE_GAP = 20,
            TICKERPLANT_NSE_INDEX_DAY_HIGH = 21,
            TICKERPLANT_NSE_INDEX_DAY_LOW = 22,
            TICKERPLANT_NSE_INDEX_WEEK52_HIGH = 23,
            TICKERPLANT_NSE_INDEX_WEEK52_LOW = 24,
            TICKERPLANT_NSE_INDEX_NEAR_WEEK52_HIGH = 44,
            TICKERPLANT_NSE_INDEX_NEAR_WEEK52_LOW = 45,
            TICKERPLANT_NSE_INDEX_LIFE_TIME_HIGH = 48,
            TICKERPLANT_NSE_INDEX_LIFE_TIME_LOW = 49,
            /// <summary>
            /// The F&amp;O event numbers mix low values (9, 10, 15–18) with a run from 50 to 60.
            /// </summary>
            TICKERPLANT_NSE_FO_VOLUME_CROSS_OVER = 9,
            TICKERPLANT_NSE_FO_OI_CROSS_OVER = 10,
            TICKERPLANT_NSE_FO_UPSIDE_GAP = 15,
            TICKERPLANT_NSE_FO_DOWNSIDE_GAP = 16,
            TICKERPLANT_NSE_FO_DAY_HIGH = 17,
            TICKERPLANT_NSE_FO_DAY_LOW = 18,
            TICKERPLANT_NSE_FO_WEEK52_HIGH = 50,
            TICKERPLANT_NSE_FO_WEEK52_LOW = 51,
            TICKERPLANT_NSE_FO_LIFE_TIME_HIGH = 52,
            TICKERPLANT_NSE_FO_LIFE_TIME_LOW = 53,
            TICKERPLANT_NSE_FO_WEEK_HIGH = 54,
            TICKERPLANT_NSE_FO_WEEK_LOW = 55,
            TICKERPLANT_NSE_FO_MONTH_HIGH = 56,
            TICKERPLANT_NSE_FO_MONTH_LOW = 57,
            TICKERPLANT_NSE_FO_WEEK_VOLUME_CROSS_OVER = 58,
            TICKERPLANT_NSE_FO_NEAR_WEEK52_HIGH = 59,
            TICKERPLANT_NSE_FO_NEAR_WEEK52_LOW = 60
        };

        /// <summary>
        /// Implicit numbering gives 1 and 2, matching INFOFEED_NSE_EQ_BROADCAST_NSEMESSAGE_CODE and
        /// AUCMESSAGE_CODE.
        /// </summary>
        public enum InfoFeedNSEEQBcastMsgCode
        {
            INFOFEED_NSE_EQ_BROADCAST_MESSAGE_NSE_CODE = 1,
            INFOFEED_NSE_EQ_BROADCAST_MESSAGE_AUC_CODE
        };

        /// <summary>
        /// With no initializer this starts at 0, so equities is 0 and others is 5. The trailing
        /// comma is allowed.
        /// </summary>
        public enum InfoFeedNSEEQCAInstrumentTypes
        {
            INFOFEED_NSE_EQ_EQUITIES,
            INFOFEED_NSE_EQ_PREFERENCE_SHARES,
            INFOFEED_NSE_EQ_DEBENTURES,
            INFOFEED_NSE_EQ_WARRANTS,
            INFOFEED_NSE_EQ_MISCELLANEOUS,
            INFOFEED_NSE_EQ_OTHERS,
        };


        /// <summary>
        /// Each request code is even and its info reply is the next number. For example, the scrip
        /// master request 12002 pairs with 12003.
        /// </summary>
        public enum InfoFeedNSEEQDownLoadMessageTypes
        {
            INFOFEED_NSE_FTCODE_LINK_MASTER_DN_REQ = 12000,
            INFOFEED_NSE_FTCODE_LINK_MASTER_DN_INFO = 12001,
            INFOFEED_NSE_EQ_SCRIP_MASTER_DN_REQ = 12002,
            INFOFEED_NSE_EQ_SCRIP_MASTER_DN_INFO = 12003,
            INFOFEED_NSE_EQ_MKT_STATISTICS_DN_REQ = 12004,
            INFOFEED_NSE_EQ_MKT_STATISTICS_DN_INFO = 12005,
            INFOFEED_NSE_INDEX_MASTER_DN_REQ = 12006,
            INFOFEED_NSE_INDEX_MASTER_DN_INFO = 12007
        };

        /// <summary>
        /// The same pairing holds: the request is even and the info is one higher, for example
        /// 20002 with 20003.
        /// </summary>
        public enum InfoFeedNSEFAODownLoadMessageTypes
        {
            INFOFEED_NSE_FAO_MKT_STATISTICS_DN_REQ = 20000,
            INFOFEED_NSE_FAO_MKT_STATISTICS_DN_INFO = 20001,
            INFOFEED_NSE_FAO_SCRIP_MASTER_DN_REQ = 20002,
            INFOFEED_NSE_FAO_SCRIP_MASTER_DN_INFO = 20003
        };

        #endregion

        #region File names

        /// <summary>
        /// Bare file names with no directory part, so any folder has to be added where they are
        /// used.
        /// </summary>
        public const string TERMINAL_FILE_NAME_NSE_SCRIP_INFO = "NSEScripInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_DATA_INFO = "NSEDataInfo.cs";

        // NSE EQ info file names
        public const string TERMINAL_FILE_NAME_NSE_EQ_TOUCHLINE_INFO = "NSEEQTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_ADDITIONAL_INFO = "NSEEQAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_Indices_ADDITIONAL_INFO = "NSEEQIndicesAdditionalInfo.cs";

        // NSE FO info file names
        public const string TERMINAL_FILE_NAME_NSE_FAO_TOUCHLINE_INFO = "NSEFAOTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_FAO_SPREAD_TOUCHLINE_INFO = "NSESpreadTouchlineInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_FAO_ADDITIONAL_INFO = "NSEFAOAdditionalInfo.cs";

        // NSE Link master & indices info file names
        public const string TERMINAL_FILE_NAME_NSE_EQ_INDEX_MASTER_INFO = "NSEIndexMasterInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_INDEX_INFO = "NSEEQIndexInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_EQ_MULTIPLE_INDICES_BCAST = "NSEEQMultipleIndicesBcast.cs";

        public const string TERMINAL_FILE_NAME_NSE_FAO_OPEN_INTEREST_INFO = "NSEFAOOpenInterestInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_INDEX_FTCODE_LINK_MASTER_INFO = "NSEIndexFTCodeMasterInfo.cs";

        // DEBT Files
        public const string TERMINAL_FILE_NAME_NSE_DEBT_ADDITIONAL_INFO = "NSEDEBTAdditionalInfo.cs";
        public const string TERMINAL_FILE_NAME_NSE_DEBT_TOUCHLINE_INFO = "NSEDEBTTouchlineInfo.cs";

        // instrument names
        public const string INFOFEED_INSTRUMENT_FUTIDX = "FUTIDX";
        /// <summary>
        /// This text is what strINSTRUMENTTYPEFUTSTK resolves to.
        /// </summary>
        public const string INFOFEED_INSTRUMENT_FUTSDX = "FUTSTK";
        public const string INFOFEED_INSTRUMENT_OPTIDX = "OPTIDX";
        public const string INFOFEED_INSTRUMENT_OPTSDX = "OPTSTK";

        // NSE WDM info file names
        public const string TERMINAL_FILE_NAME_NSE_WDM_TOUCHLINE_INFO = "NSEWDMTouchlineInfo.cs";

        public const string TERMINAL_FILE_NAME_NSEEQ_MARKETBREADTH_INFO = "NSEEQMarketBreadthInfo.cs";

        //Added for WDM
        public const string TERMINAL_FILE_NAME_NSE_WDM_ADDITIONAL_INFO = "NSEWDMAdditionalInfo.cs";

        #endregion

        #region NSE Data String Constants

        /// <summary>
        /// Two-letter series codes, each exactly INFOFEED_NSE_EQ_SERIES_LEN (2) characters.
        /// </summary>
        public const string TERMINAL_SERIES_EQ = "EQ";
        public const string TERMINAL_SERIES_BE = "BE";
        public const string TERMINAL_SERIES_DR = "DR";
        public const string TERMINAL_SERIES_IV = "IV";
        public const string TERMINAL_SERIES_BZ = "BZ";
        public const string TERMINAL_SERIES_E1 = "E1";
        // The MB series, which the main program's symbol lookup lists beside IV.
        public const string TERMINAL_SERIES_MB = "MB";

        /// <summary>
        /// The same text as INFOFEED_INSTRUMENT_FUTIDX but written as its own literal, so the two
        /// can drift apart if only one is changed.
        /// </summary>
        public const string TERMINAL_DEFAULT_INSTRUMENT = "FUTIDX";

        /// <summary>
        /// Two-character option types: CA and PA under OPTSTK, CE and PE under OPTIDX. Each fits
        /// INFOFEED_NSEFAO_OPTION_TYPE (2).
        /// </summary>
        public const string INFOFEED_NSE_OPTION_TYPE_OPTSTK_CA = "CA";
        public const string INFOFEED_NSE_OPTION_TYPE_OPTSTK_PA = "PA";
        public const string INFOFEED_NSE_OPTION_TYPE_OPTIDX_CE = "CE";
        public const string INFOFEED_NSE_OPTION_TYPE_OPTIDX_PE = "PE";

        //Added for WDM
        public const string INFOFEED_NSE_PORTFOLIO_DEBENTURES = "DEBENTURES";

        #endregion
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalNSEMsgCodes
        {
            /// <summary>
            /// TER_NSEMC_TICK shares 1 with TerminalNSEMsgTypes.TICK, but the ticker-index codes
            /// here (2, 3) differ from TICKER_INDEX (4). The two enums cannot be used in place of
            /// each other.
            /// </summary>
            TER_NSEMC_TICK = 1,
            TER_NSEMC_EQ_TICKERINDEX = 2,
            TER_NSEMC_FO_TICKERINDEX = 3
        }
    }

    
    /// <summary>
    /// Keeps one F&amp;O touchline per instance. Callers pass it in with UpdateNSEFAOTouchline and
    /// read it out with GetNSEFAOTouchline.
    /// </summary>
    public class CNSEFAOTouchline
    {
        /// <summary>
        /// Created in the constructor and never replaced, so the two methods always have an object
        /// to call CopyFrom on.
        /// </summary>
        CTickerPlantNSEFAOTouchline m_objTickerPlantNSEFAOTouchline;

        /// <summary>
        /// Starts the held touchline as a fresh CTickerPlantNSEFAOTouchline. A Get before any
        /// Update hands the caller whatever that new object holds.
        /// </summary>
        public CNSEFAOTouchline()
        {
            m_objTickerPlantNSEFAOTouchline = new CTickerPlantNSEFAOTouchline();
        }


        /// <summary>
        /// Calls CopyFrom on the held object with the caller's touchline. There is no locking here,
        /// so callers sharing an instance across threads must order their Update and Get calls
        /// themselves.
        /// </summary>
        public void UpdateNSEFAOTouchline(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            m_objTickerPlantNSEFAOTouchline.CopyFrom(f_objTickerPlantNSEFAOTouchline);
        }

        /// <summary>
        /// Calls CopyFrom on the caller's object, passing the held one. A null argument fails at
        /// that instance call with a NullReferenceException.
        /// </summary>
        public Int16 GetNSEFAOTouchline(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            f_objTickerPlantNSEFAOTouchline.CopyFrom(m_objTickerPlantNSEFAOTouchline);

            // The only return path, so the result is always 0 whenever the method returns
            // normally.
            return 0;
        }
    }

}
