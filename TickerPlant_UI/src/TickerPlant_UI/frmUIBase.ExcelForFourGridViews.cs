/*
 * Writes several grids, one below another, into one shared Excel worksheet from a background
 * thread. The public Set methods copy each grid's columns and rows. Under a lock on the shared
 * m_objExcelDataCollection queue, they then start the matching export delegate with BeginInvoke or
 * queue the request behind a running export. GetCallBackForFourGridViews either starts the next
 * queued request or clears m_bIsExcelInProcess. The four-grid OpenExcel stacks each grid as a
 * caption, header and data rows, all driven by m_nExcelRowIndex, then adds notes chosen by
 * m_strExportToExcelTitle. The cross-currency helpers write a matrix at fixed rows instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class frmUIBase : Form
    {
        #region Cls_FileNames_UI_FunctionsAndConstants
        // TERMINAL_FILE_NAME_UI_FUNCTIONS: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        #endregion Cls_FileNames_UI_FunctionsAndConstants

        #region Cls_GlobalVariables
        /// <summary>
        /// These statics are shared by every form derived from this class, so all forms use one
        /// Excel instance and one target sheet.
        /// </summary>
        // m_objExcelApplication: declared once, in frmUIBase.ExcelDelegatesAndCCILCodes.cs (this piece repeated it)
        // m_objWorkSheet: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        // m_bIsExcelInProcess: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        public static bool m_bIsExcelInProcessFourGridViews = false;
        #endregion Cls_GlobalVariables
        /// <summary>
        /// Takes a snapshot of four grids and either starts the Excel export at once or queues it
        /// behind a running one. All exceptions are logged.
        /// </summary>
        public void SetExcelDataForProcessForFourDataGridView(DataGridView f_dgvFirstDataGridViewToExport, DataGridView f_dgvSecondDataGridViewToExport, DataGridView f_dgvThirdDataGridViewToExport, DataGridView f_dgvFourthDataGridViewToExport, string f_strExcelTitle, string f_strHeader)
        {
            try
            {
                #region Assign Formname
                // Records the caption of the requesting form before the grids are read.
                m_strFormName = this.Text;
                #endregion Assign Formname
                #region Initialize Arrays From DataGridViews
                // Each grid yields a column array filled with CopyTo and a row array sized from
                // RowCount, which includes the new-row placeholder when AllowUserToAddRows is on.
                // Only references are copied, so the export reads the live row and column objects.
                DataGridViewColumn[] objFirstDataGridViewExcelColumnCollection;
                objFirstDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvFirstDataGridViewToExport.ColumnCount];
                f_dgvFirstDataGridViewToExport.Columns.CopyTo(objFirstDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objDataGridViewRowCollection = new DataGridViewRow[f_dgvFirstDataGridViewToExport.RowCount];

                DataGridViewColumn[] objSecondDataGridViewExcelColumnCollection;
                objSecondDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvSecondDataGridViewToExport.ColumnCount];
                f_dgvSecondDataGridViewToExport.Columns.CopyTo(objSecondDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objSecondDataGridViewRowCollection = new DataGridViewRow[f_dgvSecondDataGridViewToExport.RowCount];

                DataGridViewColumn[] objThirdDataGridViewExcelColumnCollection;
                objThirdDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvThirdDataGridViewToExport.ColumnCount];
                f_dgvThirdDataGridViewToExport.Columns.CopyTo(objThirdDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objThirdDataGridViewRowCollection = new DataGridViewRow[f_dgvThirdDataGridViewToExport.RowCount];

                DataGridViewColumn[] objFourthDataGridViewExcelColumnCollection;
                objFourthDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvFourthDataGridViewToExport.ColumnCount];
                f_dgvFourthDataGridViewToExport.Columns.CopyTo(objFourthDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objFourthDataGridViewRowCollection = new DataGridViewRow[f_dgvFourthDataGridViewToExport.RowCount];
                // One index variable serves all four loops; each loop restarts it at 0 and copies
                // the grid's row i into element i.
                int index = 0;
                for (index = 0; index < objDataGridViewRowCollection.Length; index++)
                {
                    objDataGridViewRowCollection[index] = f_dgvFirstDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objSecondDataGridViewRowCollection.Length; index++)
                {
                    objSecondDataGridViewRowCollection[index] = f_dgvSecondDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objThirdDataGridViewRowCollection.Length; index++)
                {
                    objThirdDataGridViewRowCollection[index] = f_dgvThirdDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objFourthDataGridViewRowCollection.Length; index++)
                {
                    objFourthDataGridViewRowCollection[index] = f_dgvFourthDataGridViewToExport.Rows[index];
                }
                #endregion Initialize Arrays From DataGridViews
                // A delegate bound to a static method such as OpenExcel has a null Target, so this
                // branch rebuilds the delegate and resets m_bExcelOpen whenever the stored one
                // points at a static method. The DelegateOpenExcelForFourgridViews signature
                // selects the OpenExcel overload taking a title, a header and four column/row
                // array pairs.
                if (m_objDelegateOpenExcelForFourgridViews.Target == null)
                {
                    m_objDelegateOpenExcelForFourgridViews = new DelegateOpenExcelForFourgridViews(OpenExcel);
                    m_bExcelOpen = false;
                }
                // GetCallBackForFourGridViews and the other export paths take this same lock.
                // Start-or-queue here therefore cannot interleave with a callback draining the
                // queue.
                lock (m_objExcelDataCollection)
                {
                if (m_objExcelDataCollection.Count == 0)
                {
                    // Start at once only when nothing is queued and no export is running.
                    // Otherwise the request goes to the queue below,
                    // so exports stay in arrival order.
                    if (!m_bIsExcelInProcess)
                    {
                        // The request goes into the queue and is taken straight back out, leaving
                        // the queue empty.
                        m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader,
                                                                       objFirstDataGridViewExcelColumnCollection, objDataGridViewRowCollection,
                                                                       objSecondDataGridViewExcelColumnCollection, objSecondDataGridViewRowCollection,
                                                                       objThirdDataGridViewExcelColumnCollection, objThirdDataGridViewRowCollection,
                                                                       objFourthDataGridViewExcelColumnCollection, objFourthDataGridViewRowCollection));

                        using (CExcelData objData = m_objExcelDataCollection.Dequeue())
                        {
                            // Runs OpenExcel on a thread-pool thread. GetCallBackForFourGridViews
                            // is called when it returns; the state object 0 is not used.
                            m_objDelegateOpenExcelForFourgridViews.BeginInvoke(objData.Title, objData.Header,
                                                                       objData.ExcelColumnCollectionForFirstGridView, objData.ExcelRowCollectionForFirstGridView,
                                                                       objData.ExcelColumnCollectionForSecondGridView, objData.ExcelRowCollectionForSecondGridView,
                                                                       objData.ExcelColumnCollectionForThirdGridView, objData.ExcelRowCollectionForThirdGridView,
                                                                       objData.ExcelColumnCollectionForFourthGridView, objData.ExcelRowCollectionForFourthGridView,
                                                                       new AsyncCallback(GetCallBackForFourGridViews), 0);
                            // Set while the lock is still held, so the callback, which locks
                            // first, sees it set before it can clear it.
                            m_bIsExcelInProcess = true;
                            // Returning skips the enqueue below, so the started request is not
                            // queued a second time. The using block disposes the CExcelData and
                            // the lock is released on the way out.
                            return;
                        }
                    }
                }
                // Reached when requests are already queued or an export is running. The request is
                // queued only while the flag is set; with queued requests and the flag clear, this
                // call neither starts nor queues it.
                if (m_bIsExcelInProcess)
                {
                    m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader,
                                                                 objFirstDataGridViewExcelColumnCollection, objDataGridViewRowCollection,
                                                                 objSecondDataGridViewExcelColumnCollection, objSecondDataGridViewRowCollection,
                                                                 objThirdDataGridViewExcelColumnCollection, objThirdDataGridViewRowCollection,
                                                                 objFourthDataGridViewExcelColumnCollection, objFourthDataGridViewRowCollection));
                }
                }
            }
            catch (Exception e)
            {
                // Logged at critical priority. A failure before the lock leaves the export neither
                // started nor queued.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetExcelDataForProcessForFourDataGridView()", e.Message, CGlobalVariables.enumLogPriority.Critical);
            }
        }

        /// <summary>
        /// Runs on the worker thread after OpenExcel returns. EndInvoke, reached through the
        /// AsyncDelegate of the AsyncResult, finishes the asynchronous call. Then, under the lock,
        /// it starts one queued request with this same callback, so exports run one at a time in
        /// queue order. Inside an AsyncCallback the result is already complete, so only the queue
        /// count decides the branch.
        /// </summary>
        public void GetCallBackForFourGridViews(IAsyncResult f_objCallBackResult)
        {
            ((DelegateOpenExcelForFourgridViews)((AsyncResult)f_objCallBackResult).AsyncDelegate).EndInvoke(f_objCallBackResult);
            lock (m_objExcelDataCollection)
            {
            if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count > 0)
            {
                using (CExcelData objData = m_objExcelDataCollection.Dequeue())
                {
                    // Starts the next request on a thread-pool thread while m_bIsExcelInProcess
                    // stays true.
                    m_objDelegateOpenExcelForFourgridViews.BeginInvoke(objData.Title, objData.Header,
                                                                       objData.ExcelColumnCollectionForFirstGridView, objData.ExcelRowCollectionForFirstGridView,
                                                                       objData.ExcelColumnCollectionForSecondGridView, objData.ExcelRowCollectionForSecondGridView,
                                                                       objData.ExcelColumnCollectionForThirdGridView, objData.ExcelRowCollectionForThirdGridView,
                                                                       objData.ExcelColumnCollectionForFourthGridView, objData.ExcelRowCollectionForFourthGridView,
                                                                       new AsyncCallback(GetCallBackForFourGridViews), 0);
                }
            }
            else if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count == 0)
            {
                // Cleared only under the lock and only once the queue is empty.
                m_bIsExcelInProcess = false;
            }
            }
        }
        /// <summary>
        /// Stacks up to four grids top to bottom on the sheet returned by GetExcelWorkSheet.
        /// m_nExcelRowIndex starts at 4, and every caption, header and data row moves it down, so
        /// each grid begins where the previous one ended. Skipped grids use no rows.
        /// </summary>
        public static void OpenExcel(string f_strExcelTitle, string f_strHeader,
                                   DataGridViewColumn[] f_objFirstDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFirstDataGridViewRowCollection,
                                   DataGridViewColumn[] f_objSecondDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSecondDataGridViewRowCollection,
                                   DataGridViewColumn[] f_objThirdDataGridViewExcelColumnCollection, DataGridViewRow[] f_objThirdDataGridViewRowCollection,
                                   DataGridViewColumn[] f_objFourthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFourthDataGridViewRowCollection)
        {
            try
            {
                // On -1 no worksheet is available and nothing is written; the completion callback
                // still runs.
                if (GetExcelWorkSheet(ref m_objWorkSheet) == -1)
                {
                    return;
                }
                AddExcelProperties();
                // The sheet name joins hours, minutes, seconds and milliseconds, each zero-padded
                // to a fixed width. For example, 9:05:07.042 becomes "090507042".
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                // SetExcelTitle takes the header first and the title second. The first caption
                // then goes on row 4.
                SetExcelTitle(f_strHeader, f_strExcelTitle);
                m_nExcelRowIndex = 4;
                int nexcelColumnIndex = 1;
                
                #region FirstGridView
                // Starts true and is cleared by each grid that is written. It stays true only when
                // all four grids were skipped, and then the notes block below is not written.
                m_bIsExcelInProcessFourGridViews = true;
                // A grid is written only when its row array is non-null and it has at least one
                // column. A grid with columns but no rows still gets its caption and header.
                if (f_objFirstDataGridViewRowCollection != null && f_objFirstDataGridViewExcelColumnCollection.Length > 0)
                {
                     m_bIsExcelInProcessFourGridViews = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = "" + m_strSplitter1HeaderText;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                    // Trace for a first grid with 3 rows: caption on row 4, header on row 5, data
                    // on rows 6 to 8, rows 9 and 10 left blank, and the next caption on row 11.
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForFourGridViews(f_objFirstDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForFourGridViews(f_objFirstDataGridViewRowCollection, f_objFirstDataGridViewExcelColumnCollection);
                }
                #endregion FirstGridView
                #region SecondGridView

                // The second, third and fourth grids follow the same steps. Each is captioned with
                // its own m_strSplitter header text and starts at the row the previous grid left
                // in m_nExcelRowIndex.
                if (f_objSecondDataGridViewRowCollection != null && f_objSecondDataGridViewExcelColumnCollection.Length > 0)
                {
                    m_bIsExcelInProcessFourGridViews = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = "" + m_strSplitter2HeaderText;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForFourGridViews(f_objSecondDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForFourGridViews(f_objSecondDataGridViewRowCollection, f_objSecondDataGridViewExcelColumnCollection);
                }
                #endregion SecondGridView
                #region ThirdGridView
                if (f_objThirdDataGridViewRowCollection != null && f_objThirdDataGridViewExcelColumnCollection.Length > 0)
                {
                    m_bIsExcelInProcessFourGridViews = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = "" + m_strSplitter3HeaderText;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForFourGridViews(f_objThirdDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForFourGridViews(f_objThirdDataGridViewRowCollection, f_objThirdDataGridViewExcelColumnCollection);
                }
                #endregion ThirdGridView
                #region FourthGridView
                if (f_objFourthDataGridViewRowCollection != null && f_objFourthDataGridViewExcelColumnCollection.Length > 0)
                {
                    m_bIsExcelInProcessFourGridViews = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = "" + m_strSplitter4HeaderText;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);                    
                    m_nExcelRowIndex++;
                    FillExcelSheetColumnsForFourGridViews(f_objFourthDataGridViewExcelColumnCollection);
                    FillExcelSheetRowsForFourGridViews(f_objFourthDataGridViewRowCollection, f_objFourthDataGridViewExcelColumnCollection);
                }
                #endregion FourthGridView
                // Here m_nExcelRowIndex is two rows below the last written grid's data. The notes
                // go in column 1 at fixed offsets from that row.
                if (!m_bIsExcelInProcessFourGridViews)
                {
                    // Text written into the first footer line of each notes layout.
                    string str = "";
                    str = "Version  9.0.1.0";
                    // For this title, seven note lines take offsets 0 to 6, offset 7 stays blank,
                    // and two footer lines follow at 8 and 9. The IIP title uses offsets 0 to 3
                    // with footers at 5 and 6. Any other title gets the default notes at 0 to 3
                    // and 5, with footers at 7 and 8.
                    if (m_strExportToExcelTitle == "IIP Core Industry Output")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Notes :";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "(#NR#)  : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "*Weight in the Index of Industrial Production (IIP - CORE)";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "# Electricity generation in billion kilowatt hours; data also includes imports from Bhutan.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "Figures are provisional";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "Cumulative total may not tally with monthly total on account of revision in monthly figures.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "Source: Central Statistical Organisation & Ministry of Commerce & Industry.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 8, 1]).Value2 = str;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 9, 1]).Value2 = "LorvaDex Ltd";
                    }
                    else if (m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "* Provisional/Quick Estimate";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "NIC : National Industrial Classification";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "Source : Central Statistical Organisation";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = str;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "LorvaDex Ltd";
                    }
                    else
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Notes :";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "(#NR#)  : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "--Each month's CPI-IW is updated on the last day of the succeeding month.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "--Each month's CPI-AL & CPI-RL are updated on the 20th day of the next month.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "Source : Central Statistical Organisation";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 7, 1]).Value2 = str;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 8, 1]).Value2 = "LorvaDex Ltd";
                    }
                    // Cleared only when notes were written; after a run in which every grid was
                    // skipped, the title keeps its value.
                    m_strExportToExcelTitle = "";
                }

            }catch (Exception e)
            {
                // Logged at critical priority; anything already written stays on the sheet.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", e.Message, CGlobalVariables.enumLogPriority.Critical);                    
            }
        }
        /// <summary>
        /// Writes one grid's visible headers in row m_nExcelRowIndex from Excel column 1, each 20
        /// wide with a trailing newline. It paints the whole row light yellow with red text, then
        /// moves m_nExcelRowIndex down one so the data starts directly below.
        /// </summary>
        private static void FillExcelSheetColumnsForFourGridViews(DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            try
            {
                int nArrayIndex = 0;
                int index = 0;
                // write the headers
                int nexcelColumnIndex;
                nexcelColumnIndex = 1;
                // Hidden grid columns are skipped without advancing the Excel column. The headers
                // stay contiguous and line up with the values FillExcelSheetRowsForFourGridViews
                // writes under the same visibility rule.
                for (index = nArrayIndex; index < f_objDataGridViewColumnCollection.Length; index++)
                {
                    if (f_objDataGridViewColumnCollection[index].Visible == true)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = f_objDataGridViewColumnCollection[index].HeaderText + "\n";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Font.Bold = false;
                        nexcelColumnIndex++;
                    }
                }
                ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).EntireRow.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                // Reached only when the whole header row succeeded; if an exception is thrown,
                // this method leaves the row index unchanged.
                m_nExcelRowIndex++;
            }
            catch (Exception objException)
            {
                // On this specific COM error code, the
                // header row is written again through FillExcelSheetColumnsFWDCalc. Other errors
                // are dropped.
                if (objException is ExternalException && ((ExternalException)objException).ErrorCode == -2146777998)
                {
                    FillExcelSheetColumnsFWDCalc(f_objDataGridViewColumnCollection);
                }
            }
        }

        /// <summary>
        /// Writes each row of one grid into consecutive sheet rows starting at m_nExcelRowIndex,
        /// one cell per visible column from Excel column 1. It leaves m_nExcelRowIndex three rows
        /// below the last data row.
        /// </summary>
        private static void FillExcelSheetRowsForFourGridViews(DataGridViewRow[] f_objDataGridViewRowCollection, DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // Captured before the try so the catch can rewind to the table's first row or jump
            // past the table.
            int nFirstRowIndex = m_nExcelRowIndex;
            try
            {
                int nArrayIndex = 0;              
                // write the row values
                // m_nExcelRowIndex serves as both the sheet row and, minus nFirstRowIndex, the
                // index into the row array. It stops after Length rows.
                while (m_nExcelRowIndex < (f_objDataGridViewRowCollection.Length + nFirstRowIndex))
                {
                    int nexcelColumnIndex = 1;
                    // nArrayIndex is 0, so every grid column is considered and the values line up
                    // under the headers from FillExcelSheetColumnsForFourGridViews.
                    for (int index = nArrayIndex; index < f_objDataGridViewColumnCollection.Length; index++)
                    {
                        if (f_objDataGridViewColumnCollection[index].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nFirstRowIndex].Cells[index].Value;
                            nexcelColumnIndex++;
                        }
                    }
                    m_nExcelRowIndex++;
                }
                // Leaves two blank rows before whatever follows. If the last data row was 8, the
                // index is 9 after the loop and becomes 11. With no rows, the index simply moves
                // down 2.
                m_nExcelRowIndex = m_nExcelRowIndex + 2;
            }
            catch (Exception objException)
            {
                // On this specific COM error code, the rows are written again from the table's
                // first row through FillExcelSheetRowsFWDCalc. Other errors are logged and the row index is moved
                // past this table.
                if (objException is ExternalException && ((ExternalException)objException).ErrorCode == -2146777998)
                {
                    m_nExcelRowIndex = nFirstRowIndex;
                    FillExcelSheetRowsFWDCalc(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                }
                else
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "FillExcelSheetRowsForFourGridViews()", objException.Message, CGlobalVariables.enumLogPriority.Critical);
                    // Puts the index where a successful run would have left it; a table starting
                    // on row 6 with 3 rows moves it to 11.
                    m_nExcelRowIndex = nFirstRowIndex + f_objDataGridViewRowCollection.Length + 2;
                }
            }
        }

        /// <summary>
        /// Writes a matrix's visible column headers on fixed row 3 from Excel column 2, leaving
        /// column 1 for the row labels. It then paints row 3 light yellow with red text.
        /// m_nExcelRowIndex is neither read nor changed.
        /// </summary>
        private static void FillExcelSheetColumnsForCrossCurrencyMatrix(DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            try
            {
                // nArrayIndex is 3 and serves as the header row number; the loop starts at 3 - 3,
                // so every grid column is considered.
                int nArrayIndex = 3;
                int index = 0;
                // write the headers
                int nexcelColumnIndex;
                nexcelColumnIndex = 2;

                for (index = nArrayIndex - 3; index < f_objDataGridViewColumnCollection.Length; index++)
                {
                    if (f_objDataGridViewColumnCollection[index].Visible == true)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[nArrayIndex, nexcelColumnIndex]).Value2 = f_objDataGridViewColumnCollection[index].HeaderText + "\n";
                        ((Excel.Range)m_objWorkSheet.Cells[nArrayIndex, nexcelColumnIndex]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[nArrayIndex, nexcelColumnIndex]).Font.Bold = false;
                        nexcelColumnIndex++;
                    }
                }
                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
            }
            catch (Exception objException)
            {
                // On this COM error code the headers are written again through
                // FillExcelSheetColumns; any other exception is ignored.
                if (objException is ExternalException && ((ExternalException)objException).ErrorCode == -2146777998)
                {
                    FillExcelSheetColumns(f_objDataGridViewColumnCollection);

                }
            }
        }

        /// <summary>
        /// Writes matrix rows: column 1 gets each row's header cell value, and the visible cell
        /// values follow from column 2. Sheet row r maps to array element r - 5, so
        /// m_nExcelRowIndex must be 5 on entry for the first row to land on row 5. A lower start
        /// gives a negative index, and that exception is swallowed by the catch below.
        /// </summary>
        private static void FillExcelSheetRowsForCrossCurrencyMatrix(DataGridViewRow[] f_objDataGridViewRowCollection, DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            try
            {
                // write the row values
                while (m_nExcelRowIndex < (f_objDataGridViewRowCollection.Length + 5))
                {
                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - 5].HeaderCell.Value;
                    int nexcelColumnIndex = 2;
                    for (int index = 0; index < f_objDataGridViewColumnCollection.Length; index++)
                    {
                        if (f_objDataGridViewColumnCollection[index].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, nexcelColumnIndex]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - 5].Cells[index].Value;
                            nexcelColumnIndex++;
                        }
                    }
                    m_nExcelRowIndex++;
                }
                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireColumn.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireColumn.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                // Column A, painted above like the header row, holds the row labels. The two
                // footer lines sit at Length + 6 and Length + 7, whatever m_nExcelRowIndex holds.
                // With 10 rows, data fills rows 5 to 14, row 15 stays blank, and the footers go on
                // 16 and 17.
                string str = "";
                str = "Version  9.0.1.0";
                ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = str;
                ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = "LorvaDex Ltd";
            }
            catch (Exception objException)
            {
                // On this specific COM error code, the rows are written again from the first row
                // with FillExcelSheetRows.
                if (objException is ExternalException && ((ExternalException)objException).ErrorCode == -2146777998)
                {
                    m_nExcelRowIndex = 5;
                    FillExcelSheetRows(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                }
            }
        }

        /// <summary>
        /// Six-grid counterpart of SetExcelDataForProcessForFourDataGridView, with the same copy
        /// and start-or-queue rules under the same lock. Each grid has its own header string. All
        /// six are passed through CExcelData to m_objDelegateOpenExcelForSixgridViews, with
        /// GetCallBackForSixGridViews as the completion callback.
        /// </summary>
        public void SetExcelDataForProcessForSixDataGridView(DataGridView f_dgvFirstDataGridViewToExport,
                                                             DataGridView f_dgvSecondDataGridViewToExport,
                                                             DataGridView f_dgvThirdDataGridViewToExport,
                                                             DataGridView f_dgvFourthDataGridViewToExport,
                                                             DataGridView f_dgvFifthDataGridViewToExport,
                                                             DataGridView f_dgvSixthDataGridViewToExport,
                                                             string f_strExcelTitle,
                                                             string f_strHeaderForFirstGridView,
                                                             string f_strHeaderForSecondGridView,
                                                             string f_strHeaderForThirdGridView,
                                                             string f_strHeaderForFourthGridView,
                                                             string f_strHeaderForFifthGridView,
                                                             string f_strHeaderForSixthGridView)
        {
            try
            {
                #region Assign Formname
                // Records the caption of the requesting form before the grids are read.
                m_strFormName = this.Text;
                #endregion Assign Formname
                #region Initialize Arrays From DataGridViews
                // Same copy scheme as the four-grid version, repeated for six grids: column arrays
                // through CopyTo, and row arrays sized from RowCount and filled by the loops
                // below.
                DataGridViewColumn[] objFirstDataGridViewExcelColumnCollection;
                objFirstDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvFirstDataGridViewToExport.ColumnCount];
                f_dgvFirstDataGridViewToExport.Columns.CopyTo(objFirstDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objDataGridViewRowCollection = new DataGridViewRow[f_dgvFirstDataGridViewToExport.RowCount];

                DataGridViewColumn[] objSecondDataGridViewExcelColumnCollection;
                objSecondDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvSecondDataGridViewToExport.ColumnCount];
                f_dgvSecondDataGridViewToExport.Columns.CopyTo(objSecondDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objSecondDataGridViewRowCollection = new DataGridViewRow[f_dgvSecondDataGridViewToExport.RowCount];

                DataGridViewColumn[] objThirdDataGridViewExcelColumnCollection;
                objThirdDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvThirdDataGridViewToExport.ColumnCount];
                f_dgvThirdDataGridViewToExport.Columns.CopyTo(objThirdDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objThirdDataGridViewRowCollection = new DataGridViewRow[f_dgvThirdDataGridViewToExport.RowCount];

                DataGridViewColumn[] objFourthDataGridViewExcelColumnCollection;
                objFourthDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvFourthDataGridViewToExport.ColumnCount];
                f_dgvFourthDataGridViewToExport.Columns.CopyTo(objFourthDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objFourthDataGridViewRowCollection = new DataGridViewRow[f_dgvFourthDataGridViewToExport.RowCount];

                DataGridViewColumn[] objFifthDataGridViewExcelColumnCollection;
                objFifthDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvFifthDataGridViewToExport.ColumnCount];
                f_dgvFifthDataGridViewToExport.Columns.CopyTo(objFifthDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objFifthDataGridViewRowCollection = new DataGridViewRow[f_dgvFifthDataGridViewToExport.RowCount];

                DataGridViewColumn[] objSixthDataGridViewExcelColumnCollection;
                objSixthDataGridViewExcelColumnCollection = new DataGridViewColumn[f_dgvSixthDataGridViewToExport.ColumnCount];
                f_dgvSixthDataGridViewToExport.Columns.CopyTo(objSixthDataGridViewExcelColumnCollection, 0);
                DataGridViewRow[] objSixthDataGridViewRowCollection = new DataGridViewRow[f_dgvSixthDataGridViewToExport.RowCount];

                int index = 0;

                for (index = 0; index < objDataGridViewRowCollection.Length; index++)
                {
                    objDataGridViewRowCollection[index] = f_dgvFirstDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objSecondDataGridViewRowCollection.Length; index++)
                {
                    objSecondDataGridViewRowCollection[index] = f_dgvSecondDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objThirdDataGridViewRowCollection.Length; index++)
                {
                    objThirdDataGridViewRowCollection[index] = f_dgvThirdDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objFourthDataGridViewRowCollection.Length; index++)
                {
                    objFourthDataGridViewRowCollection[index] = f_dgvFourthDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objFifthDataGridViewRowCollection.Length; index++)
                {
                    objFifthDataGridViewRowCollection[index] = f_dgvFifthDataGridViewToExport.Rows[index];
                }
                for (index = 0; index < objSixthDataGridViewRowCollection.Length; index++)
                {
                    objSixthDataGridViewRowCollection[index] = f_dgvSixthDataGridViewToExport.Rows[index];
                }
                #endregion Initialize Arrays From DataGridViews
                // Same static-target check as in the four-grid method.
                // DelegateOpenExcelForSixgridViews selects an OpenExcel overload taking a title,
                // six headers and six column/row pairs.
                if (m_objDelegateOpenExcelForSixgridViews.Target == null)
                {
                    m_objDelegateOpenExcelForSixgridViews = new DelegateOpenExcelForSixgridViews(OpenExcel);
                    m_bExcelOpen = false;
                }
                // The lock shared with the other export paths keeps this check-and-start from
                // interleaving with a callback that is dequeuing.
                lock (m_objExcelDataCollection)
                {
                if (m_objExcelDataCollection.Count == 0)
                {
                    if (!m_bIsExcelInProcess)
                    {
                        // Enqueued and dequeued at once when idle, leaving the queue empty.
                        m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle,
                                                                       f_strHeaderForFirstGridView,
                                                                       f_strHeaderForSecondGridView,
                                                                       f_strHeaderForThirdGridView,
                                                                       f_strHeaderForFourthGridView,
                                                                       f_strHeaderForFifthGridView,
                                                                       f_strHeaderForSixthGridView,
                                                                       objFirstDataGridViewExcelColumnCollection, objDataGridViewRowCollection,
                                                                       objSecondDataGridViewExcelColumnCollection, objSecondDataGridViewRowCollection,
                                                                       objThirdDataGridViewExcelColumnCollection, objThirdDataGridViewRowCollection,
                                                                       objFourthDataGridViewExcelColumnCollection, objFourthDataGridViewRowCollection, 
                                                                       objFifthDataGridViewExcelColumnCollection, objFifthDataGridViewRowCollection,
                                                                       objSixthDataGridViewExcelColumnCollection, objSixthDataGridViewRowCollection));

                        using (CExcelData objData = m_objExcelDataCollection.Dequeue())
                        {
                            m_objDelegateOpenExcelForSixgridViews.BeginInvoke(objData.Title,
                                                                       objData.HeaderForFirstGridView,
                                                                       objData.HeaderForSecondGridView,
                                                                       objData.HeaderForThirdGridView,
                                                                       objData.HeaderForFourthGridView,
                                                                       objData.HeaderForFifthGridView,
                                                                       objData.HeaderForSixthGridView,
                                                                       objData.ExcelColumnCollectionForFirstGridView, objData.ExcelRowCollectionForFirstGridView,
                                                                       objData.ExcelColumnCollectionForSecondGridView, objData.ExcelRowCollectionForSecondGridView,
                                                                       objData.ExcelColumnCollectionForThirdGridView, objData.ExcelRowCollectionForThirdGridView,
                                                                       objData.ExcelColumnCollectionForFourthGridView, objData.ExcelRowCollectionForFourthGridView,
                                                                       objData.ExcelColumnCollectionForFifthGridView, objData.ExcelRowCollectionForFifthGridView,
                                                                       objData.ExcelColumnCollectionForSixthGridView, objData.ExcelRowCollectionForSixthGridView,
                                                                       new AsyncCallback(GetCallBackForSixGridViews), 0);
                            // Set inside the lock before returning, so the callback cannot clear
                            // it first.
                            m_bIsExcelInProcess = true;
                            // Skips the enqueue below so the started request is not also queued;
                            // the using block and the lock are released on return.
                            return;
                        }
                    }
                }
                // Queued only while an export runs. With queued requests and the flag clear, this
                // call neither starts nor queues the export.
                if (m_bIsExcelInProcess)
                {
                    m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle,
                                                                   f_strHeaderForFirstGridView,
                                                                   f_strHeaderForSecondGridView,
                                                                   f_strHeaderForThirdGridView,
                                                                   f_strHeaderForFourthGridView,
                                                                   f_strHeaderForFifthGridView,
                                                                   f_strHeaderForSixthGridView,
                                                                   objFirstDataGridViewExcelColumnCollection, objDataGridViewRowCollection,
                                                                   objSecondDataGridViewExcelColumnCollection, objSecondDataGridViewRowCollection,
                                                                   objThirdDataGridViewExcelColumnCollection, objThirdDataGridViewRowCollection,
                                                                   objFourthDataGridViewExcelColumnCollection, objFourthDataGridViewRowCollection,                                                                   
                                                                   objFifthDataGridViewExcelColumnCollection, objFifthDataGridViewRowCollection,
                                                                   objSixthDataGridViewExcelColumnCollection, objSixthDataGridViewRowCollection));
                }
                }
            }
            catch (Exception e)
            {
                // Logged at critical priority; a failure before the lock leaves the request
                // neither started nor queued.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetExcelDataForProcessForSixDataGridView()", e.Message, CGlobalVariables.enumLogPriority.Critical);
            }
        }
    }
}
