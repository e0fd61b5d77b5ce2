// Stands in for the members of Excel's interop (Microsoft.Office.Interop.Excel) that the Excel add-in (045 NorbeRa)
// uses beyond 031's export: the active cell and sheet, a sheet's custom properties (where the add-in keeps its RTD
// keys), its used range, and inserting and deleting cells with the cells below moving down or up. Cells hold values
// in memory as in Worksheet.cs; a formula written through FormulaArray is kept as its text.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121,
        xlShiftToRight = -4161
    }

    public enum XlDeleteShiftDirection
    {
        xlShiftUp = -4162,
        xlShiftToLeft = -4159
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        object Parent { get; }
    }

    public partial class Application
    {
        private Range m_objActiveCell;

        public bool Interactive { get; set; } = true;

        public bool ScreenUpdating { get; set; } = true;

        // Excel is never busy editing a cell here.
        public bool Ready
        {
            get { return true; }
        }

        // The active sheet of the first workbook (null when none is open).
        public object ActiveSheet
        {
            get { return Workbooks.Count > 0 ? Workbooks[1].ActiveSheet : null; }
        }

        public Sheets Worksheets
        {
            get { return Workbooks[1].Worksheets; }
        }

        // The cell last activated on the active sheet; A1 until one is.
        public Range ActiveCell
        {
            get
            {
                Worksheet l_objSheet = (Worksheet)ActiveSheet;
                if (l_objSheet == null)
                    return null;
                if (m_objActiveCell == null || m_objActiveCell.Worksheet != l_objSheet)
                    return l_objSheet.Cells[1, 1];
                return m_objActiveCell;
            }
        }

        internal void SetActiveCell(Range f_objCell)
        {
            m_objActiveCell = f_objCell;
        }
    }

    public partial class Workbook
    {
        public object Parent
        {
            get { return m_objApplication; }
        }
    }

    public partial class Worksheet
    {
        private readonly CustomProperties m_objCustomProperties = new CustomProperties();

        object _Worksheet.Parent
        {
            get { return Parent; }
        }

        public Application Application
        {
            get { return m_objWorkbook.Application; }
        }

        public CustomProperties CustomProperties
        {
            get { return m_objCustomProperties; }
        }

        // 1-based position of the sheet in its workbook.
        public int Index
        {
            get
            {
                int l_nIndex = 1;
                foreach (Worksheet l_objSheet in m_objWorkbook.Worksheets)
                {
                    if (l_objSheet == this)
                        return l_nIndex;
                    l_nIndex++;
                }
                return 0;
            }
        }

        public Range Rows
        {
            get { return Cells.Rows; }
        }

        // From A1 to the last row and column that hold a value (A1 alone on an empty sheet).
        public Range UsedRange
        {
            get
            {
                int l_nLastRow = 1, l_nLastColumn = 1;
                foreach (long l_nKey in m_objCellValues.Keys)
                {
                    l_nLastRow = Math.Max(l_nLastRow, (int)(l_nKey / (MAX_COLUMNS + 1)));
                    l_nLastColumn = Math.Max(l_nLastColumn, (int)(l_nKey % (MAX_COLUMNS + 1)));
                }
                return new Range(this, 1, 1, l_nLastRow, l_nLastColumn);
            }
        }

        public Range get_Range(object Cell1)
        {
            return Cells[Cell1, null];
        }

        // Moves the cells of columns f_nFirstColumn..f_nLastColumn from row f_nFromRow down by f_nRows (up when
        // negative); cells moved above f_nFromRow + f_nRows (on a move up) are the deleted ones and are dropped.
        internal void ShiftRows(int f_nFromRow, int f_nFirstColumn, int f_nLastColumn, int f_nRows)
        {
            List<KeyValuePair<long, object>> l_lstMoved = new List<KeyValuePair<long, object>>();
            foreach (KeyValuePair<long, object> l_objCell in m_objCellValues)
            {
                int l_nRow = (int)(l_objCell.Key / (MAX_COLUMNS + 1));
                int l_nColumn = (int)(l_objCell.Key % (MAX_COLUMNS + 1));
                if (l_nColumn >= f_nFirstColumn && l_nColumn <= f_nLastColumn && l_nRow >= f_nFromRow + Math.Min(f_nRows, 0))
                    l_lstMoved.Add(l_objCell);
            }
            foreach (KeyValuePair<long, object> l_objCell in l_lstMoved)
                m_objCellValues.Remove(l_objCell.Key);
            foreach (KeyValuePair<long, object> l_objCell in l_lstMoved)
            {
                int l_nRow = (int)(l_objCell.Key / (MAX_COLUMNS + 1));
                int l_nColumn = (int)(l_objCell.Key % (MAX_COLUMNS + 1));
                if (l_nRow < f_nFromRow)
                    continue;
                int l_nNewRow = l_nRow + f_nRows;
                if (l_nNewRow >= 1 && l_nNewRow <= MAX_ROWS)
                    m_objCellValues[Key(l_nNewRow, l_nColumn)] = l_objCell.Value;
            }
        }
    }

    public partial class Range
    {
        private bool m_bRows;

        public Range Cells
        {
            get { return this; }
        }

        // The range counted by rows (Rows.Count).
        public Range Rows
        {
            get
            {
                Range l_objRows = new Range(m_objWorksheet, m_nFirstRow, m_nFirstColumn, m_nLastRow, m_nLastColumn);
                l_objRows.m_bRows = true;
                return l_objRows;
            }
        }

        // Cells in the range; rows when it came from Rows.
        public int Count
        {
            get
            {
                int l_nRows = m_nLastRow - m_nFirstRow + 1;
                return m_bRows ? l_nRows : l_nRows * (m_nLastColumn - m_nFirstColumn + 1);
            }
        }

        public void Activate()
        {
            m_objWorksheet.Activate();
            m_objWorksheet.Application.SetActiveCell(this);
        }

        // Writes each value of a one- or two-dimensional array into the cells from the range's top left (a row for
        // a one-dimensional array); a single value goes into every cell. RangeValueDataType is not read.
        public void set_Value(object RangeValueDataType, object value)
        {
            Array l_arrValues = value as Array;
            if (l_arrValues == null)
            {
                Value2 = value;
                return;
            }
            if (l_arrValues.Rank == 1)
            {
                int l_nColumn = m_nFirstColumn;
                foreach (object l_objValue in l_arrValues)
                    m_objWorksheet.SetValue(m_nFirstRow, l_nColumn++, l_objValue);
                return;
            }
            for (int l_nRow = 0; l_nRow < l_arrValues.GetLength(0); l_nRow++)
                for (int l_nColumn = 0; l_nColumn < l_arrValues.GetLength(1); l_nColumn++)
                    m_objWorksheet.SetValue(m_nFirstRow + l_nRow, m_nFirstColumn + l_nColumn,
                                            l_arrValues.GetValue(l_nRow + l_arrValues.GetLowerBound(0), l_nColumn + l_arrValues.GetLowerBound(1)));
        }

        // Formulas are kept as their text in the cells.
        public object FormulaArray
        {
            get { return Value2; }
            set { set_Value(null, value); }
        }

        public object Formula
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        // Empties the cells (and their formats, which the cells do not keep here).
        public object Clear()
        {
            Value2 = null;
            return true;
        }

        // Formats are kept on the range object only (see Worksheet.cs).
        public object ClearFormats()
        {
            NumberFormat = null;
            return true;
        }

        // Makes room: the cells of the range's columns from its first row move down by its row count.
        public object Insert(object Shift)
        {
            m_objWorksheet.ShiftRows(m_nFirstRow, m_nFirstColumn, m_nLastColumn, m_nLastRow - m_nFirstRow + 1);
            return true;
        }

        // Removes the range's cells; the cells below, in the same columns, move up in their place.
        public object Delete(object Shift)
        {
            m_objWorksheet.ShiftRows(m_nLastRow + 1, m_nFirstColumn, m_nLastColumn, -(m_nLastRow - m_nFirstRow + 1));
            return true;
        }
    }

    public class CustomProperty
    {
        internal CustomProperty(string f_strName, object f_objValue)
        {
            Name = f_strName;
            Value = f_objValue;
        }

        public string Name { get; private set; }

        public object Value { get; set; }

        internal CustomProperties Owner { get; set; }

        public void Delete()
        {
            Owner.Remove(this);
        }
    }

    // A sheet's custom properties, in the order added; [i] is 1-based.
    public class CustomProperties : IEnumerable
    {
        private readonly List<CustomProperty> m_lstProperties = new List<CustomProperty>();

        public int Count
        {
            get { return m_lstProperties.Count; }
        }

        public CustomProperty this[object Index]
        {
            get { return m_lstProperties[Convert.ToInt32(Index) - 1]; }
        }

        public CustomProperty Add(string Name, object Value)
        {
            CustomProperty l_objProperty = new CustomProperty(Name, Value);
            l_objProperty.Owner = this;
            m_lstProperties.Add(l_objProperty);
            return l_objProperty;
        }

        internal void Remove(CustomProperty f_objProperty)
        {
            m_lstProperties.Remove(f_objProperty);
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstProperties.GetEnumerator();
        }
    }
}
