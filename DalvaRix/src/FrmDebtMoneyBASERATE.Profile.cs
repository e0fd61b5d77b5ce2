using System.Windows.Forms;

namespace DalvaRix
{
    public partial class FrmDebtMoneyBASERATE
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the rates the data web service returns: bank, base rate and the date
        /// it is effective from (the key and chart columns it adds to the grid itself).
        /// </summary>
        static FrmDebtMoneyBASERATE()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sCompanyName", 8098, "Bank", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nBPLRPercent", 8099, "Base Rate", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "dEffectiveDate", 8100, "Effective From", DataGridViewContentAlignment.MiddleCenter, 100 }
            };
            RegisterDefaultProfile("FrmDebtMoneyBASERATE", arrColumns);
        }
    }
}
