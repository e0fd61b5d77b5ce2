using System;
using System.Data;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmLASReport
    {
        /// <summary>
        /// Target of the window's Excel delegate (DelegateOpenExcelLASReport): the first table of the data set,
        /// laid out under the grid's columns (each column's header over the table's column of its name), written
        /// through the base's data set export.
        /// </summary>
        private static void OpenExcel(string f_strTitle, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataSet f_objDataSet)
        {
            if (f_objDataSet == null || f_objDataSet.Tables.Count == 0 || f_objDataGridViewColumnCollection == null)
            {
                return;
            }
            DataTable l_objSource = f_objDataSet.Tables[0];
            DataTable l_objTable = new DataTable();
            foreach (DataGridViewColumn l_objColumn in f_objDataGridViewColumnCollection)
            {
                if (l_objColumn != null && l_objSource.Columns.Contains(l_objColumn.Name) && !l_objTable.Columns.Contains(l_objColumn.HeaderText))
                {
                    l_objTable.Columns.Add(l_objColumn.HeaderText);
                }
            }
            foreach (DataRow l_objSourceRow in l_objSource.Rows)
            {
                DataRow l_objRow = l_objTable.NewRow();
                foreach (DataGridViewColumn l_objColumn in f_objDataGridViewColumnCollection)
                {
                    if (l_objColumn != null && l_objTable.Columns.Contains(l_objColumn.HeaderText) && l_objSource.Columns.Contains(l_objColumn.Name))
                    {
                        l_objRow[l_objColumn.HeaderText] = l_objSourceRow[l_objColumn.Name];
                    }
                }
                l_objTable.Rows.Add(l_objRow);
            }
            DataSet l_objExport = new DataSet();
            l_objExport.Tables.Add(l_objTable);
            frmUIBase.OpenExcel(l_objExport, f_strTitle, f_strTitle);
        }
    }
}
