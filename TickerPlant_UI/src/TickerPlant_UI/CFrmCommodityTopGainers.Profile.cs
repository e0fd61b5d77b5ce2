using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTopGainers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the symbol and expiry, the last traded price and % change, the exchange symbol and session
        /// indicator it hides, and the chart and quote keys it hides; the open interest and its % change, which each of the
        /// four reports (the OI gainers and losers by them) is served with. No file gives their ids: they are numbered from
        /// 7043 (the OI columns 7225 and 7226).
        /// </summary>
        static CFrmCommodityTopGainers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 7043, "Symbol", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "ExpiryDate", 7044, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "nLTP", 7045, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPercentChange", 7046, "% Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nOpenInterest", 7225, "OI", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPercentChangeOI", 7226, "% Chg OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 7047, "Exchange Symbol", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SESSIONINDICATOR, 7048, "Session", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "Key", 7049, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7050, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7051, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityTopGainers", arrColumns);
        }
    }
}
