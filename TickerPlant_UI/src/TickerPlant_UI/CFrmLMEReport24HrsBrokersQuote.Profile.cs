using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReport24HrsBrokersQuote
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the contract's description, best bid and ask with their quantities and last traded price (the
        /// cells it updates from the touchline), and the chart and quote keys it hides; the brokers' 24-hour quotes. No
        /// file gives their ids: they are numbered from 7141.
        /// </summary>
        static CFrmLMEReport24HrsBrokersQuote()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7141, "Metal", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nBestBuyQty", 7142, "Bid Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestBuyPrice", 7143, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellPrice", 7144, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nBestSellQty", 7145, "Ask Qty", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLastTradedPrice", 7146, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7147, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7148, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7149, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmLMEReport24HrsBrokersQuote", arrColumns);
        }
    }
}
