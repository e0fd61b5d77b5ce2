using System;

namespace TickerPlant_UI
{
    // Fields of this window (the other report windows declare the same ones for
    // themselves): the visual settings dialog it opens, its saved sizes and locations, its flags, timers and formats.
    public partial class CFrmCommodityUnusualCrashers
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private bool m_bIsHeaderVisible;
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        private bool m_bIsFormLoad;
        private bool fired;
    }
}
