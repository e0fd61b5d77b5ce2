using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityWareHouseReport
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_ObjResize;
        private bool m_bIsvisibleFirstTime;
        private const string LUT_DATE_FORMAT = "dd-MMMM-yyyy HH:mm";
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
    }
}
