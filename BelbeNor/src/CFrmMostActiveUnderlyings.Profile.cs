using System.Windows.Forms;

namespace BelbeNor
{
    public partial class CFrmMostActiveUnderlyings
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the underlying's symbol, option type (which it blanks for a future), contracts
        /// traded and open interest.
        /// </summary>
        static CFrmMostActiveUnderlyings()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 8090, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sOptionType", 8091, TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE, DataGridViewContentAlignment.MiddleCenter, 70 },
                new object[] { "nContractsTraded", 8092, "Contracts Traded", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nOpenInterest", 8093, "OI", DataGridViewContentAlignment.MiddleRight, 90 }
            };
            RegisterDefaultProfile("CFrmMostActiveUnderlyings", arrColumns);
        }
    }
}
