using System.Windows.Forms;

namespace DalvaRix
{
    public partial class CFrmGeneralFeedReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name, when no workspace hands it a profile); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are those of the rates the data web service returns: instrument, description and
        /// rate; Key and SymbolForChart, which it hides, are the row's key and chart name that it adds to the reply and its
        /// hand-overs read from the row.
        /// </summary>
        static CFrmGeneralFeedReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sInstrument", 8156, "Instrument", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "sDescription", 8157, "Description", DataGridViewContentAlignment.MiddleLeft, 180 },
                new object[] { "nRate", 8158, "Rate", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "Key", 8159, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 8160, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmGeneralFeedReport", arrColumns);
        }
    }
}
