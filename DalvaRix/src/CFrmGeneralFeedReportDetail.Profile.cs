using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmGeneralFeedReportDetail
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its form name, when no workspace hands it a profile); with none its grid, built from the profile with
        /// AutoGenerateColumns off, shows nothing. No file gives this window's profile: its columns are the source it filters by
        /// (sSource), the rate of the report it details (nRate, as CFrmGeneralFeedReport's rows) and the time it rewrites
        /// (sDisplayTime).
        /// </summary>
        static CFrmGeneralFeedReportDetail()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSource", 8441, "Source", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { "nRate", 8442, "Rate", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "sDisplayTime", 8443, "Time", DataGridViewContentAlignment.MiddleCenter, 80 }
            };
            RegisterDefaultProfile("FrmGeneralFeedReport-Details", arrColumns);
        }
    }
}
