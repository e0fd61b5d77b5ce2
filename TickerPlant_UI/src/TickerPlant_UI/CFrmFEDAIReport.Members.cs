using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmFEDAIReport
    {
        private System.Windows.Forms.Timer ab = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Point m_prevLocation;
        private System.Drawing.Size m_size;
        private string m_strPreferredExchange = "";
        private System.Windows.Forms.Timer m_objUpdateTimer = new System.Windows.Forms.Timer();
    }
}
