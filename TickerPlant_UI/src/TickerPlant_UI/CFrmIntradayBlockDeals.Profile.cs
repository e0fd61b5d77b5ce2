using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the deals' table (the service's reply and the rows ProcessMessage adds: exchange, symbol, buy/sell, price, change,
        /// quantity, value in crore, average, time), captions as the other bulk deal windows give them, with the key and
        /// chart columns the window hides and its chart and export read. No file gives their ids: numbered from 5021.
        /// </summary>
        static CFrmIntradayBlockDeals()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE, 5021, "Exch.", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "sSymbol", 5022, "Symbol", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_BUY_SELL_INDICATOR, 5023, "B/S", DataGridViewContentAlignment.MiddleCenter, 40 },
                new object[] { "nLastTradedPrice", 5024, "LTP", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "%Change", 5025, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NDIFF_VOLUME, 5026, "D.Vol", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NTRADED_VALUE, 5027, "Value (Cr.)", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nAverage", 5028, TERMINAL_COLUMN_DISPLAY_NAME_DAVGPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "dtDateTime", 5029, "Time", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "Key", 5030, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 5031, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 5032, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmIntradayBlockDeals", arrColumns);
        }
    }
}
