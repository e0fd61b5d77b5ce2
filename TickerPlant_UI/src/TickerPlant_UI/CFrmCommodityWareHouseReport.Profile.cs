using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityWareHouseReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the metal (the column it fills from the LME bhav copy and opens charts from), its description,
        /// opening stock and net change (which it colours), the date it hides and the chart and quote keys it hides. No
        /// file gives their ids: they are numbered from 7071.
        /// </summary>
        static CFrmCommodityWareHouseReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SSCRIP_NAME, 7071, "Metal", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION, 7072, "Description", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nOpeningStock", 7073, "Opening Stock", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nNetChange", 7074, "Net Change", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_SDATE, 7075, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "Key", 7076, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 7077, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 7078, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmCommodityWareHouseReport", arrColumns);
        }
    }
}
