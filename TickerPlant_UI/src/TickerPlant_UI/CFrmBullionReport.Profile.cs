using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmBullionReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the description, symbol and source its double click hands the detail window, the bid and ask, and
        /// the chart and quote keys it hides. No file gives their ids: they are numbered from 7006.
        /// </summary>
        static CFrmBullionReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Description", 7006, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "Symbol", 7007, "Symbol", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "Source", 7008, "Source", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_BEST_BUY_PRICE, 7009, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_BEST_SELL_PRICE, 7010, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7011, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7012, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7013, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmBullionReport", arrColumns);
        }
    }
}
