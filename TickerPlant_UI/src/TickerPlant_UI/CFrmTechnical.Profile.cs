using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmTechnical
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's scrip
        /// and its relative strength index, with the keys its code reads and hides (the quote key, the chart's symbol
        /// and series). Ids from 6027.
        /// </summary>
        static CFrmTechnical()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6027, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "nRSI", 6028, "RSI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6029, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6030, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6031, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmTechnical", arrColumns);
        }
    }
}
