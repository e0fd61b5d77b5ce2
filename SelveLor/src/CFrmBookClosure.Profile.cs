using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmBookClosure
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are the company and the purpose it writes on one line (sPurposeTmp).
        /// </summary>
        static CFrmBookClosure()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8010, "Company", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "sPurposeTmp", 8011, "Purpose", DataGridViewContentAlignment.MiddleLeft, 400 }
            };
            RegisterDefaultProfile("CFrmBookClosure", arrColumns);
        }
    }
}
