using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmInitialPublicOffer
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are those of the issues the data web service returns that it shows: company, issue
        /// mode and over-subscription.
        /// </summary>
        static CFrmInitialPublicOffer()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sCompanyName", 8031, "Company", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "sIssueMode", 8032, "Issue Mode", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "nOverSubscription", 8033, "Subscribed (times)", DataGridViewContentAlignment.MiddleRight, 110 }
            };
            RegisterDefaultProfile("CFrmInitialPublicOffer", arrColumns);
        }
    }
}
