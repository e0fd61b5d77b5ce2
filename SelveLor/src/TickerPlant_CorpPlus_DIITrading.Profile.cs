using System.Windows.Forms;

namespace SelveLor
{
    public partial class TickerPlant_CorpPlus_DIITrading
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in SetAttributes
        /// (ReadWebUISettings, under its Name); with none its grid, built from the profile with AutoGenerateColumns off,
        /// shows nothing. No file gives this window's profile: its columns are each trading day of the month asked for
        /// (dtDateTime, which its callback reads) and the day's DII gross purchases, gross sales and net purchases.
        /// </summary>
        static TickerPlant_CorpPlus_DIITrading()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "dtDateTime", 8042, "Date", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "nGrossPurchase", 8043, "Gross Purchase", DataGridViewContentAlignment.MiddleRight, 110 },
                new object[] { "nGrossSales", 8044, "Gross Sales", DataGridViewContentAlignment.MiddleRight, 110 },
                new object[] { "nNetPurchaseSales", 8045, "Net Purchase / Sales", DataGridViewContentAlignment.MiddleRight, 130 }
            };
            RegisterDefaultProfile("TickerPlant_CorpPlus_DIITrading", arrColumns);
        }
    }
}
