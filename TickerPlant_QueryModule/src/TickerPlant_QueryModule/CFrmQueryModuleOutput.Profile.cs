using System.Windows.Forms;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load
        /// (SetAttributes: ReadWebUISettings under its Name); with none its grid, built from the profile with
        /// AutoGenerateColumns off, shows nothing. No file gives the tracker's profile: its columns are those of the rows
        /// ProcessMessage adds (exchange, time, scrip, strategy, message, prices), and the key, chart and colour columns
        /// that its chart and colour code read and hide.
        /// </summary>
        static CFrmQueryModuleOutput()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sExchange", 8301, "Exchange", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { "dtDateTime", 8302, "Time", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { "sScripName", 8303, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "sDescription", 8304, "Description", DataGridViewContentAlignment.MiddleLeft, 140 },
                new object[] { "sStrategy", 8305, "Strategy", DataGridViewContentAlignment.MiddleLeft, 100 },
                new object[] { "sMessage", 8306, "Message", DataGridViewContentAlignment.MiddleLeft, 140 },
                new object[] { "nLTP", 8307, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nNetChange", 8308, "Net Chg", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nPercentChange", 8309, "%Chg", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { "Volume", 8310, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "nOpenInterest", 8311, "OI", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 8312, "Key", DataGridViewContentAlignment.MiddleLeft, 10 },
                new object[] { "SymbolForChart", 8313, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 10 },
                new object[] { "SeriesForChart", 8314, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 10 },
                new object[] { "Color", 8315, "Color", DataGridViewContentAlignment.MiddleLeft, 10 }
            };
            RegisterDefaultProfile("CFrmQueryModuleOutput", arrColumns);
        }
    }
}
