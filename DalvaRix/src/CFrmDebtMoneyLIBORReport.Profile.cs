using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the index, its description, currency and rate, and the date it writes
        /// from the reply's nDate; Key, which it hides, is the row's key that its hand-overs read.
        /// </summary>
        static CFrmDebtMoneyLIBORReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sIndexName", 8101, "Index", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { "sLongDescription", 8102, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "sCurrencyName", 8103, "Currency", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { "sCurrencyRate", 8104, "Rate", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Date", 8105, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 8106, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDebtMoneyLIBORReport", arrColumns);
        }
    }
}
