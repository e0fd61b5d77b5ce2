// Stands in for the cell-formatting members of Excel's interop (Microsoft.Office.Interop.Excel) that 059's IPO issue details
// export uses: a range's alignment, wrapping, merging and per-character font, a sheet's columns, a range's border edges, and
// the enums they take. As with the other formatting of this stand-in (Worksheet.cs), each value is kept on the object it was
// set through; it does not reach the cells, and nothing is drawn.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignCenter = -4108, xlHAlignRight = -4152 }

    public enum XlVAlign { xlVAlignTop = -4160, xlVAlignCenter = -4108, xlVAlignBottom = -4107 }

    public enum XlLineStyle { xlLineStyleNone = -4142, xlContinuous = 1 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public partial class Worksheet
    {
        // All the sheet's columns.
        public Range Columns
        {
            get { return new Range(this, 1, 1, MAX_ROWS, MAX_COLUMNS); }
        }
    }

    public partial class Range
    {
        private readonly Dictionary<int, Characters> m_objCharacters = new Dictionary<int, Characters>();

        public object HorizontalAlignment { get; set; }

        public object VerticalAlignment { get; set; }

        public object WrapText { get; set; }

        public object MergeCells { get; set; }

        // Sizes the columns to their text in Excel; here there is nothing to size.
        public object AutoFit()
        {
            return true;
        }

        // The Length characters from Start (1-based) of the range's text, with their own font.
        public Characters get_Characters(object Start, object Length)
        {
            int l_nStart = System.Convert.ToInt32(Start);
            Characters l_objCharacters;
            if (!m_objCharacters.TryGetValue(l_nStart, out l_objCharacters))
            {
                l_objCharacters = new Characters();
                m_objCharacters[l_nStart] = l_objCharacters;
            }
            return l_objCharacters;
        }
    }

    public class Characters
    {
        private readonly Font m_objFont = new Font();

        public Font Font
        {
            get { return m_objFont; }
        }
    }

    public partial class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> m_objEdges = new Dictionary<XlBordersIndex, Border>();

        // The line style of all four edges.
        public object Value { get; set; }

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border l_objBorder;
                if (!m_objEdges.TryGetValue(Index, out l_objBorder))
                {
                    l_objBorder = new Border();
                    m_objEdges[Index] = l_objBorder;
                }
                return l_objBorder;
            }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }
    }
}
