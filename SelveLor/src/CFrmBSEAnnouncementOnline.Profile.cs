using System.Windows.Forms;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncementOnline
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name); with none its grid, built from the profile with AutoGenerateColumns off, shows nothing. No file gives
        /// this window's profile: its columns are those of the announcements table it builds (CreateAndAddDataTable) that it shows:
        /// the time, the symbol and the caption. Ids from 8001.
        /// </summary>
        static CFrmBSEAnnouncementOnline()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "dtDateTime", 8001, "Date Time", DataGridViewContentAlignment.MiddleCenter, 140 },
                new object[] { "sSymbol", 8002, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sCaption", 8003, "Caption", DataGridViewContentAlignment.MiddleLeft, 400 }
            };
            RegisterDefaultProfile("CFrmBSEAnnouncementOnline", arrColumns);
        }
    }
}
