namespace TickerPlant_UI
{
    /// <summary>
    /// What the pieces of CFrmOptionStrategyDetails use and none declares. The strategy names are the ones the
    /// strategy window hands on (CFrmOptionStrategy.Members.cs); the formats are those the pieces write as literals
    /// for the same cells ("0.00" for premium and cost, "0.0000" for OPTCUR premiums and the greeks).
    /// </summary>
    public partial class CFrmOptionStrategyDetails
    {
        private const string BULLLISH_BULL_CALL_SPREAD = CFrmOptionStrategy.BULLLISH_BULL_CALL_SPREAD;
        private const string BULLLISH_BULL_PUT_SPREAD = CFrmOptionStrategy.BULLLISH_BULL_PUT_SPREAD;
        private const string BULLLISH_CALL_BACK_SPREAD = CFrmOptionStrategy.BULLLISH_CALL_BACK_SPREAD;
        private const string BEARISH_BEAR_CALL_SPREAD = CFrmOptionStrategy.BEARISH_BEAR_CALL_SPREAD;
        private const string BEARISH_BEAR_PUT_SPREAD = CFrmOptionStrategy.BEARISH_BEAR_PUT_SPREAD;
        private const string BEARISH_PUT_BACK_SPREAD = CFrmOptionStrategy.BEARISH_PUT_BACK_SPREAD;
        private const string NETURAL_LONG_STRADLE = CFrmOptionStrategy.NETURAL_LONG_STRADLE;
        private const string NETURAL_SHORT_STRADLE = CFrmOptionStrategy.NETURAL_SHORT_STRADLE;
        private const string NETURAL_LONG_STRANGLE = CFrmOptionStrategy.NETURAL_LONG_STRANGLE;
        private const string NETURAL_SHORT_STRANGLE = CFrmOptionStrategy.NETURAL_SHORT_STRANGLE;
        private const string NETURAL_STRAP = CFrmOptionStrategy.NETURAL_STRAP;
        private const string NETURAL_LONG_CALL_BUTTERFLY = CFrmOptionStrategy.NETURAL_LONG_CALL_BUTTERFLY;
        private const string NETURAL_LONG_PUT_BUTTERFLY = CFrmOptionStrategy.NETURAL_LONG_PUT_BUTTERFLY;
        private const string NETURAL_SHORT_CALL_BUTTERFLY = CFrmOptionStrategy.NETURAL_SHORT_CALL_BUTTERFLY;
        private const string NETURAL_SHORT_PUT_BUTTERFLY = CFrmOptionStrategy.NETURAL_SHORT_PUT_BUTTERFLY;
        private const string OPTION_STRATEGY_COVERED_CALL = CFrmOptionStrategy.OPTION_STRATEGY_COVERED_CALL;
        private const string OPTION_STRATEGY_COVERED_PUT = CFrmOptionStrategy.OPTION_STRATEGY_COVERED_PUT;
        private const string OPTION_STRATEGY_CALL_HEDGE = CFrmOptionStrategy.OPTION_STRATEGY_CALL_HEDGE;
        private const string OPTION_STRATEGY_PUT_HEDGE = CFrmOptionStrategy.OPTION_STRATEGY_PUT_HEDGE;
        private const string OPTION_STRATEGY_LONG_GUTS = CFrmOptionStrategy.OPTION_STRATEGY_LONG_GUTS;
        private const string OPTION_STRATEGY_SHORT_GUTS = CFrmOptionStrategy.OPTION_STRATEGY_SHORT_GUTS;

        private const string SCREEN_FORMAT_OPT = "0.00";
        private const string SCREEN_FORMAT_FOUR_DECIMAL = "0.0000";
        /// <summary>Trade date format of the feed's time stamps, as the other windows of 031 give it.</summary>
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        /// <summary>Scrip name the straddle and butterfly what-if rows carry (no file gives it: its name's text).</summary>
        private const string LITERAL_BANKNIFTY = "BANKNIFTY";

        /// <summary>
        /// Text of the payoff curve's legend (id 311), shown before the expiry. No file gives the UI's texts by id:
        /// 311 is "Pay Off", any other id gives an empty text.
        /// </summary>
        private string gettext(int f_nTextId)
        {
            return f_nTextId == 311 ? "Pay Off" : "";
        }
    }
}
