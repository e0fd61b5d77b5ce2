using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityUnusualCrashers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its code reads and shows or hides (the instrument, whose caption it swaps by exchange, the previous volume
        /// and previous open interest, the chart and quote keys), with the volume and open interest columns that the
        /// derivatives' unusuals/crashers report (021) names. No file gives their ids: they are numbered from 1901.
        /// </summary>
        static CFrmCommodityUnusualCrashers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SINSTRUMENT_NAME, 1901, TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 1902, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 1903, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "nTradedVolume", 1904, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_N_PREVIOUS_VOLUME, 1905, "Prev. Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nOpenInterest", 1906, "OI", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NPREV_OPEN_INTEREST, 1907, "Prev. OI", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHG_OI, 1908, "% Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Key", 1909, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 1910, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 1911, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityUnusualCrashers", arrColumns);
        }
    }
}
