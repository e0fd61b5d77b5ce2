using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLMESummaryReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the metal and its warehouse stock, the bid/ask columns and closes of the summary, the net change
        /// it colours, the date it hides and the chart and quote keys it hides. No file gives their ids: they are numbered
        /// from 7211.
        /// </summary>
        static CFrmLMESummaryReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sMetal", 7211, "Metal", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nStock", 7212, "Stock", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK, 7213, "Bid/Ask 1", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK, 7214, "Bid/Ask 2", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY3_BID_ASK, 7215, "Bid/Ask 3", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY4_BID_ASK, 7216, "Bid/Ask 4", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY5_BID_ASK, 7217, "Bid/Ask 5", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY_CLOSE, 7218, "Close", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_LME_SUMMARY_CLOSE2, 7219, "Close 2", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nNetChange", 7220, "Net Change", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_SDATE, 7221, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 7222, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7223, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7224, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmLMESummaryReport", arrColumns);
        }
    }
}
