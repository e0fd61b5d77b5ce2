using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class FrmStatisticAnalysis
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of the table
        /// it computes from the reply (the month, its close, the mean return, standard deviation, Sharpe, Sortino, beta
        /// and Treynor ratios, the open and high), under the base's names. Ids from 6052.
        /// </summary>
        static FrmStatisticAnalysis()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Date", 6052, "Date", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "LTP", 6053, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_DISPLAY_NAME_MEAN_RETURN, 6054, "Mean", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_DISPLAY_NAME_STD_DEVIATION, 6055, "SD", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO, 6056, "Sharpe", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO, 6057, "Sortino", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Beta", 6058, "Beta", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "TreynorRatio", 6059, "Treynor", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "OpenPrice", 6060, "Open", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "HighPrice", 6061, "High", DataGridViewContentAlignment.MiddleRight, 70 }
            };
            RegisterDefaultProfile("FrmStatisticAnalysis", arrColumns);
        }
    }
}
