using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneySpreadAnalysis
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the securities the data web service returns: security, yield and spread.
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's key and chart names that it adds to the reply and
        /// its quote, chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmDebtMoneySpreadAnalysis()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSecurity", 8110, "Security", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "nYield", 8111, "Yield", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nSpread", 8112, "Spread", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 8113, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8114, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8115, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDebtMoneySpreadAnalysis", arrColumns);
        }
    }
}
