using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmWorldCurrencyForwards
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the currency and
        /// its forward bid/ask for one, two, three and six months and one year, with the keys its code adds to the data,
        /// reads and hides (the quote key, the chart's symbol and series). Ids from 6069.
        /// </summary>
        static CFrmWorldCurrencyForwards()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Symbol", 6069, "Currency", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_ONEMONTH_BIDASK, 6070, "1M", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_TWOMONTHS_BIDASK, 6071, "2M", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_THREEMONTHS_BIDASK, 6072, "3M", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_SIXMONTHS_BIDASK, 6073, "6M", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_ONEYEAR_BIDASK, 6074, "1Y", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Key", 6075, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6076, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6077, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmWorldCurrencyForwards", arrColumns);
        }
    }
}
