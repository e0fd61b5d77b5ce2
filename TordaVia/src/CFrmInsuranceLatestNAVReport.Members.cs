using TickerPlant_UI;

namespace TordaVia
{
    // Fields this window uses and does not declare (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens and its title size.
    partial class CFrmInsuranceLatestNAVReport
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
