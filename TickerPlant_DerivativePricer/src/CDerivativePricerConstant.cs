/*
 * Groups the shared string and integer constants for the pricer: stored file names and types,
 * currency codes, deal types and positions, curve IDs, coupon frequencies, tenor bases and rate
 * codes. Several groups come in pairs of a display label and an integer code, matched only by the
 * suffix of the constant name, so a new label needs its code added under the same suffix.
 */
using System;

namespace TickerPlant_DerivativePricer
{
    public class CDerivativePricerConstant
    {
        // Slash
        public const string TERMINAL_SLASH = @"\";

        // File Name
        public const string TERMINAL_DERIVATIVE_PRICER_DEALINFO_FILENAME = "DealInfo";
        /// <summary>
        /// Base names of the stored files. The writers build DealInfo and
        /// &lt;DealID&gt;_DealMarketValue from literals that spell the same text.
        /// </summary>
        public const string TERMINAL_DERIVATIVE_PRICER_DEAL_OUTPUT_FILENAME = "DealMarketValue";

        // File Type
        public const string TERMINAL_DERIVATIVE_PRICER_FILETYPE_DBF = "DBF";
        /// <summary>
        /// One value for each of the DBFWriter, BinaryWriter and CSVWriter stores.
        /// </summary>
        public const string TERMINAL_DERIVATIVE_PRICER_FILETYPE_BINARY = "BINARY";
        public const string TERMINAL_DERIVATIVE_PRICER_FILETYPE_CSV = "CSV";

        // Currency
        public const string TICKERPLANT_DERIVATIVE_PRICER_INR_CUR = "INR";
        /// <summary>
        /// These and INR above are three-letter ISO 4217 currency codes.
        /// </summary>
        public const string TICKERPLANT_DERIVATIVE_PRICER_EURO_CUR = "EUR";
        public const string TICKERPLANT_DERIVATIVE_PRICER_USD_CUR = "USD";
        public const string TICKERPLANT_DERIVATIVE_PRICER_GBP_CUR = "GBP";
        public const string TICKERPLANT_DERIVATIVE_PRICER_JPY_CUR = "JPY";
        public const string TICKERPLANT_DERIVATIVE_PRICER_CHF_CUR = "CHF";

        // Deal Type
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_INTEREST_RATE_SWAP = "Interest Rate SWAP";
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_CROSS_CURRENCY_SWAPS = "Cross Currency Swaps";
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_OVERNIGHT_INDEX_SWAPS = "Overnight Index Swaps";

        /// <summary>
        /// Short codes for the three deal types named above, in the same order: IRS, CCS and OIS
        /// pair with Interest Rate SWAP, Cross Currency Swaps and Overnight Index Swaps.
        /// </summary>
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_IRS = "IRS";
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_CCS = "CCS";
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALTYPE_OIS = "OIS";

        // CCS Instrument Type
        public const string TICKERPLANT_DERIVATIVE_PRICER_CCS_INSTRUMENTTYPE = "Cross currency swaps"; // For DealID
        /// <summary>
        /// For INR, the zero-coupon curve ID differs between CCS and IRS, while the par-yield ID
        /// MIFOR is shared with the IRS group below.
        /// </summary>
        public const string TICKERPLANT_DERIVATIVE_PRICER_CCS_INR_ZCYC = "MIFORCCSZCYC"; // For Curve id for INR currency
        public const string TICKERPLANT_DERIVATIVE_PRICER_CCS_INR_PAR_YIELD = "MIFOR"; // For Curve id for INR currency
        public const string TICKERPLANT_DERIVATIVE_PRICER_CCS_OTHERCURR_ZCYC = "CCSZCYC"; // For Curve id for other currency

        // IRS Instrument Type
        public const string TICKERPLANT_DERIVATIVE_PRICER_IRS_INSTRUMENTTYPE = "Interest Rate Swap"; // For DealID
        public const string TICKERPLANT_DERIVATIVE_PRICER_IRS_INR_ZCYC = "MIFORIRSZCYC"; // For Curve id for INR currency
        public const string TICKERPLANT_DERIVATIVE_PRICER_IRS_INR_PAR_YIELD = "MIFOR"; // For Curve id for INR currency
        public const string TICKERPLANT_DERIVATIVE_PRICER_IRS_OTHERCURR_ZCYC = "IRSZCYC"; // For Curve id for other currency


        // Deal Position 
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALPOSITION_SHORT = "SHORT";
        public const string TICKERPLANT_DERIVATIVE_PRICER_DEALPOSITION_LONG = "LONG";

        // Coupont Frequency
        public const string TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQUENCY_H = "Half Yrly";
        public const string TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQUENCY_Q = "Quarterly";
        public const string TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQUENCY_A = "Annually";
        public const string TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQUENCY_M = "Monthly";

        /// <summary>
        /// Payments per year for the labels above, matched by suffix: A=1 for Annually, H=2 for
        /// Half Yrly, Q=4 for Quarterly and M=12 for Monthly. For example, a quarterly leg has 4
        /// coupons a year.
        /// </summary>
        public const int TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQ_A = 1;
        public const int TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQ_H = 2;
        public const int TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQ_Q = 4;
        public const int TICKERPLANT_DERIVATIVE_PRICER_COUPON_FREQ_M = 12;


        // Tenor Basis
        public const string TICKERPLANT_DERIVATIVE_PRICER_365_TENOR = "30/365";
        public const string TICKERPLANT_DERIVATIVE_PRICER_360_TENOR = "30/360";
        public const string TICKERPLANT_DERIVATIVE_PRICER_ACT_TENOR = "ACT/ACT";
        public const string TICKERPLANT_DERIVATIVE_PRICER_ACT_360_TENOR = "ACT/360";
        public const string TICKERPLANT_DERIVATIVE_PRICER_ACT_365_TENOR = "ACT/365";

        //Tenor Basis code for openqantlib 
        public const int TICKERPLANT_DERIVATIVE_PRICER_365_TENOR_CODE = 1;
        /// <summary>
        /// Codes 1 to 5 pair by suffix with the tenor-basis labels above: 30/365 is 1, 30/360 is 2,
        /// ACT/ACT is 3, ACT/360 is 4 and ACT/365 is 5.
        /// </summary>
        public const int TICKERPLANT_DERIVATIVE_PRICER_360_TENOR_CODE = 2;
        public const int TICKERPLANT_DERIVATIVE_PRICER_ACT_TENOR_CODE = 3;
        public const int TICKERPLANT_DERIVATIVE_PRICER_ACT_360_TENOR_CODE = 4;
        public const int TICKERPLANT_DERIVATIVE_PRICER_ACT_365_TENOR_CODE = 5;

    
        // Rate Code
        public const string TICKERPLANT_DERIVATIVE_PRICER_FIXED_RATE_CODE = "Fixed";
        public const string TICKERPLANT_DERIVATIVE_PRICER_FLOAT_RATE_CODE = "Float";

        // Rate Code for Openquantlib
        public const int TICKERPLANT_DERIVATIVE_PRICER_FIXED_RATE_CODE_VALUE = 0;
        /// <summary>
        /// Fixed maps to 0 and Float to 1, matching the labels above by name. CDealInfo's rate-code
        /// properties are ints that can hold these values.
        /// </summary>
        public const int TICKERPLANT_DERIVATIVE_PRICER_FLOAT_RATE_CODE_VALUE = 1;
    }
}
