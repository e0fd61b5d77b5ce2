using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmForexReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its code reads and shows or hides (the symbol it links and strips, the currency name it charts, the key and
        /// chart columns it adds and hides), with the bid and ask rates the forex windows show (as the world currency
        /// forwards' reply names them). No file gives their ids: they are numbered from 2001.
        /// </summary>
        static CFrmForexReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Symbol", 2001, "Symbol", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_CURRENCYNAME, 2002, TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY, DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_BEST_BUY_PRICE, 2003, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_BEST_SELL_PRICE, 2004, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 2005, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 2006, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 2007, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmForexReport", arrColumns);
        }
    }
}
