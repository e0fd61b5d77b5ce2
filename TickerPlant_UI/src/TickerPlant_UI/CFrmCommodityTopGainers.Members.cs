using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityTopGainers
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Point m_pointLastLocation;
        private System.Drawing.Size m_sizeLastSize;
        private bool m_bSkipVisibleRequest;
        private System.Drawing.Size m_objFormSize;
        private bool bLoad;
        private System.Windows.Forms.Timer m_CGlobalTimer = new System.Windows.Forms.Timer();
    }
}
