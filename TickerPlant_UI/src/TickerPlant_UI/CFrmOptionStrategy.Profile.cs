using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategy
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the strategies' table its constructor builds (exchange, scrip, strategy and its trend, maximum profit and loss,
        /// break-evens, delta, profit/loss ratio, description), with the key the window hides and opens a strategy's
        /// details by. No file gives their ids: they are numbered from 5091.
        /// </summary>
        static CFrmOptionStrategy()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE, 5091, "Exch.", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { TERMINAL_COLUMN_SSCRIP_NAME, 5092, "Scrip", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_STRATEGY_NAME, 5093, "Strategy", DataGridViewContentAlignment.MiddleLeft, 130 },
                new object[] { TERMINAL_COLUMN_STRATEGY_TREND, 5094, "Trend", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { TERMINAL_COLUMN_STRATEGY_MAX_PROFIT, 5095, "Max Profit", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_STRATEGY_MAX_LOSS, 5096, "Max Loss", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_STRATEGY_PROFITABLE_ABOVE, 5097, "Profitable Above", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { TERMINAL_COLUMN_STRATEGY_PROFITABLE_BELOW, 5098, "Profitable Below", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { TERMINAL_COLUMN_NAME_NDELTA, 5099, "Delta", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_STRATEGY_PL_RATIO, 5100, "P/L Ratio", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Description", 5101, "Description", DataGridViewContentAlignment.MiddleLeft, 250 },
                new object[] { "Key", 5102, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmOptionStrategy", arrColumns);
        }
    }
}
