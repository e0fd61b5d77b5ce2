using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBulkDealsDetails
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the constructor reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the five its
        /// Load copies from the block deals data (the deal's time, series, last traded price, bulk deal quantity and
        /// traded value), captions as the market watch bulk deal window names the same columns. No file gives their
        /// ids: they are numbered from 2101.
        /// </summary>
        static CFrmIntradayBulkDealsDetails()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_TIMESTAMP, 2101, "Time", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SSERIES, 2102, "Series", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "nLastTradedPrice", 2103, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nTotalBulkDealQty", 2104, "Bulk Deal Qty", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { TERMINAL_COLUMN_NTRADED_VALUE, 2105, "Traded Value", DataGridViewContentAlignment.MiddleRight, 100 }
            };
            RegisterDefaultProfile("CFrmIntradayBulkDealsDetails", arrColumns);
        }
    }
}
