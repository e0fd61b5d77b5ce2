using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmMFInvestments
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are the particulars and the day's, month's and year's equity and debt values,
        /// whose headers it then writes with the reported date; Key and SymbolForChart it adds itself.
        /// </summary>
        static CFrmMFInvestments()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbolDescription", 8034, "Particulars", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nCurrentIndexValueEQ", 8035, "Equity", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nCurrentIndexValueDB", 8036, "Debt", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nMonthlyValueEQ", 8037, "Equity", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nMonthlyValueDB", 8038, "Debt", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nYearlyValueEQ", 8039, "Total-Equity", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nYearlyValueDB", 8040, "Total-Debt", DataGridViewContentAlignment.MiddleRight, 100 }
            };
            RegisterDefaultProfile("CFrmMFInvestments", arrColumns);
        }
    }
}
