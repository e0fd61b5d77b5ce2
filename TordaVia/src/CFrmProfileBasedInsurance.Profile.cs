using System.Windows.Forms;

namespace TordaVia
{
    public partial class CFrmProfileBasedInsurance
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the portfolio's policies the data web service returns: policy, NAV and
        /// change; Key and SymbolForChart, which it hides, are the row's key and chart name that its chart hand-over reads.
        /// </summary>
        static CFrmProfileBasedInsurance()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sPolicyName", 8171, "Policy Name", DataGridViewContentAlignment.MiddleLeft, 220 },
                new object[] { "NAV", 8172, "NAV", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nChange", 8173, "Change", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 8174, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8175, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmProfileBasedInsurance", arrColumns);
        }
    }
}
