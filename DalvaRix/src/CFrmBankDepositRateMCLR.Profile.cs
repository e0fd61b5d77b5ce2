using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmBankDepositRateMCLR
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the bank (BankName, the column whose click opens
        /// a bank's history), the lending rates by tenor it reads (1M, 3M, with 6M and 1Y beside them) and the date they took effect
        /// (EffectiveDate); Key is the row's key.
        /// </summary>
        static CFrmBankDepositRateMCLR()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "BankName", 8461, "BankName", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "1M", 8462, "1M", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "3M", 8463, "3M", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "6M", 8464, "6M", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "1Y", 8465, "1Y", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "EffectiveDate", 8466, "EffectiveDate", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 8467, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmBankDepositRateMCLR", arrColumns);
        }
    }
}
