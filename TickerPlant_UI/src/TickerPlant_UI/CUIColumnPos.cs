/*
 * Holds a large set of named integer slots as public, mutable instance fields that other code
 * reads and writes directly; nothing here computes, checks or links any of them. Every field from
 * TERMINAL_COLUMN_INSTRUMENT onward gets -1 from its field initializer. The 47 fields declared
 * before it have no initializer and so start at 0. TERMINAL_COLUMN_CA_YEARLY is the one array
 * field: ten slots, all -1. The fields are per instance, so a value set on one object is not seen
 * through another, and the empty constructor adds nothing beyond the initializers.
 */
#region USING DIRECTIVES

using System;


#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// The type is a bare data holder. It exposes fields rather than properties, so reads and
    /// writes carry no validation, change notification or locking. If one instance is shared
    /// between threads, the callers must coordinate their writes to it.
    /// </summary>
    public class CUIColumnPos
    {
        #region Variable Names
        /// <summary>
        /// This field and the next 46, down to TERMINAL_COLUMN_FEDAI_REPORT_USDRATE, have no
        /// initializer, so each starts at 0, the int default, rather than -1. A caller that tests
        /// for -1 to spot an unassigned slot will see these as already set, and a stored 0 cannot
        /// be told apart from an explicit assignment of 0.
        /// </summary>
        public int TERMINAL_COLUMN_NCODE;
        public int TERMINAL_COLUMN_DTOPEN_DATE;
        public int TERMINAL_COLUMN_DTCLOSE_DATE;
        public int TERMINAL_COLUMN_NLIST_PRICE;
        public int TERMINAL_COLUMN_NVAR_PERCENT;
        public int TERMINAL_COLUMN_NISSUE_SIZE;
        public int TERMINAL_COLUMN_NNUMBER_OF_SHARES;
        public int TERMINAL_COLUMN_NSHARES_RECEIVED;
        public int TERMINAL_COLUMN_NOVER_SUBSCRIPTION;
        public int TERMINAL_COLUMN_BUY_SELL_INDICATOR;
        public int TERMINAL_COLUMN_NDIFF_VOLUME;
        public int TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_AVG_ATM_VOL;
        /// <summary>
        /// Each tenor from 1WEEK through 5YEARS has a BID field and an ASK field stored separately.
        /// Writing one side leaves its partner at 0 until it is assigned too, so code that fills
        /// these should set both members of each pair.
        /// </summary>
        public int TERMINAL_COLUMN_FEDAI_REPORT_1WEEKBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_1WEEKASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_1MONTHBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_1MONTHASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3MONTHSASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_6MONTHSASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_12MONTHSASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_2YEARSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_2YEARSASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3YEARSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3YEARSASK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_5YEARSBID;
        public int TERMINAL_COLUMN_FEDAI_REPORT_5YEARSASK;
        /// <summary>
        /// This BLANK_COLUMN1 field is a separate slot from the BLANK_COLUMN1_AVG_ATM_VOL field
        /// above it. The two share a prefix but hold independent values.
        /// </summary>
        public int TERMINAL_COLUMN_FEDAI_REPORT_BLANK_COLUMN1_MID_ATM_VOL;
        /// <summary>
        /// The single-tenor fields 1WEEK through 5YEAR are distinct from the BID/ASK pairs above
        /// it. Nothing ties their values to those pairs, so keeping the two sets consistent is up
        /// to whatever code assigns them.
        /// </summary>
        public int TERMINAL_COLUMN_FEDAI_REPORT_1WEEK;
        public int TERMINAL_COLUMN_FEDAI_REPORT_1MONTH;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3MONTH;
        public int TERMINAL_COLUMN_FEDAI_REPORT_6MONTH;
        public int TERMINAL_COLUMN_FEDAI_REPORT_12MONTH;
        public int TERMINAL_COLUMN_FEDAI_REPORT_2YEAR;
        public int TERMINAL_COLUMN_FEDAI_REPORT_3YEAR;
        public int TERMINAL_COLUMN_FEDAI_REPORT_5YEAR;
        /// <summary>
        /// The three FIXING fields and the three INDICATIVE_RATE fields after them follow the same
        /// CURR, RATE1, RATE2 pattern. Each is its own int starting at 0, so assigning RATE1 of one
        /// group affects neither the other group nor its siblings.
        /// </summary>
        public int TERMINAL_COLUMN_FEDAI_REPORT_CURR_FEDAI_FIXING;
        public int TERMINAL_COLUMN_FEDAI_REPORT_RATE1_FEDAI_FIXING;
        public int TERMINAL_COLUMN_FEDAI_REPORT_RATE2_FEDAI_FIXING;
        public int TERMINAL_COLUMN_FEDAI_REPORT_CURR_INDICATIVE_RATE;
        public int TERMINAL_COLUMN_FEDAI_REPORT_RATE1_INDICATIVE_RATE;
        public int TERMINAL_COLUMN_FEDAI_REPORT_RATE2_INDICATIVE_RATE;
        public int TERMINAL_COLUMN_FEDAI_REPORT_MONTH;
        public int TERMINAL_COLUMN_FEDAI_REPORT_RATE;
        public int TERMINAL_COLUMN_FEDAI_REPORT_USDSPOTRATE;
        /// <summary>
        /// This is the last field without an initializer, so it starts at 0. Every field declared
        /// after it starts at -1.
        /// </summary>
        public int TERMINAL_COLUMN_FEDAI_REPORT_USDRATE;

        //INDICES AND STOCKS COLUMN NOS FOR GLOBAL
        public int TERMINAL_COLUMN_INSTRUMENT = -1;
        /// <summary>
        /// From here on, -1 is the starting value of every field. It lies outside any zero-based
        /// index range, so using it directly as an array index throws IndexOutOfRangeException, and
        /// as a List&lt;T&gt; index it throws ArgumentOutOfRangeException. Callers must check for
        /// -1 before using one of these fields as a position.
        /// </summary>
        public int TERMINAL_COLUMN_SYMBOL = -1;
        public int TERMINAL_COLUMN_EXPIRYDATE = -1;
        public int TERMINAL_COLUMN_CONTRACTSTRADED = -1;
        public int TERMINAL_COLUMN_VOLUME = -1;
        public int TERMINAL_COLUMN_VALUE = -1;
        public int TERMINAL_COLUMN_UNDERLYING_VALUE = -1;
        public int TERMINAL_COLUMN_LTP = -1;
        public int TERMINAL_COLUMN_COMPANY_NAME = -1;
        /// <summary>
        /// TERMINAL_COLUMN_SCOMPANY_NAME and TERMINAL_COLUMN_COMPANY_NAME are two separate fields.
        /// Many names in this class differ only by a leading S or N, and each such pair holds two
        /// independent values that start at -1 and change separately.
        /// </summary>
        public int TERMINAL_COLUMN_SCOMPANY_NAME = -1;
        public int TERMINAL_COLUMN_CLOSE_PRICE = -1;
        public int TERMINAL_COLUMN_PERCENT_CHANGE = -1;
        public int TERMINAL_COLUMN_OPEN_PRICE = -1;
        public int TERMINAL_COLUMN_HIGH_PRICE = -1;
        public int TERMINAL_COLUMN_LOW_PRICE = -1;
        /// <summary>
        /// The N-prefixed OPEN, HIGH and LOW fields are distinct from OPEN_PRICE, HIGH_PRICE and
        /// LOW_PRICE above them. Assigning one group leaves the other at whatever it held before,
        /// which is -1 if it was never set.
        /// </summary>
        public int TERMINAL_COLUMN_NOPEN_PRICE = -1;
        public int TERMINAL_COLUMN_NHIGH_PRICE = -1;
        public int TERMINAL_COLUMN_NLOW_PRICE = -1;

        public int TERMINAL_COLUMN_COMMODITY_NAME = -1;
        public int TERMINAL_COLUMN_LOCATION = -1;
        public int TERMINAL_COLUMN_UNITS = -1;
        public int TERMINAL_COLUMN_NET_CHANGE = -1;
        /// <summary>
        /// Several previous-close style fields exist side by side: PREV_CLOSE, NPREV_CLOSE,
        /// PREV_CLOSE_PRICE, NPREV_CLOSE_PRICE and PREVIOUS_CLOSE, plus prefixed variants in later
        /// groups. Each is separate storage, so code must read the exact one that its own setup
        /// code wrote.
        /// </summary>
        public int TERMINAL_COLUMN_PREV_CLOSE = -1;
        public int TERMINAL_COLUMN_SECTOR_NAME = -1;
        public int TERMINAL_COLUMN_NO_OF_COMPANIES = -1;
        /// <summary>
        /// TODAYS_MKT_CAP, PREV_MKT_CAP, CHANGE_MKT_CAP and PER_CHANGE_MKT_CAP are plain stored
        /// ints. The class never derives the change fields from the other two, so each one must be
        /// assigned explicitly.
        /// </summary>
        public int TERMINAL_COLUMN_TODAYS_MKT_CAP = -1;
        public int TERMINAL_COLUMN_PREV_MKT_CAP = -1;
        public int TERMINAL_COLUMN_CHANGE_MKT_CAP = -1;
        public int TERMINAL_COLUMN_PER_CHANGE_MKT_CAP = -1;
        public int TERMINAL_COLUMN_SDESCRIPTION = -1;
        public int TERMINAL_COLUMN_NO_OF_TRADES = -1;
        public int TERMINAL_COLUMN_TRADED_VOLUME = -1;
        public int TERMINAL_COLUMN_TRADED_VALUE = -1;
        public int TERMINAL_COLUMN_SEXPIRY_DATE_VALUE = -1;
        public int TERMINAL_COLUMN_SINSTRUMENT_NAME = -1;
        public int TERMINAL_COLUMN_NSTRIKE_PRICE = -1;
        public int TERMINAL_COLUMN_SOPTION_TYPE = -1;
        /// <summary>
        /// LAST_TRADED_PRICE sits alongside LTP, NLTP, N_LTP and N_LAST_TRADED_PRICE elsewhere in
        /// the class. All are independent fields, so a lookup through one name never falls back to
        /// another when its own value is still -1.
        /// </summary>
        public int TERMINAL_COLUMN_LAST_TRADED_PRICE = -1;
        public int TERMINAL_COLUMN_NTRADED_VOLUME = -1;
        public int TERMINAL_COLUMN_NTRADED_VALUE = -1;
        public int TERMINAL_COLUMN_SSYMBOL = -1;
        public int TERMINAL_COLUMN_NOPEN_INTEREST = -1;
        public int TERMINAL_COLUMN_NCONTRACTS_TRADED = -1;
        public int TERMINAL_COLUMN_NUNDERLYING_VALUE = -1;
        public int TERMINAL_COLUMN_SFTDESCRIPTION = -1;
        public int TERMINAL_COLUMN_SLASTTRADEDDATETIME = -1;
        public int TERMINAL_COLUMN_NPREV_CLOSE = -1;
        public int TERMINAL_COLUMN_PREV_CLOSE_PRICE = -1;
        public int TERMINAL_COLUMN_NNET_CHANGE = -1;
        public int TERMINAL_COLUMN_NPERCENT_CHANGE = -1;
        /// <summary>
        /// The trailing 1 makes this a different field from TERMINAL_COLUMN_PERCENT_CHANGE. Both
        /// start at -1, and neither is filled from the other.
        /// </summary>
        public int TERMINAL_COLUMN_PERCENT_CHANGE1 = -1;
        public int TERMINAL_COLUMN_SFTSYMBOL = -1;
        public int TERMINAL_COLUMN_NLTP = -1;
        public int TERMINAL_COLUMN_NPREV_CLOSE_PRICE = -1;
        public int TERMINAL_COLUMN_NLIST_DATE = -1;
        public int TERMINAL_COLUMN_NOFFER_PRICE = -1;
        public int TERMINAL_COLUMN_NLIST_DAYS_OPEN_PRICE = -1;
        public int TERMINAL_COLUMN_NLIST_DAYS_CLOSE_PRICE = -1;
        public int TERMINAL_COLUMN_NLIST_DAYS_TRADED_VOLUME = -1;
        public int TERMINAL_COLUMN_NLIST_PERCENT_CHANGE = -1;
        public int TERMINAL_COLUMN_SMARKET = -1;
        /// <summary>
        /// The space in "- 1" is only formatting: it is the unary minus applied to 1, giving the
        /// same -1 as every other initializer. The same holds for each "- 1" and "=-1" spelling
        /// further down.
        /// </summary>
        public int TERMINAL_COLUMN_NCLOSING_PRICE = - 1;

        /// <summary>
        /// SERIES and SSERIES are separate slots. Code that reads a series position has to use
        /// whichever of the two the assigning code filled.
        /// </summary>
        public int TERMINAL_COLUMN_SERIES = -1;
        public int TERMINAL_COLUMN_SSERIES = -1;

        /// <summary>
        /// The four BEST_BUY and BEST_SELL fields here are distinct from NBEST_BUY_PRICE and
        /// NBEST_SELL_PRICE declared further down. The buy and sell sides are also independent of
        /// each other.
        /// </summary>
        public int TERMINAL_COLUMN_BEST_BUY_PRICE = -1;
        public int TERMINAL_COLUMN_BEST_BUY_QTY = -1;
        public int TERMINAL_COLUMN_BEST_SELL_PRICE = -1;
        public int TERMINAL_COLUMN_BEST_SELL_QTY = -1;
        public int TERMINAL_COLUMN_PREVIOUS_VOLUME = -1;
        public int TERMINAL_COLUMN_PREVIOUS_VALUE = -1;
        public int TERMINAL_COLUMN_PERCENT_CHANGE_VOLUME = -1;
        /// <summary>
        /// This is the only array field. Its initializer runs once per instance and creates a fresh
        /// array of length 10, indexes 0 to 9, each holding -1. Using index 10 or -1 throws
        /// IndexOutOfRangeException. The field is public and not readonly, so code can swap in an
        /// array of any length. If that reference is copied onto another instance, both objects
        /// share the same elements, and a write through one shows through the other.
        /// </summary>
        public int[] TERMINAL_COLUMN_CA_YEARLY = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public int TERMINAL_COLUMN_SSYMBOLCODE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SYMBOL = -1;
        /// <summary>
        /// OPEN_INTEREST, NOPEN_INTEREST and FOREX_OPEN_INTEREST are three unrelated int slots.
        /// Setting one leaves the other two at -1.
        /// </summary>
        public int TERMINAL_COLUMN_OPEN_INTEREST = -1;
        public int TERMINAL_COLUMN_DESCRIPTION = -1;
        public int TERMINAL_COLUMN_SSCRIP_NAME = -1;
        public int TERMINAL_COLUMN_NOPENING_STOCK = -1;
        public int TERMINAL_COLUMN_NBEST_BUY_PRICE = -1;
        public int TERMINAL_COLUMN_NBEST_SELL_PRICE = -1;
        public int TERMINAL_COLUMN_NOPENING_PRICE = -1;

        /// <summary>
        /// SCHEME_NAME here and SSCHEME_NAME further down are different fields. The same split
        /// applies to CURRENT_NAV versus NCURRENT_NAV, and to BUY_PRICE and SELL_PRICE versus their
        /// N-prefixed forms.
        /// </summary>
        public int TERMINAL_COLUMN_SCHEME_NAME = -1;
        public int TERMINAL_COLUMN_ONE_DAY = -1;
        public int TERMINAL_COLUMN_CURRENT_NAV = -1;
        public int TERMINAL_COLUMN_BUY_PRICE = -1;
        public int TERMINAL_COLUMN_SELL_PRICE = -1;
        public int TERMINAL_COLUMN_DATE_TIME = -1;
        public int TERMINAL_COLUMN_OBJECTIVE = -1;
        public int TERMINAL_COLUMN_NAMFCODE_NAV = -1;
        public int TERMINAL_COLUMN_LOAD = -1;
        public int TERMINAL_COLUMN_MIN_SUB_AMT = -1;
        public int TERMINAL_COLUMN_NTOTAL_BULK_DEAL_QTY = -1;

        public int TERMINAL_COLUMN_NAVERAGE = -1;
        public int TERMINAL_COLUMN_SSEC_NAME = -1;
        public int TERMINAL_COLUMN_SEXCHANGE_SYMBOL = -1;
        public int TERMINAL_COLUMN_SGRADE_DESCRIPTION = -1;
        public int TERMINAL_COLUMN_SLOCATION_DESCRIPTION = -1;

        // COLUMN NO FOR INTL INDICES
        public int TERMINAL_COLUMN_ONEMONTH_BIDASK = -1;
        /// <summary>
        /// Each BIDASK field is one int per tenor. Unlike the separate BID and ASK fields in the
        /// first block, there is only one slot per name here.
        /// </summary>
        public int TERMINAL_COLUMN_TWOMONTHS_BIDASK = -1;
        public int TERMINAL_COLUMN_THREEMONTHS_BIDASK = -1;
        public int TERMINAL_COLUMN_SIXMONTHS_BIDASK = -1;
        public int TERMINAL_COLUMN_ONEYEAR_BIDASK = -1;

        public int TERMINAL_COLUMN_MUTUAL_FUND_NAME = -1;


        // COLUMN NO FOR MUTUAL FUND OF FUND SCREEN
        public int TERMINAL_COLUMN_EXCLUD_MUTUAL_FUND_OF_FUND = -1;
        public int TERMINAL_COLUMN_AVG_MUTUAL_FUND_OF_FUND = -1;

        /// <summary>
        /// SSCHEME_NAME and the mutual-fund-of-fund fields that follow are separate from the
        /// SCHEME_NAME group above, even where the names overlap.
        /// </summary>
        public int TERMINAL_COLUMN_SSCHEME_NAME = -1;
        public int TERMINAL_COLUMN_EXCLUD_MUTUAL_SCHEME_FUND_OF_FUND = -1;
        public int TERMINAL_COLUMN_AVG_MUTUAL_SCHEME_FUND_OF_FUND = -1;
        public int TERMINAL_COLUMN_SSCHEME_CATEGORY = -1;
        public int TERMINAL_COLUMN_SSCHEME_TYPE = -1;
        public int TERMINAL_COLUMN_NNEW_FUND_LAUNCH_DATE = -1;
        public int TERMINAL_COLUMN_NNEW_FUND_OFFER_CLOSURE_DATE = -1;
        public int TERMINAL_COLUMN_NCURRENT_NAV = -1;
        public int TERMINAL_COLUMN_NCHANGE = -1;
        public int TERMINAL_COLUMN_NBUY_PRICE = -1;
        public int TERMINAL_COLUMN_NSELL_PRICE = -1;
        public int TERMINAL_COLUMN_NLAST_TRADED_DATE = -1;

        /// <summary>
        /// The INDEX_ fields here differ from SINDEX_NAME, INDEX_S_VALUE and INDEX_N_VALUE below,
        /// and from the NOPEN_INDEXVALUE family after those. Each name maps to its own slot.
        /// </summary>
        public int TERMINAL_COLUMN_INDEX_NAME = -1;
        public int TERMINAL_COLUMN_INDEX_VALUE = -1;
        public int TERMINAL_COLUMN_INDEX_OPEN = -1;
        public int TERMINAL_COLUMN_INDEX_HIGH = -1;
        public int TERMINAL_COLUMN_INDEX_LOW = -1;
        public int TERMINAL_COLUMN_INDEX_CHANGE = -1;
        public int TERMINAL_COLUMN_INDEX_PERCENTCHANGE = -1;

     


        public int TERMINAL_COLUMN_SINDEX_NAME = -1;
        public int TERMINAL_COLUMN_INDEX_S_VALUE = -1;
        public int TERMINAL_COLUMN_INDEX_N_VALUE = -1;

        public int TERMINAL_COLUMN_PTS = -1;
        /// <summary>
        /// NOPEN_INDEXVALUE through NCLOSE_INDEXVALUE form a four-field set. None of them is linked
        /// to the INDEX_OPEN, INDEX_HIGH or INDEX_LOW fields declared above.
        /// </summary>
        public int TERMINAL_COLUMN_NOPEN_INDEXVALUE = -1;
        public int TERMINAL_COLUMN_NHIGH_INDEXVALUE = -1;
        public int TERMINAL_COLUMN_NLOW_INDEXVALUE = -1;
        public int TERMINAL_COLUMN_NCLOSE_INDEXVALUE = -1;




        /// <summary>
        /// OPTION_TYPE is not the same field as SOPTION_TYPE. Both stay at -1 until assigned on
        /// their own.
        /// </summary>
        public int TERMINAL_COLUMN_OPTION_TYPE = -1;

        //SINGLE CCIL COLUMN NOS
        public int TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = -1;
        /// <summary>
        /// Many names in this group repeat ones used elsewhere with a CCIL_ prefix, such as
        /// CCIL_OPEN_PRICE beside OPEN_PRICE and CCIL_TRADED_VOLUME beside TRADED_VOLUME. The
        /// prefixed fields are separate storage.
        /// </summary>
        public int TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME = -1;
        public int TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_PREVIOUS_CLOSE_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_NET_CHANGE_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_PERCENTAGE_CHANGE_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_TRADED_VOLUME = -1;
        public int TERMINAL_COLUMN_CCIL_OPEN_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_HIGH_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_LOW_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_PREVIOUS_CLOSE = -1;
        public int TERMINAL_COLUMN_CCIL_NETCHANGE = -1;
        public int TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = -1;
        public int TERMINAL_COLUMN_CCIL_TOTAL_TRADES = -1;
        /// <summary>
        /// BID_QTY, BID_PRICE and BID_YIELD, and their ASK counterparts, are six independent
        /// fields. The two sides are not declared in matching order, so match fields by name, not
        /// by position in the source.
        /// </summary>
        public int TERMINAL_COLUMN_CCIL_BID_QTY = -1;
        public int TERMINAL_COLUMN_CCIL_BID_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_BID_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_ASK_PRICE = -1;
        public int TERMINAL_COLUMN_CCIL_ASK_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_ASK_QTY = -1;
        public int TERMINAL_COLUMN_CCIL_SPREAD_LTY = -1;
        public int TERMINAL_COLUMN_CCIL_SPREAD_BID_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_SPREAD_ASK_YIELD = -1;
        public int TERMINAL_COLUMN_CCIL_WAP = -1;
        public int TERMINAL_COLUMN_CCIL_WAY = -1;
        public int TERMINAL_COLUMN_CCIL_BORROW_QTY = -1;
        public int TERMINAL_COLUMN_CCIL_BORROW_RATE = -1;
        public int TERMINAL_COLUMN_CCIL_LEND_RATE = -1;
        /// <summary>
        /// The lowercase n in COLUMn is part of the identifier. C# names are case-sensitive, so
        /// every reference must use this exact spelling; TERMINAL_COLUMN_CCIL_LEND_QTY with an
        /// uppercase N does not exist and will not compile.
        /// </summary>
        public int TERMINAL_COLUMn_CCIL_LEND_QTY = -1;
        public int TERMINAL_COLUMN_CCIL_LTA = -1;
        public int TERMINAL_COLUMN_CCIL_LTY = -1;
        public int TERMINAL_COLUMN_CCIL_INDEX_NAME = -1;
        public int TERMINAL_COLUMN_CCIL_CURRENCY_NAME = -1;
        public int TERMINAL_COLUMN_CCIL_CATEGORY_NAME = -1;
        public int TERMINAL_COLUMN_CCIL_DATE = -1;
        public int TERMINAL_COLUMN_CCIL_LAST_TRADED_TIMESTAMP = -1;
        public int TERMINAL_COLUMN_CCIL_FIXING_TYPE = -1;
        public int TERMINAL_COLUMN_CCIL_INDEX_RATE = -1;
        public int TERMINAL_COLUMN_CCIL_STANDARD_DEVIATION = -1;




        public int TERMINAL_COLUMN_S_LONG_DESCRIPTION = -1;
        /// <summary>
        /// This line declares six separate fields. Declaring several fields on one line is the same
        /// as declaring each on its own line, and every one of the six starts at -1.
        /// </summary>
        public int TERMINAL_COLUMN_DIRECTOR = -1; public int TERMINAL_COLUMN_DESIGNATION = -1; public int TERMINAL_COLUMN_NMSG_TIME_STAMP = -1; public int TERMINAL_COLUMN_NDIFF_IN_VOLUME = -1; public int TERMINAL_COLUMN_SMESSAGE = -1; public int TERMINAL_COLUMN_NOPEN_GAP = -1;

        /// <summary>
        /// NWEEK_52_HIGH and NWEEK_52_LOW are separate from 52_WEEK_HIGH, 52_WEEK_LOW and the
        /// prefixed 52WK fields later in the class. Which one holds a value depends only on which
        /// one the assigning code writes.
        /// </summary>
        public int TERMINAL_COLUMN_NWEEK_52_HIGH = -1;
        public int TERMINAL_COLUMN_NWEEK_52_LOW = -1;

        /// <summary>
        /// The CHANGE_ON_ family mixes spellings. CHANGE_ON_3_YEAR here and CHANGE_ON_3YEAR further
        /// down differ only by an underscore, yet they are two distinct fields, so a reference to
        /// the wrong one silently reads its -1.
        /// </summary>
        public int TERMINAL_COLUMN_CHANGE_ON_1WEEK = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_1MONTH = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_3MONTHS = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_6MONTHS = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_1YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_3_YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_5_YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_10_YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_15_YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_20_YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_3_DAY = -1;
        /// <summary>
        /// Fields carrying the TERMINAL_MVP_COLUMN prefix sit among TERMINAL_COLUMN fields. A
        /// search by prefix alone will miss them, so look up fields by full name.
        /// </summary>
        public int TERMINAL_MVP_COLUMN_SAVING_RATES_ROI = -1;
        public int TERMINAL_MVP_COLUMN_SAVING_RATES_CHANGE_IN_SBS = -1;

        public int TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = -1;
        public int TERMINAL_COLUMN_CCIL_SINST_DESC = -1;

        public int TERMINAL_COLUMN_SSOURCE = -1;
        /// <summary>
        /// NBID_RATE and NASK_RATE are general slots. The CASH_, 3M_, 15M_, 27M_ and DEC rate
        /// fields later are each separate from these two.
        /// </summary>
        public int TERMINAL_COLUMN_NBID_RATE = -1;
        public int TERMINAL_COLUMN_NASK_RATE = -1;

        // Free Bonds
        public int TERMINAL_COLUMN_TWO_YEAR = -1;
        /// <summary>
        /// FIVE_YEAR, TEN_YEAR and TWENTY_YEAR are stored apart from ONE_YEAR, THREE_YEAR and
        /// FIFTEEN_YEAR declared elsewhere. Together they do not form an array, so each one is read
        /// and written by name.
        /// </summary>
        public int TERMINAL_COLUMN_FIVE_YEAR = -1;
        public int TERMINAL_COLUMN_TEN_YEAR = -1;
        public int TERMINAL_COLUMN_TWENTY_YEAR = -1;
        public int TERMINAL_COLUMN_THREE_YEAR_FRTB = -1;
        public int TERMINAL_COLUMN_TOTAL_AMOUNT = -1;

        public int TERMINAL_COLUMN_FIFTEEN_YEAR = -1;

        // FIMMDA
        public int TERMINAL_COLUMN_FOURTEEN_DAYS = - 1; 
        /// <summary>
        /// The day-count fields in this group keep their spelling as declared, NINTYONE_DAYS and
        /// ONEEIGTY_TWO_DAY, and references must match it character for character.
        /// </summary>
        public int TERMINAL_COLUMN_NINTYONE_DAYS = -1;
        public int TERMINAL_COLUMN_ONEEIGTY_TWO_DAY = -1;
        public int TERMINAL_COLUMN_THREESIXTY_FOUR_DAY = -1;

        //Bangladesh columns
       public int TERMINAL_COLUMN_BANGLADESH_COL1 = -1;
       /// <summary>
       /// BANGLADESH_COL1 through COL5 are five numbered fields, not an array. Looping over them
       /// means naming each field, because no indexer exists.
       /// </summary>
       public int TERMINAL_COLUMN_BANGLADESH_COL2 = -1;
       public int TERMINAL_COLUMN_BANGLADESH_COL3 = -1;
       public int TERMINAL_COLUMN_BANGLADESH_COL4 = -1;
       public int TERMINAL_COLUMN_BANGLADESH_COL5 = -1;

       public int TERMINAL_COLUMN_BANGLADESH_COUNTRY = -1;
       public int TERMINAL_COLUMN_BANGLADESH_PRIMARYSTOCK_INDEX = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_PRIMARYSTOCK_INDEX = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CENTRAL_BANK_RATE = -1;
       public int TERMINAL_COLUMN_BANGLADESH_REPORT_MONTH = -1;

       /// <summary>
       /// Each GBMB tenor has a value field and a CHANGE_ field. They are filled independently, so
       /// a change field can still be -1 after its value field has been set.
       /// </summary>
       public int TERMINAL_COLUMN_BANGLADESH_TWOYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_TWOYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_FIVEYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_FIVEYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_TENYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_TENYEAR_GBMB = -1;
       public int TERMINAL_COLUMN_BANGLADESH_FIVEYEAR_SOV_CDS = -1;
       public int TERMINAL_COLUMN_BANGLADESH_COMPARISION_DATE = -1;
       /// <summary>
       /// The FX rate fields come in value/CHANGE_ pairs per currency. Here too, both halves of a
       /// pair must be assigned for both to hold positions.
       /// </summary>
       public int TERMINAL_COLUMN_BANGLADESH_FXRATEPER_USD = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_FXRATEPER_USD = -1;
       public int TERMINAL_COLUMN_BANGLADESH_FXRATEPER_EUR = -1;
       public int TERMINAL_COLUMN_BANGLADESH_CHANGE_FXRATEPER_EUR = -1;

       /// <summary>
       /// The auction-style fields from ISSUEDATE down to AMOUNT_ACCEPTED are independent slots,
       /// with no ordering or count enforced. A screen that uses some of them can leave the rest at
       /// -1.
       /// </summary>
       public int TERMINAL_COLUMN_ISSUEDATE = -1;
       public int TERMINAL_COLUMN_AUCTIONDATE = -1;
       public int TERMINAL_COLUMN_TARGETAMOUNT = -1;
       public int TERMINAL_COLUMN_BIDSRECEIVED_AMOUNT = -1;
       public int TERMINAL_COLUMN_BIDSACCEPTED_AMOUNT = -1;
       public int TERMINAL_COLUMN_CUTOFF_RATE = -1;
       public int TERMINAL_COLUMN_CUTOFF_PRICE = -1;
       public int TERMINAL_COLUMN_TENORSDAYS = -1;
       public int TERMINAL_COLUMN_COUPON_RATE = -1;
       public int TERMINAL_COLUMN_BIDS_RECEIVED = -1;
       public int TERMINAL_COLUMN_BIDS_ACCEPTED = -1;
       public int TERMINAL_COLUMN_DEVOLVED_AMOUNT = -1;
       public int TERMINAL_COLUMN_AMOUNT_RECEIVED = -1;
       public int TERMINAL_COLUMN_AMOUNT_ACCEPTED = -1;

       /// <summary>
       /// ACCEPTED and RECEIVED each split into PDBANK and NON_PDBANK fields. The four combinations
       /// are separate ints.
       /// </summary>
       public int TERMINAL_COLUMN_ACCEPTED_PDBANK = -1;
       public int TERMINAL_COLUMN_ACCEPTED_NON_PDBANK = -1;
       public int TERMINAL_COLUMN_RECEIVED_PDBANK = -1;
       public int TERMINAL_COLUMN_RECEIVED_NON_PDBANK = -1;

       public int TERMINAL_COLUMN_RATE = -1;

       public int TERMINAL_COLUMN_TENORSYEAR = -1;
       /// <summary>
       /// MONTH_AGO, CURRENT_MONTH and YEAR_AGO, with their CHANGE_ fields, are distinct from
       /// MO_AGO, YR_AGO, WK_AGO and similar short-named fields later on.
       /// </summary>
       public int TERMINAL_COLUMN_MONTH_AGO = -1;
       public int TERMINAL_COLUMN_CURRENT_MONTH = -1;
       public int TERMINAL_COLUMN_YEAR_AGO = -1;
       public int TERMINAL_COLUMN_CHANGE_YEAR_AGO = -1;
       public int TERMINAL_COLUMN_CHANGE_MONTH_AGO = -1;

       public int TERMINAL_COLUMN_QUARTER_AGO = -1;
       /// <summary>
       /// This name uses the TERMINAL_COLUMNID_ prefix rather than TERMINAL_COLUMN_, and spells
       /// CURRRENT and QUATER as shown. References must use this exact identifier.
       /// </summary>
       public int TERMINAL_COLUMNID_BANGLADESH_REPORT_CURRRENT_QUATER = -1; 
       public int TERMINAL_COLUMN_CHANGE_QUARTER_AGO = -1;

        /// <summary>
        /// SYMBOL_DESC differs from SYMBOL_DESCRITION further down, and both differ from SYMBOL.
        /// Each one is its own slot.
        /// </summary>
        public int TERMINAL_COLUMN_SYMBOL_DESC = -1;
        public int TERMINAL_COLUMN_NMID_RATE = -1;
        public int TERMINAL_COLUMN_N_LTP = -1;
        public int TERMINAL_COLUMN_NHIGH_RATE = -1;
        public int TERMINAL_COLUMN_NLOW_RATE = -1;
        public int TERMINAL_COLUMN_CATEGORY = -1;

        public int TERMINAL_COLUMN_FOREX_SYMBOL = -1;
        /// <summary>
        /// The FOREX_ bid and ask pairs here are separate from the unprefixed and CCIL_ bid and ask
        /// fields. Assigning one set leaves the others untouched.
        /// </summary>
        public int TERMINAL_COLUMN_FOREX_BID_QTY = -1;
        public int TERMINAL_COLUMN_FOREX_BID_PRICE = -1;
        public int TERMINAL_COLUMN_FOREX_ASK_QTY = -1;
        public int TERMINAL_COLUMN_FOREX_ASK_PRICE = -1;
        public int TERMINAL_COLUMN_FOREX_LTP = -1;
        public int TERMINAL_COLUMN_FOREX_OPEN_INTEREST = -1;
        public int TERMINAL_COLUMN_FOREX_CONTRACTS_TRADED = -1;

        /// <summary>
        /// REPORT_DATE, SREPORT_DATE, RPT_DATE and RBI_REPORT_DATE are four separate fields with
        /// related names. None is derived from another.
        /// </summary>
        public int TERMINAL_COLUMN_REPORT_DATE = -1;


        public int TERMINAL_COLUMN_CHANGE_TENOR = -1;
        public int TERMINAL_COLUMN_CHANGE_RATE_PERCENT_CHANEGE = -1;

        public int TERMINAL_COLUMN_SECTOR = -1;
        public int TERMINAL_COLUMN_BANKNAME = -1;
        public int TERMINAL_COLUMN_THIRTY_DAY = -1;
        public int TERMINAL_COLUMN_SIXTY_DAY = -1;
        public int TERMINAL_COLUMN_ONEHUNDREDEIGHTY_DAY = -1;
        public int TERMINAL_COLUMN_TWOHUNDREDSEVNTY_DAY = -1;
        public int TERMINAL_COLUMN_ONE_YEAR = -1;
        public int TERMINAL_COLUMN_THREE_YEAR = -1;
        public int TERMINAL_COLUMN_NINETY_DAY = -1;
        /// <summary>
        /// ROI here and TERMINAL_MVP_COLUMN_SAVING_RATES_ROI earlier are different fields, even
        /// though the names overlap.
        /// </summary>
        public int TERMINAL_COLUMN_ROI = - 1;
        public int TERMINAL_COLUMN_EFFECTIVE_DATE = -1;
        public int TERMINAL_COLUMN_SLAB = -1;
        public int TERMINAL_COLUMN_LATEST_YIELD = -1;

        /// <summary>
        /// NSEGMENTID, NMSGCATEGORY, NINSTRUMENTTYPE and NFTCODE are plain ints like the rest.
        /// Nothing restricts the values they can take, so any range check on them belongs to the
        /// code that reads them.
        /// </summary>
        public int TERMINAL_COLUMN_NSEGMENTID = -1;
        public int TERMINAL_COLUMN_NMSGCATEGORY = -1;
        public int TERMINAL_COLUMN_NINSTRUMENTTYPE = -1;
        public int TERMINAL_COLUMN_NFTCODE = -1;
        public int TERMINAL_COLUMN_SSORTORDER = -1;
        public int TERMINAL_COLUMN_DATE = -1;

        /// <summary>
        /// The MIBOR and MIBID name, rate and standard-deviation fields come in parallel sets of
        /// three. Each of the six is independent.
        /// </summary>
        public int TERMINAL_COLUMN_SMIBORINDEXNAME = -1;
        public int TERMINAL_COLUMN_SMIBIDINDEXNAME = -1;
        public int TERMINAL_COLUMN_NMIBORINDEXRATE = -1;
        public int TERMINAL_COLUMN_NMIBORSTANDARDDEVIATION = -1;
        public int TERMINAL_COLUMN_NMIBIDINDEXRATE = -1;
        public int TERMINAL_COLUMN_NMIBIDSTANDARDDEVIATION = -1;
        public int TERMINAL_COLUMN_STENOR = -1;
        //DATABID

        public int TERMINAL_COLUMN_NOFFER_RATE = -1;
        /// <summary>
        /// MIDRATE is distinct from NMID_RATE declared above. NOFFER_RATE is likewise separate from
        /// NASK_RATE and the other offer-style fields.
        /// </summary>
        public int TERMINAL_COLUMN_MIDRATE = -1;

        //DATABID BANGLADESH
        public int TERMINAL_COLUMN_SREPORT_DATE = -1;
        /// <summary>
        /// The period and bid/offer fields in this group are each a single int. The BID and OFFER
        /// halves of every pair are assigned separately.
        /// </summary>
        public int TERMINAL_COLUMN_NPERIOD_MTHS = -1;
        public int TERMINAL_COLUMN_NDLR_RS_PAISE_BID = -1;
        public int TERMINAL_COLUMN_NDLR_RS_PAISE_OFFER = -1;
        public int TERMINAL_COLUMN_NIMP_RSINTRT_BID = -1;
        public int TERMINAL_COLUMN_NIMP_RSINTRT_OFFER = -1;
        public int TERMINAL_COLUMN_NSD_ANN_PERCENT_BID = -1;
        public int TERMINAL_COLUMN_NSD_ANN_PERCENTOFFER = -1;

        //DATABID ---FIMMDA
        public int TERMINAL_COLUMN_NPERIOD1 = -1;
        /// <summary>
        /// NPERIOD1 and NPERIOD2 differ from PERIOD1 and PERIOD2 declared below. The N prefix makes
        /// them separate fields.
        /// </summary>
        public int TERMINAL_COLUMN_NPERIOD2 = -1;
        public int TERMINAL_COLUMN_NCOUPON = -1;
        public int TERMINAL_COLUMN_DTMATURITY_DATE = -1;
        /// <summary>
        /// The _FBIL suffix makes this a separate slot from DTMATURITY_DATE above and from
        /// MATURITY_DATE further down.
        /// </summary>
        public int TERMINAL_COLUMN_DTMATURITY_DATE_FBIL = -1;
        public int TERMINAL_COLUMN_NPRICE = -1;
        public int TERMINAL_COLUMN_NYIELD = -1;
        public int TERMINAL_COLUMN_SREMARKS = -1;

        //DataBid Sri Lanka-Inter Bank Rates

        public int TERMINAL_COLUMN_NMATURITYPERIOD = -1;
        public int TERMINAL_COLUMN_DEALT_DATE = -1;

        //DataBid Sri Lanka-Foreign Exchange Rates
        public int TERMINAL_COLUMN_NYTM = -1;
        /// <summary>
        /// NYTM, SCURRENCYRATE and NZERO_COUPON are independent ints. They start at -1 like the
        /// rest.
        /// </summary>
        public int TERMINAL_COLUMN_SCURRENCYRATE = -1;
        public int TERMINAL_COLUMN_NZERO_COUPON = -1;
        // DataBid Sri Lanka - Rupee Zero Coupon Yield
        public int TERMINAL_COLUMN_RPT_DATE = -1;
        public int TERMINAL_COLUMN_PERIOD1 = -1;
        public int TERMINAL_COLUMN_PERIOD2 = -1;

        /// <summary>
        /// LONG_TERM_RATING and SHORT_TERM_RATING are separate from SRATINGCODE and
        /// SPREVIOUS_RATING elsewhere in the class.
        /// </summary>
        public int TERMINAL_COLUMN_LONG_TERM_RATING = -1;
        public int TERMINAL_COLUMN_SHORT_TERM_RATING = -1;
        public int TERMINAL_COLUMN_BUYERS = -1;


        public int TERMINAL_COLUMN_COMMODITY_SPOT_SYMBOL = -1;
        /// <summary>
        /// The COMMODITY_SPOT_ fields duplicate several general names, such as PRICE, PREV_CLOSE
        /// and NET_CHANGE, under their own prefix. The prefixed forms are stored apart from the
        /// unprefixed ones.
        /// </summary>
        public int TERMINAL_COLUMN_COMMODITY_SPOT_GRADE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_GROUP = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_LOCATION = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_PRICE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_PREV_CLOSE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_NET_CHANGE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_PERCENT_CHANGE = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_PRICE_UNIT = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_ARRIVAL_QUANTITY = -1;
        public int TERMINAL_COLUMN_COMMODITY_SPOT_ARRIVAL_UNIT = -1;

        //CURRENCIES
        public int TERMINAL_COLUMN_CURRENCY_AUD = -1;
        /// <summary>
        /// Each CURRENCY_ field is one int per code. The set is fixed by these declarations, so
        /// supporting another code means declaring a new field.
        /// </summary>
        public int TERMINAL_COLUMN_CURRENCY_CAD = -1;
        public int TERMINAL_COLUMN_CURRENCY_CHF = -1;
        public int TERMINAL_COLUMN_CURRENCY_EUR = -1;
        public int TERMINAL_COLUMN_CURRENCY_GBP = -1;
        public int TERMINAL_COLUMN_CURRENCY_INR = -1;
        public int TERMINAL_COLUMN_CURRENCY_JPY = -1;
        public int TERMINAL_COLUMN_CURRENCY_USD = -1;

        public int TERMINAL_COLUMN_SSYMBOL_INFO = -1;

        //RBI
        public int TERMINAL_COLUMN_RBI_REPORT_DATE = -1;
        /// <summary>
        /// These four RBI_ fields are each a single slot. DOWNLOAD_REPORT and DOWNLOAD_FILENAME are
        /// distinct fields.
        /// </summary>
        public int TERMINAL_COLUMN_RBI_REPORT_NAME = -1;
        public int TERMINAL_COLUMN_RBI_DOWNLOAD_REPORT = -1;
        public int TERMINAL_COLUMN_RBI_DOWNLOAD_FILENAME = -1;

        //STOCKS EXPLORER

        public int TERMINAL_COLUMN_BETA_VALUES = -1;
        public int TERMINAL_COLUMN_COEFFICIENT = -1;
        public int TERMINAL_COLUMN_AVERAGE_DAILY_VOLATILITY = -1;
        public int TERMINAL_COLUMN_RETURNS = -1;
        public int TERMINAL_COLUMN_WEIGHTAGE = -1;
        /// <summary>
        /// SCRIP_CODE, NSCRIP_CODE and N_BSE_SCRIP_CODE are three separate fields, so code must
        /// read the one its own setup wrote.
        /// </summary>
        public int TERMINAL_COLUMN_SCRIP_CODE = - 1; 
        public int TERMINAL_COLUMN_KEY = -1; 
        /// <summary>
        /// The SYMBOL_FOR_CHART fields, including the _FOR_INDEX and _FOR_MONTH variants, are
        /// independent. Likewise, KEY, KEY_FOR_INDEX and KEY_FOR_MONTH do not share storage.
        /// </summary>
        public int TERMINAL_COLUMN_SYMBOL_FOR_CHART = -1;
        public int TERMINAL_COLUMN_SERIES_FOR_CHART = -1;
        public int TERMINAL_COLUMN_WEIGHT = -1;
        public int TERMINAL_COLUMN_WK_AGO = -1;
        public int TERMINAL_COLUMN_YR_AGO = -1;
        public int TERMINAL_COLUMN_PER_CHNG_W = -1;
        public int TERMINAL_COLUMN_KEY_FOR_INDEX = -1;
        public int TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = -1;
        /// <summary>
        /// MO_AGO and PER_CHNG_M pair with WK_AGO and PER_CHNG_W above only by name. Each one is
        /// its own int.
        /// </summary>
        public int TERMINAL_COLUMN_MO_AGO = -1;
        public int TERMINAL_COLUMN_PER_CHNG_M = -1;
        public int TERMINAL_COLUMN_KEY_FOR_MONTH = -1;
        public int TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = -1;


        public int TERMINAL_COLUMN_SR_NO = -1;

        public int TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL = -1;

        public int TERMINAL_COLUMN_DAYS = -1;
        /// <summary>
        /// SLAST_FORWARD_DATE, BID_PERCENT, ASK_PERCENT, FORWARD_BID and FORWARD_ASK are plain
        /// slots. No field here is computed from another.
        /// </summary>
        public int TERMINAL_COLUMN_SLAST_FORWARD_DATE = -1;
        public int TERMINAL_COLUMN_BID_PERCENT = -1;
        public int TERMINAL_COLUMN_ASK_PERCENT = -1;
        public int TERMINAL_COLUMN_FORWARD_BID = -1;
        public int TERMINAL_COLUMN_FORWARD_ASK = -1;
        public int TERMINAL_COLUMN_BASE_CONTRACT = -1;
        public int TERMINAL_COLUMN_BASE_CONTRACT_VALUE = -1;
        public int TERMINAL_COLUMN_BASE_CURRENCY = -1;
        /// <summary>
        /// The identifier is spelled BASE_CURRENCY_VLUE, and references must use that spelling. It
        /// is distinct from BASE_CONTRACT_VALUE above.
        /// </summary>
        public int TERMINAL_COLUMN_BASE_CURRENCY_VLUE = -1;
        public int TERMINAL_COLUMN_FUTURE_CONTRACT = -1;
        public int TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE = -1;
        public int TERMINAL_COLUMN_PARITY_DISPARITY = -1;
        /// <summary>
        /// BASE_CONTRACT_KEY and FUTURE_CONTRACT_KEY are separate from the BASE_CONTRACT and
        /// FUTURE_CONTRACT value fields declared just before them.
        /// </summary>
        public int TERMINAL_COLUMN_BASE_CONTRACT_KEY = -1;
        public int TERMINAL_COLUMN_FUTURE_CONTRACT_KEY = -1;


        public int TERMINAL_COLUMN_NSCRIP_CODE = -1;

        //BSE CBbest
        public int TERMINAL_COLUMN_VAS_MSG_CODE = -1;
        /// <summary>
        /// SEXCHANGE is distinct from SEXCHANGE_SYMBOL, SEXCHANGE_SYMBOL_CAL and
        /// SEXCHANGE_SYMBOL_DESCRIPTION. Each suffix produces a different field.
        /// </summary>
        public int TERMINAL_COLUMN_SEXCHANGE = -1;
        public int TERMINAL_COLUMN_NLT_HIGH = -1;
        public int TERMINAL_COLUMN_NLT_LOW = -1;

        public int TERMINAL_COLUMN_DT_DATE_TIME = -1;

        public int TERMINAL_COLUMN_PURPOSE = -1;

        /// <summary>
        /// NSETTLE_PRICE and NCHANGE_IN_OI are independent slots. NCHANGE_IN_OI is also separate
        /// from NPERCENT_CHG_OI further down.
        /// </summary>
        public int TERMINAL_COLUMN_NSETTLE_PRICE = -1;
        public int TERMINAL_COLUMN_NCHANGE_IN_OI = -1;

//GLBE Index

        public int TERMINAL_COLUMN_SSYMBOLBE = -1;
        /// <summary>
        /// The NYEAR total, BE and ACTTOFULLBE fields each come in current and AGO forms, and those
        /// forms are separate fields.
        /// </summary>
        public int TERMINAL_COLUMN_NYEARTOTAL = -1;
        public int TERMINAL_COLUMN_NYEARAGOTOTAL = -1;
        public int TERMINAL_COLUMN_NYEARBE = -1;
        public int TERMINAL_COLUMN_NYEARAGOBE =-1;
        public int TERMINAL_COLUMN_NYEARACTTOFULLBE = - 1; 

        public int TERMINAL_COLUMN_NYEARAGOACTTOFULLBE = -1;
        public int TERMINAL_COLUMN_SREGION_NAME = -1;

        //DataBID Indo Commodity
        public int TERMINAL_COLUMN_MIBIDRT_SSYMBOL = -1;
        public int TERMINAL_COLUMN_MIBORRT_SSYMBOL = -1;

        // GLBE BSE scripnames
        public int TERMINAL_COLUMN_S_NSE_SYMBOL = -1;
        /// <summary>
        /// S_NSE_SYMBOL, N_BSE_SCRIP_CODE and S_MARK use an underscore after the type letter,
        /// unlike most names here. That spelling has to be kept in references.
        /// </summary>
        public int TERMINAL_COLUMN_N_BSE_SCRIP_CODE = -1;
        public int TERMINAL_COLUMN_S_MARK = -1;

        /// <summary>
        /// TERMINAl_COLUMN_FROM_DATE has a lowercase l. Because identifiers are case-sensitive, it
        /// must be written this way. The same applies to TERMINAl_COLUMN_TRADED_PRICE below and
        /// TERMINAl_COLUMN_NLATESTEQUITY further down.
        /// </summary>
        public int TERMINAl_COLUMN_FROM_DATE = -1;
        public int TERMINAL_COLUMN_TO_DATE = -1;
        public int TERMINAL_COLUMN_BUY_SELL = -1;
        public int TERMINAL_COLUMN_CLIENT_NAME = -1;
        public int TERMINAL_COLUMN_QUANTITY_TRADED = -1;
        public int TERMINAl_COLUMN_TRADED_PRICE = -1;

        /// <summary>
        /// The 1YRBEFORE to 5YRBEFORE fields are five separate ints, not an array, and their
        /// _PERCHG partners further down are separate again.
        /// </summary>
        public int TERMINAL_COLUMN_1YRBEFORE = -1;
        public int TERMINAL_COLUMN_2YRBEFORE = -1;
        public int TERMINAL_COLUMN_3YRBEFORE = -1;
        public int TERMINAL_COLUMN_4YRBEFORE = -1;
        public int TERMINAL_COLUMN_5YRBEFORE = -1;

        /// <summary>
        /// The PREVIOUS_ OHLC fields here are distinct from PREV_CLOSE, PREV_CLOSE_PRICE and the
        /// N-prefixed previous fields declared earlier.
        /// </summary>
        public int TERMINAL_COLUMN_PREVIOUS_CLOSE = - 1; 
        public int TERMINAL_COLUMN_PREVIOUS_HIGH = -1;
        public int TERMINAL_COLUMN_PREVIOUS_LOW = -1;
        public int TERMINAL_COLUMN_PREVIOUS_OPEN = - 1;

        //INDICES EXPLORER
        public int TERMINAL_COLUMN_52_WEEK_HIGH = -1;
        public int TERMINAL_COLUMN_52_WEEK_LOW = -1;
        /// <summary>
        /// The BY_X fields and the WEEK_ and MONTH_ high and low fields below are independent.
        /// Setting a high leaves its matching low at -1.
        /// </summary>
        public int TERMINAL_COLUMN_TODAY_LOW_BY_X = -1;
        public int TERMINAL_COLUMN_TODAY_HIGH_BY_X = -1;
        public int TERMINAL_COLUMN_REVERSAL_BY_X = -1;
        public int TERMINAL_COLUMN_WEEK_HIGH = -1;
        public int TERMINAL_COLUMN_WEEK_LOW = - 1; 
        public int TERMINAL_COLUMN_MONTH_HIGH = -1;
        public int TERMINAL_COLUMN_MONTH_LOW = -1;

        /// <summary>
        /// The NFREQUENCY_BASED_ and NYEAR_AGO_ groups each have value, net-change and
        /// percent-change fields. None of them is calculated here.
        /// </summary>
        public int TERMINAL_COLUMN_NFREQUENCY_BASED_VALUE = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_VALUE = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_PERCENT_CHANGE = -1;
        public int TERMINAL_COLUMN_NFREQUENCY_BASED_PERCENT_CHANGE = -1;
        /// <summary>
        /// XSHOW_CHART is an int like every other field. It holds whatever the assigning code puts
        /// in it, and its value is not constrained to any set.
        /// </summary>
        public int TERMINAL_COLUMN_XSHOW_CHART = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_NET_CHANGE = -1;
        public int TERMINAL_COLUMN_NFREQUENCY_BASED_PERIOD = -1;
        public int TERMINAL_COLUMN_NFREQUENCY_BASED_NET_CHANGE = -1; 

        // Ipo Quid
        public int TERMINAL_COLUMN_SYMBOL_DESCRITION = -1;
        /// <summary>
        /// The EQ_ and DB_ fields come in CURRENT, MONTHLY and YEARLY forms. Each of the six is
        /// stored on its own.
        /// </summary>
        public int TERMINAL_COLUMN_EQ_CURRENT_VALUE = -1;
        public int TERMINAL_COLUMN_DB_CURRENT_VALUE = -1;
        public int TERMINAL_COLUMN_EQ_MONTHLY_VALUE = -1;
        public int TERMINAL_COLUMN_DB_MONTHLY_VALUE = -1;
        public int TERMINAL_COLUMN_EQ_YEARLY_VALUE = - 1; 
        public int TERMINAL_COLUMN_DB_YEARLY_VALUE = -1;
        public int TERMINAL_COLUMN_NPERCENT_CHG_OI = -1;
        public int TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION = -1;

          // News
        public int TERMINAL_COLUMN_NEWS_BUZZ_DATE = -1;
        /// <summary>
        /// The NEWS_BUZZ_ fields here are separate from the FILTERED_NEWSBUZZ_ fields below and
        /// from the NEWS_BUZZ attachment and status fields declared later.
        /// </summary>
        public int TERMINAL_COLUMN_NEWS_BUZZ_TIME = -1;
        public int TERMINAL_COLUMN_NEWS_BUZZ_HEADLINE = -1;
        public int TERMINAL_COLUMN_NEWS_BUZZ_NEWS_SOURCE = -1;
        public int TERMINAL_COLUMN_NEWS_BUZZ_COMPANYNAME = -1;

        /// <summary>
        /// This group uses a FILTERED_ prefix and a _COLUMN5_POS suffix instead of the
        /// TERMINAL_COLUMN_ pattern. Its five fields still start at -1 and are unrelated to the
        /// NEWS_BUZZ_ slots.
        /// </summary>
        public int FILTERED_NEWSBUZZ_DATE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_TIME_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_HEADLINE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_SOURCE_COLUMN5_POS = -1;
        public int FILTERED_NEWSBUZZ_COMPANYNAME_COLUMN5_POS = -1;

        public int TERMINAL_COLUMN_SDATE = -1;
        public int TERMINAL_COLUMN_NAMOUNT = -1;
        public int TERMINAL_COLUMN_SAGENCYNAME = -1;
        public int TERMINAL_COLUMN_SRATINGCODE = -1;
        public int TERMINAL_COLUMN_SOUTLOOKNAME = -1;
        public int TERMINAL_COLUMN_SACTIONNAME = -1;
        /// <summary>
        /// SFT_DESCRIPTION, with an underscore, is a different field from SFTDESCRIPTION declared
        /// earlier. A reference to either reads only its own value.
        /// </summary>
        public int TERMINAL_COLUMN_SFT_DESCRIPTION = -1;


        public int TERMINAL_COLUMN_FOREX_LAST_TRADED_PRICE = -1;
        /// <summary>
        /// CHANGE is separate from NET_CHANGE, NNET_CHANGE, NCHANGE and the many prefixed change
        /// fields. Nothing aliases them.
        /// </summary>
        public int TERMINAL_COLUMN_CHANGE = -1;

        public int TERMINAL_COLUMN_HIGH_LOW = -1;
        public int TERMINAL_COLUMN_AVERAGE_PRICE = -1;
        public int TERMINAL_COLUMN_DEALS = -1;
        public int TERMINAL_COLUMN_BULK_DEAL_QTY = -1;
        public int TERMINAL_COLUMN_RATIO = -1;
        public int TERMINAL_COLUMN_TIMESTAMP = -1;
        /// <summary>
        /// The PERCHG fields pair by name with 1YRBEFORE through 5YRBEFORE above, but they are not
        /// computed from them. Both halves need assigning.
        /// </summary>
        public int TERMINAL_COLUMN_1YRBEFORE_PERCHG = -1;
        public int TERMINAL_COLUMN_2YRBEFORE_PERCHG = -1;
        public int TERMINAL_COLUMN_3YRBEFORE_PERCHG = -1;
        public int TERMINAL_COLUMN_4YRBEFORE_PERCHG = -1;
        public int TERMINAL_COLUMN_5YRBEFORE_PERCHG = -1;

        /// <summary>
        /// The CASH_, 3M_, 15M_ and 27M_ rate fields each have separate NBID and NASK slots. The
        /// DEC1 to DEC3 set below follows the same split.
        /// </summary>
        public int TERMINAL_COLUMN_CASH_NBID_RATE = - 1;
        public int TERMINAL_COLUMN_CASH_NASK_RATE = -1;
        public int TERMINAL_COLUMN_3M_NBID_RATE = -1;
        public int TERMINAL_COLUMN_3M_NASK_RATE = -1;
        public int TERMINAL_COLUMN_15M_NBID_RATE = -1;
        public int TERMINAL_COLUMN_15M_NASK_RATE = -1;
        public int TERMINAL_COLUMN_27M_NBID_RATE = -1;
        public int TERMINAL_COLUMN_27M_NASK_RATE = -1;
        /// <summary>
        /// The three DEC NBID fields are declared ahead of the three DEC NASK fields, so the source
        /// order does not interleave bid and ask. Look them up by name.
        /// </summary>
        public int TERMINAL_COLUMN_DEC1_NBID_RATE = -1;
        public int TERMINAL_COLUMN_DEC2_NBID_RATE = -1;
        public int TERMINAL_COLUMN_DEC3_NBID_RATE = -1;
        public int TERMINAL_COLUMN_DEC1_NASK_RATE = -1;
        public int TERMINAL_COLUMN_DEC2_NASK_RATE = - 1; 
        public int TERMINAL_COLUMN_DEC3_NASK_RATE = -1;
        public int TERMINAL_COLUMN_SETTLEMENT_RATE = -1;

        //COLUMN POSITION OF IS_INDEX (INDEX/NON INDEX)
        public int TERMINAL_COLUMN_IS_INDEX_COLUMN = -1;

        //CallInTransit and Challenges
        public int TERMINAL_COLUMN_SUBSCRIBERS_ADDED = -1;
        /// <summary>
        /// SUBSCRIBERS_ADDED and PERCENT_MARKET_SHARE are two plain slots. Neither is derived from
        /// the other.
        /// </summary>
        public int TERMINAL_COLUMN_PERCENT_MARKET_SHARE = -1;

        public int TERMINAL_COLUMN_SMONTH = -1;
        /// <summary>
        /// The FTA and FEE fields each have value, month and year percent-change slots, and each
        /// slot is assigned independently.
        /// </summary>
        public int TERMINAL_COLUMN_FTAVALUE = -1;
        public int TERMINAL_COLUMN_FEEVALUE = -1;
        public int TERMINAL_COLUMN_FTAPERCHGM = -1;
        public int TERMINAL_COLUMN_FTAPERCHGY = -1;
        public int TERMINAL_COLUMN_FEEPERCHGM = -1;
        public int TERMINAL_COLUMN_FEEPERCHGY = -1;
        public int TERMINAL_COLUMN_NCURRENT_INDEX_VALUE = -1;
        public int TERMINAL_COLUMN_SYEAR_AGO_DESCR = -1;
        public int TERMINAL_COLUMN_SFREQ_BASED_DESCR = - 1; 
        public int TERMINAL_COLUMN_NPREVIOUS_INDEX_VALUE = -1;
        /// <summary>
        /// NPERCENT_CHANGE_MOM and NPERCENT_CHANGE_YOY are distinct from NNPERCENT_CHANGE_YOY
        /// further down, which carries a doubled N.
        /// </summary>
        public int TERMINAL_COLUMN_NPERCENT_CHANGE_MOM = -1;
        public int TERMINAL_COLUMN_NPERCENT_CHANGE_YOY = -1;
        public int TERMINAL_COLUMN_SSECTOR = -1;

          /*BondConstituent Version2*/

        public int TERMINAL_COLUMN_N7D = -1;
        /// <summary>
        /// The tenor fields N7D to N5YR are individual ints, declared out of ascending order (N15D
        /// comes after N45D). No array or loop depends on that order.
        /// </summary>
        public int TERMINAL_COLUMN_N30D = -1;
        public int TERMINAL_COLUMN_N45D = -1;
        public int TERMINAL_COLUMN_N15D = -1;
        public int TERMINAL_COLUMN_N60D = -1;
        public int TERMINAL_COLUMN_N90D = -1;
        public int TERMINAL_COLUMN_N180D = -1;
        public int TERMINAL_COLUMN_N270D = -1;
        public int TERMINAL_COLUMN_N1YR = -1;
        public int TERMINAL_COLUMN_N2YR = -1;
        public int TERMINAL_COLUMN_N3YR = -1;
        public int TERMINAL_COLUMN_N4YR = -1;
        public int TERMINAL_COLUMN_N5YR = -1;
        public int TERMINAL_COLUMN_SPERIOD = -1;
        public int TERMINAL_COLUMN_NWYTM = -1;

        public int TERMINAL_COLUMN_SPLAN_NAME = -1;
        public int TERMINAL_COLUMN_SFUND_OPTION_NAME = -1;
        public int TERMINAL_COLUMN_SPOLICY_NAME = -1; 
        /// <summary>
        /// NCOUPANRATE keeps this spelling and is separate from NCOUPON, COUPON_RATE, CPN_RATE and
        /// TBO_COUPON_RATE elsewhere.
        /// </summary>
        public int TERMINAL_COLUMN_NCOUPANRATE = -1;
        public int TERMINAL_COLUMN_NWEIGHTED_AVG_YIELD = -1;
        public int TERMINAL_COLUMN_NGSEC_BASE_YIELD = -1;
        public int TERMINAL_COLUMN_NSPRED_OVER_GSEC = -1;
        public int TERMINAL_COLUMN_NCUM_VALUE = -1;
        public int TERMINAL_COLUMN_NNO_OF_TRADES = -1;
        public int TERMINAL_COLUMN_NWEIGHTED_AVG_PRICE = - 1; 
        /// <summary>
        /// SISIN is separate from FIMMDA_ISIN and TBO_ISIN, though all three names mention an ISIN.
        /// </summary>
        public int TERMINAL_COLUMN_SISIN = -1;

        //Mutual Fund Holdings
        public int TERMINAL_MUTUAL_FUND_HOLDING_NAME = -1;
        /// <summary>
        /// These four fields use the TERMINAL_MUTUAL_FUND_ prefix with no COLUMN in it. References
        /// must match that shorter pattern.
        /// </summary>
        public int TERMINAL_MUTUAL_FUND_INSTRUMENT_NAME = -1;
        public int TERMINAL_MUTUAL_FUND_NET_ASSET_PERCENT = -1;
        public int TERMINAL_MUTUAL_FUND_PORTFOLIO_VALUE = -1;

        //ATP and Sstlement Date
        public int TERMINAL_COLUMN_FOREX_ATP = -1;
        /// <summary>
        /// FOREX_VALUE and FOREX_ATP are separate from VALUE and the other FOREX_ fields.
        /// NAME_SSETTLEMENT_DATE begins with NAME_, unlike most fields here.
        /// </summary>
        public int TERMINAL_COLUMN_FOREX_VALUE = -1;
        public int TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE = -1;

        public int TERMINAL_COLUMN_NPUT_CALL_RATIO = -1;
        public int TERMINAL_COLUMN_NEVENT_FLAG = -1; 
        public int TERMINAL_COLUMN_NSERIAL_NO = -1;
        /// <summary>
        /// This line declares three fields. The middle one spells TERMINAl with a lowercase l, so
        /// its references must keep that casing.
        /// </summary>
        public int TERMINAL_COLUMN_INDEX_WEIGHTAGE = -1; public int TERMINAl_COLUMN_NLATESTEQUITY = -1; public int TERMINAL_COLUMN_NCURRENTPRICE = -1; 
        public int TERMINAL_COLUMN_PERCENTAGECHANGE = -1; 
        /// <summary>
        /// Four fields are declared on this one line: NTODAYSMKTCAP, NWEIGHTAGE, NDIFFINMKTCAP and
        /// NIMPACTONINDEX. NWEIGHTAGE is separate from WEIGHTAGE and INDEX_WEIGHTAGE.
        /// </summary>
        public int TERMINAL_COLUMN_NTODAYSMKTCAP = -1; public int TERMINAL_COLUMN_NWEIGHTAGE = -1; public int TERMINAL_COLUMN_NDIFFINMKTCAP = -1; public int TERMINAL_COLUMN_NIMPACTONINDEX = -1;

        // NSE PC RATIO
        public int TERMINAL_COLUMN_NAME_PUT_CALL_DESCRIPTION = -1;
        /// <summary>
        /// The NAME_ fields for put, call and ratio values are independent slots. The PC and PCOI
        /// ratio fields are not computed from the volume and OI fields.
        /// </summary>
        public int TERMINAL_COLUMN_NAME_PUT_VOLUME = -1;
        public int TERMINAL_COLUMN_NAME_PUT_OI = -1;
        public int TERMINAL_COLUMN_NAME_CALL_VOLUME = -1;
        public int TERMINAL_COLUMN_NAME_CALL_OI = -1;
        public int TERMINAL_COLUMN_NAME_PC_RATIO = -1;
        public int TERMINAL_COLUMN_NAME_PCOI_RATIO = -1;

        /// <summary>
        /// The ATTACHMENT, STATUS and ATTACHMENTID fields complete the NEWS_BUZZ_ group above, but
        /// they are declared apart from it. Their positions in the source say nothing about their
        /// values.
        /// </summary>
        public int TERMINAL_COLUMN_NEWS_BUZZ_ATTACHMENT = -1;
        public int TERMINAL_COLUMN_NEWS_BUZZ_STATUS = -1;
        public int TERMINAL_COLUMN_NEWS_BUZZ_ATTACHMENTID = -1; 

        //MVP
        public int TERMINAL_COLUMN_SINSURERNAME = -1;
        /// <summary>
        /// The premium, policy and group-scheme fields each have value, month-ago, year-ago and two
        /// percent-change slots. NPOLICY_MOM_PERCHANG drops the final E, and its references must
        /// match that.
        /// </summary>
        public int TERMINAL_COLUMN_SPREMIUMNAME = -1;
        public int TERMINAL_COLUMN_NPREMIUMVALUE = -1;
        public int TERMINAL_COLUMN_NPREMIUM_MOAGO = -1;
        public int TERMINAL_COLUMN_NPREMIUM_YRAGO = -1;
        public int TERMINAL_COLUMN_NPREMIUM_MOM_PERCHANGE = -1;
        public int TERMINAL_COLUMN_NPREMIUM_YOY_PERCHANGE = -1;
        public int TERMINAL_COLUMN_NPOLICY_VALUE = -1;
        public int TERMINAL_COLUMN_NPOLICY_MOAGO = -1;
        public int TERMINAL_COLUMN_NPOLICY_YRAGO = -1;
        public int TERMINAL_COLUMN_NPOLICY_MOM_PERCHANG = -1;
        public int TERMINAL_COLUMN_NPOLICY_YOY_PERCHANGE = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_VALUE = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_MOAGO = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_YRAGO = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_MOM_PERCHANGE = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_YOY_PERCHANGE = -1;
        public int TERMINAL_COLUMN_NGROUPSCHEME_SECTOR_NAME = -1;
        /// <summary>
        /// POLICY_NAME is distinct from SPOLICY_NAME declared earlier. Each holds its own value.
        /// </summary>
        public int TERMINAL_COLUMN_POLICY_NAME = -1;

        public int TERMINAL_COLUMN_N_PREVIOUS_TRADED_VOLUME = -1;
        /// <summary>
        /// This line declares two fields, N_LAST_TRADED_PRICE and N_PREV_OPEN_INTEREST, each
        /// starting at -1.
        /// </summary>
        public int TERMINAL_COLUMN_N_LAST_TRADED_PRICE = -1; public int TERMINAL_COLUMN_N_PREV_OPEN_INTEREST = -1;
        public int TERMINAL_COLUMN_SPREVIOUS_RATING = - 1; 
        /// <summary>
        /// COLOR and SFINYEAR are two fields declared on one line. COLOR is an int slot like the
        /// others.
        /// </summary>
        public int TERMINAL_COLUMN_COLOR = -1; public int TERMINAL_COLUMN_SFINYEAR = -1;
        public int TERMINAL_COLUMN_NINCLUDING_ADVANCES = -1;
        public int TERMINAL_COLUMN_NNPERCENT_CHANGE_YOY = -1;
        public int TERMINAL_COLUMN_NRBI_AUTO_FIBP_ACQUISITION_ROUTE = -1;
        public int TERMINAL_COLUMN_NNUNINCORPORATED_BODIES_SHARE_CAPITAL = -1;
        public int TERMINAL_COLUMN_NREINVESTED_EARNINGS = -1;
        public int TERMINAL_COLUMN_NOTHER_CAPITAL = -1;
        public int TERMINAL_COLUMN_NTOTAL_FDI = -1;
        /// <summary>
        /// The FDI_MONTHLY_ fields cover three years, each with value, MOM and YOY slots. Every
        /// combination is a separate field, and none is derived from another.
        /// </summary>
        public int TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_VALUE = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_PRE_YEAR_VALUE = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_SEC_PRE_YEAR_VALUE = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGMOM = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_CURRENT_YEAR_PERCHGYOY = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGMOM = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_PREV_YEAR_PERCHGYOY = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGMOM = -1;
        public int TERMINAL_COLUMN_FDI_MONTHLY_SEC_PREV_YEAR_PERCHGYOY = -1;
        public int TERMINAL_COLUMN_SECBTYPE = -1;
        /// <summary>
        /// Two fields per line here and on the next line. SBORROWER_NAME and NEQUIVALENT_AMOUNT
        /// come first, then SPURPOSE and SMATURITY_PERIOD. SPURPOSE is separate from PURPOSE
        /// declared earlier.
        /// </summary>
        public int TERMINAL_COLUMN_SBORROWER_NAME = -1; public int TERMINAL_COLUMN_NEQUIVALENT_AMOUNT = -1; 
        public int TERMINAL_COLUMN_SPURPOSE = -1; public int TERMINAL_COLUMN_SMATURITY_PERIOD = -1;
        public int TERMINAL_COLUMN_SSTRATEGY = -1;
        public int TERMINAL_COLUMN_SSECTOR_NAME = -1;
        public int TERMINAL_COLUMN_NBPLR_RATE = -1;
        public int TERMINAL_COLUMN_SEFFECTIVE_DATE = - 1; 
        /// <summary>
        /// The REER and NEER fields with M, Y and EXPORT variants are all independent. The six on
        /// the line that follows are declared together but are otherwise unrelated.
        /// </summary>
        public int TERMINAL_COLUMN_REERVALUE = -1;
        public int TERMINAL_COLUMN_REERMVALUE = -1;
        public int TERMINAL_COLUMN_REERYVALUE = -1;
        public int TERMINAL_COLUMN_NEERVALUE = -1;
        public int TERMINAL_COLUMN_NEERMVALUE = -1; public int TERMINAL_COLUMN_NEERYVALUE = -1; public int TERMINAL_COLUMN_REEREXPORTVALUE = -1; public int TERMINAL_COLUMN_REEREXPORTYVALUE = -1; public int TERMINAL_COLUMN_NEEREXPORTVALUE = -1; public int TERMINAL_COLUMN_NEEREXPORTYVALUE = -1; 
        /// <summary>
        /// Three fields share this line: NDELIVERYQTY, 52WEEK_AVG_VOL and NPERCENTAGEDELIVERY.
        /// NDELIVERYQTY is separate from NDELIVERABLE_QTY below.
        /// </summary>
        public int TERMINAL_COLUMN_NDELIVERYQTY = -1; public int TERMINAL_COLUMN_52WEEK_AVG_VOL = -1; public int TERMINAL_COLUMN_NPERCENTAGEDELIVERY = -1; 
        /// <summary>
        /// SNEWSTYPENAME, STITLE and ATTACHMENT are declared on one line. ATTACHMENT is distinct
        /// from NEWS_BUZZ_ATTACHMENT.
        /// </summary>
        public int TERMINAL_COLUMN_SNEWSTYPENAME = -1; public int TERMINAL_COLUMN_STITLE = -1; public int TERMINAL_COLUMN_ATTACHMENT = -1;
        public int TERMINAL_COLUMN_INDUSTRY = -1;


        //BOND CALCULATOR COLUMNS

        public int TERMINAL_COLUMN_BOND_DESC = -1;
        /// <summary>
        /// The bond calculator fields from BOND_DESC to CUSTOM are independent ints. Names like
        /// DURATION and M_DURATION, or PVPB and its _UP and _DN forms, are separate slots, not
        /// derived values.
        /// </summary>
        public int TERMINAL_COLUMN_SETT_DATE = -1;
        public int TERMINAL_COLUMN_CUR_YLD = -1;
        public int TERMINAL_COLUMN_ANN_EQ_YLD = -1;
        public int TERMINAL_COLUMN_DURATION = -1;
        public int TERMINAL_COLUMN_M_DURATION = -1;
        public int TERMINAL_COLUMN_CONVEXITY = -1;
        public int TERMINAL_COLUMN_RISK = -1;
        public int TERMINAL_COLUMN_PVPB = -1;
        public int TERMINAL_COLUMN_PVPB_UP = -1;
        public int TERMINAL_COLUMN_PVPB_DN = -1;
        public int TERMINAL_COLUMN_ACC_AMT = -1;
        public int TERMINAL_COLUMN_ACC_DAYS = -1;
        public int TERMINAL_COLUMN_PRINCIPAL = -1;
        public int TERMINAL_COLUMN_TOT_PRINCIPAL = -1;
        public int TERMINAL_COLUMN_NXT_CPN_PAY = -1;
        public int TERMINAL_COLUMN_TOT_CPN_PAY = -1;
        public int TERMINAL_COLUMN_REDEM_AMT = -1;
        public int TERMINAL_COLUMN_INT_REQ_YLD = -1;
        public int TERMINAL_COLUMN_REINVEST_INT = -1;
        public int TERMINAL_COLUMN_TOT_RECEV = -1;
        public int TERMINAL_COLUMN_INCOME = -1;
        public int TERMINAL_COLUMN_LC_DT = -1;
        public int TERMINAL_COLUMN_NC_DT = -1;
        public int TERMINAL_COLUMN_ISS_DT = -1;
        public int TERMINAL_COLUMN_ISS_TYPE = -1;
        /// <summary>
        /// FACE_VAL here is separate from POS_FACE_VALUE elsewhere. The same holds for CPN_RATE
        /// against the other coupon fields.
        /// </summary>
        public int TERMINAL_COLUMN_FACE_VAL = -1;
        public int TERMINAL_COLUMN_REDEM_DT = -1;
        public int TERMINAL_COLUMN_REDEM_TYPE = -1;
        public int TERMINAL_COLUMN_CPN_TYPE = -1;
        public int TERMINAL_COLUMN_CPN_FREQ = -1;
        public int TERMINAL_COLUMN_CPN_RATE = -1;
        public int TERMINAL_COLUMN_DAY_CONV = -1;
        public int TERMINAL_COLUMN_CUSTOM = -1;
        
        //BondView
        public int TERMINAL_COLUMN_COMPANY = -1;

        //NSE Cash deliverable 
        public int TERMINAL_COLUMN_NDELIVERABLE_QTY = -1;
        /// <summary>
        /// NTRADED_QTY and the deliverable ratio fields are independent. Neither ratio field is
        /// computed from the quantity fields in this class.
        /// </summary>
        public int TERMINAL_COLUMN_NTRADED_QTY = -1;
        public int TERMINAL_COLUMN_NDELIVERABLE_TO_TRADED_QTY = -1;
        public int TERMINAL_COLUMN_NDELIVERABLE_RATIO_VS_PREV = -1;
        public int TERMINAL_COLUMN_NTRADED_QTY_OVER_PREV = -1;
        public int TERMINAL_COLUMN_NUPPER_CIRCUIT = -1;
        public int TERMINAL_COLUMN_NLOWER_CIRCUIT = -1;

        /// <summary>
        /// CHANGE_ON_2YEAR, CHANGE_ON_3YEAR and CHANGE_ON_5YEAR have no underscore before YEAR,
        /// while CHANGE_ON_3_YEAR and CHANGE_ON_5_YEAR above do. So both spellings exist as
        /// separate fields.
        /// </summary>
        public int TERMINAL_COLUMN_CHANGE_ON_2YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_3YEAR = -1;
        public int TERMINAL_COLUMN_CHANGE_ON_5YEAR = -1;

        //CONTRI NEWS;
        public int TERMINAL_COLUMN_PERCENT_SHARE_OF_TOTAL = -1;

        // CE SIAM
        public int TERMINAL_COLUMN_NCURRENT_INDEX_ = -1;
        /// <summary>
        /// NCURRENT_INDEX_ ends in an underscore, as do PRODUCTION_, DOMESTIC_SALES_ and EXPORT_
        /// below. That trailing underscore is part of each identifier.
        /// </summary>
        public int TERMINAL_COLUMN_NMONTH_AGO_INDEX_PRODUCTION = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_INDEX_PRODUCTION = -1;
        /// <summary>
        /// The CAHNGE, EXORTS and INDEX_EXPORT spellings in this group are exact identifiers. A
        /// reference that corrects them names a different, undeclared field.
        /// </summary>
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_PRODUCTION = -1;
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_PRODUCTION = -1;

        public int TERMINAL_COLUMN_PRODUCTION_ = -1;

        public int TERMINAL_COLUMN_DOMESTIC_SALES_ = -1;
        public int TERMINAL_COLUMN_NMONTH_AGO_INDEX_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_INDEX_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_EXPORT_ = -1;
        public int TERMINAL_COLUMN_NMONTH_AGO_INDEX_EXPORT = -1;
        public int TERMINAL_COLUMN_NYEAR_AGO_INDEX_EXPORTS = -1;
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_EXORTS = -1;
        public int TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_EXPORTS = -1;

        /// <summary>
        /// The chart symbol fields come in base, month-percent and year-percent sets for
        /// production, domestic sales and exports. Each set has three independent slots.
        /// </summary>
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_PRODUCTION = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_EXPORTS = -1;


        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = -1;
        public int TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS = -1;

        //DOVISH POS
        public int TERMINAL_COLUMN_POS_MARKET_CAP = -1;
        /// <summary>
        /// The POS_ valuation and ratio fields are plain ints. POS_NETSALESYOY and POS_NPATYOY are
        /// separate from POS_NETSALESQOQ and POS_NPATQOQ declared later.
        /// </summary>
        public int TERMINAL_COLUMN_POS_NETSALES_TTM = -1;
        public int TERMINAL_COLUMN_POS_ESP_TTM = -1;
        public int TERMINAL_COLUMN_POS_PE_RATIO = -1;
        public int TERMINAL_COLUMN_POS_PB_RATIO = -1;
        public int TERMINAL_COLUMN_POS_PS_RATIO = -1;
        public int TERMINAL_COLUMN_POS_FACE_VALUE = -1;
        public int TERMINAL_COLUMN_POS_BOOK_VALUE = - 1; 
        public int TERMINAL_COLUMN_POS_DE_RATIO = -1;
        public int TERMINAL_COLUMN_POS_OP_MARGIN = -1;
        public int TERMINAL_COLUMN_POS_NPM = -1;
        public int TERMINAL_COLUMN_POS_RONW = -1;
        public int TERMINAL_COLUMN_POS_NETSALESYOY = -1;
        public int TERMINAL_COLUMN_POS_NPATYOY = -1;

        //CCIL INSTRUMENT IDENTIFIER
        public int TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME = -1;
        /// <summary>
        /// POS_GROUP_NAME is an ordinary field declared next to the CCIL identifier field, with no
        /// link between the two.
        /// </summary>
        public int TERMINAL_COLUMN_POS_GROUP_NAME = -1;

        //MOVING AVERAGE POS
        public int TERMINAL_COLUMN_NMOVAVG = -1;
        /// <summary>
        /// NMOVAVG and NPERCENT_MOVAVG are separate from the DMA and EMA fields further down.
        /// </summary>
        public int TERMINAL_COLUMN_NPERCENT_MOVAVG = -1;

        //STEP RATE
        public int TERMINAL_COLUMN_STEP_RATE = -1;
        public int TERMINAL_COLUMN_STEP_DATE = -1;

        //GOI PRICE WATCH
        public int TERMINAL_COLUMN_GOI_PRICE_SSYMBOL = -1;

        //FIMMDA
        
        public int TERMINAL_COLUMN_FIMMDA_ISIN = -1;
        /// <summary>
        /// The FIMMDA_ fields repeat concepts held elsewhere, such as WEIGHTED_AVG_PRICE and
        /// NO_OF_TRADES, under their own prefix. The prefixed fields are separate storage.
        /// </summary>
        public int TERMINAL_COLUMN_FIMMDA_ISIN_DESCRIPTION = -1;
        public int TERMINAL_COLUMN_FIMMDA_RESIDUAL_DAY_TO_MATURITY = -1;
        public int TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_PRICE = -1;
        public int TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_YIELD = -1;
        public int TERMINAL_COLUMN_FIMMDA_NO_OF_TRADES = -1;
        public int TERMINAL_COLUMN_FIMMDA_TRADE_VALUE = -1;
        public int TERMINAL_COLUMN_FIMMDA_LAST_TRADED_PRICE = -1;
        public int TERMINAL_COLUMN_FIMMDA_LAST_TRADE_YIELD = -1;

        // Weekly Change Moderator Column


        public int TERMINAL_COLUMN_NCLOSERATE = -1;
        /// <summary>
        /// PREWEEKHISTORY and LTP_VS_PREWEEKHISTORY are independent. The second is not calculated
        /// from the first here.
        /// </summary>
        public int TERMINAL_COLUMN_PREWEEKHISTORY = -1;
        public int TERMINAL_COLUMN_LTP_VS_PREWEEKHISTORY = -1;

        //SPREAD TICKER & MKT WRAP
        public int TERMINAL_COLUMN_BSE_LTP = -1;
        /// <summary>
        /// BSE_LTP, NSE_LTP and their PREWEEKHISTORY fields are four separate slots. LAS_PRICE
        /// keeps this spelling.
        /// </summary>
        public int TERMINAL_COLUMN_NSE_LTP = -1;
        public int TERMINAL_COLUMN_BSEPREWEEKHISTORY = -1;
        public int TERMINAL_COLUMN_NSEPREWEEKHISTORY = -1;
        public int TERMINAL_COLUMN_LAS_PRICE = -1;

        /// <summary>
        /// MIN_LASTTRADEPRICE, MIN_AVERAGE, NSE_AVG and BSE_AVG each stand alone. No average is
        /// computed in this class.
        /// </summary>
        public int TERMINAL_COLUMN_MIN_LASTTRADEPRICE = -1;
        public int TERMINAL_COLUMN_MIN_AVERAGE = -1;
        public int TERMINAL_COLUMN_NSE_AVG = -1;
        public int TERMINAL_COLUMN_BSE_AVG = -1;
        //NSE BSE 52 WK HIGH AND LOW
        public int TERMINAL_COLUMN_BSE_52WK_HIGHRATE = -1;
        /// <summary>
        /// The four 52WK high and low fields are separate from NWEEK_52_HIGH, 52_WEEK_HIGH and
        /// their low counterparts.
        /// </summary>
        public int TERMINAL_COLUMN_BSE_52WK_LOWRATE = -1;
        public int TERMINAL_COLUMN_NSE_52WK_HIGHRATE = -1;
        public int TERMINAL_COLUMN_NSE_52WK_LOWRATE = -1;

        /// <summary>
        /// These three fields use the TERMINAL_MVP_COLUMN_ prefix, like STARTDATE and ENDDATE
        /// below.
        /// </summary>
        public int TERMINAL_MVP_COLUMN_S_QUALIFICATION = -1;
        public int TERMINAL_MVP_COLUMN_S_PROMOTER_NONPROMOTER = -1;
        public int TERMINAL_MVP_COLUMN_S_TITLENAME = -1;

        //Domestic Notification
        public int TERMINAL_MVP_COLUMN_STARTDATE = -1;
        public int TERMINAL_MVP_COLUMN_ENDDATE = -1;

        /// <summary>
        /// The POS_ bank-rate fields from SECTOR to EFFECTIVEDATE are separate from SECTOR,
        /// BANKNAME and EFFECTIVE_DATE declared earlier.
        /// </summary>
        public int TERMINAL_COLUMN_POS_SECTOR = -1;
        public int TERMINAL_COLUMN_POS_BANKNAME = -1;
        public int TERMINAL_COLUMN_POS_OVERNIGHT = -1;
        public int TERMINAL_COLUMN_POS_1M = -1;
        public int TERMINAL_COLUMN_POS_3M = -1;
        public int TERMINAL_COLUMN_POS_6M_1Y = -1;
        public int TERMINAL_COLUMN_POS_1Y_2Y = -1;
        public int TERMINAL_COLUMN_POS_2Y_3Y = -1;
        public int TERMINAL_COLUMN_POS_ABOVE_3Y = - 1; 
        public int TERMINAL_COLUMN_POS_EFFECTIVEDATE = -1;

        /// <summary>
        /// The _NAV suffixed fields each stand alone. The PERIOD variants, such as
        /// AVGMATURITYPERIOD_NAV, are separate from their value fields.
        /// </summary>
        public int TERMINAL_COLUMN_ROA = -1;
        public int TERMINAL_COLUMN_ROE = -1;
        public int TERMINAL_COLUMN_YIELDTOMATURITY_NAV = -1;
        public int TERMINAL_COLUMN_AVGMATURITY_NAV = -1;
        public int TERMINAL_COLUMN_AVGMATURITYPERIOD_NAV = -1;
        public int TERMINAL_COLUMN_MODIFIEDDURN_NAV = -1;
        public int TERMINAL_COLUMN_MODIFIEDDURNPERIOD_NAV = -1;
        public int TERMINAL_COLUMN_STDDEVIATION_NAV = -1;
        public int TERMINAL_COLUMN_SHARPERATIO_NAV = -1;
        public int TERMINAL_COLUMN_BETA_NAV = -1;
        public int TERMINAL_COLUMN_PORTFOLIOTURNOVER_NAV = -1;
        public int TERMINAL_COLUMN_PORTFOLIOTURNOVERPERIOD_NAV = -1;

        public int TERMINAL_COLUMN_EXPENSEREGULAR_NAV = -1;
        public int TERMINAL_COLUMN_EXPENSEDIRECT_NAV = -1;
        public int TERMINAL_COLUMN_NNETPROFIT = -1;

        public int TERMINAL_COLUMN_POS_NETSALESQOQ = -1;
        public int TERMINAL_COLUMN_POS_NPATQOQ = -1;

        /// <summary>
        /// The seven fields R1 to R3, PP and S1 to S3 are separate ints, each starting at -1.
        /// </summary>
        public int TERMINAL_COLUMN_R1 = -1;
        public int TERMINAL_COLUMN_R2 = -1;
        public int TERMINAL_COLUMN_R3 = -1;
        public int TERMINAL_COLUMN_PP = -1;
        public int TERMINAL_COLUMN_S1 = -1;
        public int TERMINAL_COLUMN_S2 = -1;
        public int TERMINAL_COLUMN_S3 = -1;

        public int TERMINAL_COLUMN_TICKVOLUME = -1;
        public int TERMINAL_COLUMN_DISCRIPTION = -1;
        /// <summary>
        /// Period fields mix singular and plural: 1DAY_CHANGE versus 3DAYS_CHANGE, and 3DAY_CLOSE
        /// versus 3DAYS_PERCENTAGE_CHANGE. References need the exact form declared.
        /// </summary>
        public int TERMINAL_COLUMN_1DAY_CLOSE = -1;
        public int TERMINAL_COLUMN_1DAY_CHANGE = -1;
        public int TERMINAL_COLUMN_1DAY_PERCENTAGE_CHANGE = - 1; 
        public int TERMINAL_COLUMN_3DAY_CLOSE = -1;
        public int TERMINAL_COLUMN_3DAYS_CHANGE = -1;
        public int TERMINAL_COLUMN_3DAYS_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_5DAY_CLOSE = -1;
        public int TERMINAL_COLUMN_5DAYS_CHANGE = -1;
        public int TERMINAL_COLUMN_5DAYS_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_1WEEK_CLOSE = -1;
        public int TERMINAL_COLUMN_1WEEK_CHANGE = -1;
        public int TERMINAL_COLUMN_1WEEK_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_2WEEK_CLOSE = -1;
        public int TERMINAL_COLUMN_2WEEK_CHANGE = -1;
        public int TERMINAL_COLUMN_2WEEK_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_1MONTH_CLOSE = -1;
        public int TERMINAL_COLUMN_1MONTH_CHANGE = - 1;
        public int TERMINAL_COLUMN_1MONTH_PERCENTAGE_CHANGE = -1;
        /// <summary>
        /// Two fields are declared on this line, 3MONTH_CLOSE and 3MONTH_CHANGE.
        /// </summary>
        public int TERMINAL_COLUMN_3MONTH_CLOSE = - 1; public int TERMINAL_COLUMN_3MONTH_CHANGE = -1;
        public int TERMINAL_COLUMN_3MONTH_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_6MONTH_CLOSE = -1;
        public int TERMINAL_COLUMN_6MONTH_CHANGE = -1;
        public int TERMINAL_COLUMN_6MONTH_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_1YEAR_CLOSE = -1;
        public int TERMINAL_COLUMN_1YEAR_CHANGE = -1;
        public int TERMINAL_COLUMN_1YEAR_PERCENTAGE_CHANGE = -1;
        /// <summary>
        /// ADX and MACD_SIGNAL share a line. MACD_SIGNAL is a separate field from MACD just below.
        /// </summary>
        public int TERMINAL_COLUMN_ADX = -1; public int TERMINAL_COLUMN_MACD_SIGNAL = -1;
        public int TERMINAL_COLUMN_MACD = -1;
        public int TERMINAL_COLUMN_RSI = -1;
        /// <summary>
        /// The DMA and EMA fields are fixed one per period. Supporting another period means
        /// declaring a new field.
        /// </summary>
        public int TERMINAL_COLUMN_200_DMA = -1;
        public int TERMINAL_COLUMN_100_DMA = -1;
        public int TERMINAL_COLUMN_50_DMA = -1;
        public int TERMINAL_COLUMN_20_DMA = -1;
        public int TERMINAL_COLUMN_200_EMA = -1;
        /// <summary>
        /// 100_EMA and 50_EMA are declared together on this line.
        /// </summary>
        public int TERMINAL_COLUMN_100_EMA = -1; public int TERMINAL_COLUMN_50_EMA = -1;
        public int TERMINAL_COLUMN_20_EMA = -1;
        public int TERMINAL_COLUMN_PSAR = -1;
        /// <summary>
        /// The 2YEAR, 3YEAR and 5YEAR close and change fields are separate from CHANGE_ON_2YEAR and
        /// similar names earlier.
        /// </summary>
        public int TERMINAL_COLUMN_2YEAR_CLOSE = -1;
        public int TERMINAL_COLUMN_2YEAR_CHANGE = -1;
        public int TERMINAL_COLUMN_2YEAR_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_3YEAR_CLOSE = -1;
        public int TERMINAL_COLUMN_3YEAR_CHANGE = -1;
        public int TERMINAL_COLUMN_3YEAR_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_5YEAR_CLOSE = -1;
        public int TERMINAL_COLUMN_5YEAR_CHANGE = -1;
        public int TERMINAL_COLUMN_5YEAR_PERCENTAGE_CHANGE = -1;
        public int TERMINAL_COLUMN_RANGE = -1;

        /// <summary>
        /// BUYVOLUME, SELLVOLUME and VOLUME_PERCENTAGE are independent. The percentage is not
        /// derived from the two volumes here.
        /// </summary>
        public int TERMINAL_COLUMN_BUYVOLUME = -1;
        public int TERMINAL_COLUMN_SELLVOLUME = -1;
        public int TERMINAL_COLUMN_VOLUME_PERCENTAGE = - 1; 
        public int TERMINAL_COLUMN_PROMPT_DATE = -1;
        public int TERMINAL_COLUMN_SUPER_TREND = -1;
        public int TERMINAL_COLUMN_SUBCATEGORY = -1;

        //ADVANCE DECLINE COLUMN
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_COLUMN_BLANK = -1;
        /// <summary>
        /// Each ADVANCE_DECLINE_FIELD_ suffix is its own field. The set is closed by these
        /// declarations, and a new suffix needs a new field.
        /// </summary>
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_TOTAL = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_BE = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_EQ = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_NIFTY = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_SX40 = - 1; 
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_S = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_Z = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_TS = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_T = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_F = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_B = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_P = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_MT = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_M = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_E = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_I = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_XC = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_XD = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_XT = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_ZP = -1;
        public int TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_A = - 1; 

        public int TERMINAL_COLUMN_DATE_ONE = -1;
        /// <summary>
        /// This line declares eight fields, DATE_TWO through DATE_NINE. Together with DATE_ONE
        /// above they use spelled-out numbers, which continue through DATE_ELEVEN before digits
        /// take over at DATE_12.
        /// </summary>
        public int TERMINAL_COLUMN_DATE_TWO = -1; public int TERMINAL_COLUMN_DATE_THREE = -1; public int TERMINAL_COLUMN_DATE_FOUR = -1; public int TERMINAL_COLUMN_DATE_FIVE = -1; public int TERMINAL_COLUMN_DATE_SIX = -1; public int TERMINAL_COLUMN_DATE_SEVEN = -1; public int TERMINAL_COLUMN_DATE_EIGHT = -1; public int TERMINAL_COLUMN_DATE_NINE = -1;
        public int TERMINAL_COLUMN_DATE_TEN = -1;
        public int TERMINAL_COLUMN_DATE_ELEVEN = -1;
        /// <summary>
        /// DATE_12 through DATE_30 use digit suffixes. None of the thirty date fields is an array
        /// element, so they cannot be indexed by number.
        /// </summary>
        public int TERMINAL_COLUMN_DATE_12 = -1;
        public int TERMINAL_COLUMN_DATE_13 = -1;
        public int TERMINAL_COLUMN_DATE_14 = -1;
        public int TERMINAL_COLUMN_DATE_15 = -1;
        public int TERMINAL_COLUMN_DATE_16 = -1;
        public int TERMINAL_COLUMN_DATE_17 = -1;
        public int TERMINAL_COLUMN_DATE_18 = -1;
        public int TERMINAL_COLUMN_DATE_19 = -1;
        public int TERMINAL_COLUMN_DATE_20 = -1;
        public int TERMINAL_COLUMN_DATE_21 = -1;
        public int TERMINAL_COLUMN_DATE_22 = -1;
        public int TERMINAL_COLUMN_DATE_23 = -1;
        public int TERMINAL_COLUMN_DATE_24 = -1;
        public int TERMINAL_COLUMN_DATE_25 = -1;
        public int TERMINAL_COLUMN_DATE_26 = -1;
        public int TERMINAL_COLUMN_DATE_27 = -1;
        public int TERMINAL_COLUMN_DATE_28 = -1;
        public int TERMINAL_COLUMN_DATE_29 = -1;
        public int TERMINAL_COLUMN_DATE_30 = -1;

        public int TERMINAL_COLUMN_SECURITY = -1;

        /// <summary>
        /// The CCIL_ spread fields come in 3M, 6M and 1Y forms with AVG, HIGH and LOW variants. All
        /// nine are independent slots.
        /// </summary>
        public int TERMINAL_COLUMN_CCIL_OUTSTANDING = -1;
        public int TERMINAL_COLUMN_CCIL_SPREAD_AGAINST_10YEAR = -1;
        public int TERMINAL_COLUMN_CCIL_3M_AVG_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_6M_AVG_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_3M_HIGH_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_6M_HIGH_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_3M_LOW_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_6M_LOW_SPREAD = - 1; 
        public int TERMINAL_COLUMN_CCIL_1Y_AVG_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_1Y_HIGH_SPREAD = -1;
        public int TERMINAL_COLUMN_CCIL_1Y_LOW_SPREAD = -1;

        //Mandi Scan
        public int TERMINAL_COLUMN_MANDI_VARIETY = -1;
        /// <summary>
        /// The MANDI_ fields, including the PREVIOUS_ variants, are separate from the unprefixed
        /// price fields of the same names.
        /// </summary>
        public int TERMINAL_COLUMN_MANDI_STATE = -1;
        public int TERMINAL_COLUMN_MANDI_NAME = -1;
        public int TERMINAL_COLUMN_MANDI_SOURCE_NAME = -1;
        public int TERMINAL_COLUMN_MANDI_ARRIVALS = - 1; 
        public int TERMINAL_COLUMN_MANDI_MIN_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_MAX_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_PREV_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_OPEN_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_HIGH_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_LOW_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_CLOSE_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_CHANGE = -1;
        public int TERMINAL_COLUMN_MANDI_NET_CHANGE = -1;
        public int TERMINAL_COLUMN_MANDI_COMMENTS = -1;
        public int TERMINAL_COLUMN_MANDI_PREVIOUS_ARRIVALS = -1;
        public int TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE = -1;
        public int TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE = -1;

        //NSE Cash and CashCurrDerv
        public int TERMINAL_COLUMN_FIRST_CONTRACT_DATE = -1;
        /// <summary>
        /// The FIRST_, SECOND_ and THIRD_CONTRACT fields each have their own DATE, OHLC, NETCHANGE,
        /// VOLUME and OI slots. The cross-contract NETCHANGE fields are separate again.
        /// </summary>
        public int TERMINAL_COLUMN_FIRST_CONTRACT_OPEN = -1;
        public int TERMINAL_COLUMN_FIRST_CONTRACT_HIGH = -1;
        public int TERMINAL_COLUMN_FIRST_CONTRACT_LOW = -1;
        public int TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE = -1;
        public int TERMINAL_COLUMN_FIRST_CONTRACT_NETCHANGE = - 1;
         
        public int TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME = -1;
        public int TERMINAL_COLUMN_FIRST_CONTRACT_OI = -1;
        public int TERMINAL_COLUMN_FIRST_SECOND_CONTRACT_NETCHANGE = -1;
        public int TERMINAL_COLUMN_FIRST_THIRD_CONTRACT_NETCHANGE = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_DATE = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_OPEN = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_HIGH = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_LOW = - 1; 
        public int TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_NETCHANGE = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME = -1;
        public int TERMINAL_COLUMN_SECOND_CONTRACT_OI = -1;
        public int TERMINAL_COLUMN_SECOND_THIRD_CONTRACT_NETCHANGE = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_DATE = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_OPEN = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_HIGH = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_LOW = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_NETCHANGE = - 1; 
        public int TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME = -1;
        public int TERMINAL_COLUMN_THIRD_CONTRACT_OI = -1;
        /// <summary>
        /// CONTRACT_OI, CONTRACT_VOLUME and CONTRACT_STOCKS carry no FIRST, SECOND or THIRD prefix.
        /// They are distinct from the per-contract fields above.
        /// </summary>
        public int TERMINAL_COLUMN_CONTRACT_OI = -1;
        public int TERMINAL_COLUMN_CONTRACT_VOLUME = -1;
        public int TERMINAL_COLUMN_CONTRACT_STOCKS = -1;
        public int TERMINAL_COLUMN_CODE = -1;
        public int TERMINAL_COLUMN_SPOT = -1;
        /// <summary>
        /// The declared M fields run M1 to M9, then M12. There is no M10 or M11 field.
        /// </summary>
        public int TERMINAL_COLUMN_M1 = -1;
        public int TERMINAL_COLUMN_M2 = -1; 
        public int TERMINAL_COLUMN_M3 = -1;
        public int TERMINAL_COLUMN_M4 = -1;
        public int TERMINAL_COLUMN_M5 = -1;
        public int TERMINAL_COLUMN_M6 = -1;
        public int TERMINAL_COLUMN_M7 = -1;
        public int TERMINAL_COLUMN_M8 = -1;
        public int TERMINAL_COLUMN_M9 = -1;
        public int TERMINAL_COLUMN_M12 = -1;
        /// <summary>
        /// The ROLLOVER_ fields run from a blank column through D1 to D4, the averages, price and
        /// percent cost. Each is independent.
        /// </summary>
        public int TERMINAL_COLUMN_ROLLOVER_BLANK_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_D1_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_D2_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_D3_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_D4_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_3M_AVG_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_3M_AVG2_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_6M_AVG_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_PRICE_COLUMN = -1;
        public int TERMINAL_COLUMN_ROLLOVER_PERCENT_COST = -1;
        public int TERMINAL_COLUMN_DIVIDENDS = -1;
        public int TERMINAL_COLUMN_DIVIDENDS_EXDATE = - 1; 
        /// <summary>
        /// EXPIRY_CHANGE, TOTAL_PREV_OI, PERCENT_CHANGE_IN_TOTAL_OI, MWPL and PREV_MWPL are stored
        /// separately. No total or percentage is computed in this class.
        /// </summary>
        public int TERMINAL_COLUMN_EXPIRY_CHANGE = -1;
        public int TERMINAL_COLUMN_TOTAL_PREV_OI = -1;
        public int TERMINAL_COLUMN_PERCENT_CHANGE_IN_TOTAL_OI = -1;
        public int TERMINAL_COLUMN_MWPL = -1;
        public int TERMINAL_COLUMN_PREV_MWPL = -1; 
        public int TERMINAL_COLUMN_MATURITY_DATE = -1;
        public int TERMINAL_COLUMN_OUTSTANDING_BALANCE = -1;
        /// <summary>
        /// The TBO_ fields are separate from COUPON_RATE, SISIN, STENOR and MATURITY_DATE, even
        /// where the names overlap.
        /// </summary>
        public int TERMINAL_COLUMN_TBO_COUPON_RATE = -1;
        public int TERMINAL_COLUMN_TBO_ISIN = -1;
        public int TERMINAL_COLUMN_TBO_TENOR = -1;
        public int TERMINAL_COLUMN_TBO_MATURITY_DATE = -1;
        public int TERMINAL_COLUMN_FX_CURRENT_MONTH = -1;
        public int TERMINAL_COLUMN_FX_MONTH = -1;
        public int TERMINAL_COLUMN_POLICY_RATE = -1;
        /// <summary>
        /// The OPTIONPRICER_ fields, covering the Greeks, deposit rates, prices and the 25D and ATM
        /// entries, are each one int. Like every field from INSTRUMENT onward, they start at -1.
        /// </summary>
        public int TERMINAL_COLUMN_OPTIONPRICER_GAMMA = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_DELTA = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_RHO = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_THETA = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_VEGA = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_INR_DEPO_RATE = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_PERCENT_SPOT = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_MID_PRICE = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_MID_USD_PRICE = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_USD_DEPO_RATE = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_25DFLY = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_25DRR = -1;
        public int TERMINAL_COLUMN_OPTIONPRICER_ATM = -1;
        #endregion

        #region Constructor
        /// <summary>
        /// The body is empty. Field initializers run before it, so when it returns every field from
        /// TERMINAL_COLUMN_INSTRUMENT onward holds -1 and TERMINAL_COLUMN_CA_YEARLY refers to a new
        /// ten-element array. As the only constructor, it is the one new CUIColumnPos() calls.
        /// </summary>
        public CUIColumnPos ( )
        {
        }
        #endregion
    }
}
