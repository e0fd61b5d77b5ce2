using System;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Fields the market-wide open position window uses and none declares (its siblings, e.g. the NAV report,
    /// declare the same for themselves).
    /// </summary>
    public partial class CFrmMarketWideOpenPosition
    {
        // Refreshes the report every LORVADEX_REFRESH_TIMER_FREQUENCY ms while the window is open.
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        // The docked location kept while the window floats, and the size kept when the context menu opens.
        private Point m_objParentMdiLocation;
        private Size m_objFormSize;
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
