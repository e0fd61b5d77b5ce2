using System;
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

        /// <summary>
        /// Mono raises CellDoubleClick for a double click on a cell but never CellContentDoubleClick (nothing calls its
        /// DataGridViewElement.RaiseCellContentDoubleClick), on which the news windows open a story: under Mono a double
        /// click on a cell raises it too.
        /// </summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (Type.GetType("Mono.Runtime") != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                OnCellContentDoubleClick(e);
            }
        }
    }
}
