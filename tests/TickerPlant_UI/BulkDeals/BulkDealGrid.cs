using System;
using System.Windows.Forms;

namespace Tests.SolveLia.BulkDeals
{
    internal static class BulkDealGrid
    {
        // A cell of the bulk deal windows' grid by the DataSet column it shows (its columns come from the column profile).
        public static string Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            foreach (DataGridViewColumn objColumn in f_dgvGrid.Columns)
            {
                if (objColumn.DataPropertyName == f_strColumn || objColumn.Name == f_strColumn)
                {
                    return Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[objColumn.Index].Value);
                }
            }
            throw new ArgumentException(f_strColumn);
        }
    }
}
