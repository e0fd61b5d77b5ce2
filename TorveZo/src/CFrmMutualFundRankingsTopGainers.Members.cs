using TickerPlant_UI;

namespace TorveZo
{
    // Fields of this window (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens, its title size, its refresh timer.
    partial class CFrmMutualFundRankingsTopGainers
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
