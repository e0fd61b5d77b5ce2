using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmWorldCurrenciesInINR
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the currency and
        /// its bid and ask in rupees, with the quote key its code reads and hides. Ids from 6065.
        /// </summary>
        static CFrmWorldCurrenciesInINR()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "CURRENCYNAME", 6065, "Currency", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nBid", 6066, "Bid", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nAsk", 6067, "Ask", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_KEY, 6068, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmWorldCurrenciesInINR", arrColumns);
        }
    }
}
