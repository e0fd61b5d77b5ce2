using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmAUMReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's fund
        /// house and its assets under management. Ids from 6097.
        /// </summary>
        static CFrmAUMReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sMutualFundName", 6097, "Fund House", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nAUM", 6098, "AUM", DataGridViewContentAlignment.MiddleRight, 100 }
            };
            RegisterDefaultProfile("CFrmAUMReport", arrColumns);
        }
    }
}
