using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name); both the legs' grid and the what-if grid take them. No file
        /// gives this window's profile: its columns are those of the legs' table its constructor builds (scrip, strike,
        /// expiry, call or put, buy or sell, premium, quantity, cost, the greeks). No file gives their ids: they are
        /// numbered from 5111.
        /// </summary>
        static CFrmOptionStrategyDetails()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SSCRIP_NAME, 5111, "Scrip", DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 5112, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 5113, "Expiry", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_CALL_PUT, 5114, "Call/Put", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { TERMINAL_COLUMN_SACTIONNAME, 5115, "Action", DataGridViewContentAlignment.MiddleCenter, 60 },
                new object[] { TERMINAL_COLUMN_PREMIUM, 5116, "Premium", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_QTY, 5117, "Qty", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_TOTAL_COST, 5118, "Total Cost", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NAME_NDELTA, 5119, "Delta", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NGAMMA, 5120, "Gamma", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NTHETA, 5121, "Theta", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NVEGA, 5122, "Vega", DataGridViewContentAlignment.MiddleRight, 60 }
            };
            RegisterDefaultProfile("CFrmOptionStrategyDetails", arrColumns);
        }
    }
}
