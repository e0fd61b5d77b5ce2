using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmBullionReport
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objFormSize;
        private string m_strUnderlyingForDetail = "";
        private bool m_bIsFormLoading;
        private string m_strSourceForDetail = "";
        private System.Drawing.Point m_objFloatLocation;
    }
}
