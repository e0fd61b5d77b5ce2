using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmFOREXFAOMarketStatistic
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its code reads, filters on and shows or hides (the contract's symbol, instrument, expiry, strike and option
        /// type; the traded figures its grid opens charts and quotes for; the lifetime high and low it shows for MCX-SX;
        /// the key and chart columns it hides), with captions from the base's display names. No file gives their ids:
        /// they are numbered from 2031.
        /// </summary>
        static CFrmFOREXFAOMarketStatistic()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_SYMBOL, 2031, "Symbol", DataGridViewContentAlignment.MiddleLeft, 110 },
                new object[] { TERMINAL_COLUMN_SINSTRUMENT_NAME, 2032, TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 2033, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 2034, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sOptionType", 2035, TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE, DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_NNO_OF_TRADES, 2036, "No. of Trades", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_TRADED_VALUE, 2037, "Traded Value", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_AVERGAGE_TRADE_PRICE, 2038, "Avg. Trade Price", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_CLOSE_PRICE, 2039, "Close", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_OPEN_INTREST, 2040, "Open Interest", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_OPEN_INT_CHANGE, 2041, "OI Change", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NLT_HIGH, 2042, "LT High", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_NLT_LOW, 2043, "LT Low", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 2044, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 2045, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 2046, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmFOREXFAOMarketStatistic", arrColumns);
        }
    }
}
