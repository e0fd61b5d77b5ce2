using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its code reads or hides: the symbol code first (for NCDEX and BSECOM the exchange handler renames it to the
        /// contract code), the instrument (shown as "Instrument Name"), the expiry, the statistics, the lifetime high and
        /// low (hidden for MCX), and the indicator, key and chart columns it always hides. No file gives their ids: they
        /// are numbered from 1781 (1701-1713 are the option IV window's).
        /// </summary>
        static CFrmCommodityMarketStatistics()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SSYMBOLCODE, 1781, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_SINSTRUMENT_NAME, 1782, TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_, 1783, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "nLTP", 1784, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nTradedVolume", 1785, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nOpenInterest", 1786, "Open Interest", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NLT_HIGH, 1787, "LT High", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NLT_LOW, 1788, "LT Low", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_SINDICATOR, 1789, "Indicator", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "Key", 1790, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 1791, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 1792, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityMarketStatistics", arrColumns);
        }
    }
}
