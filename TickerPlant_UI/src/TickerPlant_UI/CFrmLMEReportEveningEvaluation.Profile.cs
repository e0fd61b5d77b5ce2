using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportEveningEvaluation
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the contract's description, best bid and ask with their quantities and last traded price (the
        /// cells it updates from the touchline), and the chart and quote keys it hides; the evening evaluation. No file
        /// gives their ids: they are numbered from 7159.
        /// </summary>
        static CFrmLMEReportEveningEvaluation()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7159, "Metal", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nBestBuyQty", 7160, "Bid Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestBuyPrice", 7161, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellPrice", 7162, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellQty", 7163, "Ask Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLastTradedPrice", 7164, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7165, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7166, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7167, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmLMEReportEveningEvaluation", arrColumns);
        }
    }
}
