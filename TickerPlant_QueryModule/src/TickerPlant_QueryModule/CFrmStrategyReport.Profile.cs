using System.Windows.Forms;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them (its load,
        /// ReadWebUISettings under its Name); with none its grid, built from the profile with AutoGenerateColumns off,
        /// shows nothing (and the answer's handler, which shows or hides the moving average, previous volume and percent
        /// moving average columns by name, stops). No file gives this window's profile: its columns are those of the
        /// table the answer's handler fills (m_objDataTable), the scrip, its last price and volume and the screener's
        /// values; the key columns that the menus and charts read, which the window hides.
        /// </summary>
        static CFrmStrategyReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 1, "Scrip", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "dtDateTime", 2, "Time", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nLTP", 3, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Volume", 4, "Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nMovAvg", 5, "Mov. Avg.", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPrevClose", 6, "Prev. Close", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPrevTradedVolume", 7, "Prev. Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nPercentChange", 8, "% Change", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPercentMovAvg", 9, "% Mov. Avg.", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 10, "Key", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "SymbolForChart", 11, "Symbol", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "SeriesForChart", 12, "Series", DataGridViewContentAlignment.MiddleLeft, 60 }
            };
            RegisterDefaultProfile("CFrmStrategyReport", arrColumns);
        }
    }
}
