using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmNAVReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the scheme, its
        /// NAV, its return and the NAV's date, and the chart key and symbol it adds (hidden; the Chart reads the key). Ids from 6107.
        /// </summary>
        static CFrmNAVReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSchemeName", 6107, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "nNAV", 6108, "NAV", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nReturn", 6109, "Return", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sDTTime", 6110, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 6120, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6121, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmNAVReport", arrColumns);
        }
    }
}
