using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmBulkDeals
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are those of the deals the data web service returns: symbol, client and quantity.
        /// </summary>
        static CFrmBulkDeals()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8012, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sClientName", 8013, "Client", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nQuantity", 8014, "Quantity", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmBulkDeals", arrColumns);
        }
    }
}
