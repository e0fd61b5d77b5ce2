namespace TickerPlant_UI
{
    /// <summary>
    /// Constants the option windows (option chain, option calculator, IV and Greeks, their charts) read by bare name.
    /// The normal-distribution coefficients and e are the ones TickerPlant_Common's
    /// CCommonOptionCalFunctions uses; the method codes and names are plain values picked here (no file gives them):
    /// the short code is what the calculations compare, the full name is what the method combo box shows.
    /// </summary>
    public partial class frmUIBase
    {
        protected const string INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES = "BS";
        protected const string INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN = "CRR";
        protected const string INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN = "GK";
        protected const string INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES_FULL_NAME = "Black Scholes";
        protected const string INFOFEED_CALCULATION_METHOD_COX_ROSS_RUBINSTEIN_FULL_NAME = "Cox Ross Rubinstein";
        protected const string INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN_FULL_NAME = "German Kohlhagen";

        protected const double INFOFEED_INTEGRATION_CONSTANTS_cV = 0.2316419;
        protected const double INFOFEED_INTEGRATION_CONSTANTS_cA1 = 0.31938153;
        protected const double INFOFEED_INTEGRATION_CONSTANTS_cA2 = -0.356563782;
        protected const double INFOFEED_INTEGRATION_CONSTANTS_cA3 = 1.781477937;
        protected const double INFOFEED_INTEGRATION_CONSTANTS_cA4 = -1.821255978;
        protected const double INFOFEED_INTEGRATION_CONSTANTS_cA5 = 1.330274429;
        protected const double INFOFEED_VALUE_EXPONENTIAL = 2.718281828;

        /// <summary>Days in a year, for days to expiry over a year.</summary>
        protected const double NUM_VALUE_365 = 365;
        protected const int FIXED_EXPIRY_VALUE_ZERO = 0;
        protected const int FIXED_EXPIRY_VALUE_ONE = 1;
        protected const int DECCIML_VALUE_ZERO = 0;
        /// <summary>The feed's dates count seconds from 1 January 1980.</summary>
        protected const int DATE_VALUENINETEENEIGHTY = 1980;
        protected const int DATE_VALUE_ONE = 1;
    }
}
