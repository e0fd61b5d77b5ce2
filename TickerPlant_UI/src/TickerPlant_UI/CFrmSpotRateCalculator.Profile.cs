using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmSpotRateCalculator
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the table its constructor builds (the pair, its symbol, bid, ask, last price, change, high and low), with the
        /// contract key the window hides and looks its rows up by. No file gives their ids: they are numbered from 5081.
        /// </summary>
        static CFrmSpotRateCalculator()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Description", 5081, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "Symbol", 5082, "Symbol", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_NBID_RATE, 5083, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NASK_RATE, 5084, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "LastTradedPrice", 5085, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "NetChange", 5086, "Net Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "%Change", 5087, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "HighPrice", 5088, "High", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "LowPrice", 5089, "Low", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "BaseContractKey", 5090, "BaseContractKey", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmSpotRateCalculator", arrColumns);
        }
    }
}
