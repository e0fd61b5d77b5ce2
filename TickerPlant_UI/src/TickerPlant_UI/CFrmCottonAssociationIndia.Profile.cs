using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCottonAssociationIndia
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the cotton variety's description, its rate (the value column its painting and zero-to-blank code
        /// name nCurrentIndexValue), the three change columns that code reads, and the chart and quote keys it hides. No
        /// file gives their ids: they are numbered from 7079.
        /// </summary>
        static CFrmCottonAssociationIndia()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbolDescription", 7079, "Description", DataGridViewContentAlignment.MiddleLeft, 200 },
                new object[] { "nCurrentIndexValue", 7080, "Rate", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE, 7081, "% Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, 7082, "% Chg MoM", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, 7083, "% Chg YoY", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 7084, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7085, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCottonAssociationIndia", arrColumns);
        }
    }
}
