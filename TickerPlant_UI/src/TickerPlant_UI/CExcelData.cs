/*
 * Bundles one tabular snapshot so it can be passed on as a single object: a title, optional header
 * and footer text, and references to column and row sets. Each constructor fills one layout. The
 * layouts are a single grid, a single grid with a footer, a DataTable's column and row
 * collections, a main grid paired with a second grid, four grids, or six grids with one header per
 * grid. Fields the chosen constructor skips stay null until a property setter assigns them, so
 * readers must know which layout was used. Dispose releases nothing held here.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace TickerPlant_UI
{
    /// <summary>
    /// The class owns none of the objects it points to. Arrays, grid rows and data collections are
    /// kept as references, so edits made later through the caller's copies show up here, and
    /// disposing this object leaves them untouched.
    /// </summary>
    public class CExcelData : IDisposable
    {
        /// <summary>
        /// Assigned by every constructor, unlike any other field.
        /// </summary>
        string l_strTitle;
        /// <summary>
        /// Assigned by every constructor except the six-grid one, which takes a separate header per
        /// grid instead. With that layout this stays null unless Header is set afterwards.
        /// </summary>
        string l_strHeader;
        /// <summary>
        /// Only the constructor with a footer argument assigns this. In every other layout it is
        /// null unless set through Footer.
        /// </summary>
        string l_strFooter;

        /// <summary>
        /// Main single-grid arrays, filled by the one-grid, footer and paired constructors. The
        /// array references are kept as given, so replacing an element in the caller's array after
        /// construction changes what this object reports.
        /// </summary>
        DataGridViewColumn[] l_objDataGridViewColumnCollection;
        DataGridViewRow[] l_objDataGridViewRowCollection;

        /// <summary>
        /// DataTable-based alternative to the grid arrays, set only by the constructor that takes
        /// DataColumnCollection and DataRowCollection. These collections belong to their table, so
        /// rows added to or removed from that table later are visible here.
        /// </summary>
        DataColumnCollection l_objDataColumnCollection;
        DataRowCollection l_objDataRowCollection;

        /// <summary>
        /// Second column and row set for the paired layout. It is assigned only by the six-argument
        /// constructor or these properties, and it is held alongside the main arrays above, not in
        /// place of them.
        /// </summary>
        DataGridViewColumn[] l_objDataGridViewColumnCollectionFWDCalc;
        DataGridViewRow[] l_objDataGridViewRowCollectionFWDCalc;

        /// <summary>
        /// Numbered grid slots. Slots one to four are filled by both the four-grid and six-grid
        /// constructors; slots five and six are filled only by the six-grid constructor.
        /// </summary>
        DataGridViewColumn[] l_objFirstDataGridViewColumnCollection;
        DataGridViewRow[] l_objFirstDataGridViewRowCollection;

        DataGridViewColumn[] l_objSecondDataGridViewColumnCollection;
        DataGridViewRow[] l_objSecondDataGridViewRowCollection;

        DataGridViewColumn[] l_objThirdDataGridViewColumnCollection;
        DataGridViewRow[] l_objThirdDataGridViewRowCollection;

        DataGridViewColumn[] l_objFourthDataGridViewColumnCollection;
        DataGridViewRow[] l_objFourthDataGridViewRowCollection;

        DataGridViewColumn[] l_objFifthDataGridViewColumnCollection;
        DataGridViewRow[] l_objFifthDataGridViewRowCollection;

        DataGridViewColumn[] l_objSixthDataGridViewColumnCollection;
        DataGridViewRow[] l_objSixthDataGridViewRowCollection;

        /// <summary>
        /// Per-grid header texts, assigned together only by the six-grid constructor. The four-grid
        /// constructor leaves all six null, so a caller who wants per-grid headers with four grids
        /// has to set them through the properties afterwards.
        /// </summary>
        string l_strHeaderForFirstGridView;
        string l_strHeaderForSecondGridView;
        string l_strHeaderForThirdGridView;
        string l_strHeaderForFourthGridView;
        string l_strHeaderForFifthGridView;
        string l_strHeaderForSixthGridView;

        /// <summary>
        /// Every property here is a plain get/set pass-through with no validation and no copying.
        /// Assigning null simply replaces the stored reference.
        /// </summary>
        public DataGridViewColumn[] ExcelColumnCollection
        {
            get { return l_objDataGridViewColumnCollection; }
            set { l_objDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollection
        {
            get { return l_objDataGridViewRowCollection; }
            set { l_objDataGridViewRowCollection = value; }
        }

        public string Title
        {
            get { return l_strTitle; }
            set { l_strTitle = value; }
        }

        public string Header
        {
            get { return l_strHeader; }
            set { l_strHeader = value; }
        }

        public string Footer
        {
            get { return l_strFooter; }
            set { l_strFooter = value; }
        }

        /// <summary>
        /// The DataTable pair. It is separate from ExcelColumnCollection and ExcelRowCollection,
        /// and no constructor sets both pairs at once.
        /// </summary>
        public DataColumnCollection ColumnCollection
        {
            get { return l_objDataColumnCollection; }
            set { l_objDataColumnCollection = value; }
        }

        public DataRowCollection RowCollection
        {
            get { return l_objDataRowCollection; }
            set { l_objDataRowCollection = value; }
        }
        
        //*********For FWD_calc table*******************
        public DataGridViewColumn[] ExcelColumnCollectionFWDCalc
        {
            // No check ties this array's length or contents to ExcelColumnCollection; the two sets
            // are stored independently.
            get { return l_objDataGridViewColumnCollectionFWDCalc; }
            set { l_objDataGridViewColumnCollectionFWDCalc = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionFWDCalc
        {
            get { return l_objDataGridViewRowCollectionFWDCalc; }
            set { l_objDataGridViewRowCollectionFWDCalc = value; }
        }

        /// <summary>
        /// Each numbered slot has its own column property and row property. Setting one of them
        /// leaves the other as it was, so a slot can hold columns from one grid and rows from
        /// another.
        /// </summary>
        public DataGridViewColumn[] ExcelColumnCollectionForFirstGridView
        {
            get { return l_objFirstDataGridViewColumnCollection; }
            set { l_objFirstDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForFirstGridView
        {
            get { return l_objFirstDataGridViewRowCollection; }
            set { l_objFirstDataGridViewRowCollection = value; }
        }

        public DataGridViewColumn[] ExcelColumnCollectionForSecondGridView
        {
            get { return l_objSecondDataGridViewColumnCollection; }
            set { l_objSecondDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForSecondGridView
        {
            get { return l_objSecondDataGridViewRowCollection; }
            set { l_objSecondDataGridViewRowCollection = value; }
        }

        public DataGridViewColumn[] ExcelColumnCollectionForThirdGridView
        {
            get { return l_objThirdDataGridViewColumnCollection; }
            set { l_objThirdDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForThirdGridView
        {
            get { return l_objThirdDataGridViewRowCollection; }
            set { l_objThirdDataGridViewRowCollection = value; }
        }

        public DataGridViewColumn[] ExcelColumnCollectionForFourthGridView
        {
            get { return l_objFourthDataGridViewColumnCollection; }
            set { l_objFourthDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForFourthGridView
        {
            get { return l_objFourthDataGridViewRowCollection; }
            set { l_objFourthDataGridViewRowCollection = value; }
        }

        public DataGridViewColumn[] ExcelColumnCollectionForFifthGridView
        {
            get { return l_objFifthDataGridViewColumnCollection; }
            set { l_objFifthDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForFifthGridView
        {
            get { return l_objFifthDataGridViewRowCollection; }
            set { l_objFifthDataGridViewRowCollection = value; }
        }

        public DataGridViewColumn[] ExcelColumnCollectionForSixthGridView
        {
            get { return l_objSixthDataGridViewColumnCollection; }
            set { l_objSixthDataGridViewColumnCollection = value; }
        }

        public DataGridViewRow[] ExcelRowCollectionForSixthGridView
        {
            get { return l_objSixthDataGridViewRowCollection; }
            set { l_objSixthDataGridViewRowCollection = value; }
        }

        /// <summary>
        /// The six header properties return null unless the six-grid constructor or the setter has
        /// supplied a value.
        /// </summary>
        public string HeaderForFirstGridView
        {
            get { return l_strHeaderForFirstGridView; }
            set { l_strHeaderForFirstGridView = value; }
        }

        public string HeaderForSecondGridView
        {
            get { return l_strHeaderForSecondGridView; }
            set { l_strHeaderForSecondGridView = value; }
        }

        public string HeaderForThirdGridView
        {
            get { return l_strHeaderForThirdGridView; }
            set { l_strHeaderForThirdGridView = value; }
        }

        public string HeaderForFourthGridView
        {
            get { return l_strHeaderForFourthGridView; }
            set { l_strHeaderForFourthGridView = value; }
        }

        public string HeaderForFifthGridView
        {
            get { return l_strHeaderForFifthGridView; }
            set { l_strHeaderForFifthGridView = value; }
        }

        public string HeaderForSixthGridView
        {
            get { return l_strHeaderForSixthGridView; }
            set { l_strHeaderForSixthGridView = value; }
        }

        /// <summary>
        /// Parameter names repeat the field names, so each assignment in these constructors must go
        /// through this. Without it, the parameter would be assigned to itself and the field would
        /// stay null. This is the single-grid layout without a footer.
        /// </summary>
        public CExcelData(string l_strTitle, string l_strHeader, DataGridViewColumn[] l_objDataGridViewColumnCollection,
            DataGridViewRow[] l_objDataGridViewRowCollection)
        {
            this.l_strTitle = l_strTitle;
            this.l_strHeader = l_strHeader;

            this.l_objDataGridViewColumnCollection = l_objDataGridViewColumnCollection;
            this.l_objDataGridViewRowCollection = l_objDataGridViewRowCollection;
        }

        /// <summary>
        /// Same as the single-grid constructor plus the footer; this is the only constructor that
        /// sets Footer.
        /// </summary>
        public CExcelData(string l_strTitle, string l_strHeader, string l_strFooter, DataGridViewColumn[] l_objDataGridViewColumnCollection,
            DataGridViewRow[] l_objDataGridViewRowCollection)
        {
            this.l_strTitle = l_strTitle;
            this.l_strHeader = l_strHeader;
            this.l_strFooter = l_strFooter;

            this.l_objDataGridViewColumnCollection = l_objDataGridViewColumnCollection;
            this.l_objDataGridViewRowCollection = l_objDataGridViewRowCollection;
        }

        /// <summary>
        /// DataTable layout; all grid arrays remain null. For example, passing table.Columns and
        /// table.Rows for a table with 3 rows gives RowCollection.Count of 3 now, and a higher
        /// count if rows are added to that table later.
        /// </summary>
        public CExcelData(string l_strTitle, string l_strHeader, DataColumnCollection l_objDataColumnCollection,
            DataRowCollection l_objDataRowCollection)
        {
            this.l_strTitle = l_strTitle;
            this.l_strHeader = l_strHeader;

            this.l_objDataColumnCollection = l_objDataColumnCollection;
            this.l_objDataRowCollection = l_objDataRowCollection;
        }
        
        //*******For FWD_calc table*************
        public CExcelData(string l_strTitle, string l_strHeader, DataGridViewColumn[] l_objDataGridViewColumnCollection,
            DataGridViewRow[] l_objDataGridViewRowCollection, DataGridViewColumn[] l_objDataGridViewColumnCollectionFWDCalc,
            DataGridViewRow[] l_objDataGridViewRowCollectionFWDCalc)
        {
            // Paired layout: the main pair is assigned first and the second pair after it. The
            // numbered slots and the per-grid headers stay null.
            this.l_strTitle = l_strTitle;
            this.l_strHeader = l_strHeader;

            this.l_objDataGridViewColumnCollection = l_objDataGridViewColumnCollection;
            this.l_objDataGridViewRowCollection = l_objDataGridViewRowCollection;

            this.l_objDataGridViewColumnCollectionFWDCalc = l_objDataGridViewColumnCollectionFWDCalc;
            this.l_objDataGridViewRowCollectionFWDCalc = l_objDataGridViewRowCollectionFWDCalc;
        }

        // Constructor for 4 differnt gridview UI
        public CExcelData(string l_strTitle, string l_strHeader, DataGridViewColumn[] l_objFirstDataGridViewColumnCollection,
            DataGridViewRow[] l_objFirstDataGridViewRowCollection, DataGridViewColumn[] l_objSecondDataGridViewColumnCollection,
            DataGridViewRow[] l_objSecondDataGridViewRowCollection, DataGridViewColumn[] l_objThirdDataGridViewColumnCollection,
            DataGridViewRow[] l_objThirdDataGridViewRowCollection, DataGridViewColumn[] l_objFourthDataGridViewColumnCollection,
            DataGridViewRow[] l_objFourthDataGridViewRowCollection)
        {
            // Four-grid layout: slots one to four are filled, while slots five and six, the main
            // arrays and all per-grid headers stay null. The single Header text serves all four
            // grids.
            this.l_strTitle = l_strTitle;
            this.l_strHeader = l_strHeader;

            this.l_objFirstDataGridViewColumnCollection = l_objFirstDataGridViewColumnCollection;
            this.l_objFirstDataGridViewRowCollection = l_objFirstDataGridViewRowCollection;

            this.l_objSecondDataGridViewColumnCollection = l_objSecondDataGridViewColumnCollection;
            this.l_objSecondDataGridViewRowCollection = l_objSecondDataGridViewRowCollection;

            this.l_objThirdDataGridViewColumnCollection = l_objThirdDataGridViewColumnCollection;
            this.l_objThirdDataGridViewRowCollection = l_objThirdDataGridViewRowCollection;

            this.l_objFourthDataGridViewColumnCollection = l_objFourthDataGridViewColumnCollection;
            this.l_objFourthDataGridViewRowCollection = l_objFourthDataGridViewRowCollection;
        }

        /// <summary>
        /// Six-grid layout. It takes one header per grid instead of a shared Header, which it
        /// leaves null. Arguments come as six headers first, then column-row pairs in slot order,
        /// so swapping two pairs at the call site would pair grids with the wrong headers without
        /// any error.
        /// </summary>
        public CExcelData(string l_strTitle,
            string l_strHeaderForFirstGridView, string l_strHeaderForSecondGridView, string l_strHeaderForThirdGridView,
            string l_strHeaderForFourthGridView, string l_strHeaderForFifthGridView, string l_strHeaderForSixthGridView,
            DataGridViewColumn[] l_objFirstDataGridViewColumnCollection, DataGridViewRow[] l_objFirstDataGridViewRowCollection,
             DataGridViewColumn[] l_objSecondDataGridViewColumnCollection, DataGridViewRow[] l_objSecondDataGridViewRowCollection,
            DataGridViewColumn[] l_objThirdDataGridViewColumnCollection, DataGridViewRow[] l_objThirdDataGridViewRowCollection,
            DataGridViewColumn[] l_objFourthDataGridViewColumnCollection, DataGridViewRow[] l_objFourthDataGridViewRowCollection,
            DataGridViewColumn[] l_objFifthDataGridViewColumnCollection, DataGridViewRow[] l_objFifthDataGridViewRowCollection,
            DataGridViewColumn[] l_objSixthDataGridViewColumnCollection, DataGridViewRow[] l_objSixthDataGridViewRowCollection)
        {
            this.l_strTitle = l_strTitle;

            // Header n is meant to go with slot n below; the constructor itself does not link them
            // beyond sharing the same slot number.
            this.l_strHeaderForFirstGridView = l_strHeaderForFirstGridView;
            this.l_strHeaderForSecondGridView = l_strHeaderForSecondGridView;
            this.l_strHeaderForThirdGridView = l_strHeaderForThirdGridView;
            this.l_strHeaderForFourthGridView = l_strHeaderForFourthGridView;
            this.l_strHeaderForFifthGridView = l_strHeaderForFifthGridView;
            this.l_strHeaderForSixthGridView = l_strHeaderForSixthGridView;

            this.l_objFirstDataGridViewColumnCollection = l_objFirstDataGridViewColumnCollection;
            this.l_objFirstDataGridViewRowCollection = l_objFirstDataGridViewRowCollection;

            this.l_objSecondDataGridViewColumnCollection = l_objSecondDataGridViewColumnCollection;
            this.l_objSecondDataGridViewRowCollection = l_objSecondDataGridViewRowCollection;

            this.l_objThirdDataGridViewColumnCollection = l_objThirdDataGridViewColumnCollection;
            this.l_objThirdDataGridViewRowCollection = l_objThirdDataGridViewRowCollection;

            this.l_objFourthDataGridViewColumnCollection = l_objFourthDataGridViewColumnCollection;
            this.l_objFourthDataGridViewRowCollection = l_objFourthDataGridViewRowCollection;

            // Slots five and six are filled only here; every other constructor leaves them null.
            this.l_objFifthDataGridViewColumnCollection = l_objFifthDataGridViewColumnCollection;
            this.l_objFifthDataGridViewRowCollection = l_objFifthDataGridViewRowCollection;

            this.l_objSixthDataGridViewColumnCollection = l_objSixthDataGridViewColumnCollection;
            this.l_objSixthDataGridViewRowCollection = l_objSixthDataGridViewRowCollection;
        }

        /// <summary>
        /// Implements IDisposable so instances can sit in a using block. The referenced grids, rows
        /// and tables are left to their owners and are not released.
        /// </summary>
        public void Dispose()
        {
            // Tells the runtime not to run a finalizer for this object; the class declares none of
            // its own.
            GC.SuppressFinalize(this);
        }
    }
}
