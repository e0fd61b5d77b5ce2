using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIndexTrend
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's index,
        /// its close and its change over a week, with the keys its code reads and hides (the quote key, the chart's
        /// symbol and series). Ids from 6032.
        /// </summary>
        static CFrmIndexTrend()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sIndexName", 6032, "Index", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nClose", 6033, "Close", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nChange1Week", 6034, "1 Week %", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6035, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6036, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6037, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmIndexTrend", arrColumns);
        }
    }
}
