using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmForexSourceList
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// its Load (ReadWebUISettings, under its Name). No file gives this window's profile: it lists one composite
        /// rate's contributing sources (the SECURITY its request filters on), each with its bid and ask, as the forex
        /// report shows them, and the time of its quote (the nMsgTimeStamp the window formats). No file gives their ids:
        /// they are numbered from 2011.
        /// </summary>
        static CFrmForexSourceList()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_NAME_SOURCE, 2011, "Source", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_BEST_BUY_PRICE, 2012, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_BEST_SELL_PRICE, 2013, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NMSG_TIME_STAMP, 2014, "Time", DataGridViewContentAlignment.MiddleCenter, 130 }
            };
            RegisterDefaultProfile("CFrmForexSourceList", arrColumns);
        }
    }
}
