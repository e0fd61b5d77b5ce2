using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityMarketStatistics
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        private System.Windows.Forms.Timer tmrTimer = new System.Windows.Forms.Timer();
        private bool ac;
        private bool m_bSkipNextVisibleRefresh;
        private bool m_bIsFormLoad;
        private const string LUT_DATE_FORMAT = "dd-MMMM-yyyy HH:mm";
        private System.Drawing.Size m_initialSize;
    }
}
