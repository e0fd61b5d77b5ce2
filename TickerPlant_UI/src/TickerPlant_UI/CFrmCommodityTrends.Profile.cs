using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the symbol, company and last traded price, and the columns it shows or hides by the trend asked
        /// for (open, high, low, % change, open interest, open gap, % change in OI, description), with the chart and quote
        /// keys it hides. No file gives their ids: they are numbered from 7052.
        /// </summary>
        static CFrmCommodityTrends()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Symbol", 7052, "Symbol", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "CompanyName", 7053, "Company Name", DataGridViewContentAlignment.MiddleLeft, 160 },
                new object[] { "nLTP", 7054, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "OpenPrice", 7055, "Open", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nHighPrice", 7056, "High", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nLowPrice", 7057, "Low", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "PercentChange", 7058, "% Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nOpenInterest", 7059, "OI", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NOPEN_GAP, 7060, TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHG_OI, 7061, "% Chg OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION, 7062, "Description", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "Key", 7063, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7064, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7065, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityTrends", arrColumns);
        }
    }
}
