using System.Windows.Forms;

namespace BelbeNor
{
    public partial class CFrmDerivativeAllContracts
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the contract's (symbol, instrument, expiry, strike, option type) and its traded volume.
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's touchline key and chart names that its quote,
        /// chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmDerivativeAllContracts()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8041, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sInstrumentName", 8042, TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 8043, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 8044, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sOptionType", 8045, TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE, DataGridViewContentAlignment.MiddleCenter, 70 },
                new object[] { "nTradedVolume", 8046, "Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "Key", 8047, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8048, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8049, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDerivativeAllContracts", arrColumns);
        }
    }
}
