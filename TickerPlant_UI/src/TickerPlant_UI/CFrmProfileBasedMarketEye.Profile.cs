using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the table SetAttributes builds and ProcessMessage fills (the exchange, the symbol, the event's text and price, the
        /// change on the previous close, the volume, the time), with the key and chart columns the window hides and its
        /// chart and export read. No file gives their ids: they are numbered from 5041.
        /// </summary>
        static CFrmProfileBasedMarketEye()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 5041, "Exch.", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "sSymbol", 5042, "Symbol", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_SMESSAGE, 5043, "Message", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nClosePrice", 5044, "Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "PercentChange", 5045, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Volume", 5046, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "dtDateTime", 5047, "Time", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "Key", 5048, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 5049, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 5050, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmProfileBasedMarketEye", arrColumns);
        }
    }
}
