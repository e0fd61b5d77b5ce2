using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens.
    public partial class CFrmLMEReportRing
    {
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
