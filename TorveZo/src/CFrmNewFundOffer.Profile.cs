using System.Windows.Forms;

namespace TorveZo
{
    public partial class CFrmNewFundOffer
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the offer's scheme,
        /// its opening, closing and earliest closing dates. Ids from 6111.
        /// </summary>
        static CFrmNewFundOffer()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSchemeName", 6111, "Scheme", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "sNewOfferLaunchDT", 6112, "Opens", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "sNewFundOfferClosureDT", 6113, "Closes", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "sNewFundEarliestClosureDT", 6114, "Earliest Closure", DataGridViewContentAlignment.MiddleCenter, 100 }
            };
            RegisterDefaultProfile("CFrmNewFundOffer", arrColumns);
        }
    }
}
