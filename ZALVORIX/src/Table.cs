/*
 * Holds a table as rows in arTrow, each an ArrayList of Cell objects, plus a widths list and
 * counters that Clear resets. GetCell falls back to the shared tmpCell when there are no rows or
 * the requested row is empty.
 */
using System;
using System.Collections;

namespace ZALVORIX
{
    /// <summary>
    /// m_nCurrentRow and m_nCurrentColumn start at -1, so AddRow must come before AddCell. AddRow does not advance m_nCurrentRow, so the
    /// caller sets m_nCurrentRow.
    /// </summary>
    public class Table
    {
        public ArrayList arTrow = new ArrayList();
        public ArrayList awidth = new ArrayList();
        public Cell tmpCell = new Cell();

        public int cols;
        public int rows;
        public int m_nCurrentColumn;
        public int m_nCurrentRow;
        public int flag;
        public int intbl, trrh;

        public Table()
        {
            this.Clear();
        }

        /// <summary>
        /// Appends to the row at m_nCurrentRow and leaves m_nCurrentColumn unchanged.
        /// </summary>
        public Cell AddCell()
        {
            Cell tc = new Cell();
            ((ArrayList)arTrow[m_nCurrentRow]).Add(tc);

            return tc;
        }

        public void AddRow()
        {
            arTrow.Add(new ArrayList());
        }

        public void Clear()
        {
            arTrow.Clear();
            tmpCell.Clear();
            awidth.Clear();
            m_nCurrentRow = -1;
            m_nCurrentColumn = -1;
            flag = 0;
            intbl = 0;
            cols = 0;
            rows = 0;

            trrh = 0;
        }

        /// <summary>
        /// Indexes outside these checks go straight to ArrayList, so an out-of-range row or column
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public Cell GetCell(Int32 rr, Int32 cc)
        {
            if (arTrow.Count <= 0)
            {
                return tmpCell;
            }

            if (cc >= 0 && ((ArrayList)arTrow[rr]).Count <= 0)
            {
                return tmpCell;
            }

            return (Cell)((ArrayList)arTrow[rr])[cc];
        }
    }
}
