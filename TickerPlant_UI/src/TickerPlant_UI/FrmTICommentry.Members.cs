using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class FrmTICommentry
    {
        private const string TERMINAL_SETTINGS_FILENAME = "Settings";
        private const string TERMINAL_UIBASE_VISUAL_SETTINGS_FONT_NAME = "FontName";
        private const string TERMINAL_UIBASE_VISUAL_SETTINGS_FONT_SIZE = "FontSize";
        private System.Drawing.Size m_objFormSize;
    }
}
