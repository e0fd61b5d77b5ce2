using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmADRPrices
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of the
        /// service's reply that it shows, the company and its last traded price. Ids from 6001.
        /// </summary>
        static CFrmADRPrices()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sCompanyName", 6001, "Company", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nLTP", 6002, "LTP", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmADRPrices", arrColumns);
        }
    }
}
