/*
 * Defines the sizes and numeric codes the general feed types depend on. Each length constant is
 * the text width of one byte-array field. The message classes allocate that width plus one byte,
 * and their CopyFrom methods pass the same width plus one to Buffer.BlockCopy, so for most fields
 * one constant sets both the array size and the copy count. The enums hold instrument type
 * numbers, the message code a touchline reports from GetMsgCode, and terminal-side message codes,
 * beside three terminal file name strings.
 */
using System;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// Holds only constants and nested enum types, so it carries no instance state and needs no
    /// setup before use.
    /// </summary>
    public class CGeneralFeedConstants
    {
        //*** Common Defines

        //******** Symbol Length
        public const int INFOFEED_GENERAL_FEED_SYMBOL_LEN = 25;

        /// <summary>
        /// Width 10 gives the 11-byte m_btShortSymbol arrays in the touchline and the scrip detail,
        /// and both CopyFrom methods copy all 11 bytes.
        /// </summary>
        public const int INFOFEED_GENERAL_FEED_SHORT_SYMBOL_LEN = 10;

        public const int INFOFEED_GENERAL_FEED_DISPLAY_SYMBOL_LEN = 25;

        /// <summary>
        /// Width 20 gives 21-byte m_btSource arrays, and both CopyFrom methods copy all 21 bytes of
        /// them.
        /// </summary>
        public const int INFOFEED_GENERAL_FEED_SOURCE_LEN = 20;

        public const int INFOFEED_GENERAL_FEED_SOURCE_SHORT_NAME_LEN = 6;

        public const int INFOFEED_GENERAL_FEED_LONG_DESCRIPTION_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_SHORT_DESCRIPTION_LEN = 25;

        //******** Issuer Length
        public const int INFOFEED_GENERAL_FEED_ISSUER_NAME_LEN = 30;

        public const int INFOFEED_GENERAL_FEED_ISSUER_DESC_LEN = 50;

        //******** Other spec defines
        //******  InstrumentType Length
        public const int INFOFEED_GENERAL_FEED_INSTRUMENT_LEN = 6;

        public const int INFOFEED_GENERAL_FEED_SERIES_LEN = 2;

        public const int INFOFEED_GENERAL_FEED_MARKET_TYPE_LEN = 4;

        public const int INFOFEED_GENERAL_FEED_OPTION_TYPE_LEN = 2;

        public const int INFOFEED_GENERAL_FEED_ISIN_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_TENOR_LEN = 20;

        public const int INFOFEED_GENERAL_FEED_RATINGS_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_SETTLEMENT_INDICATOR_LEN = 4;

        public const int INFOFEED_GENERAL_FEED_BOOK_INDICATOR_LEN = 4;

        //******** Daily Range Length
        public const int INFOFEED_GENERAL_FEED_DAILY_PRICE_RANGE_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_UNDERLYING_NAME_LEN = 10;

        public const int INFOFEED_GENERAL_FEED_SECTOR_OR_GROUP_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_CATEGORY_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_SUB_CATEGORY_LEN = 50;

        //******** Instrument Details Length
        public const int INFOFEED_GENERAL_FEED_GRADE_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_TRADING_UNIT_LEN = 40;

        public const int INFOFEED_GENERAL_FEED_DELIVERY_UNIT_LEN = 40;

        public const int INFOFEED_GENERAL_FEED_ARRIVAL_UNIT_LEN = 40;

        public const int INFOFEED_GENERAL_FEED_PRICE_QUOTATION_UNIT_LEN = 40;

        public const int INFOFEED_GENERAL_FEED_MANDI_NAME_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_MANDI_STATE_LEN = 25;

        public const int INFOFEED_GENERAL_FEED_LOCATION_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_COUNTRY_NAME_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_COMPANY_NAME_LEN = 50;

        public const int INFOFEED_GENERAL_FEED_COUPON_FREQUENCY_LEN = 12;

        //******** Open and Closed Session Len
        public const int INFOFEED_GENERAL_FEED_SESSION_REMARKS_LEN = 256;

        public const int INFOFEED_GENERAL_FEED_MAX_SCRIP_DETAIL = 10;

        public const int INFOFEED_GENERAL_FEED_RESERVED_VALUE_LEN = 25;

        //******** Mandi Source Name Length
        public const int INFOFEED_MANDI_SOURCE_NAME = 100;

        /// <summary>
        /// The mandi widths drop the GENERAL_FEED infix but work the same way: 50 here yields a
        /// 51-byte m_btCommodity, which is copied whole.
        /// </summary>
        public const int INFOFEED_MANDI_COMMODITY = 50;

        public const int INFOFEED_MANDI_VARIETY = 50;

        /// <summary>
        /// Differs from the next enum only in letter case; its one member has value 1, the same
        /// number as the CP member below, so an int of 1 casts to a member of either type.
        /// </summary>
        public enum InfoFeedGENERALFEEDInstrumentTypes
        {
            INFOFEED_GENERAL_FEED_INST = 1
        };

        public enum InfoFeedGeneralFeedInstrumentTypes
        {
            /// <summary>
            /// Later members count up by one from here, so CD is 2, money markets is 5 and
            /// commodity is 8.
            /// </summary>
            INFOFEED_GENERAL_FEED_CP_INST = 1,
            INFOFEED_GENERAL_FEED_CD_INST,
            INFOFEED_GENERAL_FEED_TERM_INST,
            INFOFEED_GENERAL_FEED_FOREX_INST,
            INFOFEED_GENERAL_FEED_MONEY_MARKETS_INST,
            INFOFEED_GENERAL_FEED_EQUITY_INST,
            INFOFEED_GENERAL_FEED_DERIVATIVES_INST,
            INFOFEED_GENERAL_FEED_COMMODITY_INST,
            // 005's general feed report's name for the money markets instrument (5).
            INFOFEED_FI_MM_INSTRUMENT_TYPE_MONEYMARKETS = INFOFEED_GENERAL_FEED_MONEY_MARKETS_INST
        };

        public enum InfoFeedGeneralFeedMsgCode
        {
            /// <summary>
            /// The touchline's GetMsgCode returns this value, 1; the scrip master code after it
            /// takes 2.
            /// </summary>
            INFOFEED_GENERAL_FEED_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_GENERAL_FEED_SCRIP_MASTER_MSG_CODE
        };

        //*** Terminal Related Defines

        //******** Terminal General Feed Touchline Message Code
        public enum TerminalGeneralFeedMsgTypes
        {
            TERMINAL_GENERAL_FEED_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_GENERAL_FEED_INDEX_MSG_CODE,
            /// <summary>
            /// Alias with the same value, 2, as the index code, so either name casts to the same
            /// int.
            /// </summary>
            INDEX = TERMINAL_GENERAL_FEED_INDEX_MSG_CODE
        };

        //******** Terminal Debt Master
        public const string TERMINAL_FILE_NAME_GENERAL_FEED_TOUCHLINE = "GeneralFeedTouchlineInfo.cs";

        public const string TERMINAL_FILE_NAME_GENERAL_FEED_SCRIPINFO = "GeneralFeedScripInfo.cs";

        public const string TERMINAL_FILE_NAME_GENERAL_FEED_DATAINFO = "GeneralFeedDataInfo.cs";
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalGeneralFeedMsgCodes
        {
            TER_GENFEED_INDEX = 1
        }
    }
}
