using System.Windows.Forms;

namespace TordaVia
{
    public partial class CFrmInsuranceTopGainersLosers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the gainers and laggards the data web service returns: policy, NAV and
        /// per cent change.
        /// </summary>
        static CFrmInsuranceTopGainersLosers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sPolicyName", 8164, "Policy Name", DataGridViewContentAlignment.MiddleLeft, 220 },
                new object[] { "NAV", 8165, "NAV", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nPercChange", 8166, "% Change", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmInsuranceTopGainersLosers", arrColumns);
        }
    }
}
