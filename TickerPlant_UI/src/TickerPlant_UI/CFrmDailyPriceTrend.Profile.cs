using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmDailyPriceTrend
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's symbol
        /// and its change over the period, with the keys its code reads and hides (the quote key, the chart's symbol and
        /// series). Ids from 6003.
        /// </summary>
        static CFrmDailyPriceTrend()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6003, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "n5DayChange", 6004, "5 Day Chg", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 6005, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6006, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6007, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDailyPriceTrend", arrColumns);
        }
    }
}
