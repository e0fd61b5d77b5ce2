using System.Windows.Forms;

namespace BelbeNor
{
    public partial class CFrmDerivativesUnusualsCrashers
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the contract's (symbol, instrument, expiry, strike, option type), the volume
        /// and previous volume, the open interest, previous open interest and its change (the previous columns it shows or hides
        /// by the report's kind; open interest and its change are those it adds with the captions "OI" and "%ChgOI").
        /// Key, SymbolForChart and SeriesForChart, which it hides, are the row's touchline key and chart names that its quote,
        /// chart and time-and-sales hand-overs read from the row.
        /// </summary>
        static CFrmDerivativesUnusualsCrashers()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8062, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sInstrumentName", 8063, TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, DataGridViewContentAlignment.MiddleLeft, 80 },
                new object[] { TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, 8064, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 8065, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "sOptionType", 8066, TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE, DataGridViewContentAlignment.MiddleCenter, 70 },
                new object[] { "nTradedVolume", 8067, "Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_N_PREVIOUS_VOLUME, 8068, "Prev. Volume", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { "nOpenInterest", 8069, "OI", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NPREV_OPEN_INTEREST, 8070, "Prev. OI", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_NPERCENT_CHG_OI, 8071, "%ChgOI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 8072, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8073, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 8074, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmDerivativesUnusualsCrashers", arrColumns);
        }
    }
}
