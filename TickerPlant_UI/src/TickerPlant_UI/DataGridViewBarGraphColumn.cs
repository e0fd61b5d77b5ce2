namespace TickerPlant_UI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Grid column whose cells are drawn by DataGridViewBarGraphCell; MaxValue is the scale the
    /// bars are measured against.
    /// </summary>
    public class DataGridViewBarGraphColumn : DataGridViewColumn
    {
        // Fields and Variables 
        #region Fields And Variables

        public long MaxValue;

        #endregion

        // Constructor
        public DataGridViewBarGraphColumn()
        {
            this.CellTemplate = new DataGridViewBarGraphCell();
            this.ReadOnly = true;
        }

        public long CalcMaxValue()
        {
            // Index is the column's position in each row's Cells collection, whatever the
            // display order.
            Int32 nColIndex = Index;

            for (int i = 0; i < DataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = DataGridView.Rows[i];
                // MaxValue is never reset, so it only grows across calls; a null cell counts as 0.
                MaxValue = Math.Max(MaxValue, Convert.ToInt64(row.Cells[nColIndex].Value));
            }

            return MaxValue;
        }
    }
}
