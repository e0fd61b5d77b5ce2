using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// The zero values the commodity pivot point window (CFrmCommodityPivotPoint) reads from CUIConstants:
    /// the starting value of its pivot, support and resistance sums (CFrmForexPivotPoint declares the same
    /// TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0 for itself), its first column index and its empty row count.
    /// </summary>
    public partial class CUIConstants
    {
        public const Int32 TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        public const Int32 TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO = 0;
        public const Int32 TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO = 0;
    }
}
