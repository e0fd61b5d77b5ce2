using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerEquityIndex
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the table SetAttributes builds and ProcessMessage fills (the exchange, the index, the event's text and price, the
        /// change on the previous close, the time), with the key and chart columns the window hides and its chart and
        /// export read. No file gives their ids: they are numbered from 5001.
        /// </summary>
        static CFrmEventTrackerEquityIndex()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 5001, "Exch.", DataGridViewContentAlignment.MiddleLeft, 60 },
                new object[] { "sIndexName", 5002, "Index", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_SMESSAGE, 5003, "Message", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nClosePrice", 5004, "Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "PercentChange", 5005, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "dtDateTime", 5006, "Time", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { "Key", 5007, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 5008, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 5009, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmEventTrackerEquityIndex", arrColumns);
        }
    }
}
