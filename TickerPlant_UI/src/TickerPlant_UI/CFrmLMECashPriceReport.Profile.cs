using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMECashPriceReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the metal, the prices that ProcessMessage writes (each the sum of the row's two contracts'), then
        /// the bid, ask, open, high, low, close and last traded price of its 3-month contract (1) and its cash-to-3-month
        /// spread (2), and the chart and quote keys it hides. It registers under the window's Name, CFrmCommodityLMECashPriceReport.
        /// No file gives their ids: they are numbered from 7114, the written prices' from 8468.
        /// </summary>
        static CFrmLMECashPriceReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sScripName", 7114, "Metal", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nBestBuyPrice", 8468, "Bid", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nBestSellPrice", 8469, "Ask", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nOpeningPrice", 8470, "Open", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nHighPrice", 8471, "High", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLowPrice", 8472, "Low", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nClosingPrice", 8473, "Close", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLastTradedPrice", 8474, "LTP", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nBidrate1", 7115, "Bid 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nAskrate1", 7116, "Ask 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nOpen1", 7117, "Open 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nHighrate1", 7118, "High 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLowrate1", 7119, "Low 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nCloserate1", 7120, "Close 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLtprate1", 7121, "LTP 3M", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nBidrate2", 7122, "Bid C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nAskrate2", 7123, "Ask C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nOpen2", 7124, "Open C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nHighrate2", 7125, "High C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nLowrate2", 7126, "Low C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nCloserate2", 7127, "Close C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nLtprate2", 7128, "LTP C-3M", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "Key", 7129, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7130, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7131, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityLMECashPriceReport", arrColumns);
        }
    }
}
