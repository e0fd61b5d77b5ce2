using System.Windows.Forms;

namespace BelbeNor
{
    public partial class FrmPutCallRatio
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before it reads them in its load (ReadWebUISettings,
        /// under its Name; the field chooser offers them too); with none its grid, built from the profile with AutoGenerateColumns
        /// off, shows nothing. No file gives this window's profile: its columns are the group's description (the underlying a double click opens), the put and call
        /// volumes and their ratio.
        /// </summary>
        static FrmPutCallRatio()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "sDescription", 8094, "Description", DataGridViewContentAlignment.MiddleLeft, 150 },
                new object[] { "nPutVolume", 8095, "Put Volume", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nCallVolume", 8096, "Call Volume", DataGridViewContentAlignment.MiddleRight, 100 },
                new object[] { "nRatio", 8097, "Ratio", DataGridViewContentAlignment.MiddleRight, 70 }
            };
            RegisterDefaultProfile("FrmPutCallRatio", arrColumns);
        }
    }
}
