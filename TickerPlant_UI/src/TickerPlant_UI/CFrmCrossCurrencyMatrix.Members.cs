using System;

namespace TickerPlant_UI
{
    // Fields of this window (its siblings, e.g. CFrmStockScreener, CFrmSectorLosers,
    // declare the same ones for themselves).
    public partial class CFrmCrossCurrencyMatrix
    {
        private bool m_bIsHeaderVisible = true;
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
