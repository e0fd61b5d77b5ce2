using TickerPlant_UI;

namespace TorveZo
{
    // Fields of this window (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens, its title size, its refresh timer and the filter settings that its filter dialog hands back (CFrmMFScreenerConfig).
    partial class CFrmMutualFundScreener
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private CMFScreenerConfig m_objMFScreenerConfig;
    }
}
