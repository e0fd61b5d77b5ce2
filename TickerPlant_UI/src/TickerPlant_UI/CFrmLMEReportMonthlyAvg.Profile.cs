using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportMonthlyAvg
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the day (the column its average row is labelled in), then the bid and ask rates of each prompt it
        /// formats and the settlement rate. No file gives their ids: they are numbered from 7168.
        /// </summary>
        static CFrmLMEReportMonthlyAvg()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Date", 7168, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE, 7169, "Cash Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_CASH_NASK_RATE, 7170, "Cash Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_3M_NBID_RATE, 7171, "3 Months Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_3M_NASK_RATE, 7172, "3 Months Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_15M_NBID_RATE, 7173, "15 Months Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_15M_NASK_RATE, 7174, "15 Months Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_27M_NBID_RATE, 7175, "27 Months Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_27M_NASK_RATE, 7176, "27 Months Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC1_NBID_RATE, 7177, "Dec 1 Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC1_NASK_RATE, 7178, "Dec 1 Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC2_NBID_RATE, 7179, "Dec 2 Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC2_NASK_RATE, 7180, "Dec 2 Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC3_NBID_RATE, 7181, "Dec 3 Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_DEC3_NASK_RATE, 7182, "Dec 3 Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_SETTLEMENT_RATE, 7183, "Settlement", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmLMEReportMonthlyAvg", arrColumns);
        }
    }
}
