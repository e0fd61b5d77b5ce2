using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyRBIReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the three it writes into the reply (Date, ReportName, DownloadReport), under the
        /// captions its ChechVisibility shows (it hides a column of any other caption).
        /// </summary>
        static CFrmDebtMoneyRBIReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "Date", 8107, "ReportDate", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "ReportName", 8108, "ReportName", DataGridViewContentAlignment.MiddleLeft, 280 },
                new object[] { "DownloadReport", 8109, "DownloadReport", DataGridViewContentAlignment.MiddleCenter, 100 }
            };
            RegisterDefaultProfile("CFrmDebtMoneyRBIReport", arrColumns);
        }
    }
}
