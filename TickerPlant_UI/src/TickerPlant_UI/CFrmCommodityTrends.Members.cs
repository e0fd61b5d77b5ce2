using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityTrends
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Point m_pointFormLocation;
        private System.Windows.Forms.Timer m_objTimer = new System.Windows.Forms.Timer();
        private System.Drawing.Size m_sizeForm;
        private bool m_bIsFormLoad;
        private bool ac;
    }
}
