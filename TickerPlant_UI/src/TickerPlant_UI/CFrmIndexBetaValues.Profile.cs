using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIndexBetaValues
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's
        /// company, its beta, returns and weightage in the index, with the keys its code reads and hides (the quote key,
        /// the chart's symbol and series). Ids from 6038.
        /// </summary>
        static CFrmIndexBetaValues()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SFT_DESCRIPTION, 6038, "Company", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { TERMINAL_COLUMN_NBETA_VALUES, 6039, "Beta", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NRETURNS, 6040, "Returns", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NWEIGHTAGE, 6041, "Weightage", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6042, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6043, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6044, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmIndexBetaValues", arrColumns);
        }
    }
}
