// Stands in for Excel's Worksheet and Range, with a range's Font, Interior and Borders (Microsoft.Office.Interop.Excel):
// only the members that 031's export code uses. A worksheet keeps the value written into each cell in memory, by row
// and column; a range is a rectangle of its cells. Paste writes the clipboard's tab-separated text into the cells, as
// Excel does with text. Formatting (fonts, colours, widths, number formats) is taken and kept on the range object it
// was set through; it does not reach the cells, and nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Worksheet : _Worksheet
    {
        // Excel's sheet size since Excel 2007.
        internal const int MAX_ROWS = 1048576;
        internal const int MAX_COLUMNS = 16384;

        private readonly Workbook m_objWorkbook;
        private readonly SortedDictionary<long, object> m_objCellValues = new SortedDictionary<long, object>();

        internal Worksheet(Workbook f_objWorkbook, string f_strName)
        {
            m_objWorkbook = f_objWorkbook;
            Name = f_strName;
        }

        public string Name { get; set; }

        public Workbook Parent
        {
            get { return m_objWorkbook; }
        }

        // Every cell of the sheet; Cells[row, column] is one cell, both 1-based.
        public Range Cells
        {
            get { return new Range(this, 1, 1, MAX_ROWS, MAX_COLUMNS); }
        }

        // Range["A1"], Range["A1:C3"], Range["A1", "C3"].
        public Range Range
        {
            get { return Cells; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return Cells[Cell1, Cell2];
        }

        public void Activate()
        {
            m_objWorkbook.ActiveSheet = this;
        }

        // Writes the clipboard's text at Destination (A1 when it is missing): one sheet row a line, one cell a tab-
        // separated field. Link is not read.
        public void Paste(object Destination, object Link)
        {
            Range l_objDestination = Sheets.IsMissing(Destination) ? Cells[1, 1] : (Range)Destination;
            string l_strText = System.Windows.Forms.Clipboard.GetText();
            string[] l_strLines = l_strText.Replace("\r\n", "\n").Split('\n');
            for (int l_nLine = 0; l_nLine < l_strLines.Length; l_nLine++)
            {
                string[] l_strFields = l_strLines[l_nLine].Split('\t');
                for (int l_nField = 0; l_nField < l_strFields.Length; l_nField++)
                {
                    SetValue(l_objDestination.Row + l_nLine, l_objDestination.Column + l_nField, l_strFields[l_nField]);
                }
            }
        }

        internal object GetValue(int f_nRow, int f_nColumn)
        {
            object l_objValue;
            m_objCellValues.TryGetValue(Key(f_nRow, f_nColumn), out l_objValue);
            return l_objValue;
        }

        // An empty string, null or DBNull leaves the cell empty.
        internal void SetValue(int f_nRow, int f_nColumn, object f_objValue)
        {
            if (f_objValue == null || f_objValue is DBNull || (f_objValue is string && ((string)f_objValue).Length == 0))
            {
                m_objCellValues.Remove(Key(f_nRow, f_nColumn));
            }
            else
            {
                m_objCellValues[Key(f_nRow, f_nColumn)] = f_objValue;
            }
        }

        // The sheet as tab-separated text (see Workbook.SaveAs).
        internal string ToText()
        {
            StringBuilder l_sbText = new StringBuilder();
            int l_nRow = 1;
            int l_nColumn = 1;
            foreach (KeyValuePair<long, object> l_objCell in m_objCellValues)
            {
                int l_nCellRow = (int)(l_objCell.Key / (MAX_COLUMNS + 1));
                int l_nCellColumn = (int)(l_objCell.Key % (MAX_COLUMNS + 1));
                for (; l_nRow < l_nCellRow; l_nRow++)
                {
                    l_sbText.Append("\r\n");
                    l_nColumn = 1;
                }
                for (; l_nColumn < l_nCellColumn; l_nColumn++)
                {
                    l_sbText.Append('\t');
                }
                l_sbText.Append(ToField(l_objCell.Value));
            }
            if (m_objCellValues.Count > 0)
            {
                l_sbText.Append("\r\n");
            }
            return l_sbText.ToString();
        }

        private static string ToField(object f_objValue)
        {
            string l_strField = Convert.ToString(f_objValue, CultureInfo.InvariantCulture);
            if (l_strField.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) >= 0)
            {
                l_strField = "\"" + l_strField.Replace("\"", "\"\"") + "\"";
            }
            return l_strField;
        }

        private static long Key(int f_nRow, int f_nColumn)
        {
            return (long)f_nRow * (MAX_COLUMNS + 1) + f_nColumn;
        }
    }

    public partial class Range
    {
        private readonly Worksheet m_objWorksheet;
        private readonly int m_nFirstRow;
        private readonly int m_nFirstColumn;
        private readonly int m_nLastRow;
        private readonly int m_nLastColumn;
        private readonly Font m_objFont = new Font();
        private readonly Interior m_objInterior = new Interior();
        private readonly Borders m_objBorders = new Borders();

        internal Range(Worksheet f_objWorksheet, int f_nFirstRow, int f_nFirstColumn, int f_nLastRow, int f_nLastColumn)
        {
            if (f_nFirstRow < 1 || f_nFirstColumn < 1 || f_nLastRow > Worksheet.MAX_ROWS || f_nLastColumn > Worksheet.MAX_COLUMNS)
            {
                // Excel's answer to a cell outside the sheet (0x800A03EC).
                throw new System.Runtime.InteropServices.COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            }
            m_objWorksheet = f_objWorksheet;
            m_nFirstRow = f_nFirstRow;
            m_nFirstColumn = f_nFirstColumn;
            m_nLastRow = f_nLastRow;
            m_nLastColumn = f_nLastColumn;
        }

        public Worksheet Worksheet
        {
            get { return m_objWorksheet; }
        }

        public int Row
        {
            get { return m_nFirstRow; }
        }

        public int Column
        {
            get { return m_nFirstColumn; }
        }

        // [row, column]: the cell at that place counted from this range's first cell, both 1-based.
        // ["A1"], ["A1:C3"], ["A1", "C3"], [range1, range2]: the rectangle from the first to the second, on the sheet.
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string || RowIndex is Range)
                {
                    Range l_objFirst = RowIndex as Range ?? Address((string)RowIndex);
                    Range l_objSecond = Sheets.IsMissing(ColumnIndex) ? l_objFirst : (ColumnIndex as Range ?? Address((string)ColumnIndex));
                    return new Range(m_objWorksheet, Math.Min(l_objFirst.m_nFirstRow, l_objSecond.m_nFirstRow), Math.Min(l_objFirst.m_nFirstColumn, l_objSecond.m_nFirstColumn),
                                     Math.Max(l_objFirst.m_nLastRow, l_objSecond.m_nLastRow), Math.Max(l_objFirst.m_nLastColumn, l_objSecond.m_nLastColumn));
                }
                int l_nRow = m_nFirstRow + Convert.ToInt32(RowIndex) - 1;
                int l_nColumn = m_nFirstColumn + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(m_objWorksheet, l_nRow, l_nColumn, l_nRow, l_nColumn);
            }
        }

        // Offset[rows, columns]: this range moved down and right.
        public RangeOffset Offset
        {
            get { return new RangeOffset(this); }
        }

        public Range EntireRow
        {
            get { return new Range(m_objWorksheet, m_nFirstRow, 1, m_nLastRow, Worksheet.MAX_COLUMNS); }
        }

        public Range EntireColumn
        {
            get { return new Range(m_objWorksheet, 1, m_nFirstColumn, Worksheet.MAX_ROWS, m_nLastColumn); }
        }

        // The first cell's value on reading; on writing, the value of every cell of the range.
        public object Value2
        {
            get { return m_objWorksheet.GetValue(m_nFirstRow, m_nFirstColumn); }
            set
            {
                for (int l_nRow = m_nFirstRow; l_nRow <= m_nLastRow; l_nRow++)
                {
                    for (int l_nColumn = m_nFirstColumn; l_nColumn <= m_nLastColumn; l_nColumn++)
                    {
                        m_objWorksheet.SetValue(l_nRow, l_nColumn, value);
                    }
                }
            }
        }

        public object ColumnWidth { get; set; }

        public object NumberFormat { get; set; }

        public Font Font
        {
            get { return m_objFont; }
        }

        public Interior Interior
        {
            get { return m_objInterior; }
        }

        public Borders Borders
        {
            get { return m_objBorders; }
        }

        internal Range Moved(int f_nRows, int f_nColumns)
        {
            return new Range(m_objWorksheet, m_nFirstRow + f_nRows, m_nFirstColumn + f_nColumns, m_nLastRow + f_nRows, m_nLastColumn + f_nColumns);
        }

        private Range Address(string f_strAddress)
        {
            string[] l_strCells = f_strAddress.Split(':');
            int l_nFirstRow, l_nFirstColumn, l_nLastRow, l_nLastColumn;
            ParseCell(l_strCells[0], out l_nFirstRow, out l_nFirstColumn);
            if (l_strCells.Length > 1)
            {
                ParseCell(l_strCells[1], out l_nLastRow, out l_nLastColumn);
            }
            else
            {
                l_nLastRow = l_nFirstRow;
                l_nLastColumn = l_nFirstColumn;
            }
            return new Range(m_objWorksheet, l_nFirstRow, l_nFirstColumn, l_nLastRow, l_nLastColumn);
        }

        // "B12" (or "$B$12") → row 12, column 2.
        private static void ParseCell(string f_strCell, out int f_nRow, out int f_nColumn)
        {
            string l_strCell = f_strCell.Replace("$", "").Trim().ToUpperInvariant();
            int l_nIndex = 0;
            f_nColumn = 0;
            while (l_nIndex < l_strCell.Length && l_strCell[l_nIndex] >= 'A' && l_strCell[l_nIndex] <= 'Z')
            {
                f_nColumn = f_nColumn * 26 + (l_strCell[l_nIndex] - 'A' + 1);
                l_nIndex++;
            }
            if (l_nIndex == 0 || !int.TryParse(l_strCell.Substring(l_nIndex), NumberStyles.None, CultureInfo.InvariantCulture, out f_nRow))
            {
                throw new System.Runtime.InteropServices.COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            }
        }
    }

    public class RangeOffset
    {
        private readonly Range m_objRange;

        internal RangeOffset(Range f_objRange)
        {
            m_objRange = f_objRange;
        }

        public Range this[object RowOffset, object ColumnOffset]
        {
            get
            {
                int l_nRows = Sheets.IsMissing(RowOffset) ? 0 : Convert.ToInt32(RowOffset);
                int l_nColumns = Sheets.IsMissing(ColumnOffset) ? 0 : Convert.ToInt32(ColumnOffset);
                return m_objRange.Moved(l_nRows, l_nColumns);
            }
        }
    }

    public class Font
    {
        public object Name { get; set; }
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public partial class Borders
    {
        public object Color { get; set; }
    }
}
