using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmMutualFundRankingsTopGainers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the scheme, its
        /// return and the date of its NAV. Ids from 6099.
        /// </summary>
        static CFrmMutualFundRankingsTopGainers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "SchemeName", 6099, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "nReturn", 6100, "Return %", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nLastTradedDT", 6101, "NAV Date", DataGridViewContentAlignment.MiddleCenter, 90 }
            };
            RegisterDefaultProfile("CFrmMutualFundRankingsTopGainers", arrColumns);
        }
    }
}
