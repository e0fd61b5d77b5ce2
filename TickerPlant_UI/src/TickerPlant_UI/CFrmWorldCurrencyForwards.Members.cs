using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmWorldCurrencyForwards
    {
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        private const string TERMINAL_UIBASE_COLUMNINFO_DISPLAY_NAME = "DisplayName";   // the reply's column, which the window's row filters name
        private bool m_bHeader = true;
        private System.Drawing.Point m_objFloatLocation;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private System.Drawing.Size m_objStoredSize;
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
