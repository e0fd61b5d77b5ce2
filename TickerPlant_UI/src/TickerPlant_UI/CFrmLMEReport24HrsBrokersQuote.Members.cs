using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmLMEReport24HrsBrokersQuote
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size min_InitialSize;
    }
}
