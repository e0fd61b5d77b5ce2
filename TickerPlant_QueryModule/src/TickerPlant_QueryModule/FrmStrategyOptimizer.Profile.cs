using System.Windows.Forms;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them (SetAttributes,
        /// ReadWebUISettings under its Name); with none its grid, built from the profile with AutoGenerateColumns off,
        /// shows nothing. No file gives this window's profile: its columns are those of the table CalculateParameters
        /// fills, one row a pair of constants: the entry's and the exit's constants, the trades and their profit.
        /// </summary>
        static FrmStrategyOptimizer()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Buy", 1, "Buy", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "Sell", 2, "Sell", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "TotalTrades", 3, "Total Trades", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "ProfitableTrades", 4, "Profitable Trades", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "EvenTrades", 5, "Even Trades", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "LossTrades", 6, "Loss Trades", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "TotalProfit", 7, "Total Profit", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "TotalLoss", 8, "Total Loss", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "LargestProfit", 9, "Largest Profit", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "LargestLoss", 10, "Largest Loss", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "NetProfit/Loss", 11, "Net Profit/Loss", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "% Net Profit/Loss", 12, "% Net Profit/Loss", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Type", 13, "Type", DataGridViewContentAlignment.MiddleLeft, 60 }
            };
            RegisterDefaultProfile("FrmStrategyOptimizer", arrColumns);
        }
    }
}
