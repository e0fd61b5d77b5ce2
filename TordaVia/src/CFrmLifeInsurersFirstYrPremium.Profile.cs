using System.Windows.Forms;

namespace TordaVia
{
    public partial class CFrmLifeInsurersFirstYrPremium
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: both its grids (public and private sector) take its columns: the insurer, the premium, the
        /// policies and the group schemes' lives covered, whose headers it then writes with the month chosen.
        /// </summary>
        static CFrmLifeInsurersFirstYrPremium()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sInsurerName", 8167, "Insurer", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nPremiumValue", 8168, "Premium", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nPolicyValue", 8169, "Policies", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nGrpSchemeValue", 8170, "Group Schemes lives covered", DataGridViewContentAlignment.MiddleRight, 120 }
            };
            RegisterDefaultProfile("CFrmLifeInsurersFirstYrPremium", arrColumns);
        }
    }
}
