// Stands in for Excel's Workbook and Sheets (Microsoft.Office.Interop.Excel): only the members that 031's export
// code uses. A workbook holds its worksheets in memory; SaveAs writes the active sheet out as tab-separated text,
// as Excel's text format does, so that an export can be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public partial class Workbook : _Workbook
    {
        private readonly Application m_objApplication;
        private readonly Sheets m_objSheets;

        internal Workbook(Application f_objApplication, string f_strName, int f_nSheetCount)
        {
            m_objApplication = f_objApplication;
            Name = f_strName;
            m_objSheets = new Sheets(this);
            for (int l_nIndex = 0; l_nIndex < f_nSheetCount; l_nIndex++)
            {
                m_objSheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            ActiveSheet = m_objSheets[1];
        }

        public string Name { get; private set; }

        public Application Application
        {
            get { return m_objApplication; }
        }

        public Sheets Worksheets
        {
            get { return m_objSheets; }
        }

        public Sheets Sheets
        {
            get { return m_objSheets; }
        }

        public Worksheet ActiveSheet { get; internal set; }

        // Writes the active sheet to Filename as tab-separated text, one line a row from row 1 to the last row that
        // holds a value, each line up to its last value. A value holding a tab, a line break or a quote is quoted,
        // its quotes doubled, as Excel writes it.
        public void SaveAs(object Filename)
        {
            string l_strFileName = Convert.ToString(Filename);
            Name = Path.GetFileName(l_strFileName);
            File.WriteAllText(l_strFileName, ActiveSheet.ToText(), Encoding.UTF8);
        }

        // Closes the workbook without saving it; SaveChanges, Filename and RouteWorkbook are not read.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            m_objApplication.Workbooks.Remove(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook m_objWorkbook;
        private readonly List<Worksheet> m_objSheetList = new List<Worksheet>();
        private int m_nSheetsAdded;

        internal Sheets(Workbook f_objWorkbook)
        {
            m_objWorkbook = f_objWorkbook;
        }

        public int Count
        {
            get { return m_objSheetList.Count; }
        }

        // 1-based position, or a sheet's name.
        public Worksheet this[object Index]
        {
            get
            {
                string l_strName = Index as string;
                if (l_strName != null)
                {
                    Worksheet l_objSheet = m_objSheetList.Find(x => string.Equals(x.Name, l_strName, StringComparison.OrdinalIgnoreCase));
                    if (l_objSheet == null)
                    {
                        throw new ArgumentException("No sheet named " + l_strName);
                    }
                    return l_objSheet;
                }
                return m_objSheetList[Convert.ToInt32(Index) - 1];
            }
        }

        // Adds Count sheets (one when it is missing) named Sheet1, Sheet2 … in the order made, before the sheet
        // Before, after the sheet After, or, when neither is given, before the active sheet, and makes the last one
        // added the active sheet, as Excel does. Type is not read.
        public object Add(object Before, object After, object Count, object Type)
        {
            int l_nCount = IsMissing(Count) ? 1 : Convert.ToInt32(Count);
            Worksheet l_objNewSheet = null;
            for (int l_nIndex = 0; l_nIndex < l_nCount; l_nIndex++)
            {
                m_nSheetsAdded++;
                l_objNewSheet = new Worksheet(m_objWorkbook, "Sheet" + m_nSheetsAdded);
                int l_nPosition;
                if (!IsMissing(Before))
                {
                    l_nPosition = m_objSheetList.IndexOf((Worksheet)Before);
                }
                else if (!IsMissing(After))
                {
                    l_nPosition = m_objSheetList.IndexOf((Worksheet)After) + 1;
                }
                else if (m_objWorkbook.ActiveSheet != null)
                {
                    l_nPosition = m_objSheetList.IndexOf(m_objWorkbook.ActiveSheet);
                }
                else
                {
                    l_nPosition = m_objSheetList.Count;
                }
                m_objSheetList.Insert(l_nPosition, l_objNewSheet);
            }
            m_objWorkbook.ActiveSheet = l_objNewSheet;
            return l_objNewSheet;
        }

        public IEnumerator GetEnumerator()
        {
            return m_objSheetList.ToArray().GetEnumerator();
        }

        internal static bool IsMissing(object f_objValue)
        {
            return f_objValue == null || f_objValue is Missing;
        }
    }
}
