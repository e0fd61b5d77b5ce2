using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmForexPivotPoint
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of the table
        /// it computes (the contract, its three resistance levels, pivot point and three support levels), with the keys
        /// of that table its code reads and hides (the quote key, the chart's symbol and series). Ids from 6078.
        /// </summary>
        static CFrmForexPivotPoint()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 6078, "Contract", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "R1", 6079, "R1", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "R2", 6080, "R2", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "R3", 6081, "R3", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "PP", 6082, "PP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "S1", 6083, "S1", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "S2", 6084, "S2", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "S3", 6085, "S3", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6086, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6087, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6088, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmForexPivotPoint", arrColumns);
        }
    }
}
