using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportPromptDates
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the contract's description, best bid and ask with their quantities and last traded price (the
        /// cells it updates from the touchline), and the chart and quote keys it hides; the prompt dates. No file gives
        /// their ids: they are numbered from 7193.
        /// </summary>
        static CFrmLMEReportPromptDates()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7193, "Metal", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nBestBuyQty", 7194, "Bid Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestBuyPrice", 7195, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellPrice", 7196, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellQty", 7197, "Ask Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLastTradedPrice", 7198, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7199, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7200, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7201, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmLMEReportPromptDates", arrColumns);
        }
    }
}
