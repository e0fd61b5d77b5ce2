/*
 * Holds one class that is pure state: a flat set of public, mutable int fields, every one set to
 * -1, with no constructor logic, methods or checks. Because they are instance fields rather than
 * static ones, each new CColumnPos starts with every slot at -1 and shares nothing with other
 * instances. Whatever code creates an instance has to assign the slots it needs. The fields form
 * families by name prefix: MARKETWATCH_, FILTERED_NEWSBUZZ_, TERMINAL_COLUMN_NAME_ and
 * ARBITRAGEWATCH_. The only order the code needs is that a slot is written before it is read for
 * anything other than its -1 start value.
 */
namespace NorbeRa
{
    /// <summary>
    /// A plain class with no base type, constructor or methods, so its only behaviour is storing
    /// fields. Every member is a public field, not a property, so writes are neither intercepted
    /// nor checked. Any int is accepted, including another negative number or a value that two
    /// fields share, and readers see whatever was last assigned on that instance.
    /// </summary>
    public class CColumnPos
    {
        /// <summary>
        /// Every field in this class has the same initialiser, -1. Since 0 is the first valid
        /// zero-based index, -1 lets a caller tell a slot that was never assigned from one set to
        /// the first position. For example, pos &gt;= 0 is false for an untouched field and true
        /// once 0 has been assigned. If an untouched field is used directly as an array or List
        /// index, .NET throws IndexOutOfRangeException or ArgumentOutOfRangeException rather than
        /// quietly reading the first element.
        /// </summary>
        public int MARKETWATCH_EXCHANGE_POS = -1;
        public int MARKETWATCH_INSTRUMENT_TYPE_POS = -1;
        public int MARKETWATCH_SYMBOL_INFO_POS = -1;
        public int MARKETWATCH_SYMBOL_POS = -1;
        public int MARKETWATCH_TIME_POS = -1;
        public int MARKETWATCH_SCRIPCODE_POS = -1;
        public int MARKETWATCH_SER_GROUP_POS = -1;
        /// <summary>
        /// The BUY_ and ASK_ quantity and price slots are independent fields. Nothing ties
        /// BUY_QTY_POS to BUY_PRICE_POS, so assigning one leaves the other at -1 until it is set on
        /// its own.
        /// </summary>
        public int MARKETWATCH_BUY_QTY_POS = -1;
        public int MARKETWATCH_BUY_PRICE_POS = -1;
        public int MARKETWATCH_ASK_PRICE_POS = -1;
        public int MARKETWATCH_ASK_QTY_POS = -1;
        public int MARKETWATCH_LAST_TRADED_PRICE_POS = -1;
        public int MARKETWATCH_NETCHANGE_POS = -1;
        public int MARKETWATCH_PERCENTAGECHANGE_POS = -1;
        public int MARKETWATCH_VOLUME_IN_THOUSAND_POS = -1;
        public int MARKETWATCH_OPEN_INT_POS = -1;
        /// <summary>
        /// OPEN, HIGH, LOW and CLOSE each get their own slot, as do the PREV_ variants further
        /// down. None is derived from another, so each must be assigned explicitly.
        /// </summary>
        public int MARKETWATCH_OPEN_POS = -1;
        public int MARKETWATCH_HIGH_POS = -1;
        public int MARKETWATCH_LOW_POS = -1;
        public int MARKETWATCH_CLOSE_POS = -1;
        public int MARKETWATCH_EXPIRY_DATE_POS = -1;
        public int MARKETWATCH_STRIKE_PRICE_POS = -1;
        public int MARKETWATCH_OPTION_TYPE_POS = -1;
        public int MARKETWATCH_INSTRUMENT_IDENTIFIER_POS = -1;
        public int MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS = -1;
        public int MARKETWATCH_LAST_TRADED_TIME_POS = -1;
        public int MARKETWATCH_PRICE_QUOTATION_UNIT_POS = -1;
        public int MARKETWATCH_INSTRUMENT_NAME_POS = -1;
        public int MARKETWATCH_COMMODITY_STATUS_POS = -1;
        public int MARKETWATCH_MARKET_TYPE_POS = -1;
        /// <summary>
        /// The five USER_COLUMN slots are numbered 1 to 5 and declared one after another, but they
        /// are ordinary fields, not an array. Code that walks them must name each one, and a sixth
        /// would need a new field here plus a change at every place that names them.
        /// </summary>
        public int MARKETWATCH_USER_COLUMN1_POS = -1;
        public int MARKETWATCH_USER_COLUMN2_POS = -1;
        public int MARKETWATCH_USER_COLUMN3_POS = -1;
        public int MARKETWATCH_USER_COLUMN4_POS = -1;
        public int MARKETWATCH_USER_COLUMN5_POS = -1;
        /// <summary>
        /// SEPARATOR_COLUMN1 to 5 follow the USER_COLUMN numbering one for one but are separate
        /// storage, so setting USER_COLUMN3_POS does not touch SEPARATOR_COLUMN3_POS.
        /// </summary>
        public int MARKETWATCH_SEPARATOR_COLUMN1_POS = -1;
        public int MARKETWATCH_SEPARATOR_COLUMN2_POS = -1;
        public int MARKETWATCH_SEPARATOR_COLUMN3_POS = -1;
        public int MARKETWATCH_SEPARATOR_COLUMN4_POS = -1;
        public int MARKETWATCH_SEPARATOR_COLUMN5_POS = -1;
        public int MARKETWATCH_COUPON_RATE_POS = -1;
        public int MARKETWATCH_MATURITY_DATE_POS = -1;
        public int MARKETWATCH_SOURCE_POS = -1;
        public int MARKETWATCH_SHORT_SYMBOL_POS = -1;
        public int MARKETWATCH_SHORT_SOURCE_POS = -1;
        public int MARKETWATCH_YIELD_ASK_POS = -1;
        public int MARKETWATCH_YIELD_BUY_POS = -1;
        public int MARKETWATCH_LTY_POS = -1;
        /// <summary>
        /// A C# identifier cannot begin with a digit, so the 52-week slots keep the MARKETWATCH_
        /// prefix before 52. The WEEK52_ spelling used further down for the message-timestamp slots
        /// belongs to a different pair of fields, and each of the four starts at -1.
        /// </summary>
        public int MARKETWATCH_52_WEEK_HIGH_POS = -1;
        public int MARKETWATCH_52_WEEK_LOW_POS = -1;
        public int MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = -1;
        public int MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = -1;
        public int MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = -1;
        /// <summary>
        /// MARKETWATCH_TIME_POS, MARKETWATCH_DATE_TIME_POS and MARKETWATCH_LAST_TRADED_TIME_POS are
        /// three separate ints. Assigning one leaves the other two unchanged.
        /// </summary>
        public int MARKETWATCH_DATE_TIME_POS = -1;
        public int MARKETWATCH_ATP_POS = -1;
        public int MARKETWATCH_VALUE_POS = -1;
        public int MARKETWATCH_LTQ_POS = -1;
        public int MARKETWATCH_PREV_OPEN_POS = -1;
        public int MARKETWATCH_PREV_HIGH_POS = -1;
        public int MARKETWATCH_PREV_LOW_POS = -1;
        public int MARKETWATCH_PREV_VOLUME_POS = -1;
        public int MARKETWATCH_PREV_VALUE_POS = -1;
        public int MARKETWATCH_FACE_VALUE_POS = -1;
        public int MARKETWATCH_ISSUE_DATE_POS = -1;
        public int MARKETWATCH_LAST_IP_DATE_POS = -1;
        public int MARKETWATCH_NEXT_IP_DATE_POS = -1;
        public int MARKETWATCH_ISIN_POS = -1;
        public int MARKETWATCH_CREDIT_RATINGS_POS = -1;
        public int MARKETWATCH_COUPON_FREQUENCY_POS = -1;
        public int MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = -1;
        public int MARKETWATCH_TYPICAL_PRICE_POS = -1;
        public int MARKETWATCH_MEDIAN_PRICE_POS = -1;
        public int MARKETWATCH_NEWS_INDICATOR_POS = -1;
        public int MARKETWATCH_EPSTTM_POS = -1;
        public int MARKETWATCH_BOOK_VALUE_POS = -1;
        public int MARKETWATCH_NO_OF_SHARE_POS = -1;
        public int MARKETWATCH_NET_SALES_TTM_POS = -1;
        public int MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = -1;
        public int MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = -1;
        public int MARKETWATCH_PE_RATIO_POS = -1;
        public int MARKETWATCH_PS_RATIO_POS = -1;
        public int MARKETWATCH_PRICE_BOOK_POS = -1;
        public int MARKETWATCH_MARKET_CAP_POS = -1;
        public int MARKETWATCH_SETTLEMENT_DATE_POS = -1;
        public int MARKETWATCH_SETTLEMENT_PRICE_POS = -1;
        public int MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = -1;
        public int MARKETWATCH_CONTRACT_MONTH_POS = -1;
        public int MARKETWATCH_PERIOD_POS = -1;
        public int MARKETWATCH_MID_PRICE_POS = -1;
        public int MARKETWATCH_MID_YIELD_POS = -1;
        public int MARKETWATCH_MARKET_LOT_POS = -1;
        public int MARKETWATCH_WAP_POS = -1;
        public int MARKETWATCH_WAY_POS = -1;
        public int MARKETWATCH_SPREAD_OVER_GSEC_POS = -1;
        public int MARKETWATCH_GSEC_BASE_YIELD_POS = -1;
        public int MARKETWATCH_SECTOR_NAME_POS = -1;
        public int MARKETWATCH_COMPANY_NAME_POS = -1;
        public int MARKETWATCH_NO_OF_TRADES_POS = -1;
        public int MARKETWATCH_HEADLINE_POS = -1;
        public int MARKETWATCH_EFFECTIVE_DATE_POS = -1;
        public int MARKETWATCH_COUNTRY_POS = -1;
        public int MARKETWATCH_FORECAST_POS = -1;
        public int MARKETWATCH_EVENT_TIME_POS = -1;
        /// <summary>
        /// The PREVIOUS_ block at the end of this family holds slots separate from the similarly
        /// named PREV_ and NETCHANGE/PERCENTCHANGE fields above. For example,
        /// MARKETWATCH_PREVIOUSNETCHANGE_POS and MARKETWATCH_NETCHANGE_POS are two distinct fields,
        /// each starting at -1.
        /// </summary>
        public int MARKETWATCH_PREVIOUS_ATP_POS = -1;
        public int MARKETWATCH_PREVIOUS_VALUE_POS = -1;
        public int MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = -1;
        public int MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = -1;
        public int MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = -1;
        public int MARKETWATCH_PREVIOUSNETCHANGE_POS = -1;
        public int MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = -1;

        /// <summary>
        /// All five FILTERED_NEWSBUZZ_ slots carry the same COLUMN5 suffix in their names. That
        /// suffix is only part of each identifier and does not link them to
        /// MARKETWATCH_USER_COLUMN5_POS or MARKETWATCH_SEPARATOR_COLUMN5_POS.
        /// </summary>
        public int FILTERED_NEWSBUZZ_DATE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_TIME_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_HEADLINE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_SOURCE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_COMPANYNAME_COLUMN5_POS = -1;

        /// <summary>
        /// These four TERMINAL_COLUMN_NAME_ fields lack the _POS suffix but are declared like the
        /// rest: public, int, starting at -1. Despite NAME in the identifier they hold an int, not
        /// a string.
        /// </summary>
        public int TERMINAL_COLUMN_NAME_BID = -1;
        public int TERMINAL_COLUMN_NAME_ASK = -1;
        public int TERMINAL_COLUMN_NAME_DESC = -1;
        public int TERMINAL_COLUMN_NAME_SOURCE = -1;

        /// <summary>
        /// The ARBITRAGEWATCH_ family starts here and runs through the MCX and NCDEX blocks. A
        /// single-leg slot names one source, such as NSE_BID. A pair slot joins two legs, first
        /// then second, and is directly followed by a twin with _PERCENTCHANGE_ before _POS. The
        /// order of the legs is part of the name, so NSEBID_BSEASK and BSEASK_NSEBID are separate
        /// fields.
        /// </summary>
        public int ARBITRAGEWATCH_FTDESCRIPTION_POS = -1;
        public int ARBITRAGEWATCH_TIME_POS = -1;
        public int ARBITRAGEWATCH_DATE_TIME_POS = -1;
        /// <summary>
        /// These are the single-leg slots for NSE and BSE. Each source has BID, ASK, LTP and VOL,
        /// four fields apiece, and none has a percent-change twin.
        /// </summary>
        public int ARBITRAGEWATCH_NSE_BID_POS = -1;
        public int ARBITRAGEWATCH_NSE_ASK_POS = -1;
        public int ARBITRAGEWATCH_NSE_LTP_POS = -1;
        public int ARBITRAGEWATCH_NSE_VOL_POS = -1;
        public int ARBITRAGEWATCH_BSE_BID_POS = -1;
        public int ARBITRAGEWATCH_BSE_ASK_POS = -1;
        public int ARBITRAGEWATCH_BSE_LTP_POS = -1;
        public int ARBITRAGEWATCH_BSE_VOL_POS = -1;
        /// <summary>
        /// These are the single-leg slots for 1M: BID, ASK, LTP, VOL and OI. The matching 2M single
        /// legs come after the 1M-versus-2M pairs, not directly after these.
        /// </summary>
        public int ARBITRAGEWATCH_1MBID_POS = -1;
        public int ARBITRAGEWATCH_1MASK_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_1MVOL_POS = -1;
        public int ARBITRAGEWATCH_1MOI_POS = -1;
        /// <summary>
        /// These are the 1M-versus-2M pairs. A BID leg is never paired with a BID leg, and an ASK
        /// leg never with an ASK leg, while LTP pairs with all three. That gives seven pairs: 1MBID
        /// with 2MASK and 2MLTP, 1MLTP with 2MBID, 2MASK and 2MLTP, and 1MASK with 2MBID and 2MLTP.
        /// </summary>
        public int ARBITRAGEWATCH_1MBID_2MASK_POS = -1;
        public int ARBITRAGEWATCH_1MBID_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MBID_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_1MBID_2MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MBID_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MASK_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_2MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_2MBID_POS = -1;
        public int ARBITRAGEWATCH_1MASK_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_1MASK_2MLTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the 2M single legs, the same five as for 1M: BID, ASK, LTP, VOL and OI.
        /// </summary>
        public int ARBITRAGEWATCH_2MBID_POS = -1;
        public int ARBITRAGEWATCH_2MASK_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_2MVOL_POS = -1;
        public int ARBITRAGEWATCH_2MOI_POS = -1;
        /// <summary>
        /// These 2M-versus-1M pairs mirror the 1M-versus-2M block with the legs swapped. They are
        /// the same seven combinations, each with its _PERCENTCHANGE_ twin, but 2MBID_1MASK here is
        /// a different field from 1MASK_2MBID above.
        /// </summary>
        public int ARBITRAGEWATCH_2MBID_1MASK_POS = -1;
        public int ARBITRAGEWATCH_2MBID_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MBID_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_2MBID_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_1MBID_POS = -1;
        public int ARBITRAGEWATCH_2MASK_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_2MASK_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MBID_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MASK_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_1MLTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the NSE-first pairs against BSE. They follow the same seven-combination rule,
        /// with no BID against BID and no ASK against ASK, giving fourteen fields once the twins
        /// are counted.
        /// </summary>
        public int ARBITRAGEWATCH_NSEBID_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_BSELTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These BSE-first pairs against NSE mirror the block above with the legs swapped. They
        /// have the same seven combinations and fourteen fields.
        /// </summary>
        public int ARBITRAGEWATCH_BSEBID_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_NSELTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the NSE legs against both 1M and 2M. NSEBID and NSEASK each pair with four
        /// fields: the opposite side and LTP, for each month. NSELTP pairs with all six, so the
        /// block holds 4 + 4 + 6 = 14 pairs, or 28 fields.
        /// </summary>
        public int ARBITRAGEWATCH_NSEBID_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSEBID_2MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSEASK_2MLTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// NSELTP is the only NSE leg here with same-kind partners, NSELTP_1MLTP and NSELTP_2MLTP,
        /// which follows the rule that LTP pairs with every side.
        /// </summary>
        public int ARBITRAGEWATCH_NSELTP_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NSELTP_2MLTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// The BSE legs against 1M and 2M are laid out exactly like the NSE block above. There are
        /// 14 pairs in the same order, each followed by its _PERCENTCHANGE_ twin.
        /// </summary>
        public int ARBITRAGEWATCH_BSEBID_1MASK_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_2MASK_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSEBID_2MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_1MBID_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_2MBID_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSEASK_2MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MBID_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MASK_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MBID_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MASK_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_BSELTP_2MLTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the 1M legs against NSE. Only NSE legs are on the other side, so there are
        /// seven pairs, the same combinations as the NSE-versus-BSE block, running 1MBID, 1MASK,
        /// then 1MLTP.
        /// </summary>
        public int ARBITRAGEWATCH_1MBID_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_1MBID_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MBID_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MBID_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_1MASK_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MASK_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_NSELTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the 2M legs against NSE: the same seven combinations as the 1M group above, in
        /// the same order.
        /// </summary>
        public int ARBITRAGEWATCH_2MBID_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_2MBID_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MBID_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MBID_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_2MASK_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MASK_NSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSEBID_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSEASK_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_NSELTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the 1M legs against BSE, matching the 1M-against-NSE layout with BSE in place
        /// of NSE.
        /// </summary>
        public int ARBITRAGEWATCH_1MBID_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_1MBID_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MBID_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MBID_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_1MASK_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MASK_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MASK_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_1MLTP_BSELTP_PERCENTCHANGE_POS = -1;
        /// <summary>
        /// These are the 2M legs against BSE. This group closes the NSE, BSE, 1M and 2M pair slots
        /// that have percent-change twins.
        /// </summary>
        public int ARBITRAGEWATCH_2MBID_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_2MBID_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MBID_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MBID_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_2MASK_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MASK_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MASK_BSELTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSEBID_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSEBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSEASK_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSEASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSELTP_POS = -1;
        public int ARBITRAGEWATCH_2MLTP_BSELTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// Unlike the pair slots around it, this combined-volume slot has no _PERCENTCHANGE_ twin.
        /// It is a single field standing alone.
        /// </summary>
        public int ARBITRAGEWATCH_BSEVOL_NSEVOL_ADD_POS = -1;
         
        /// <summary>
        /// These are the MCX single legs: BID, ASK and LTP for 1M and then 2M, followed by VOL for
        /// both months and then OI for both. The order differs from the plain 1M block, where VOL
        /// and OI come right after each month's prices.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MVOL_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MVOL_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MOI_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MOI_POS = -1;

        /// <summary>
        /// The NCDEX single legs are declared in the same order as the MCX ones, so the two blocks
        /// match field for field.
        /// </summary>
        public int ARBITRAGEWATCH_NCDEX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MVOL_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MVOL_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MOI_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MOI_POS = -1;

        /// <summary>
        /// These are the MCX-first pairs against NCDEX, under the same rule as elsewhere. MCX_1MBID
        /// pairs only with NCDEX ASK and LTP legs, one per month, which makes four pairs, each with
        /// its _PERCENTCHANGE_ twin.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// MCX_1MASK pairs with the NCDEX BID and LTP legs of both months: four pairs, eight
        /// fields.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// MCX_1MLTP pairs with all six NCDEX legs, including the same-kind 1MLTP and 2MLTP. That
        /// makes six pairs and twelve fields, against eight fields in each BID or ASK group.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// The MCX_2MBID group has the same shape as MCX_1MBID: four pairs against NCDEX ASK and
        /// LTP legs.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// The MCX_2MASK group has the same shape as MCX_1MASK: four pairs against NCDEX BID and
        /// LTP legs.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// The MCX_2MLTP group has six pairs, like MCX_1MLTP. Together the MCX-first groups hold 4
        /// + 4 + 6 + 4 + 4 + 6 = 28 pairs, or 56 fields.
        /// </summary>
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// These NCDEX-first pairs against MCX mirror the MCX-first groups with the legs swapped.
        /// NCDEX_1MBID_MCX_1MASK_POS and MCX_1MASK_NCDEX_1MBID_POS are distinct fields, and both
        /// start at -1.
        /// </summary>
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// NCDEX_1MLTP pairs with all six MCX legs, giving six pairs against four in each BID or
        /// ASK group around it.
        /// </summary>
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// This is the last NCDEX-first group. With it the NCDEX side also reaches 28 pairs and 56
        /// fields, matching the MCX-first side one for one.
        /// </summary>
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_PERCENTCHANGE_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_POS = -1;
        public int ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_PERCENTCHANGE_POS = -1;

        /// <summary>
        /// These six MARKETWATCH_ slots are declared after the ARBITRAGEWATCH_ family, but their
        /// prefix groups them with the MARKETWATCH_ fields at the top. Like every other field they
        /// are plain ints starting at -1, reached only by name.
        /// </summary>
        public int MARKETWATCH_LAST30MINSVOLUME_POS = -1;
        public int MARKETWATCH_30MINSVALUEATP_POS = -1;
        public int MARKETWATCH_LAST30MINSOI_POS = -1;
        public int MARKETWATCH_LAST1HRVOLUME_POS = -1;
        public int MARKETWATCH_1HRVALUEATP_POS = -1;
        public int MARKETWATCH_LAST1HROI_POS = -1;

    }
}
