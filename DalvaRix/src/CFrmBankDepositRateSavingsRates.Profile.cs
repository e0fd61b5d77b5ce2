using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmBankDepositRateSavingsRates
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those its filters read from the rates (the sector,
        /// the bank sCompanyName, the balance slab sSlabDesc, the rate of interest nROI its min/max and ROI filters test) and the
        /// date the rate took effect; Key is the row's key.
        /// </summary>
        static CFrmBankDepositRateSavingsRates()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSector", 8451, "Sector", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { "sCompanyName", 8452, "BankName", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "sSlabDesc", 8453, "Balance", DataGridViewContentAlignment.MiddleLeft, 140 },
                new object[] { "nROI", 8454, "ROI(%)", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "sDate", 8455, "EffectiveDate", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 8456, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmBankDepositRateSavingsRates", arrColumns);
        }
    }
}
