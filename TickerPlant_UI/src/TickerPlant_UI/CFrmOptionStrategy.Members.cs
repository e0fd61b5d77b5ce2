using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// What the pieces of CFrmOptionStrategy use and none declares. The strategy names are what the strategy combo
    /// lists, what the calculations and CFrmOptionStrategyDetails switch on, and what the details window shows as its
    /// title. No file gives their texts but "Strip": each is written, in the same form, from its constant's name.
    /// </summary>
    public partial class CFrmOptionStrategy
    {
        public const string BULLLISH_BULL_CALL_SPREAD = "Bull Call Spread";
        public const string BULLLISH_BULL_PUT_SPREAD = "Bull Put Spread";
        /// <summary>Bought two lots and sold one (CalculationForBullCallBackRatio, the details' "call ratio back spread").</summary>
        public const string BULLLISH_CALL_BACK_SPREAD = "Call Ratio Back Spread";
        public const string BEARISH_BEAR_CALL_SPREAD = "Bear Call Spread";
        public const string BEARISH_BEAR_PUT_SPREAD = "Bear Put Spread";
        public const string BEARISH_PUT_BACK_SPREAD = "Put Ratio Back Spread";
        public const string NETURAL_LONG_STRADLE = "Long Straddle";
        public const string NETURAL_SHORT_STRADLE = "Short Straddle";
        public const string NETURAL_LONG_STRANGLE = "Long Strangle";
        public const string NETURAL_SHORT_STRANGLE = "Short Strangle";
        public const string NETURAL_STRAP = "Strap";
        public const string NETURAL_LONG_CALL_BUTTERFLY = "Long Call Butterfly";
        public const string NETURAL_LONG_PUT_BUTTERFLY = "Long Put Butterfly";
        public const string NETURAL_SHORT_CALL_BUTTERFLY = "Short Call Butterfly";
        public const string NETURAL_SHORT_PUT_BUTTERFLY = "Short Put Butterfly";
        public const string OPTION_STRATEGY_COVERED_CALL = "Covered Call";
        public const string OPTION_STRATEGY_COVERED_PUT = "Covered Put";
        public const string OPTION_STRATEGY_CALL_HEDGE = "Call Hedge";
        public const string OPTION_STRATEGY_PUT_HEDGE = "Put Hedge";
        public const string OPTION_STRATEGY_LONG_GUTS = "Long Guts";
        public const string OPTION_STRATEGY_SHORT_GUTS = "Short Guts";
        public const string OPTION_STRATEGY_LONG_CONDOR = "Long Condor";
        public const string OPTION_STRATEGY_SHORT_CONDOR = "Short Condor";
        public const string OPTION_STRATEGY_LONG_IRON_BUTTERFLY = "Long Iron Butterfly";
        public const string OPTION_STRATEGY_SHORT_IRON_BUTTERFLY = "Short Iron Butterfly";

        /// <summary>
        /// First argument of the export check (CUIFunctions.IsUserPrivilegesAllowed): the tools' export privilege, the
        /// premium-features segment 19, as WebServiceConstant.Privilege.EXPORT gives it.
        /// </summary>
        private enum UserPrivileges { PRCV_UI_EXPORT_EXCEL = (int)WebServiceConstant.Privilege.EXPORT }

        /// <summary>Size kept on load and put back when the title bar is shown again; place kept while floated.</summary>
        private Size m_objFormSize;
        private Point m_objStartLocation;
        /// <summary>The visual settings dialog the context menu opens.</summary>
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
