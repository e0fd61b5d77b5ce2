using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmFOREXFutureReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its code reads and writes (the contract's symbol, under which it writes the SPREAD TOTAL and TOTAL rows, and
        /// the contracts traded, value and open interest it sums into them), with the key and chart columns it hides.
        /// No file gives their ids: they are numbered from 2021.
        /// </summary>
        static CFrmFOREXFutureReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Symbol", 2021, "Symbol", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "nContractsTraded", 2022, "Contracts Traded", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nValue", 2023, "Value", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nOpenInterest", 2024, "Open Interest", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Key", 2025, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 2026, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 2027, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmFOREXFutureReport", arrColumns);
        }
    }
}
