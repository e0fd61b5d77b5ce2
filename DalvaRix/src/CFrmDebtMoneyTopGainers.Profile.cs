using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyTopGainers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the security's description it builds (InstrumentDescription) and the price
        /// and yield columns its code reads (last traded, close, net and per cent change).
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's key and chart names that it adds to the reply and
        /// its quote, chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmDebtMoneyTopGainers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "InstrumentDescription", 8116, "Security", DataGridViewContentAlignment.MiddleLeft, 260 },
                new object[] { "nLastTradedPrice", 8117, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nClosePrice", 8118, "Close", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nNetChange", 8119, "Net Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "%Change", 8120, "% Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "nLastTradedYield", 8121, "LTY", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nCloseYield", 8122, "Close Yield", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nNetChangeYield", 8123, "Net Chg Yield", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "%ChangeYield", 8124, "% Chg Yield", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 8125, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8126, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8127, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDebtMoneyTopGainers", arrColumns);
        }
    }
}
