using System;
using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// The grid mouse helpers of frmUIBase that the report windows call from their grids' handlers and that no
    /// piece declared: dragging a row out of the grid, and a double click on a row handed to the main program.
    /// </summary>
    public partial class frmUIBase
    {
        /// <summary>
        /// Called while the left button is held down over a grid: starts a drag of the current row, whose data is
        /// the text of its cells joined by ';' (the windows that take a drop split it on ';').
        /// </summary>
        protected void m_DgvControl_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView l_objGrid = sender as DataGridView;
            if (l_objGrid == null || l_objGrid.CurrentRow == null || (e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;
            StringBuilder l_objText = new StringBuilder();
            foreach (DataGridViewCell l_objCell in l_objGrid.CurrentRow.Cells)
            {
                if (l_objText.Length > 0)
                    l_objText.Append(';');
                l_objText.Append(Convert.ToString(l_objCell.Value));
            }
            DoDragDrop(l_objText.ToString(), DragDropEffects.Move);
        }

        /// <summary>
        /// A double click on a grid row: raises m_eventRowDoubleClick with the row's key (its Tag, as the
        /// windows that keep keys set it) and its first cell as the description.
        /// </summary>
        protected void m_DgvControl_DoubleClick(object sender, EventArgs e)
        {
            DataGridView l_objGrid = sender as DataGridView;
            if (l_objGrid == null || l_objGrid.CurrentRow == null || m_eventRowDoubleClick == null)
                return;
            DataGridViewRow l_objRow = l_objGrid.CurrentRow;
            string l_strKey = Convert.ToString(l_objRow.Tag);
            string l_strDescription = l_objRow.Cells.Count > 0 ? Convert.ToString(l_objRow.Cells[0].Value) : "";
            m_eventRowDoubleClick(l_strKey, "", l_strDescription, "");
        }
    }
}
