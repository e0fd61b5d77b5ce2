using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncements
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are the announcements' time, symbol and caption, which its code reads back.
        /// </summary>
        static CFrmBSEAnnouncements()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "dtDateTime", 8004, "Date Time", DataGridViewContentAlignment.MiddleCenter, 140 },
                new object[] { "sSymbol", 8005, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sCaption", 8006, "Caption", DataGridViewContentAlignment.MiddleLeft, 400 }
            };
            RegisterDefaultProfile("CFrmBSEAnnouncements", arrColumns);
        }
    }
}
