namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        /// <summary>
        /// First number of the mutual-fund gainers window's export check (CUIFunctions.IsUserPrivilegesAllowed): no file
        /// gives it; the Excel export's module, 19, as the other windows' export checks (ModuleCodeStructLocal).
        /// </summary>
        public enum Privileges { MUTUALFUNDS_RANKINGS_GAINERS = 19,
            // 005's savings rates window's export check: the same export module (19).
            Market_Statistics = 19 }

        /// <summary>Second number of that check: the Excel export action, 5 (FeatureCodeStructLocal).</summary>
        public enum UIPrivileges { EXPORTTOEXCEL = 5 }
    }
}
