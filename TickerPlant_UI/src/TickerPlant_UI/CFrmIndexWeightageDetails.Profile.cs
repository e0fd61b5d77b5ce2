using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmIndexWeightageDetails
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's scrip
        /// and its weightage in the index, with the keys its code reads and hides (the quote key, the chart's symbol and
        /// series). Ids from 6010.
        /// </summary>
        static CFrmIndexWeightageDetails()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sSymbol", 6010, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { "nWeightage", 6011, "Weightage", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { "Key", 6012, "Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SymbolForChart", 6013, "SymbolForChart", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { "SeriesForChart", 6014, "SeriesForChart", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile("CFrmIndexWeightageDetails", arrColumns);
        }
    }
}
