using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's scrip
        /// and its last traded price, with the chart's symbol its code reads and hides (the quote key it adds itself).
        /// Ids from 6062.
        /// </summary>
        static CFrmStockScreener()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6062, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "LastTradedPrice", 6063, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "SymbolForChart", 6064, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmStockScreener", arrColumns);
        }
    }
}
