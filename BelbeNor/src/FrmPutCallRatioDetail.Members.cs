using TickerPlant_UI;

namespace BelbeNor
{
    // Fields this window's code uses and none of its pieces declares (its siblings in TickerPlant_UI, e.g.
    // CFrmFOREXFAOMarketStatistic, CFrmStockScreener, declare the same ones for themselves).
    public partial class FrmPutCallRatioDetail
    {
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
