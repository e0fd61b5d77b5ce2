using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmLMEReportCompositeEvaluation
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size ReportWindowSize;
        private bool m_bIsLoad;
        private System.Drawing.Point prevlocation;
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
    }
}
