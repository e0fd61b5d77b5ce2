/*
 * Holds the column-name strings that the default column profile and the column chooser match
 * against grid column names, plus the header flag that SetAttributes copies onto the Header menu
 * item.
 */
using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CfrmFedaiReport_New
    {
        private const string TERMINAL_CODE = "Code";
        private const string TERMINAL_M1 = "1M";
        private const string TERMINAL_M12 = "12M";
        private const string TERMINAL_M2 = "2M";
        private const string TERMINAL_M3 = "3M";
        private const string TERMINAL_M4 = "4M";
        private const string TERMINAL_M5 = "5M";
        private const string TERMINAL_M6 = "6M";
        private const string TERMINAL_M7 = "7M";
        private const string TERMINAL_M8 = "8M";
        private const string TERMINAL_M9 = "9M";
        private const string TERMINAL_SPOT = "SPOT";
        /// <summary>
        /// Starts true, so a new window shows the header panel until Header is unticked.
        /// </summary>
        private bool m_bIsHeaderVisible = true;
    }
}
