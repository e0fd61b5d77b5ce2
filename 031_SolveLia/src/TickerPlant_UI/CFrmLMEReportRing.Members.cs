using System;

namespace TickerPlant_UI
{
    // Fields this window's pieces use and none declares (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens.
    public partial class CFrmLMEReportRing
    {
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
