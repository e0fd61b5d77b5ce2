using System.Windows.Forms;

namespace FennoRel
{
    /// <summary>
    /// The terminal's grid: a DataGridView that the report and watch windows place wherever a
    /// grid of rows is shown. Its designer piece is DataGridViewControl.Designer.cs.
    /// </summary>
    public partial class DataGridViewControl : DataGridView
    {
        public DataGridViewControl()
            : base()
        {
        }
    }
}
