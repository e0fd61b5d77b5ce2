using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class FrmDhakaStockExchange
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's index,
        /// its value and change, with the keys its code reads and hides (the quote key, the chart's symbol). Ids from
        /// 6045.
        /// </summary>
        static FrmDhakaStockExchange()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "IndexName", 6045, "Index", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { TERMINAL_COLUMN_INDEX_VALUE, 6046, "Value", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_INDEX_CHANGE, 6047, "Change", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 6048, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6049, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("FrmDhakaStockExchange", arrColumns);
        }
    }
}
