using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReport24HrsInterofficeComposite
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the contract's description, best bid and ask with their quantities and last traded price (the
        /// cells it updates from the touchline), and the chart and quote keys it hides; the 24-hour interoffice composite.
        /// No file gives their ids: they are numbered from 7150.
        /// </summary>
        static CFrmLMEReport24HrsInterofficeComposite()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7150, "Metal", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nBestBuyQty", 7151, "Bid Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestBuyPrice", 7152, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellPrice", 7153, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellQty", 7154, "Ask Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLastTradedPrice", 7155, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7156, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7157, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7158, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmLMEReport24HrsInterofficeComposite", arrColumns);
        }
    }
}
