using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmSectorGainers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the sector's name
        /// and its percent change (the sector code, which its code reads, it adds and hides itself). Ids from 6018.
        /// </summary>
        static CFrmSectorGainers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SECTOR_NAME, 6018, "Sector", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nPercChange", 6019, "% Chg", DataGridViewContentAlignment.MiddleRight, 70 }
            };
            RegisterDefaultProfile("CFrmSectorGainers", arrColumns);
        }
    }
}
