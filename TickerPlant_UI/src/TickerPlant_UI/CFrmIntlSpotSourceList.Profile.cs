using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIntlSpotSourceList
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the source, its bid and ask, and the time stamp it formats. No file gives their ids: they are
        /// numbered from 7086.
        /// </summary>
        static CFrmIntlSpotSourceList()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SSOURCE, 7086, "Source", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nBid", 7087, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nAsk", 7088, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NMSG_TIME_STAMP, 7089, "Time", DataGridViewContentAlignment.MiddleCenter, 120 }
            };
            RegisterDefaultProfile("CFrmIntlSpotSourceList", arrColumns);
        }
    }
}
