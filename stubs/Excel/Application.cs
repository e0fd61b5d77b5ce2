// Stands in for Excel's Application object and its Workbooks collection (Microsoft.Office.Interop.Excel), which
// need Excel itself and COM, neither of which Mono has: only the members that 031's export code uses. The
// application opens no window and starts no process; it keeps its workbooks in memory (see Workbook.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Application
    {
        private readonly Workbooks m_objWorkbooks;

        public Application()
        {
            m_objWorkbooks = new Workbooks(this);
        }

        public Workbooks Workbooks
        {
            get { return m_objWorkbooks; }
        }

        public bool Visible { get; set; }

        public bool IgnoreRemoteRequests { get; set; }

        // Handle of Excel's main window. The stand-in opens no window, so there is none (0).
        public int Hwnd
        {
            get { return 0; }
        }

        // Computes a formula as a cell would (see Evaluate.cs for what it knows); Excel's error value on failure.
        public object _Evaluate(object Name)
        {
            return CFormulaEvaluator.Evaluate(Convert.ToString(Name));
        }

        private readonly Microsoft.Office.Core.CommandBars m_objCommandBars = new Microsoft.Office.Core.CommandBars();

        // Excel's menu and tool bars (see stubs/Office), where an add-in puts its buttons.
        public Microsoft.Office.Core.CommandBars CommandBars
        {
            get { return m_objCommandBars; }
        }

        // Closes every workbook without saving, as Quit does once DisplayAlerts is off.
        public void Quit()
        {
            m_objWorkbooks.CloseAll();
        }
    }

    // The class that "new Excel.ApplicationClass()" creates; the interop's coclass of Application.
    public class ApplicationClass : Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application m_objApplication;
        private readonly List<Workbook> m_objWorkbookList = new List<Workbook>();

        internal Workbooks(Application f_objApplication)
        {
            m_objApplication = f_objApplication;
        }

        public int Count
        {
            get { return m_objWorkbookList.Count; }
        }

        // 1-based, as in Excel.
        public Workbook this[object Index]
        {
            get { return m_objWorkbookList[Convert.ToInt32(Index) - 1]; }
        }

        // A new workbook of three empty sheets, Sheet1 to Sheet3, Excel's default for a new workbook. The template
        // argument (Type.Missing from the callers) is not read.
        public Workbook Add(object Template)
        {
            Workbook objWorkbook = new Workbook(m_objApplication, "Book" + (m_objWorkbookList.Count + 1), 3);
            m_objWorkbookList.Add(objWorkbook);
            return objWorkbook;
        }

        internal void Remove(Workbook f_objWorkbook)
        {
            m_objWorkbookList.Remove(f_objWorkbook);
        }

        internal void CloseAll()
        {
            m_objWorkbookList.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_objWorkbookList.ToArray().GetEnumerator();
        }
    }
}
