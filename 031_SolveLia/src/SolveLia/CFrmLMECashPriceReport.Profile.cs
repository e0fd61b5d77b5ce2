using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMECashPriceReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the metal, then the bid, ask, open, high, low, close and last traded price of its cash contract
        /// (1) and its 3-month contract (2), and the chart and quote keys it hides. It registers under the window's Name,
        /// CFrmCommodityLMECashPriceReport. No file gives their ids: they are numbered from 7114.
        /// </summary>
        static CFrmLMECashPriceReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sScripName", 7114, "Metal", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nBidrate1", 7115, "Bid Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nAskrate1", 7116, "Ask Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nOpen1", 7117, "Open Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nHighrate1", 7118, "High Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLowrate1", 7119, "Low Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nCloserate1", 7120, "Close Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nLtprate1", 7121, "LTP Cash", DataGridViewContentAlignment.MiddleRight, 75 },
                new object[] { "nBidrate2", 7122, "Bid 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nAskrate2", 7123, "Ask 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nOpen2", 7124, "Open 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nHighrate2", 7125, "High 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nLowrate2", 7126, "Low 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nCloserate2", 7127, "Close 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "nLtprate2", 7128, "LTP 3 Months", DataGridViewContentAlignment.MiddleRight, 85 },
                new object[] { "Key", 7129, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7130, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7131, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityLMECashPriceReport", arrColumns);
        }
    }
}
