using System.Windows.Forms;

namespace TordaVia
{
    public partial class CFrmInsuranceLatestNAVReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the NAVs the data web service returns: policy, NAV and change.
        /// </summary>
        static CFrmInsuranceLatestNAVReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sPolicyName", 8161, "Policy Name", DataGridViewContentAlignment.MiddleLeft, 220 },
                new object[] { "NAV", 8162, "NAV", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nChange", 8163, "Change", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmInsuranceLatestNAVReport", arrColumns);
        }
    }
}
