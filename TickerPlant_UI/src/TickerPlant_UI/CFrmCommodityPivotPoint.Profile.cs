using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityPivotPoint
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the contract's description, the pivot and its three resistance and support levels, the expiry it
        /// hides and the chart and quote keys it hides. No file gives their ids: they are numbered from 7026.
        /// </summary>
        static CFrmCommodityPivotPoint()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7026, "Description", DataGridViewContentAlignment.MiddleLeft, 160 },
                new object[] { "PP", 7027, "PP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "R1", 7028, "R1", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "R2", 7029, "R2", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "R3", 7030, "R3", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "S1", 7031, "S1", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "S2", 7032, "S2", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "S3", 7033, "S3", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 7034, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 7035, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7036, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7037, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityPivotPoint", arrColumns);
        }
    }
}
