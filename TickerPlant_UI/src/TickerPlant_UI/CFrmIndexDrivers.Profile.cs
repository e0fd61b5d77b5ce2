using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIndexDrivers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's scrip
        /// and its contribution to the index. Ids from 6008.
        /// </summary>
        static CFrmIndexDrivers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6008, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "nContribution", 6009, "Contribution", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmIndexDrivers", arrColumns);
        }
    }
}
