/*
 * Holds indicator names as string constants, each equal to its own identifier, so all 45 values
 * are distinct and a value matched against them identifies exactly one constant. As const fields,
 * the strings are copied into each calling assembly at compile time, so a changed value reaches a
 * caller only after that caller is rebuilt.
 */
namespace BriroDor
{
    /// <summary>
    /// Global_Contants: names the main program reads as Global_Contants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Global_Contants
    {
        /// <summary>
        /// SEGMENTID_INDICATOR and SEGMENT_INDICATOR differ only by the letters ID, yet they
        /// compare unequal under any ordinal test, so the two never alias.
        /// </summary>
        public const string SEGMENTID_INDICATOR = "SEGMENTID_INDICATOR";
        public const string MSG_CATEGORY_INDICATOR = "MSG_CATEGORY_INDICATOR";
        public const string NDDS_HIGH_PRICE_INDICATOR = "NDDS_HIGH_PRICE_INDICATOR";
        public const string FT_CODE_INDICATOR = "FT_CODE_INDICATOR";
        public const string INSTRUMENT_TYPE_INDICATOR = "INSTRUMENT_TYPE_INDICATOR";
        public const string NSE_EQUITY_REFERENCE_RATE_INDICATOR = "NSE_EQUITY_REFERENCE_RATE_INDICATOR";
        public const string NDDS_CLOSE_PRICE_INDICATOR = "NDDS_CLOSE_PRICE_INDICATOR";
        public const string NSE_EQUITY_LAST_TRADE_PRICE_INDICATOR = "NSE_EQUITY_LAST_TRADE_PRICE_INDICATOR";
        public const string SYMBOL_INDICATOR = "SYMBOL_INDICATOR";
        public const string SEGMENT_INDICATOR = "SEGMENT_INDICATOR";
        public const string NDDS_OPEN_PRICE_INDICATOR = "NDDS_OPEN_PRICE_INDICATOR";
        public const string NDDS_LOW_PRICE_INDICATOR = "NDDS_LOW_PRICE_INDICATOR";
        /// <summary>
        /// This value ends with the whole of LAST_UPDATE_TIME_INDICATOR's value, so a suffix or
        /// contains match would hit both; only whole-string equality tells them apart.
        /// </summary>
        public const string NSE_EQUITY_LAST_UPDATE_TIME_INDICATOR = "NSE_EQUITY_LAST_UPDATE_TIME_INDICATOR";
        public const string MSG_VER_INDICATOR = "MSG_VER_INDICATOR";
        public const string MSG_LEN_INDICATOR = "MSG_LEN_INDICATOR";
        public const string NSE_REPO_SETTLEMENT_DATE_INDICATOR = "NSE_REPO_SETTLEMENT_DATE_INDICATOR";
        public const string NSE_EQUITY_TOTAL_TRADE_QTY_INDICATOR = "NSE_EQUITY_TOTAL_TRADE_QTY_INDICATOR";
        /// <summary>
        /// A third segment name, distinct from both SEGMENTID_INDICATOR and SEGMENT_INDICATOR
        /// because each value is its full identifier.
        /// </summary>
        public const string TERMINAL_PROFILE_SEGMENT_INDICATOR = "TERMINAL_PROFILE_SEGMENT_INDICATOR";
        public const string NSE_REPO_TRADE_TYPE_INDICATOR = "NSE_REPO_TRADE_TYPE_INDICATOR";
        public const string NSE_REPO_TERM_INDICATOR = "NSE_REPO_TERM_INDICATOR";
        public const string NDDS_TOTAL_BUY_QTY_INDICATOR = "NDDS_TOTAL_BUY_QTY_INDICATOR";
        public const string SECURITY_LEND_BEST_BORROW_YIELD_RATE_INDICATOR = "SECURITY_LEND_BEST_BORROW_YIELD_RATE_INDICATOR";
        public const string TN_MID_YIELD_INDICATOR = "TN_MID_YIELD_INDICATOR";
        /// <summary>
        /// Shares the LAST_TRD_ prefix with LAST_TRD_QTY_INDICATOR, so a prefix match on
        /// "LAST_TRD_" returns both constants.
        /// </summary>
        public const string LAST_TRD_TIMESTAMP_INDICATOR = "LAST_TRD_TIMESTAMP_INDICATOR";
        public const string SECURITY_LEND_BEST_LEND_YIELD_RATE_INDICATOR = "SECURITY_LEND_BEST_LEND_YIELD_RATE_INDICATOR";
        public const string GENERAL_FEED_WEIGHTED_AVERAGE_INDICATOR = "GENERAL_FEED_WEIGHTED_AVERAGE_INDICATOR";
        public const string LAST_UPDATE_TIME_INDICATOR = "LAST_UPDATE_TIME_INDICATOR";
        public const string NDDS_BEST_BID_PRICE_INDICATOR = "NDDS_BEST_BID_PRICE_INDICATOR";
        public const string NDDS_BEST_ASK_PRICE_INDICATOR = "NDDS_BEST_ASK_PRICE_INDICATOR";
        public const string LAST_TRD_QTY_INDICATOR = "LAST_TRD_QTY_INDICATOR";
        public const string NDDS_BEST_ASK_QTY_INDICATOR = "NDDS_BEST_ASK_QTY_INDICATOR";
        public const string SOURCE_ID_INDICATOR = "SOURCE_ID_INDICATOR";
        public const string MSG_SEQ_NO_INDICATOR = "MSG_SEQ_NO_INDICATOR";
        public const string GENERAL_FEED_COUPON_RATE_INDICATOR = "GENERAL_FEED_COUPON_RATE_INDICATOR";
        public const string NY_PRICE_MUL_INDICATOR = "NY_PRICE_MUL_INDICATOR";
        /// <summary>
        /// Only this constant lacks the _INDICATOR suffix, and its value is still just its name, so
        /// "OPEN_INTEREST" with "_INDICATOR" appended matches nothing here.
        /// </summary>
        public const string OPEN_INTEREST = "OPEN_INTEREST";
        public const string NDDS_CHANGE_INDICATOR = "NDDS_CHANGE_INDICATOR";
        public const string NDDS_BEST_BID_QTY_INDICATOR = "NDDS_BEST_BID_QTY_INDICATOR";
        public const string GENERAL_FEED_LAST_TRD_YIELD_RATE_INDICATOR = "GENERAL_FEED_LAST_TRD_YIELD_RATE_INDICATOR";
        /// <summary>
        /// Like the other GENERAL_FEED_ names, it is separated from its neighbours only by the full
        /// text after the shared GENERAL_FEED_ prefix.
        /// </summary>
        public const string GENERAL_FEED_WEIGHTED_AVG_YIELD_RATE_INDICATOR = "GENERAL_FEED_WEIGHTED_AVG_YIELD_RATE_INDICATOR";
        public const string MATURITY_DATE_INDICATOR = "MATURITY_DATE_INDICATOR";
        public const string GENERAL_FEED_TENOR_INDICATOR = "GENERAL_FEED_TENOR_INDICATOR";
        public const string NDDS_PERCENT_CHANGE_INDICATOR = "NDDS_PERCENT_CHANGE_INDICATOR";
        /// <summary>
        /// The high and low yearly names differ only in HIGH versus LOW, and any constant added
        /// later keeps the class distinct only if its value also equals its name.
        /// </summary>
        public const string NDDS_YEARLY_HIGH_INDICATOR = "NDDS_YEARLY_HIGH_INDICATOR";
        public const string NDDS_YEARLY_LOW_INDICATOR = "NDDS_YEARLY_LOW_INDICATOR";
    }
}
