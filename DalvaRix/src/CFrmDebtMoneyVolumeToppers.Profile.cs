using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyVolumeToppers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the security's description it builds (sInstDesc), the traded volume, the
        /// instrument's name, type, market, book and settlement, and its prices and yield.
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's key and chart names that it adds to the reply and
        /// its quote, chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmDebtMoneyVolumeToppers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sInstDesc", 8140, "Security", DataGridViewContentAlignment.MiddleLeft, 260 },
                new object[] { "nTradedVolume", 8141, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sInstrumentName", 8142, "Name", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "sInstrumentValue", 8143, "Type", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "sMarketType", 8144, "Market", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "sBookIndicator", 8145, "Book", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "sSettlementIndicatorValue", 8146, "Settlement", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "nLastTradedPrice", 8147, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLastTradedYield", 8148, "LTY", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nOpenPrice", 8149, "Open", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nHighPrice", 8150, "High", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nLowPrice", 8151, "Low", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nClosePrice", 8152, "Close", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 8153, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8154, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8155, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDebtMoneyVolumeToppers", arrColumns);
        }
    }
}
