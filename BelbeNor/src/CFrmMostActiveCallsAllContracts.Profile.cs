using System.Windows.Forms;

namespace BelbeNor
{
    public partial class CFrmMostActiveCallsAllContracts
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the call's (symbol, expiry, strike, option type) and its contracts traded.
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's touchline key and chart names that its quote,
        /// chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmMostActiveCallsAllContracts()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8075, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 8076, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 8077, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sOptionType", 8078, TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE, DataGridViewContentAlignment.MiddleCenter, 70 },
                new object[] { "nContractsTraded", 8079, "Contracts Traded", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "Key", 8080, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8081, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8082, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmMostActiveCallsAllContracts", arrColumns);
        }
    }
}
