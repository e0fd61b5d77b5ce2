using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmForexReport
    {
        private const string TERMINAL_SPOT = "SPOT";
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private bool m_bIsHeaderVisible = true;
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
