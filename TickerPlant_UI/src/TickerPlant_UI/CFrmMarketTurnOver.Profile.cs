using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmMarketTurnOver
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's market
        /// segment, its traded volume and its turnover. Ids from 6015.
        /// </summary>
        static CFrmMarketTurnOver()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 6015, "Description", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nTradedVolume", 6016, "Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nTurnOver", 6017, "Turnover", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmMarketTurnOver", arrColumns);
        }
    }
}
