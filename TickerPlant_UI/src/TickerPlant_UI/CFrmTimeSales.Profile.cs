using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of the
        /// ticks' table ProcessTimeAndSellsData fills (the tick's time, price, quantity, the day's volume, the tick's
        /// volume and whether it was a buy or a sell), which its zero blanking and colouring read. No file gives their
        /// ids: they are numbered from 5061.
        /// </summary>
        static CFrmTimeSales()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_NMSG_TIME_STAMP, 5061, "Time", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "nLastTradedPrice", 5062, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nLastTradedQty", 5063, "LTQ", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nTradedVolume", 5064, "Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NDIFF_IN_VOLUME, 5065, "Tick Vol.", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_BUY_SELL_INDICATOR, 5066, "Buy/Sell", DataGridViewContentAlignment.MiddleCenter, 60 }
            };
            RegisterDefaultProfile("CFrmTimeSales", arrColumns);
        }
    }
}
