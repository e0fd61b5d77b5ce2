using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmForexPivotPoint
    {
        private System.Drawing.Size ReSize;
        private bool LoadFlag;
        private const string TERMINAL_UIBASE_COLUMNINFO_FORMULA = "Formula";
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
    }
}
