using TickerPlant_UI;

namespace TorveZo
{
    // Fields of this window (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens, its title size, its refresh timer.
    partial class CFrmNAVReportDetails
    {
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
