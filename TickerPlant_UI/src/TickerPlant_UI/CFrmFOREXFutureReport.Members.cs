using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmFOREXFutureReport
    {
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        private System.Drawing.Point m_objFloatLocation;
        private System.Drawing.Size m_objFormSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
    }
}
