using TickerPlant_UI;

namespace TorveZo
{
    // Fields of this window (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens, its title size, its refresh timer and its first-show flag.
    partial class CFrmProfileBasedMutualFund
    {
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        // True until the window is first shown: the load handler asks for the data then, so the first VisibleChanged does not.
        private bool m_bIsFormLoad = true;
    }
}
