using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the table SetAttributes builds and ProcessMessage fills (the exchange, the contract, the event's text and price,
        /// the change on the previous close, the volume, the time), with the key and chart columns the window hides and
        /// its chart and export read. No file gives their ids: they are numbered from 5011.
        /// </summary>
        static CFrmEventTrackerFAO()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 5011, "Exch.", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "sSymbol", 5012, "Symbol", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { TERMINAL_COLUMN_SMESSAGE, 5013, "Message", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nClosePrice", 5014, "Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "PercentChange", 5015, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Volume", 5016, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "dtDateTime", 5017, "Time", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "Key", 5018, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 5019, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 5020, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmEventTrackerFAO", arrColumns);
        }
    }
}
