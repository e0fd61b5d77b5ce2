using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmBombayMetalExchange
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: both its grids (virgin and scrap metals) take these columns: the metal's description, its rate
        /// (the value column its painting and zero-to-blank code name nCurrentIndexValue) and the three change columns that
        /// code reads. No file gives their ids: they are numbered from 7001.
        /// </summary>
        static CFrmBombayMetalExchange()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbolDescription", 7001, "Description", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nCurrentIndexValue", 7002, "Rate", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE, 7003, "% Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, 7004, "% Chg MoM", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, 7005, "% Chg YoY", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmBombayMetalExchange", arrColumns);
        }
    }
}
