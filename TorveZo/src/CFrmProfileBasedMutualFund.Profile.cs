using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmProfileBasedMutualFund
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the scheme, its
        /// current NAV and change, with the keys its code reads and hides (the quote key, the chart's symbol). Ids from
        /// 6115.
        /// </summary>
        static CFrmProfileBasedMutualFund()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSchemeName", 6115, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "nCurrentNAVValue", 6116, "NAV", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nChange", 6117, "Change", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6118, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6119, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmProfileBasedMutualFund", arrColumns);
        }
    }
}
