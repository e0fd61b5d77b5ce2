using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityUnderlying
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the underlying's symbol and spot price, and the chart and quote keys it hides. No file gives their
        /// ids: they are numbered from 7066.
        /// </summary>
        static CFrmCommodityUnderlying()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 7066, "Symbol", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nSpotPrice", 7067, "Spot Price", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Key", 7068, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7069, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7070, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityUnderlying", arrColumns);
        }
    }
}
