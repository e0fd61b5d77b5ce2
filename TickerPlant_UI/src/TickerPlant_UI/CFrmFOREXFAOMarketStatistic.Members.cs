using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmFOREXFAOMarketStatistic
    {
        private const string LUT_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        private static readonly string[] TERMINAL_COLUMN_SYMBOLS = { "Symbol", "Series", "Expiry", "Total" };
        private bool m_bIsHeaderVisible = true;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
    }
}
