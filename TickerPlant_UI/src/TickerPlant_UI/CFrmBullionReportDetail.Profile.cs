using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmBullionReportDetail
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the source's quotes over the day: source, bid, ask and the time stamp it formats under the time
        /// caption. No file gives their ids: they are numbered from 7014.
        /// </summary>
        static CFrmBullionReportDetail()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Source", 7014, "Source", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_BEST_BUY_PRICE, 7015, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_BEST_SELL_PRICE, 7016, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NMSG_TIME_STAMP, 7017, TERMINAL_COLUMN_NAME_TIME, DataGridViewContentAlignment.MiddleCenter, 120 }
            };
            RegisterDefaultProfile("CFrmBullionReportDetail", arrColumns);
        }
    }
}
