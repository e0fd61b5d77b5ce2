using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommoditySpotPricesReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in its
        /// Load (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those its code
        /// and data use: the commodity, its group, grade and location (the columns its filters name, captions from the
        /// base's GROUP and GRADE names) and the price. No file gives their ids: they are numbered from 7038.
        /// </summary>
        static CFrmCommoditySpotPricesReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 7038, "Commodity", DataGridViewContentAlignment.MiddleLeft, 120 },
                new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_GROUP, 7039, TERMINAL_COLUMN_DISPLAY_NAME_GROUP, DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_GRADE, 7040, TERMINAL_COLUMN_DISPLAY_NAME_GRADE, DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_LOCATION, 7041, "Location", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "nPrice", 7042, "Price", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmCommoditySpotPricesReport", arrColumns);
        }
    }
}
