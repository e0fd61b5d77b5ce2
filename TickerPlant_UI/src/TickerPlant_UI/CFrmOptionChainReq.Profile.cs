using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name); UpdateColumnProfileInGridView and
        /// UpdateColumnProfileInGridViewPut build both the call and the put grid from them. No file gives this window's
        /// profile: its columns are those its rows hold (AddValuesInGrid fills the touchline's quantities, prices, IV and
        /// Greeks) and those its live updates write into the grids' cells (open interest and its change, volume change),
        /// the strike last (the window hides it once bound; the strike grid shows it). Captions are the base's display
        /// names where it has them. No file gives their ids: they are numbered from 2201.
        /// </summary>
        static CFrmOptionChainReq()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "nOpenInterest", 2201, "OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NAME_NETCHGOI, 2202, "Net Chg OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NAME_NPERCENTCHGOI, 2203, "% Chg OI", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Volume", 2204, "Volume", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NAME_NCHGVOL, 2205, "% Chg Vol", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY, 2206, CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_IV, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NDELTA, 2207, TERMINAL_COLUMN_DISPLAY_NAME_DELTA, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NGAMMA, 2208, TERMINAL_COLUMN_DISPLAY_NAME_GAMMA, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_NAME_NTHETA, 2209, TERMINAL_COLUMN_DISPLAY_NAME_THETA, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "nLTP", 2210, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestBuyQty", 2211, TERMINAL_COLUMN_DISPLAY_NAME_BIDQTY, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Bid", 2212, TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE, DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Ask", 2213, TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE, DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nBestSellQty", 2214, TERMINAL_COLUMN_DISPLAY_NAME_ASKQTY, DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_PRICE, 2215, "Underlying Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 2216, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleCenter, 70 }
            };
            RegisterDefaultProfile("CFrmOptionChainReq", arrColumns);
        }
    }
}
