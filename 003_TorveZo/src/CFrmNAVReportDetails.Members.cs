using TickerPlant_UI;

namespace TorveZo
{
    // Fields this window's pieces use and none declares (031's report windows declare the same ones for themselves):
    // the visual settings dialog it opens, its title size, its refresh timer.
    partial class CFrmNAVReportDetails
    {
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
