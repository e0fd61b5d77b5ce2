using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmMandiSpotMarketReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the mandi, its source and date, the minimum, maximum and modal price with the previous ones,
        /// arrivals and units, the change, and the chart and quote keys it hides. No file gives their ids: they are
        /// numbered from 7090.
        /// </summary>
        static CFrmMandiSpotMarketReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_MANDI_NAME, 7090, TERMINAL_COLUMN_DISPLAY_NAME_MANDI_NAME, DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { TERMINAL_COLUMN_MANDI_SOURCE_NAME, 7091, "Source", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "Date", 7092, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_MANDI_MIN_PRICE, 7093, "Min Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_MANDI_MAX_PRICE, 7094, "Max Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Price", 7095, "Modal Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_MANDI_PREVIOUS_MIN_PRICE, 7096, "Prev. Min Price", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_MANDI_PREVIOUS_MAX_PRICE, 7097, "Prev. Max Price", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Arrivals", 7098, "Arrivals", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Prev. Arrivals", 7099, "Prev. Arrivals", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Units", 7100, "Units", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "NetChange", 7101, "Net Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_MANDI_PERCENT_CHANGE, 7102, "% Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Key", 7103, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7104, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7105, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmMandiSpotMarketReport", arrColumns);
        }
    }
}
