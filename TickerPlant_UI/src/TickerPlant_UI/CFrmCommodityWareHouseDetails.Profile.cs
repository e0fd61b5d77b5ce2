using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityWareHouseDetails
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before its constructor reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code reads
        /// (the symbol it searches by, the location whose blank rows it drops) and the warehouse figures the report
        /// windows name (grade, opening stock, net change). No file gives their ids: they are numbered from 1761.
        /// </summary>
        static CFrmCommodityWareHouseDetails()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 1761, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_SLOCATION_DESCRIPTION, 1762, "Location", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { TERMINAL_COLUMN_SGRADE_DESCRIPTION, 1763, TERMINAL_COLUMN_DISPLAY_NAME_GRADE, DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_NOPENING_STOCK, 1764, "Opening Stock", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_N_NET_CHNG_C_WR, 1765, "Net Change", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmCommodityWareHouseDetails", arrColumns);
        }
    }
}
