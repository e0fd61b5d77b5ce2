using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmMutualFundScreener
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the scheme and its
        /// current NAV (the quote key it adds itself). Ids from 6105.
        /// </summary>
        static CFrmMutualFundScreener()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSchemeName", 6105, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "nCurrentNAVValue", 6106, "NAV", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmMutualFundScreener", arrColumns);
        }
    }
}
