using TickerPlant_UI;

namespace BelbeNor
{
    // Fields this window's code uses and none of its pieces declares (its siblings in TickerPlant_UI, e.g.
    // CFrmFOREXFAOMarketStatistic, CFrmStockScreener, declare the same ones for themselves).
    public partial class CFrmMostActiveUnderlyings
    {
        private System.Drawing.Size m_objWindowTitleSize;
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private bool m_bIsFormLoad;
    }
}
