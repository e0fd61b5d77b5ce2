using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketTurnOver
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the commodity (group or commodity, as the report is by), its turnover and open interest, the
        /// lifetime high and low it hides, and the chart and quote keys it hides. No file gives their ids: they are
        /// numbered from 7018.
        /// </summary>
        static CFrmCommodityMarketTurnOver()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sCommodity", 7018, "Commodity", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nTurnOver", 7019, "TurnOver", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nOpenInterest", 7020, "OI", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NLT_HIGH, 7021, "LT High", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NLT_LOW, 7022, "LT Low", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7023, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7024, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7025, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityMarketTurnOver", arrColumns);
        }
    }
}
