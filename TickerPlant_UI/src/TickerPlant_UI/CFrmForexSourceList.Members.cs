using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmForexSourceList
    {
        private const string TERMINAL_SPOT = "SPOT";
        private const short TICKERPLANT_COMMON_NO_OF_ROWS_50 = 50;
        private System.Drawing.Size m_CurUIsize;
        private bool m_bIsKeyVisible = true;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
