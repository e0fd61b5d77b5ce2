using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class FrmDashBoard
    {
        private bool m_bUIOnlineflag;
        private System.Drawing.Size m_objInitialSize;
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowSize;
    }
}
