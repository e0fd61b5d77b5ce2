using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmMutualFundRankingsLaggards
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the scheme, its
        /// return and the date of its NAV. Ids from 6102.
        /// </summary>
        static CFrmMutualFundRankingsLaggards()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "SchemeName", 6102, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "nReturn", 6103, "Return %", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nLastTradedDT", 6104, "NAV Date", DataGridViewContentAlignment.MiddleCenter, 90 }
            };
            RegisterDefaultProfile("CFrmMutualFundRankingsLaggards", arrColumns);
        }
    }
}
