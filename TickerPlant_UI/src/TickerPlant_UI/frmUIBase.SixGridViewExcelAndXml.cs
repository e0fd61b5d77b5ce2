/*
 * Exports up to six grid sections into one Excel worksheet, stacked top to bottom, and stores
 * per-form settings in XML files. OpenExcel gets a sheet from GetExcelWorkSheet, then for each
 * section writes a header line, calls FillExcelSheetColumnsForSixGridViews for the caption row and
 * FillExcelSheetRowsForSixGridViews for the data. All three share the static row cursor
 * m_nExcelRowIndex and the static Excel objects, so they must run in that order on one sheet.
 * GetCallBackForSixGridViews chains queued export requests so that only one export runs at a time.
 * Each XML writer removes the form's old element, then appends a freshly built one and saves the
 * file.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    /// <summary>
    /// frmUIBase
    /// Constructor for frmUIbase which is the common class for SnapQuote and LTP UI  window 
    /// Contain Constants names and file names
    /// Declared and initialized vatibales defined in UI module
    /// </summary>
    public partial class frmUIBase : Form
    {
        #region Constants

        #region file names
        /// <summary>
        /// Element name for each column entry written by WriteXmlDefaultColumnProfile.
        /// </summary>
        public const string TERMINAL_UIBASE_COLUMNINFO = "ColumnInfo";
        /// <summary>
        /// Element name for each piece of the key string written by WriteXmlParityConstants.
        /// </summary>
        public const string TERMINAL_UIBASE_CONSTANTS = "Constants";
        /// <summary>
        /// Serves twice: it is the root element of a new visual-settings file and the name of the
        /// grid-settings child under each form.
        /// </summary>
        public const string TERMINAL_UIBASE_VISUAL_SETTINGS = "VisualSettings";
        /// <summary>
        /// Element name for the label settings child that WriteXMLVisualSettings adds under each
        /// form.
        /// </summary>
        public const string TERMINAL_UIBASE_LABEL_VISUAL_SETTINGS = "LabelVisualSettings";
        /// <summary>
        /// Root element name used when the screener, parity and default-column files are first
        /// created.
        /// </summary>
        public const string TERMINAL_UIBASE_XML_SETTINGS_XML = "xml";

        #endregion

        // TERMINAL_FILE_NAME_UI_FUNCTIONS: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        #endregion

        #region Global Variables

        // m_nWidth: declared once, in TickerPlant_UI/frmUIBase.XmlUISettings.cs (this piece repeated it)
        // m_objExcelApplication: declared once, in frmUIBase.ExcelDelegatesAndCCILCodes.cs (this piece repeated it)
        // m_objWorkbook: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        // m_objWorkSheet: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        // m_bIsExcelInProcess: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)

        #endregion

        #region  >> Callback method for open excel functionalities

        /// <summary>
        /// GetCallBackForSixGridViews
        /// This Method will fire when OpenExcel() method exection gets completed and checks if data is available for series of processing
        /// </summary>
        /// <param name="f_objCallBackResult"></param>
        public void GetCallBackForSixGridViews(IAsyncResult f_objCallBackResult)
        {
            ((DelegateOpenExcelForSixgridViews)((System.Runtime.Remoting.Messaging.AsyncResult)f_objCallBackResult).AsyncDelegate).EndInvoke(f_objCallBackResult);
            // The queue is locked so the count test and the dequeue see the same state as any code
            // adding requests to it.
            lock (m_objExcelDataCollection)
            {
            // Runs after each export finishes. If a request is waiting, it is started with this
            // same method as its callback, so exports follow one after another rather than
            // overlapping.
            if (f_objCallBackResult.IsCompleted && (m_objExcelDataCollection.Count > 0))
            {
                // The request object is disposed as soon as BeginInvoke returns. The delegate only
                // receives the values read from it on this line.
                using (CExcelData excelDataObj = m_objExcelDataCollection.Dequeue())
                {
                    // BeginInvoke runs the next OpenExcel on a thread-pool thread. The trailing 0
                    // is the async state, and nothing reads it.
                    m_objDelegateOpenExcelForSixgridViews.BeginInvoke(excelDataObj.Title, excelDataObj.HeaderForFirstGridView, excelDataObj.HeaderForSecondGridView, excelDataObj.HeaderForThirdGridView, excelDataObj.HeaderForFourthGridView, excelDataObj.HeaderForFifthGridView, excelDataObj.HeaderForSixthGridView, excelDataObj.ExcelColumnCollectionForFirstGridView, excelDataObj.ExcelRowCollectionForFirstGridView,
                                                                      excelDataObj.ExcelColumnCollectionForSecondGridView, excelDataObj.ExcelRowCollectionForSecondGridView, excelDataObj.ExcelColumnCollectionForThirdGridView, excelDataObj.ExcelRowCollectionForThirdGridView, excelDataObj.ExcelColumnCollectionForFourthGridView, excelDataObj.ExcelRowCollectionForFourthGridView,
                                                                      excelDataObj.ExcelColumnCollectionForFifthGridView, excelDataObj.ExcelRowCollectionForFifthGridView, excelDataObj.ExcelColumnCollectionForSixthGridView, excelDataObj.ExcelRowCollectionForSixthGridView,
                                                                      new AsyncCallback(GetCallBackForSixGridViews), 0);
                }
            }
            else if (f_objCallBackResult.IsCompleted && (m_objExcelDataCollection.Count == 0))
            {
                // The in-process flag is cleared only here, once a finished export finds the queue
                // empty.
                m_bIsExcelInProcess = false;
            }
            }
        }

        #endregion

        #region >> OpenExcelForSixGridViews

        /// <summary>
        /// OpenExcel
        /// Exports requested information from Derivative's Insider to Excel workbook.
        /// </summary>
        /// <param name="f_strHeaderForFirstGridView"></param>
        /// <param name="f_strHeaderForSecondGridView"></param>
        /// <param name="f_strHeaderForThirdGridView"></param>
        /// <param name="f_strHeaderForFourthGridView"></param>
        /// <param name="f_strHeaderForFifthGridView"></param>
        /// <param name="f_strHeaderForSixthGridView"></param>
        /// <param name="f_objFirstDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objFirstDataGridViewRowCollection"></param>
        /// <param name="f_objSecondDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objSecondDataGridViewRowCollection"></param>
        /// <param name="f_objThirdDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objThirdDataGridViewRowCollection"></param>
        /// <param name="f_objFourthDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objFourthDataGridViewRowCollection"></param>
        /// <param name="f_objFifthDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objFifthDataGridViewRowCollection"></param>
        /// <param name="f_objSixthDataGridViewExcelColumnCollection"></param>
        /// <param name="f_objSixthDataGridViewRowCollection"></param>
        public static void OpenExcel(string f_strExcelTitle,
                                     string f_strHeaderForFirstGridView, string f_strHeaderForSecondGridView, string f_strHeaderForThirdGridView, string f_strHeaderForFourthGridView, string f_strHeaderForFifthGridView, string f_strHeaderForSixthGridView,
                                     DataGridViewColumn[] f_objFirstDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFirstDataGridViewRowCollection,
                                     DataGridViewColumn[] f_objSecondDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSecondDataGridViewRowCollection,
                                     DataGridViewColumn[] f_objThirdDataGridViewExcelColumnCollection, DataGridViewRow[] f_objThirdDataGridViewRowCollection,
                                     DataGridViewColumn[] f_objFourthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFourthDataGridViewRowCollection,
                                     DataGridViewColumn[] f_objFifthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFifthDataGridViewRowCollection,
                                     DataGridViewColumn[] f_objSixthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSixthDataGridViewRowCollection)
        {
            // Every failure below is logged by the outer catch, and the export stops at that
            // point. Cells already written stay on the sheet.
            try
            {
                // A -1 means no Excel application, workbook or sheet could be obtained, so nothing
                // is written.
                if (GetExcelWorkSheet(ref m_objWorkSheet) == -1)
                {
                    return;
                }

                AddExcelProperties();

                // The sheet name is built from the hour, minute, second and millisecond, each
                // zero-padded to a fixed width. At 9:05:07.040 it becomes "090507040".
                m_objWorkSheet.Name = System.DateTime.Now.ToString("HHmmssfff");
                
                
                // After the sheet rename above, the sheet no longer matches the "sheet1".."sheet3"
                // names that GetExcelWorkSheet looks for. The next export therefore gets a
                // different sheet.
                SetExcelTitle("", f_strExcelTitle);

                // Sections start on row 2. m_nExcelRowIndex is the shared cursor that the two Fill
                // methods advance. nColumnIndex stays 1, so every section header goes into column
                // A.
                m_nExcelRowIndex = 2;
                int nColumnIndex = 1;

                // A section is written only if its row array is not null and its column array is
                // not empty. A null column array throws here, and the outer catch logs it, so no
                // later section is written.
                if ((f_objFirstDataGridViewRowCollection != null) && (f_objFirstDataGridViewExcelColumnCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForFirstGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    // The header line takes one row. Example with a first section of three rows:
                    // header on row 2, captions on row 3, data on rows 4 to 6, and the cursor ends
                    // at 9, so the next header lands on row 9.
                    m_nExcelRowIndex++;
                    // Captions must be written before rows, because both use the cursor and the
                    // rows start where the captions left it.
                    FillExcelSheetColumnsForSixGridViews(f_objFirstDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForSixGridViews(f_objFirstDataGridViewRowCollection, f_objFirstDataGridViewExcelColumnCollection);
                }

                // The second section begins where the first one's two-row gap ended. It follows
                // the same header, caption and data steps.
                if ((f_objSecondDataGridViewRowCollection != null) && (f_objSecondDataGridViewExcelColumnCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForSecondGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForSixGridViews(f_objSecondDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForSixGridViews(f_objSecondDataGridViewRowCollection, f_objSecondDataGridViewExcelColumnCollection);
                }

                // The third section follows the same pattern, starting at the current cursor.
                if ((f_objThirdDataGridViewRowCollection != null) && (f_objThirdDataGridViewExcelColumnCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForThirdGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    // The header row is counted before the captions, so the caption row sits right
                    // under the header.
                    m_nExcelRowIndex++;
                    // Each section writes a column-caption row before its data.
                    FillExcelSheetColumnsForSixGridViews(f_objThirdDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForSixGridViews(f_objThirdDataGridViewRowCollection, f_objThirdDataGridViewExcelColumnCollection);
                }

                // The fourth section follows the same null and empty tests as the first three.
                if ((f_objFourthDataGridViewRowCollection != null) && (f_objFourthDataGridViewExcelColumnCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForFourthGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForSixGridViews(f_objFourthDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForSixGridViews(f_objFourthDataGridViewRowCollection, f_objFourthDataGridViewExcelColumnCollection);
                }

                // Only this section also tests the column array for null. A null array skips the
                // section quietly instead of ending the export.
                if ((f_objFifthDataGridViewRowCollection != null) && (f_objFifthDataGridViewExcelColumnCollection != null) && (f_objFifthDataGridViewExcelColumnCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForFifthGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForSixGridViews(f_objFifthDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForSixGridViews(f_objFifthDataGridViewRowCollection, f_objFifthDataGridViewExcelColumnCollection);
                }

                // The sixth section is tested on its row count rather than its column count.
                if ((f_objSixthDataGridViewRowCollection != null) && (f_objSixthDataGridViewRowCollection.Length > 0))
                {
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Value2 = "" + f_strHeaderForSixthGridView;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Bold = false;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).Font.Size = 10;
                    (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndex] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    m_nExcelRowIndex++;
                    // With a null column array, both Fill calls throw inside their own try blocks
                    // and are swallowed. The header stays written with nothing under it.
                    FillExcelSheetColumnsForSixGridViews(f_objSixthDataGridViewExcelColumnCollection);
                    // The footer below depends on the cursor this call leaves behind.
                    FillExcelSheetRowsForSixGridViews(f_objSixthDataGridViewRowCollection, f_objSixthDataGridViewExcelColumnCollection);
                }
                (m_objWorkSheet.Cells[1, 1] as Excel.Range).EntireColumn.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                (m_objWorkSheet.Cells[1, 1] as Excel.Range).EntireColumn.Font.Color = ColorTranslator.ToOle(Color.Red);

                // Two footer text lines go one and two rows below the cursor. For example, if the
                // last data row is 6, the cursor is 9 and the footer lands on rows 10 and 11.
                // Column A was coloured just before this, so the footer also shows yellow and red.
                string strOutputEchoString = "Version  9.0.1.0";
                (m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1] as Excel.Range).Value2 = strOutputEchoString;
                (m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1] as Excel.Range).Value2 = "LorvaDex Ltd";
                
            }
            catch (Exception f_objException)
            {
                // Errors are logged and never rethrown, so the async callback's EndInvoke does not
                // see them.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", f_objException.Message, (short)ESeverity.eSeverityFatal);
            }
        }

        #endregion >> End of OpenExcel

        #region >> FillExcelSheetColumnsForSixGridViews

        /// <summary>
        /// //This function set the headers for excel
        /// </summary>
        /// <param name="f_objDataGridViewColumnCollection"></param>
        private static void FillExcelSheetColumnsForSixGridViews(DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // The flag is declared before the label so that jumping back does not reset it. This
            // limits the retry to one.
            bool bRetried = false;
        // The label sits outside the try block because C# does not allow a goto into a try block.
        RetryExport:
            try
            {
                // Two indexes are kept: one for the source array position, and one for the next
                // free Excel column.
                int nColumnIndex = 0;
                int nColumnIndexForHiddenDataGrid = 1;
                
                // Columns are written in array order. That order must match the cell order used
                // later by FillExcelSheetRowsForSixGridViews.
                for (nColumnIndex = 0; nColumnIndex < f_objDataGridViewColumnCollection.Length; nColumnIndex++)
                {
                    // Hidden columns are skipped without leaving a gap. With columns A visible, B
                    // hidden and C visible, A goes to column 1 and C to column 2.
                    if (f_objDataGridViewColumnCollection[nColumnIndex].Visible)
                    {
                        (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndexForHiddenDataGrid] as Excel.Range).Value2 = (f_objDataGridViewColumnCollection[nColumnIndex].HeaderText.Trim());
                        (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndexForHiddenDataGrid] as Excel.Range).ColumnWidth = 20;
                        (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndexForHiddenDataGrid] as Excel.Range).Font.Bold = false;
                        // The Excel column advances only for visible columns, so the captions line
                        // up with the compacted data.
                        nColumnIndexForHiddenDataGrid++;
                    }
                }

                (m_objWorkSheet.Cells[m_nExcelRowIndex, 1] as Excel.Range).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                (m_objWorkSheet.Cells[m_nExcelRowIndex, 1] as Excel.Range).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                // The cursor moves past the caption row only after the whole row succeeds, so a
                // retry rewrites the same row. Any other exception is swallowed, and the cursor
                // stays put.
                m_nExcelRowIndex++;

            }
            catch (Exception f_objException)
            {
                // while cellsaving all cells must be unlocked, if not it throws Exception
                if (f_objException is ExternalException && ((ExternalException)f_objException).ErrorCode == -2146777998 && !bRetried)
                {
                    // On this error code the whole caption row is written again, once.
                    bRetried = true;
                    goto RetryExport;
                }
            }
        }

        #endregion

        #region >> FillExcelSheetRowsForSixGridViews

        /// <summary>
        /// //This function fills the active market data into excel sheet
        /// </summary> 
        /// <param name="f_objDataGridViewRowCollection"></param>
        /// <param name="f_objDataGridViewColumnCollection"></param>
        private static void FillExcelSheetRowsForSixGridViews(DataGridViewRow[] f_objDataGridViewRowCollection, DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // The start row is set before the try block, because the catch reads it and C#
            // requires the variable to be assigned there.
            int nInitialRowIndex = m_nExcelRowIndex;
            // Declared outside the retry loop so that only one retry happens.
            bool bRetried = false;
        // Target of the single retry jump from the catch.
        RetryExport:
            try
            {
                // The grid's column position, used both to test visibility and as the cell index
                // within each row.
                int nColumnIndexCurrentGrid;

                // The next free Excel column. It restarts at 1 for every row, so hidden columns
                // leave no gaps.
                int nColumnIndexForHiddenDataGrid;

                // On a retry this sets the same start row again, because the catch has already
                // moved the cursor back to it.
                nInitialRowIndex = m_nExcelRowIndex;

                // The loop runs once per source row. The source row is the cursor minus the start
                // row, so row k of the array goes to Excel row start + k. An empty array writes
                // nothing.
                while (m_nExcelRowIndex < (f_objDataGridViewRowCollection.Length + nInitialRowIndex))
                {
                    // Each Excel row restarts at the first grid column and at Excel column 1.
                    nColumnIndexCurrentGrid = 0;
                    nColumnIndexForHiddenDataGrid = 1;
                    // The column array position is used as the cell index into the row, so the
                    // array must list the columns in the row's cell order.
                    for (nColumnIndexCurrentGrid = 0; nColumnIndexCurrentGrid < f_objDataGridViewColumnCollection.Length; nColumnIndexCurrentGrid++)
                    {
                        // The visibility test matches the caption writer, so each value sits under
                        // its caption.
                        if (f_objDataGridViewColumnCollection[nColumnIndexCurrentGrid].Visible)
                        {
                            (m_objWorkSheet.Cells[m_nExcelRowIndex, nColumnIndexForHiddenDataGrid] as Excel.Range).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nInitialRowIndex].Cells[nColumnIndexCurrentGrid].Value;
                            // The column advances only after a visible cell is written.
                            nColumnIndexForHiddenDataGrid++;
                        }
                    }
                    // One Excel row per source row.
                    m_nExcelRowIndex++;
                }

                // Leaves two blank rows before the next section's header.
                m_nExcelRowIndex = m_nExcelRowIndex + 2;
            }
            catch (Exception f_objException)
            {
                // while cellsaving all cells must be unlocked, if not it throws Exception
                if (f_objException is ExternalException && ((ExternalException)f_objException).ErrorCode == -2146777998 && !bRetried)
                {
                    // On the one retry the index is moved back to the section's start row, so every row is
                    // written again in its own place.
                    bRetried = true;
                    // Resetting to the start row makes the retry overwrite rows already written
                    // instead of appending after them.
                    m_nExcelRowIndex = nInitialRowIndex;
                    goto RetryExport;
                }
            }

        }

        #endregion

        #region >> GetExcelWorkSheet

        /// <summary>
        /// //This function creates an excel work sheet to load the data
        /// </summary>
        /// <param name="l_objWorkSheet"></param>
        /// <returns></returns>
        protected static short GetExcelWorkSheet(ref Excel.Worksheet l_objWorkSheet)
        {
            
            // Set when an unused default-named sheet is found, so no new sheet needs adding.
            bool IsNewSheetExists;
            
            try
            {
                // Excel is started only on the first call. Later calls reuse the static
                // application, so every export goes into the same Excel instance.
                if (m_objExcelApplication == null)
                {
                    // The id returned here is then passed by reference, together with Excel's main
                    // window handle, to the next call.
                    m_nProcessID = InitializeExcelApplication();

                    // The window handle is cast from Hwnd to an IntPtr.
                    CCommonFunctions.GetWindowThreadProcessIdApplication((IntPtr)m_objExcelApplication.Hwnd, ref m_nProcessID);
                    // Opening Excel is logged at fatal severity, the same level used for the real
                    // failures in this file.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "New Excel() Opened", m_strFormName, (short)ESeverity.eSeverityFatal);   
                }

                // Set on every call, so Excel shows again even if the user has hidden it.
                m_objExcelApplication.Visible = true;

                // The cached workbook counts as open only if it is still in Excel's Workbooks
                // collection, for example after the user has closed it.
                m_bExcelOpen = false;
                // Each open workbook is compared with the cached m_objWorkbook.
                foreach (Excel.Workbook workbookItem in m_objExcelApplication.Workbooks)
                {
                    if(workbookItem == m_objWorkbook)
                    {
                        m_bExcelOpen = true;
                    }
                }
                
                // A new workbook is added when none is open, none is cached, or the cached one is
                // no longer in the collection.
                if (m_objExcelApplication.Workbooks.Count == 0 || m_objWorkbook == null || !m_bExcelOpen)
                {
                    // The new workbook becomes the cached one for later exports.
                    m_objWorkbook = m_objExcelApplication.Workbooks.Add(Type.Missing);
                    // The sheet count starts at 1 for a fresh workbook.
                    m_nWorkSheetCount = 1;
                    m_bExcelOpen = true;
                }
                
                // Reset on each call, so a sheet found on an earlier call does not count.
                IsNewSheetExists = false;
                // Looks for a default-named sheet that has not been renamed yet. OpenExcel renames
                // the sheet it writes to, which uses it up.
                foreach (Excel.Worksheet l_objSheet in m_objWorkbook.Worksheets)
                {
                    // The name is compared in lower case, so "Sheet1" and "SHEET1" both match.
                    // Only the first match is taken.
                    if (l_objSheet.Name.ToLower() == "sheet1" || l_objSheet.Name.ToLower() == "sheet2" || l_objSheet.Name.ToLower() == "sheet3")
                    {
                        l_objWorkSheet = l_objSheet;
                        IsNewSheetExists = true;
                        break;
                    }
                }
                
                // If every default sheet has been renamed, one more sheet is added.
                if (!IsNewSheetExists)
                {
                    // All four arguments are Type.Missing, so Excel adds the sheet with its own
                    // default placement and name.
                    m_objWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // m_nWorkSheetCount is set to the workbook's sheet count after the add.
                    m_nWorkSheetCount = m_objWorkbook.Worksheets.Count;
                    
                    // Takes the first sheet, in workbook order, whose lower-case name contains
                    // "sheet". If none does, the ref argument keeps whatever sheet it held before.
                    foreach (Excel.Worksheet l_objSheet in m_objWorkbook.Worksheets)
                    {
                        if (l_objSheet.Name.ToLower().Contains("sheet"))
                        {
                            l_objWorkSheet = l_objSheet;
                            break;
                        }

                    }
                }
                
                // A return of 0 means the ref argument holds the sheet to write to.
                return 0;
            }
            catch (Exception f_objException)
            {
                // Any COM or interop failure is logged and turned into -1, which callers test for.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetExcelWorkSheet()", f_objException.Message, (short)ESeverity.eSeverityFatal);
                // -1 is the failure code callers compare against.
                return -1;
            }
        }

        #endregion

        #region >> GetNewWorkbookExcelWorkSheet

        //This function creates an excel work sheet to load the data
        /// <summary>
        /// //This function creates an excel work sheet to load the data
        /// </summary>
        /// <param name="l_objWorkSheet"></param>
        /// <returns></returns>
        protected short GetNewWorkbookExcelWorkSheet(ref Excel.Worksheet l_objWorkSheet)
        {
            // Unlike GetExcelWorkSheet, this always opens a new workbook and never looks for a
            // free sheet.
            try
            {
                // Excel is started the same way as in GetExcelWorkSheet, on first use only.
                if (m_objExcelApplication == null)
                {
                    m_nProcessID = InitializeExcelApplication();

                    CCommonFunctions.GetWindowThreadProcessIdApplication((IntPtr)m_objExcelApplication.Hwnd, ref m_nProcessID);
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "New Excel() Opened", m_strFormName, (short)ESeverity.eSeverityFatal);
                }
                // Makes the shared Excel instance visible before the workbook is added.
                m_objExcelApplication.Visible = true;

                // If the first Add fails, it is tried once more. A second failure goes to the
                // outer catch and returns -1.
                try
                {
                    // The new workbook replaces the cached one, so later GetExcelWorkSheet calls
                    // use it too.
                    m_objWorkbook = m_objExcelApplication.Workbooks.Add(Type.Missing);
                }
                catch (Exception)
                {
                    m_objWorkbook = m_objExcelApplication.Workbooks.Add(Type.Missing);

                }

                // Sheets is 1-based, so this is the new workbook's first sheet. m_nWorkSheetCount
                // is not changed here.
                l_objWorkSheet = (Excel.Worksheet)m_objWorkbook.Sheets[1];

                // 0 means the ref argument holds the new workbook's first sheet.
                return 0;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetNewWorkbookExcelWorkSheet()", f_objException.Message, (short)ESeverity.eSeverityFatal);
                // -1 reports the failure after it has been logged.
                return -1;
            }
        }

        /// <summary>
        /// WriteXMLVisualSettings
        /// This function writes  the visual settings made by user to a XML file 
        /// </summary>
        /// <param name="f_strFormName"></param>
        /// <param name="f_objVisualSetting"></param>
        /// <returns></returns>
        public short WriteXMLVisualSettings(string f_strFormName, CVisualSettingStructure f_objVisualSetting)
        {
            // Any exception, including a file that does not parse, returns -1.
            try
            {
                // This document is loaded later, after the old entry has been removed and the file
                // saved.
                XmlDocument l_objDocument = new XmlDocument();
                l_objDocument.XmlResolver = null;
                // An existing file has its entry for this form removed first. A new file is
                // created holding only an empty VisualSettings root.
                if (File.Exists(m_strVisualSettingFilePath))
                {
                    XmlDocument l_objDocumentOriginal = new XmlDocument();
                    l_objDocumentOriginal.XmlResolver = null;
                    l_objDocumentOriginal.LoadXml(File.ReadAllText(m_strVisualSettingFilePath));
                    if (l_objDocumentOriginal.HasChildNodes)
                    {
                        // GetElementsByTagName searches at every depth, and only the first match
                        // is removed. A duplicate entry would stay.
                        XmlNodeList l_objNodeList = l_objDocumentOriginal.GetElementsByTagName(f_strFormName);
                        if (l_objNodeList.Count > 0)
                        {
                            l_objNodeList[0].ParentNode.RemoveChild(l_objNodeList[0]);
                        }

                    }
                    // The removal is saved before the new entry is built. A failure further down
                    // leaves the file with no entry for this form.
                    l_objDocumentOriginal.Save(m_strVisualSettingFilePath);

                }
                else
                {
                    // A null encoding makes XmlTextWriter write UTF-8.
                    XmlWriter l_objWriter = new XmlTextWriter(m_strVisualSettingFilePath, null);
                    l_objWriter.WriteStartElement(TERMINAL_UIBASE_VISUAL_SETTINGS);
                    l_objWriter.WriteEndElement();
                    l_objWriter.Close();
                }

                // The file is read back in full, so the new entry goes under whatever root element
                // the file has.
                l_objDocument.LoadXml(File.ReadAllText(m_strVisualSettingFilePath));

                // The form name becomes the element name, so it must be a valid XML name, or
                // CreateNode throws.
                XmlNode l_objDocumentNode = l_objDocument.CreateNode(XmlNodeType.Element, f_strFormName, string.Empty);

                XmlNode l_objDGVSettingsNode = l_objDocument.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_VISUAL_SETTINGS, string.Empty);
                // Fields are joined with '|' and nothing is escaped. Colours are written as ARGB
                // integers, so opaque white is -1. This text is replaced further down before the
                // save.
                l_objDGVSettingsNode.InnerText = f_objVisualSetting.m_stColorEvenColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_stColorOddColor.ToArgb().ToString() + '|' +
                                                 f_objVisualSetting.m_stColorForeColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_strFontName + '|' + f_objVisualSetting.m_nFontSize.ToString() + '|' +
                                                 ((int)f_objVisualSetting.m_nFontStyle).ToString() + '|' + ((int)f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines).ToString() + '|' +
                                                 (f_objVisualSetting.m_stGridColor.ToArgb()).ToString();

                // Appended here, then appended again further down. The second append moves the
                // node to the end, after the label settings.
                l_objDocumentNode.AppendChild(l_objDGVSettingsNode);

                XmlNode l_objLabelVisualSettingsNode = l_objDocument.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_LABEL_VISUAL_SETTINGS, string.Empty);
                // Empty label colours, font name and size get default values before they are
                // written.
                if (f_objVisualSetting.m_stLblBackColor.IsEmpty)
                {
                    f_objVisualSetting.m_stLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSetting.m_stLblForeColor.IsEmpty)
                {
                    f_objVisualSetting.m_stLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSetting.m_strLblFontName == null || f_objVisualSetting.m_strLblFontName == "")
                {
                    f_objVisualSetting.m_strLblFontName = "Tahoma";
                }
                // A size of 0 becomes 12.
                if (f_objVisualSetting.m_nLblFontSize == 0)
                {
                    f_objVisualSetting.m_nLblFontSize = Convert.ToSingle("12");
                }
                // The label settings have five fields: back colour, fore colour, font name, size
                // and style.
                l_objLabelVisualSettingsNode.InnerText = f_objVisualSetting.m_stLblBackColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_stLblForeColor.ToArgb().ToString() + '|'
                    + f_objVisualSetting.m_strLblFontName + '|' + f_objVisualSetting.m_nLblFontSize.ToString() + '|' + ((int)f_objVisualSetting.m_nLblFontStyle).ToString();

                l_objDocumentNode.AppendChild(l_objLabelVisualSettingsNode);

                // These forms store twelve fields, with the up-tick and down-tick colours inserted
                // before the two column colours. All other forms store ten.
                if (f_strFormName == "CFrmFWDRateCalculator" || f_strFormName == "CFrmCrossCurrencyMatrix" || f_strFormName == "CFrmParityCalculator" ||
                    f_strFormName == "CFrmLMEReport" || f_strFormName == "CFrmLMEReport24HrsBrokersQuote" || f_strFormName == "CFrmLMEReport24HrsInterofficeComposite" || f_strFormName == "CFrmLMEReportMorningEvaluation" || f_strFormName == "CFrmLMEReportEveningEvaluation" || f_strFormName == "CFrmLMEReportRing" || 
                    f_strFormName == "CFrmIntradayBlockDeals" || f_strFormName == "CFrmFAOBulkDeal" || f_strFormName == "CFrmEventTracker" || f_strFormName == "CFrmEventTrackerFAO" || f_strFormName == "CFrmEventTrackerEquityIndex" ||
                    f_strFormName == "CFrmCommodityWareHouseReport" || f_strFormName == "CFrmTimeSales" || f_strFormName == "CFrmGetQuotes" ||
                    f_strFormName == "CFrmOnlineBulkDeal" || f_strFormName == "CFrmProfileBasedMarketEye" || f_strFormName== "CFrmWorldIndices" || f_strFormName== "CFrmKeyIndices")
                {
                    // Twelve '|'-separated fields.
                    l_objDGVSettingsNode.InnerText = f_objVisualSetting.m_stColorEvenColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_stColorOddColor.ToArgb().ToString() + '|' +
                                                     f_objVisualSetting.m_stColorForeColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_strFontName + '|' + f_objVisualSetting.m_nFontSize.ToString() + '|' +
                                                     ((int)f_objVisualSetting.m_nFontStyle).ToString() + '|' + ((int)f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines).ToString() + '|' +
                                                     (f_objVisualSetting.m_stGridColor.ToArgb()).ToString() + '|' + f_objVisualSetting.m_stColorUpTick.ToArgb().ToString() + '|' + f_objVisualSetting.m_stColorDownTick.ToArgb().ToString() + '|' + f_objVisualSetting.m_objColumnForeColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_objColumnBackColor.ToArgb().ToString();
                }
                else
                {
                    // Ten '|'-separated fields, without the tick colours.
                    l_objDGVSettingsNode.InnerText = f_objVisualSetting.m_stColorEvenColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_stColorOddColor.ToArgb().ToString() + '|' +
                                                     f_objVisualSetting.m_stColorForeColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_strFontName + '|' + f_objVisualSetting.m_nFontSize.ToString() + '|' +
                                                     ((int)f_objVisualSetting.m_nFontStyle).ToString() + '|' + ((int)f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines).ToString() + '|' +
                                                     (f_objVisualSetting.m_stGridColor.ToArgb()).ToString() + '|' + f_objVisualSetting.m_objColumnForeColor.ToArgb().ToString() + '|' + f_objVisualSetting.m_objColumnBackColor.ToArgb().ToString();
                }
                
                // Because the node is already a child, this moves it after the label node. The
                // saved order is LabelVisualSettings, then VisualSettings.
                l_objDocumentNode.AppendChild(l_objDGVSettingsNode);

                // The form element goes last under the root, replacing the one removed earlier.
                l_objDocument.DocumentElement.AppendChild(l_objDocumentNode);
                l_objDocument.Save(m_strVisualSettingFilePath);
            }
            catch (Exception)
            {
                // -1 covers any failure above, including one that happens after the old entry was
                // already removed.
                return -1;
            }
            // Returns 0 on success and -1 when the save fails.
            return 0;
        }

        /// <summary>
        /// WriteXmlScreenerCorpInfo
        /// </summary>
        /// <param name="f_strFormName"></param>
        /// <param name="f_objQueryHashTable"></param>
        /// <returns></returns>
        public short WriteXmlScreenerCorpInfo(string f_strFormName, Hashtable f_objQueryHashTable)
        {

            // Nothing is caught here, so a missing directory, bad XML or an invalid key reaches
            // the caller.
            XmlDocument l_objDocument = new XmlDocument();
            l_objDocument.XmlResolver = null;
            // Uses the same remove-then-append pattern as the visual settings, keyed by the form
            // name, in the screener file.
            if (File.Exists(m_strScreenerCorpInfoFilePath))
            {
                XmlDocument l_objDocumentOriginal = new XmlDocument();
                l_objDocumentOriginal.XmlResolver = null;
                l_objDocumentOriginal.LoadXml(File.ReadAllText(m_strScreenerCorpInfoFilePath));
                if (l_objDocumentOriginal.HasChildNodes)
                {
                    // Only the first element with this name, at any depth, is removed.
                    XmlNodeList l_objNodeList = l_objDocumentOriginal.GetElementsByTagName(f_strFormName);
                    if (l_objNodeList.Count > 0)
                    {
                        l_objNodeList[0].ParentNode.RemoveChild(l_objNodeList[0]);
                    }

                }
                // The file is saved without the old entry before the new one is added.
                l_objDocumentOriginal.Save(m_strScreenerCorpInfoFilePath);

            }
            else
            {
                // A new file starts with an empty "xml" root.
                XmlWriter l_objWriter = new XmlTextWriter(m_strScreenerCorpInfoFilePath, null);
                l_objWriter.WriteStartElement(TERMINAL_UIBASE_XML_SETTINGS_XML);
                l_objWriter.WriteEndElement();
                l_objWriter.Close();
            }

            // Reloaded from disk, so it reflects the removal just saved.
            l_objDocument.LoadXml(File.ReadAllText(m_strScreenerCorpInfoFilePath));

            // One element per form holds all of its saved pairs.
            XmlNode l_objDocumentNode = l_objDocument.CreateNode(XmlNodeType.Element, f_strFormName, string.Empty);
            XmlNode l_objSecIDAndConstantNode;

            // Each key becomes an element name and its value the element text, both converted with
            // Convert.ToString. A key that is not a valid XML name makes CreateNode throw. The
            // elements follow the Hashtable's enumeration order.
            foreach (object l_objSymbol in f_objQueryHashTable.Keys)
            {
                l_objSecIDAndConstantNode = l_objDocument.CreateNode(XmlNodeType.Element, Convert.ToString(l_objSymbol), string.Empty);
                l_objSecIDAndConstantNode.InnerText = Convert.ToString(f_objQueryHashTable[l_objSymbol]);
                l_objDocumentNode.AppendChild(l_objSecIDAndConstantNode);
            }

            // Replaces the removed entry at the end of the root.
            l_objDocument.DocumentElement.AppendChild(l_objDocumentNode);
            l_objDocument.Save(m_strScreenerCorpInfoFilePath);

            // The only return value. Failures surface as exceptions.
            return 0;
        }

        /// <summary>
        /// ReadXmlScreenerCorpInfo
        /// </summary>
        /// <param name="f_strFormName"></param>
        /// <param name="f_objQueryHashTable"></param>
        /// <returns></returns>
        public short ReadXmlScreenerCorpInfo(string f_strFormName, ref Hashtable f_objQueryHashTable)
        {
            // With no file, the table is left as it was and 0 is returned.
            if (!File.Exists(m_strScreenerCorpInfoFilePath))
            {
                return 0;
            }
            XmlDocument l_objDocument = new XmlDocument();
            l_objDocument.XmlResolver = null;

            // A file that does not parse throws to the caller.
            l_objDocument.LoadXml(File.ReadAllText(m_strScreenerCorpInfoFilePath));

            if (l_objDocument.HasChildNodes)
            {
                // Only the first element with the form's name is read.
                XmlNodeList l_objForms = l_objDocument.GetElementsByTagName(f_strFormName);
                if (l_objForms.Count > 0)
                {
                    XmlNode l_objSecIDAndConstantNodeList = l_objForms[0];
                    string l_strSymbolAndConstantKey;
                    // Each child element gives one pair: the element name as key, its text as
                    // value. Values come back as strings whatever type was written.
                    if (l_objSecIDAndConstantNodeList.HasChildNodes)
                    {
                        foreach (XmlNode l_objSecIDAndConstantsNode in l_objSecIDAndConstantNodeList.ChildNodes)
                        {
                            l_strSymbolAndConstantKey = l_objSecIDAndConstantsNode.Name;
                            // Keys already in the table are kept, so the caller's entries win over
                            // the file's. Duplicate child names add only once.
                            if (!f_objQueryHashTable.ContainsKey(l_strSymbolAndConstantKey))
                            {
                                f_objQueryHashTable.Add(l_strSymbolAndConstantKey, l_objSecIDAndConstantsNode.InnerText);
                            }
                        }
                    }
                }
            }

            // 0 is returned whether or not anything was found.
            return 0;
        }
        

        /// <summary>
        /// WriteXmlParityConstants
        /// </summary>
        /// <param name="f_strFormName"></param>
        /// <param name="f_strConstantsKey"></param>
        /// <returns></returns>
        public short WriteXmlParityConstants(string f_strFormName, string f_strConstantsKey)
        {
            // Nothing is caught here, so errors reach the caller.
            XmlDocument l_objDocument = new XmlDocument();
            l_objDocument.XmlResolver = null;
            // Removes this form's first element from the parity constants file, or creates the
            // file with an "xml" root.
            if (File.Exists(m_strParityCalculatorConstantsFilePath))
            {
                XmlDocument l_objDocumentOriginal = new XmlDocument();
                l_objDocumentOriginal.XmlResolver = null;
                l_objDocumentOriginal.LoadXml(File.ReadAllText(m_strParityCalculatorConstantsFilePath));
                if (l_objDocumentOriginal.HasChildNodes)
                {
                    XmlNodeList l_objNodeList = l_objDocumentOriginal.GetElementsByTagName(f_strFormName);
                    if (l_objNodeList.Count > 0)
                    {
                        l_objNodeList[0].ParentNode.RemoveChild(l_objNodeList[0]);
                    }

                }
                // The removal is saved before the new entry is written.
                l_objDocumentOriginal.Save(m_strParityCalculatorConstantsFilePath);

            }
            else
            {
                XmlWriter l_objWriter = new XmlTextWriter(m_strParityCalculatorConstantsFilePath, null);
                l_objWriter.WriteStartElement(TERMINAL_UIBASE_XML_SETTINGS_XML);
                l_objWriter.WriteEndElement();
                l_objWriter.Close();
            }

            // Reloaded after the removal or the file creation.
            l_objDocument.LoadXml(File.ReadAllText(m_strParityCalculatorConstantsFilePath));

            XmlNode l_objDocumentNode = l_objDocument.CreateNode(XmlNodeType.Element, f_strFormName, string.Empty);
            XmlNode l_objConstantsNode;
            // The key is split on '|', and each piece becomes one Constants element, in order. An
            // empty string gives one empty element, and "a||b" gives three, the middle one empty.
            string[] l_strSymbolAndLragSizeString = f_strConstantsKey.Split('|');
            int index = 0;
            for (index = 0; index < l_strSymbolAndLragSizeString.Length; index++)
            {
                l_objConstantsNode = l_objDocument.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_CONSTANTS, string.Empty);
                l_objConstantsNode.InnerText = l_strSymbolAndLragSizeString[index];
                l_objDocumentNode.AppendChild(l_objConstantsNode);
            }

            // The form element is appended to the root and saved.
            l_objDocument.DocumentElement.AppendChild(l_objDocumentNode);
            l_objDocument.Save(m_strParityCalculatorConstantsFilePath);
            return 0;
        }

        /// <summary>
        ///  WriteXmlDefaultColumnProfile
        /// </summary>
        /// <param name="f_strNodeName"></param>
        /// <param name="f_objColumnInfo"></param>
        /// <returns></returns>
        public short WriteXmlDefaultColumnProfile(string f_strNodeName, CUIColumnInfo f_objColumnInfo)
        {
            // Any failure returns -1, including one after the old node was already removed and
            // saved.
            try
            {
                XmlDocument l_objDocument = new XmlDocument();
                l_objDocument.XmlResolver = null;
                CUIColumnInfo l_objColumnInfo = f_objColumnInfo;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are written. A
                // count larger than the array throws, and -1 is returned.
                int l_nTotalColumns = l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                int index = 0;

                // Uses the same remove-then-append pattern, keyed by the node name, in the
                // default-columns file.
                if (File.Exists(m_strSetAsDefaultColumnsFilePath))
                {
                    XmlDocument for_ColumnsOriginal = new XmlDocument();
                    for_ColumnsOriginal.XmlResolver = null;
                    for_ColumnsOriginal.LoadXml(File.ReadAllText(m_strSetAsDefaultColumnsFilePath));
                    if (for_ColumnsOriginal.HasChildNodes)
                    {
                        // Only the first element with this name, at any depth, is removed.
                        XmlNodeList l_objNodeList = for_ColumnsOriginal.GetElementsByTagName(f_strNodeName);
                        if (l_objNodeList.Count > 0)
                        {
                            l_objNodeList[0].ParentNode.RemoveChild(l_objNodeList[0]);
                        }

                    }
                    // The trimmed file is saved before the new node is built.
                    for_ColumnsOriginal.Save(m_strSetAsDefaultColumnsFilePath);

                }
                else
                {
                    XmlWriter l_objWriter = new XmlTextWriter(m_strSetAsDefaultColumnsFilePath, null);
                    l_objWriter.WriteStartElement(TERMINAL_UIBASE_XML_SETTINGS_XML);
                    l_objWriter.WriteEndElement();
                    l_objWriter.Close();
                }

                // The new node goes under the reloaded root.
                l_objDocument.LoadXml(File.ReadAllText(m_strSetAsDefaultColumnsFilePath));

                XmlNode l_objDocumentNode = l_objDocument.CreateNode(XmlNodeType.Element, f_strNodeName, string.Empty);
                XmlNode l_objDGVSettingsNode;

                
                // Writes one ColumnInfo element per selected column, in array order.
                for (index = 0; index < l_nTotalColumns; index++)
                {
                    l_objDGVSettingsNode = l_objDocument.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_COLUMNINFO, string.Empty);
                    // Seven '|'-separated fields: id, name, display name, a literal "~", width,
                    // sort and alignment. The two name fields come from RemoveTrailingNullChar
                    // applied to the stored byte fields.
                    l_objDGVSettingsNode.InnerText = l_objColumnInfo.m_objColumnAttr[index].m_nColoumnId.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objColumnInfo.m_objColumnAttr[index].m_btName) + '|' +
                                                     CCommonFunctions.RemoveTrailingNullChar(l_objColumnInfo.m_objColumnAttr[index].m_btDisplayName) + '|' + "~" + '|' +
                                                     (l_objColumnInfo.m_objColumnAttr[index].m_nWidth).ToString() + '|' +
                                                     (l_objColumnInfo.m_objColumnAttr[index].m_nColumnSort).ToString() + '|' + (l_objColumnInfo.m_objColumnAttr[index].m_Alignment).ToString();

                    l_objDocumentNode.AppendChild(l_objDGVSettingsNode);
                }

                // Appended last under the root, then the whole file is saved.
                l_objDocument.DocumentElement.AppendChild(l_objDocumentNode);
                l_objDocument.Save(m_strSetAsDefaultColumnsFilePath);
                return 0;
            }
            catch (Exception)
            {
                // -1 reports any failure. The caller can't tell at which step it happened.
                return -1;
            }
            
        }
        #endregion

           
    }
}
