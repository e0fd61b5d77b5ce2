using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityPivotPoint
    {
        // The text of the formula label beside the formula combo (the label is sized for the one word).
        private const string TERMINAL_UIBASE_COLUMNINFO_FORMULA = "Formula";
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strSegmentName = "";
        private string m_strPreferredExchange = "";
        private System.Drawing.Size m_objFormSize;
        private string m_strSymbolName = "";
        private string m_strExpiry = "";
        private bool m_bIsFormLoaded;
        private string m_strUserId = "";
        private System.Drawing.Point m_objFloatLocation;
    }
}
