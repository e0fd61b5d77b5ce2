using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the rates it styles and charts (the
        /// index, its description, the rate sCurrencyRate and the report date sReportDate it rewrites); Key is the row's key that its
        /// chart reads. (The FIMMDA reports take their own profile, UpdateFIMMDDAColumnProfile.)
        /// </summary>
        static CFrmDebtMoneyBenchMarkRates()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sIndexName", 8431, "Index", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { "sLongDescription", 8432, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "sCurrencyRate", 8433, "Rate", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "sReportDate", 8434, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 8435, "Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDebtMoneyBenchMarkRates", arrColumns);
        }
    }
}
