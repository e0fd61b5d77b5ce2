using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's scrip
        /// and its last traded price, with the keys its code reads and hides (the quote key, the chart's symbol and
        /// series). Ids from 6022.
        /// </summary>
        static CFrmStockTrend()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6022, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "LastTradedPrice", 6023, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 6024, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6025, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6026, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmStockTrend", arrColumns);
        }
    }
}
