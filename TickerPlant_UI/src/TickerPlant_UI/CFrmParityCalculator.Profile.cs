using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those of
        /// the table its constructor builds (the base and future contracts and their prices, the parity between them, the
        /// currency and its rate); the three key columns UpdateColumnProfileInGridView adds itself. No file gives their
        /// ids: they are numbered from 5071.
        /// </summary>
        static CFrmParityCalculator()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "BaseContract", 5071, "Base Contract", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_BASE_CONTRACT_VALUE, 5072, "Base Value", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "FutureContract", 5073, "Future Contract", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE, 5074, "Future Value", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Parity/DisParity", 5075, "Parity/DisParity", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "BaseCurrency", 5076, "Currency", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "BaseCurrencyValue", 5077, "Currency Value", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmParityCalculator", arrColumns);
        }
    }
}
