using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmMarketWideOpenPosition
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under m_strFormName, its class name). No file gives this window's profile: its
        /// columns are those of the service's reply (the scrip, its market-wide position limit, its open interest and the
        /// share of the limit it holds), with the key and chart columns the window adds, hides and its chart reads. No
        /// file gives their ids: they are numbered from 5051.
        /// </summary>
        static CFrmMarketWideOpenPosition()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 5051, "Symbol", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "nMWPL", 5052, "MWPL", DataGridViewContentAlignment.MiddleRight, 110 },
                new object[] { "nOpenInterest", 5053, "Open Interest", DataGridViewContentAlignment.MiddleRight, 110 },
                new object[] { "nPercentOfLimit", 5054, "% of Limit", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 5055, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 5056, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 5057, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmMarketWideOpenPosition", arrColumns);
        }
    }
}
