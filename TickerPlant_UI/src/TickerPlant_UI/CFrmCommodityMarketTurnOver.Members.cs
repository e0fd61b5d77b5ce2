using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityMarketTurnOver
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";
        private bool m_bIsFormLoading;
        private System.Drawing.Size m_objOriginalSize;
        private System.Drawing.Point m_objFloatLocation;
    }
}

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketTurnOver
    {
        // The name of the last-update filter pair its request ends with; no file gives it: the stem of the name,
        // as the base's TERMINAL_COLUMN_*_IN_STRING filter names are.
        private const string LORVADEX_TIME_STAMP = "TIME_STAMP";
    }
}
