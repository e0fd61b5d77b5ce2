using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmFIIsDerivativeTrades
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are those of the trades the data web service returns: particulars, buy contracts
        /// and amount, sell contracts, open interest.
        /// </summary>
        static CFrmFIIsDerivativeTrades()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbolDescription", 8026, "Particulars", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nBuyContracts", 8027, "Buy Contracts", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nBuyAmount", 8028, "Buy Amount", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nSellContracts", 8029, "Sell Contracts", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nOpenInterest", 8030, "Open Interest", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmFIIsDerivativeTrades", arrColumns);
        }
    }
}
