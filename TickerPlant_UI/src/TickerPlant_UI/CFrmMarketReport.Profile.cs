using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmMarketReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the spot's description and source, bid and ask, and the chart and quote keys and commodity name it
        /// hides. No file gives their ids: they are numbered from 7106.
        /// </summary>
        static CFrmMarketReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 7106, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "sSource", 7107, "Source", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "nBid", 7108, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nAsk", 7109, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { CUIConstants.TERMINAL_COLUMN_KEY, 7110, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { CUIConstants.TERMINAL_COLUMN_SYMBOLFORCHART, 7111, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { CUIConstants.TERMINAL_COLUMN_SERIESFORCHART, 7112, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { CUIConstants.TERMINAL_COLUMN_COMMODITY_NAME, 7113, "Commodity", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmMarketReport", arrColumns);
        }
    }
}
