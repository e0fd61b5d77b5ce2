using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmFIIInvestments
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are the particulars and the day's, month's and year's equity and debt values,
        /// whose headers it then writes with the reported date; Key and SymbolForChart it adds itself.
        /// </summary>
        static CFrmFIIInvestments()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbolDescription", 8019, "Particulars", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nCurrentIndexValueEQ", 8020, "Equity", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nCurrentIndexValueDB", 8021, "Debt", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nMonthlyValueEQ", 8022, "Equity", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nMonthlyValueDB", 8023, "Debt", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nYearlyValueEQ", 8024, "Total-Equity", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nYearlyValueDB", 8025, "Total-Debt", DataGridViewContentAlignment.MiddleRight, 100 }
            };
            RegisterDefaultProfile("CFrmFIIInvestments", arrColumns);
        }
    }
}
