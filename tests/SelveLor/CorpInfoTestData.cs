using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;

namespace Tests.SelveLor
{
    // What the main program (046) hands the corporate information windows: the data web service's reply tables; and a
    // grid cell by the DataSet column it shows (the columns are the window's built-in profile).
    internal static class CorpInfoTestData
    {
        // A table of the reply: "name" or "name:type" columns (type int, long, double or bytes), then the rows.
        public static DataTable Table(DataSet f_objDataSet, string f_strName, string[] f_arrColumns, params object[][] f_arrRows)
        {
            DataTable objTable = f_objDataSet.Tables.Add(f_strName);
            foreach (string strColumn in f_arrColumns)
            {
                string[] arrParts = strColumn.Split(':');
                Type objType = arrParts.Length == 1 ? typeof(string) : arrParts[1] == "int" ? typeof(int) : arrParts[1] == "long" ? typeof(long)
                    : arrParts[1] == "double" ? typeof(double) : typeof(byte[]);
                objTable.Columns.Add(arrParts[0], objType);
            }
            foreach (object[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objTable;
        }

        public static string Cell(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            foreach (DataGridViewColumn objColumn in f_dgvGrid.Columns)
            {
                if (objColumn.DataPropertyName == f_strColumn || objColumn.Name == f_strColumn)
                    return Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[objColumn.Index].Value);
            }
            throw new ArgumentException(f_strColumn);
        }

        public static void PumpUntil(Func<bool> f_objDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static void Pump(int f_nMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(f_nMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
