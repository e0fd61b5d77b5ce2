using System.Windows.Forms;

namespace BelbeNor
{
    public partial class CFrmDerivativeMarketTurnOver
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the turnover's rows: description, number of contracts and turnover.
        /// </summary>
        static CFrmDerivativeMarketTurnOver()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 8059, "Description", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nNoOfContracts", 8060, "No. of Contracts", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nTurnOver", 8061, "Turnover", DataGridViewContentAlignment.MiddleRight, 100 }
            };
            RegisterDefaultProfile("CFrmDerivativeMarketTurnOver", arrColumns);
        }
    }
}
