using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the indicator and
        /// its signal over each period it computes (5, 10, 15 and 30 minutes, an hour, a day, a week). Ids from 6089.
        /// </summary>
        static FrmDashBoard()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sIndicator", 6089, "Indicator", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "s5Mins", 6090, "5 Min", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "s10Mins", 6091, "10 Min", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "s15Mins", 6092, "15 Min", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "s30Mins", 6093, "30 Min", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "s1Hours", 6094, "1 Hour", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "sDaily", 6095, "Daily", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { "sWeekly", 6096, "Weekly", DataGridViewContentAlignment.MiddleCenter, 60 }
            };
            RegisterDefaultProfile("FrmDashBoard", arrColumns);
        }
    }
}
