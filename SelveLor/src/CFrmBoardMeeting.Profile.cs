using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmBoardMeeting
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are the company, the meeting date and the purpose, the cells its code reads
        /// (the symbol to jump to, symbol, date and purpose for the purpose's pop-up).
        /// </summary>
        static CFrmBoardMeeting()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8007, "Company", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "dtDateTime", 8008, "Meeting Date", DataGridViewContentAlignment.MiddleCenter, 100 },
                new object[] { "sPurposeTmp", 8009, "Purpose", DataGridViewContentAlignment.MiddleLeft, 400 }
            };
            RegisterDefaultProfile("CFrmBoardMeeting", arrColumns);
        }
    }
}
