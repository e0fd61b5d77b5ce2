/*
 * Exports grid and table data from the terminal's screens into an Excel worksheet through Office
 * interop, along two routes. In the text route, one tab- and newline-separated block is built
 * (header, blank lines, column headers, rows, footer, a version line and a name line), pasted at
 * A1 through the clipboard by GetCallBackWithCSV, and then chosen rows are highlighted. In the
 * cell route, OpenExcel and OpenExcelWithFooter write values cell by cell. The grid overloads of
 * SetExcelDataForProcess start these on a background thread and queue further requests in
 * m_objExcelDataCollection while m_bIsExcelInProcess is set, and GetCallBack drains that queue.
 * Every route shares the static m_objWorkbook and m_objWorkSheet, so it must first obtain a sheet
 * through GetExcelWorkSheet and only then name it and write to it.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_Global;

using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace TickerPlant_UI
{
    public partial class frmUIBase : Form
    {
        #region "Public Data Members"
        /// <summary>
        /// Constant to hold name of file which contain all UI functions 
        /// </summary>
        public const string TERMINAL_FILE_NAME_UI_FUNCTIONS = "frmUIBase.cs";

        // m_objExcelApplication (the Excel application of the export): declared once, in frmUIBase.ExcelDelegatesAndCCILCodes.cs (this piece repeated it)
        /// <summary>
        /// Workbook
        /// </summary>
        public static Excel.Workbook m_objWorkbook;
        /// <summary>
        /// Worksheet for Excel
        /// </summary>
        public static Excel.Worksheet m_objWorkSheet = null;
        /// <summary>
        /// True from the moment a background export starts until GetCallBack finds the queue empty;
        /// while it is true, new grid requests are queued rather than started. Being static, it is
        /// shared by every frmUIBase form.
        /// </summary>
        public static bool m_bIsExcelInProcess = false;
        #endregion
        #region "Public Methods"
        /// <summary>
        /// This process of Exporting data from Grid to Excel.
        /// This method will Copy all the rows and columns at once without using any loop.
        /// Instead of Copying Single String value of row and assigning it to Cells, whole row gets pasted in single step.
        /// </summary>
        /// <param name="l_dgvGridView">DataGridView object from GridModel</param>
        public void OpenExcelForCsvvString(DataGridView l_dgvGridView, Form f_objForm, string f_strExcelTitle, string f_strHeader, string f_strFooter)
        {     
            // Declared outside the try so that the finally block can still hand over whatever text
            // was built before a failure.
            StringBuilder l_sbResult = new StringBuilder(10000);
            try
            {             
                // A return here still passes through the finally block, so the completion delegate
                // is invoked even when no sheet was obtained, with the header-less empty text.
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                // The sheet is named from the current time, for example 14:05:09.123 gives
                // "140509123". Parts are zero-padded.
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
         
                // Name of Headings 
                l_sbResult.Append(f_strHeader);

                // The number of line breaks after the header decides where the column-header line
                // lands once pasted at A1. With a one-line header it lands on row 3 for these
                // titles, row 2 for CFrmBankDepositRates and row 4 for every other title.
                if (f_strExcelTitle == "FrmDebtMoneyBASERATE" || f_strExcelTitle == "CFrmDebtMoneyBPLR" ||
                    f_strExcelTitle == "CFrmInsuranceLatestNAVReport" || f_strExcelTitle == "CFrmInsuranceTopGainersLosers" || f_strExcelTitle == "GiltSpreadCorpDaily" || f_strExcelTitle == "GiltSpreadCorpDaily" ||
                    f_strExcelTitle == "Corp Bonds Benchmark" || f_strExcelTitle == "CD Dealt Level" || f_strExcelTitle == "CP Dealt Level" || f_strExcelTitle == "Corporate Bonds Traded, Spreads(FIMMDA)")
                {
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                else if (f_strExcelTitle == "CFrmBankDepositRates")
                {
                    l_sbResult.Append("\n");
                }
                else
                {
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                // Any failure while reading the grid is swallowed here, so the text built so far
                // is still finished with the footer and version lines and pasted.
                try
                {
                    // l_blChkData puts a tab before every visible header except the first, and
                    // hidden columns add nothing. For example, visible A, hidden B and visible C
                    // give "A\tC", which pastes into columns A and B.
                    bool l_blChkData = false;
                    bool l_blFlag = true;
                    for (int l_nColumns = 0; l_nColumns < l_dgvGridView.Columns.Count; l_nColumns++)
                    {
                        if (l_dgvGridView.Columns[l_nColumns].Visible)
                        {
                            if (l_blChkData)
                            {
                                l_sbResult.Append("\t");
                            }
                            l_blChkData = true;
                            // For the cross-currency matrix, one extra tab goes before the first
                            // header only. This leaves column A empty above the row titles that
                            // each data line starts with.
                            if (f_strExcelTitle == "CFrmCrossCurrencyMatrix")
                            {
                                if (l_blFlag)
                                {
                                    l_sbResult.Append("\t");
                                }
                                l_blFlag = false;

                            }
                            // The newline is replaced in the grid's own HeaderText, not just in
                            // the copy, because a newline inside the pasted text would start a new
                            // Excel row.
                            if (Convert.ToString(l_dgvGridView.Columns[l_nColumns].HeaderText).Contains("\n"))
                            {
                                l_dgvGridView.Columns[l_nColumns].HeaderText = l_dgvGridView.Columns[l_nColumns].HeaderText.ToString().Replace("\n", " ");
                            }
                            string l_strTempcolName = l_dgvGridView.Columns[l_nColumns].HeaderText.ToString();
                            l_sbResult.Append(l_strTempcolName);
                        }
                    }
                    l_blChkData = false;
                    // Each grid row begins with a line break and resets l_blChkData, so its first
                    // visible cell has no leading tab.
                    for (int l_nRows = 0; l_nRows < l_dgvGridView.Rows.Count; l_nRows++)
                    {
                        l_blChkData = false;
                        l_sbResult.Append("\n");
                        bool l_blTitleFlag = true;
                        for (int l_nColumns = 0; l_nColumns < l_dgvGridView.Columns.Count; l_nColumns++)
                        {
                            // The matrix's row title is taken from the header of the column whose
                            // index equals the row index. Row 2 gets column 2's header, so there
                            // must be at least as many columns as rows, or the indexer throws and
                            // the catch below ends the row output.
                            if (f_strExcelTitle == "CFrmCrossCurrencyMatrix")
                            {
                                if (l_blTitleFlag)
                                {
                                    string l_strTempTitle = l_dgvGridView.Columns[l_nRows].HeaderText.ToString();
                                    l_sbResult.Append(l_strTempTitle);
                                    l_blTitleFlag = false;
                                }

                            }
                            if (l_dgvGridView.Columns[l_nColumns].Visible)
                            {
                                // For the matrix, l_blChkData is forced true so that even the
                                // first visible cell gets a tab, which separates it from the row
                                // title written just before.
                                if (f_strExcelTitle == "CFrmCrossCurrencyMatrix")
                                {
                                    l_blChkData = true;
                                }
                                if (l_blChkData)
                                {
                                    l_sbResult.Append("\t");
                                }
                                l_blChkData = true;
                                // Carriage returns are replaced with spaces in the grid cell
                                // itself, so the exported value and the grid both change.
                                if (Convert.ToString(l_dgvGridView.Rows[l_nRows].Cells[l_nColumns].Value).Contains("\r"))
                                {
                                    l_dgvGridView.Rows[l_nRows].Cells[l_nColumns].Value = l_dgvGridView.Rows[l_nRows].Cells[l_nColumns].Value.ToString().Replace("\r", " ");
                                }
                                // A null or empty value appends nothing, but its tab was already
                                // written, so the following values stay in their columns.
                                if (Convert.ToString(l_dgvGridView.Rows[l_nRows].Cells[l_nColumns].Value) != "")
                                {
                                    string l_strTempRowValue = l_dgvGridView.Rows[l_nRows].Cells[l_nColumns].Value.ToString();
                                    l_sbResult.Append(l_strTempRowValue);
                                }
                            }
                        }
                    }

                }
                catch (System.Exception)
                { }
                // The trailer is two line breaks, then the footer followed by two more breaks when
                // a footer is given, then the version line and a name line on its own line.
                string l_strVersion = "Version  9.0.1.0";
                l_sbResult.Append("\n");
                l_sbResult.Append("\n");
                if (f_strFooter != "")
                {
                    l_sbResult.Append(f_strFooter);
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                l_sbResult.Append(l_strVersion);
                l_sbResult.Append("\n"); l_sbResult.Append("LorvaDex Ltd");
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcelForCsvvString()", e.Message, (short)EErrorCode.E_INTERNAL);
            }
            finally
            {
                // Row 4 is the only row passed for highlighting, whatever header spacing was
                // chosen above.
                ArrayList l_alCSVBlankrows = new ArrayList();
                l_alCSVBlankrows.Add(4);
                // Control.Invoke runs m_objExcelProcessCompleted on f_objForm's thread and waits
                // for it. Trim drops leading breaks too: with an empty header and three breaks,
                // the column headers paste into row 1 rather than row 4.
                f_objForm.Invoke(m_objExcelProcessCompleted, new object[] { l_sbResult.ToString().Trim(), l_alCSVBlankrows, f_objForm.Text, m_objWorkSheet });
            }
        }
        /// <summary>
        /// This process of Exporting data from Grid to Excel.
        /// This method will Copy all the rows and columns at once without using any loop.
        /// Instead of Copying Single String value of row and assigning it to Cells, whole row gets pasted in single step.
        /// Used in case of All Column Options for FrmCorporatelnfoCorporateActions
        /// </summary>
        /// <param name="f_strCSVString">Tab separated data to paste</param>
        /// <param name="f_objRowsHeaderArr">Rows to highlight</param>
        /// <param name="f_strFormName">Name of the form</param>
        public void SetExcelDataForProcess(string f_strCSVString, ArrayList f_objRowsHeaderArr, string f_strFormName)
        {
            // The outer try swallows any exception from the paste in the finally block below, so a
            // failed paste leaves no log entry.
            try
            {
                // Records the form caption in m_strFormName before the sheet is fetched.
                m_strFormName = this.Text;
                try
                {
                    // As in the first method, this return still runs the finally block, so the
                    // paste is tried with whatever m_objWorkSheet currently holds.
                    if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                    {
                        return;
                    }
                    AddExcelProperties();
                    m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                    
                }
                catch (System.Exception e)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", e.Message, (short)EErrorCode.E_ERROR);
                }
                finally
                {
                    // The paste runs even when the sheet setup above threw and was logged.
                    GetCallBackWithCSV(f_strCSVString, f_objRowsHeaderArr, f_strFormName, m_objWorkSheet);
                }
            }
            catch (System.Exception)
            {
 
            }
        }
        /// <summary>
        /// Function to Open Excel Sheet
        /// </summary>
        /// <param name="f_objForm">Interface object to get invoke object i.e. called Object</param>
        /// <param name="f_objValue">Values to pass as paramter to object</param>
        public void OpenExcel(Form f_objForm, object[] f_objValue)
        {
        }
        /// <summary>
        /// Get Callback To Paste CSV String on Excel and List Of Rows that were Blank
        /// </summary>
        /// <param name="f_strCSVString"></param>
        /// <param name="f_objRowsHeaderArr"></param>
        /// <param name="f_strFormName"></param>
        public static void GetCallBackWithCSV(string f_strCSVString, ArrayList f_objRowsHeaderArr, string f_strFormName, Excel.Worksheet f_objWorkSheet)
        {
            // Empty text skips both the paste and every highlight.
            if (f_strCSVString != "")
            {
                // Clipboard access needs the calling thread to be in single-threaded apartment
                // mode. SetText replaces whatever the user had copied.
                Clipboard.SetText(f_strCSVString);
                f_objWorkSheet.Paste(m_objWorkSheet.get_Range("A1", Type.Missing), false);
                // Clearing afterwards removes the export text from the clipboard, so it is not
                // left behind for the user.
                Clipboard.Clear();

                // Each entry is a 1-based worksheet row number, boxed or numeric text, and is
                // converted with Convert.ToInt32. The whole row gets a light yellow fill, bold red
                // font and a width of 20 for the columns it spans.
                if (f_objRowsHeaderArr.Count > 0)
                {
                    for (int l_nBlankRowsCounter = 0; l_nBlankRowsCounter < f_objRowsHeaderArr.Count; l_nBlankRowsCounter++)
                    {
                        int l_nBlankRow = Convert.ToInt32(f_objRowsHeaderArr[l_nBlankRowsCounter]);
                        f_objWorkSheet.Cells[l_nBlankRow, 1].EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                        f_objWorkSheet.Cells[l_nBlankRow, 1].EntireRow.ColumnWidth = 20;
                        f_objWorkSheet.Cells[l_nBlankRow, 1].EntireRow.Font.Bold = true;
                        m_objWorkSheet.Cells[l_nBlankRow, 1].EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
                    }
                }
                // Cells[5, 1].EntireColumn is column A whatever the row index, so this form gets
                // all of column A highlighted.
                if (f_strFormName == "Forex - FX Matrix")
                {
                    f_objWorkSheet.Cells[5, 1].EntireColumn.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    f_objWorkSheet.Cells[5, 1].EntireColumn.Font.Color = ColorTranslator.ToOle(Color.Red);
                }
                // Column A is highlighted the same way, but only when the form name matches one of
                // these two captions exactly.
                if (f_strFormName == "SolveLia.CFrmFEDAIReport, Text: FOREX - FEDAI Report   LUT : 14-December-2011 17:00  IST" || f_strFormName == "SolveLia.CFrmFEDAIReport, Text: FOREX - FEDAI Report")
                {
                    int l_row = 5;
                    f_objWorkSheet.Cells[l_row, 1].EntireColumn.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                    f_objWorkSheet.Cells[l_row, 1].EntireColumn.Font.Color = ColorTranslator.ToOle(Color.Red);

                }
            }
        }
        /// <summary>
        /// This function fills the columns of excel sheet
        /// </summary>
        /// <param name="f_objDataColumnCollection"></param>
        private static void FillExcelSheetColumns(DataColumnCollection f_objDataColumnCollection)
        {
            // bRetried lets the goto below run the header fill at most once more.
            bool bRetried = false;
        RetryExport:
            try
            {
                // Column names go into row 3, one per column starting at column A, each with a
                // width of 20 and no bold.
                int l_nExcelRowIndex = 3;
                int l_nColCounter;
                int l_nExcelColIndex = 1;
                for (l_nColCounter = 0; l_nColCounter < f_objDataColumnCollection.Count; l_nColCounter++)
                {
                    m_objWorkSheet.Cells[l_nExcelRowIndex, l_nExcelColIndex].Value2 = f_objDataColumnCollection[l_nColCounter].ColumnName;
                    m_objWorkSheet.Cells[l_nExcelRowIndex, l_nExcelColIndex].ColumnWidth = 20;
                    m_objWorkSheet.Cells[l_nExcelRowIndex, l_nExcelColIndex].Font.Bold = false;
                    l_nExcelColIndex++;
                }
                //To highlight Header in case of Corporate Action as it is extra header
                m_objWorkSheet.Cells[3, 1].EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                m_objWorkSheet.Cells[3, 1].EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
            }
            catch (Exception l_objException)
            {
                // When the failure carries this particular COM error code, the whole header fill
                // is retried from the first column, once; any other error, or an exception that is
                // not an ExternalException, ends the fill here.
                if (l_objException is ExternalException && ((ExternalException)l_objException).ErrorCode == -2146777998 && !bRetried)
                {
                    bRetried = true;
                    goto RetryExport;
                }
            }
        }
        /// <summary>
        /// This function fills the rows of excel sheet
        /// </summary>
        /// <param name="f_objDataRowCollection"></param>
        /// <param name="f_objDataColumnCollection"></param>
        private static void FillExcelSheetRows(DataRowCollection f_objDataRowCollection, DataColumnCollection f_objDataColumnCollection)
        {
            // m_nExcelRowIndex is a shared static cursor that the caller must set before this
            // call. Data row index = m_nExcelRowIndex - 5, so a start of 5 writes data row 0 into
            // worksheet row 5, and three rows fill worksheet rows 5 to 7.
            bool bRetried = false;
        RetryExport:
            try
            {
                int l_nRowCounter, l_nColCounter;
                // The loop stops at Count + 5 whatever the starting value. A start past that bound
                // writes no data rows but still writes the trailer lines.
                while (m_nExcelRowIndex < f_objDataRowCollection.Count + 5)
                {
                    l_nColCounter = 1;
                    for (l_nRowCounter = 0; l_nRowCounter < f_objDataColumnCollection.Count; l_nRowCounter++)
                    {
                        // A column named Time gets a day-month-year time format before its value
                        // is written, so Excel shows it as a date and time.
                        if (f_objDataColumnCollection[l_nRowCounter].ColumnName == "Time")
                        {
                            m_objWorkSheet.Cells[m_nExcelRowIndex, l_nColCounter].NumberFormat = "dd-MMM-yyyy hh:mm:ss";
                            m_objWorkSheet.Cells[m_nExcelRowIndex, l_nColCounter].Value2 = f_objDataRowCollection[m_nExcelRowIndex - 5][l_nRowCounter];
                        }
                        else
                        {
                            m_objWorkSheet.Cells[m_nExcelRowIndex, l_nColCounter].Value2 = f_objDataRowCollection[m_nExcelRowIndex - 5][l_nRowCounter];

                            // A value that converts to a decimal zero is blanked: "0.00" leaves an
                            // empty cell. A value that does not convert, such as text, throws
                            // inside Convert, is caught, and stays as written.
                            try
                            {
                                if (Convert.ToDecimal(f_objDataRowCollection[m_nExcelRowIndex - 5][l_nRowCounter]) == 0)
                                {
                                    m_objWorkSheet.Cells[m_nExcelRowIndex, l_nColCounter].Value2 = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            { }

                        }

                        l_nColCounter++;
                    }
                    m_nExcelRowIndex++;
                }
                // For n rows, the version text goes in row n + 6 and the name text in row n + 7.
                // With three rows written from row 5, row 8 stays blank and the trailer fills rows
                // 9 and 10.
                string l_strVersion = "Version  9.0.1.0";
                m_objWorkSheet.Cells[(f_objDataRowCollection.Count + 6), 1].Value2 = l_strVersion;

                m_objWorkSheet.Cells[(f_objDataRowCollection.Count + 7), 1].Value2 = "LorvaDex Ltd";
            }
            catch (Exception l_objException)
            {
                // For this COM error code the fill runs again, once; the loop resumes from the
                // current m_nExcelRowIndex, so rows already written are not written again.
                if (l_objException is ExternalException && ((ExternalException)l_objException).ErrorCode == -2146777998 && !bRetried)
                {
                    // The retry resumes from the current m_nExcelRowIndex, so the row that failed
                    // is written again from its first column.
                    bRetried = true;
                    goto RetryExport;
                }
            }
        }

        /// <summary>
        /// Load Excel Data And Call Method oOpenExcel
        /// </summary>
        /// <param name="f_strDataGridViewToExport"></param>
        /// <param name="f_strExcelTitle"></param>
        /// <param name="f_strHeader"></param>
        public void SetExcelDataForProcess(DataGridView f_strDataGridViewToExport, string f_strExcelTitle, string f_strHeader)
        {
            try
            {
                m_strFormName = this.Text;
                // The arrays keep the grid's column and row objects as they are at this call, so
                // the background export works on this set of rows even if the grid gains or loses
                // rows later.
                DataGridViewColumn[] l_arrColumnCollection = new DataGridViewColumn[f_strDataGridViewToExport.ColumnCount];
                f_strDataGridViewToExport.Columns.CopyTo(l_arrColumnCollection, 0);
                DataGridViewRow[] l_arrRowCollection = new DataGridViewRow[f_strDataGridViewToExport.RowCount];
                for (int l_nRowCounter = 0; l_nRowCounter < l_arrRowCollection.Length; l_nRowCounter++)
                {
                    l_arrRowCollection[l_nRowCounter] = f_strDataGridViewToExport.Rows[l_nRowCounter];
                }
                // A delegate bound to a static method has a null Target. With the static
                // four-argument OpenExcel, this branch therefore holds on each call, rebinding the
                // delegate and setting m_bExcelOpen to false.
                if (m_objDelegateOpenExcel.Target == null)
                {
                    m_objDelegateOpenExcel = OpenExcel;
                    m_bExcelOpen = false;
                }
                // The lock keeps this queue check and update from interleaving with GetCallBack,
                // which runs on a thread-pool thread when an export finishes.
                lock (m_objExcelDataCollection)
                {
                // An export starts at once only when the queue is empty and the flag is clear. If
                // the queue holds items while the flag is false, the request is neither queued nor
                // started.
                if (m_objExcelDataCollection.Count == 0)
                {
                    // A new export starts at once only when nothing is waiting and no export is
                    // running. If an export is flagged as
                    // running, the request is queued below instead.
                    if (!m_bIsExcelInProcess)
                    {
                        m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, l_arrColumnCollection, l_arrRowCollection));

                        // The item is dequeued straight away. Its properties are read as
                        // BeginInvoke's arguments before the using block disposes it.
                        using (CExcelData l_objExcelData = m_objExcelDataCollection.Dequeue())
                        {
                            // BeginInvoke runs OpenExcel on a thread-pool thread and calls
                            // GetCallBack when it ends. The final state argument is not read by
                            // GetCallBack.
                            m_objDelegateOpenExcel.BeginInvoke(l_objExcelData.Title, l_objExcelData.Header, l_objExcelData.ExcelColumnCollection,
                                                               l_objExcelData.ExcelRowCollection, new AsyncCallback(GetCallBack), 0);
                            // The flag is set while this lock is still held. GetCallBack must take
                            // the same lock before it can clear the flag, so it cannot clear it
                            // before it has been set.
                            m_bIsExcelInProcess = true;
                            return;
                        }
                    }
                }
                // While an export is running, the request waits in the queue for GetCallBack to
                // start it.
                if (m_bIsExcelInProcess)
                {
                    m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, l_arrColumnCollection, l_arrRowCollection));
                }
                }
            }
            catch (Exception e)
            {
                // Failures here, including a null delegate or grid, are only logged; no export
                // starts.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetExcelDataForProcess()", e.Message, (short)EErrorCode.E_ERROR);
            }
        }

        /// <summary>
        /// Exports one table (the intraday history's and the RBI report's web-service results) to its own sheet
        /// through OpenExcel(DataSet, ...): a copy of the table goes in, since the table may belong to the
        /// caller's data set.
        /// </summary>
        public void SetExcelDataForProcess(DataTable f_objDataTableToExport, string f_strExcelTitle, string f_strHeader)
        {
            // Unlike the grid overloads, this runs the whole export synchronously on the calling
            // thread.
            m_strFormName = this.Text;
            using (DataSet l_objDataSet = new DataSet())
            {
                l_objDataSet.Tables.Add(f_objDataTableToExport.Copy());
                // The temporary data set, with its copied table, is disposed only after OpenExcel
                // has written every cell.
                OpenExcel(l_objDataSet, f_strExcelTitle, f_strHeader);
            }
        }
        #endregion
        /// <summary>
        /// Get Excel worksheet object
        /// </summary>
        /// <param name="m_objWorkSheet">Worksheet Object For Sheet in workbook</param>
        /// <param name="f_strExcelTitle">Excel Title</param>
        /// <param name="f_strHeader">Excel Header</param>
        /// <returns>short value to Determine whether object value changed or not</returns>
        //Code For Rendering Support
        public static short GetExcelWorkSheetForProcess(ref Excel.Worksheet m_objWorkSheet,string f_strExcelTitle,string f_strHeader)
        {
            // The parameter named m_objWorkSheet hides the static field inside this method, while
            // m_objWorkbook still refers to the static workbook. The method returns 0 on success
            // and -1 when no sheet was obtained or any step threw.
            try
            {
                //Get Excel WorkSheet
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return -1;
                }
                    // Sets the base style for every cell on the sheet: Verdana size 8, black text
                    // on white, with gray borders.
                    m_objWorkSheet.Cells.Font.Name = "Verdana";
                    m_objWorkSheet.Cells.Font.Size = 8;
                    m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
                    m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
                    m_objWorkSheet.Cells.Borders.Color = ColorTranslator.ToOle(Color.Gray);
                //==============
                //To rename the worksheet for excel as excel does not accepts name more than 30 characters
                //==============
                if (f_strExcelTitle.Length > 30)
                {
                    m_objWorkSheet.Name = "Sheet1";
                }
                else
                {
                    // If any sheet in the workbook already has the title, the time is appended
                    // without padding. For example, at 9:05:07 the sheet becomes the title
                    // followed by "957".
                    foreach (Excel.Worksheet l_objSheet  in m_objWorkbook.Worksheets)
                    {
                        if (l_objSheet.Name == f_strExcelTitle)
                        {
                            m_objWorkSheet.Name = f_strExcelTitle + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
                            break;
                        }
                    }
                    // A name still containing "Sheet" is taken to be Excel's default name, and
                    // only then is the plain title used. A sheet already renamed earlier keeps its
                    // name.
                    if (m_objWorkSheet.Name.Contains("Sheet"))
                    {
                        m_objWorkSheet.Name = f_strExcelTitle;
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the same pasted text as OpenExcelForCsvvString, but reads values from the first
        /// table of f_objDataSet rather than from the grid cells. Each value is looked up by the
        /// visible grid column's Name, and the text is pasted directly on the calling thread, not
        /// through the form's Invoke.
        /// </summary>
        public void l_objExportToExcel_m_objEventGetCSVString(DataSet f_objDataSet, DataGridView f_dgvGridView, Form f_objForm, string f_strExcelTitle, string f_strHeader, string f_strFooter)
        {
            StringBuilder l_sbResult = new StringBuilder(10000);
            try
            {
                // The return still reaches the finally block, which pastes only the trimmed
                // trailer text.
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                // Name of Headings 
                l_sbResult.Append(f_strHeader);

                // With a one-line header, the NAV report's column headers land on row 3 and every
                // other title's on row 4.
                if (f_strExcelTitle == "CFrmInsuranceLatestNAVReport")
                {
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                else
                {
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                try
                {
                    bool l_blChkData = false;
                    for (int l_nColumns = 0; l_nColumns < f_dgvGridView.Columns.Count; l_nColumns++)
                    {
                        if (f_dgvGridView.Columns[l_nColumns].Visible)
                        {
                            if (l_blChkData)
                            {
                                l_sbResult.Append("\t");
                            }
                            l_blChkData = true;

                            string l_strTempcolName = f_dgvGridView.Columns[l_nColumns].HeaderText.ToString();
                            l_sbResult.Append(l_strTempcolName);

                        }
                    }
                    // Without a data set, a first table, or any row in it, only the header line
                    // and the trailer are produced.
                    if (f_objDataSet != null && (f_objDataSet.Tables.Count > 0 && f_objDataSet.Tables[0].Rows.Count > 0))
                    {
                        for (int l_nRows = 0; l_nRows < f_objDataSet.Tables[0].Rows.Count; l_nRows++)
                        {
                            l_blChkData = false;
                            l_sbResult.Append("\n");
                            for (int l_nColumns = 0; l_nColumns < f_dgvGridView.Columns.Count; l_nColumns++)
                            {
                                if (f_dgvGridView.Columns[l_nColumns].Visible)
                                {
                                    if (l_blChkData)
                                    {
                                        l_sbResult.Append("\t");
                                    }
                                    l_blChkData = true;
                                    try
                                    {
                                        // Tabs and newlines in a value are replaced by three
                                        // spaces in the data table itself, since either character
                                        // would split the pasted cell or row. A column Name
                                        // missing from the table throws, and the empty cell's tab
                                        // keeps later columns aligned.
                                        if (f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name].ToString().Contains("\t"))
                                        {
                                            f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name] = f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name].ToString().Replace("\t", "   ");
                                        }
                                        if (f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name].ToString().Contains("\n"))
                                        {
                                            f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name] = f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name].ToString().Replace("\n", "   ");
                                        }
                                        string l_tempRowValue = f_objDataSet.Tables[0].Rows[l_nRows][f_dgvGridView.Columns[l_nColumns].Name].ToString();
                                        l_sbResult.Append(l_tempRowValue);
                                    }
                                    catch (System.Exception)
                                    { }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                { }
                string l_strVersion = "Version  9.0.1.0";
                l_sbResult.Append("\n");
                l_sbResult.Append("\n");
                if (f_strFooter != "")
                {
                    l_sbResult.Append(f_strFooter);
                    l_sbResult.Append("\n");
                    l_sbResult.Append("\n");
                }
                l_sbResult.Append(l_strVersion);
                l_sbResult.Append("\n"); l_sbResult.Append("LorvaDex Ltd");
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcelForCsvvString()", e.Message, (short)EErrorCode.E_INTERNAL);
            }
            finally
            {
                // The finally block pastes whatever text exists, even after a logged failure.
                ArrayList l_alCSVBlankrows = new ArrayList();
                // For the form whose Name is FrmStrategyOptimizer, the whole sheet is given
                // Excel's text format "@" before the paste, so pasted values stay as text instead
                // of being turned into numbers or dates. Row 7 is the row highlighted for it.
                if (this.Name == "FrmStrategyOptimizer")
                {
                    m_objWorkSheet.Cells.NumberFormat = "@";
                    l_alCSVBlankrows.Add(7);
                }
                else
                {
                    l_alCSVBlankrows.Add(4); 
                }
                // An empty form name matches neither special case in GetCallBackWithCSV, so only
                // the listed row is highlighted.
                GetCallBackWithCSV(l_sbResult.ToString().Trim(), l_alCSVBlankrows, "", m_objWorkSheet);
            }
        }
        /// <summary>
        /// Load Excel Data And Call Method oOpenExcel
        /// </summary>
        /// <param name="f_strDataGridViewToExport"></param>
        /// <param name="f_strExcelTitle"></param>
        /// <param name="f_strHeader"></param>
        /// <param name="f_strFooter"></param>
        public void SetExcelDataForProcess(DataGridView f_strDataGridViewToExport, string f_strExcelTitle, string f_strHeader, string f_strFooter)
        {
            try
            {
                m_strFormName = this.Text;
                DataGridViewColumn[] l_arrColumnCollection = new DataGridViewColumn[f_strDataGridViewToExport.ColumnCount];
                f_strDataGridViewToExport.Columns.CopyTo(l_arrColumnCollection, 0);
                DataGridViewRow[] l_arrRowCollection = new DataGridViewRow[f_strDataGridViewToExport.RowCount];
                for (int l_nRowCounter = 0; l_nRowCounter < l_arrRowCollection.Length; l_nRowCounter++)
                {
                    l_arrRowCollection[l_nRowCounter] = f_strDataGridViewToExport.Rows[l_nRowCounter];
                }
                // Binds the footer delegate to OpenExcelWithFooter under the same null-Target test
                // as the overload without a footer.
                if (m_objDelegateOpenExcelWithFooter.Target == null)
                {
                    m_objDelegateOpenExcelWithFooter = OpenExcelWithFooter;
                    m_bExcelOpen = false;
                }
               
                // Shares the lock and queue with the other grid overload and with GetCallBack, so
                // both overloads wait on the same single export.
                lock (m_objExcelDataCollection)
                {
                if (m_objExcelDataCollection.Count == 0)
                {
                    // The same start rule applies as in the overload without a footer: start now
                    // only when the queue is empty and no export is running.
                    if (!m_bIsExcelInProcess)
                    {
                        // The request carries the footer so that OpenExcelWithFooter receives it
                        // through the item's Footer property.
                        m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, f_strFooter, l_arrColumnCollection, l_arrRowCollection));

                        using (CExcelData l_objExcelData = m_objExcelDataCollection.Dequeue())
                        {
                            m_objDelegateOpenExcelWithFooter.BeginInvoke(l_objExcelData.Title, l_objExcelData.Header, l_objExcelData.Footer, l_objExcelData.ExcelColumnCollection,
                                                                        l_objExcelData.ExcelRowCollection, new AsyncCallback(GetCallBack), 0);
                            m_bIsExcelInProcess = true;
                            return;
                        }
                    }
                }
                // The request is queued for GetCallBack to start once the running export ends.
                if (m_bIsExcelInProcess)
                {
                    m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, l_arrColumnCollection, l_arrRowCollection));
                }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetExcelDataForProcess()", e.Message, (short)EErrorCode.E_ERROR);
            }
        }
        /// <summary>
        /// This method is used to retrive data which is put into exported grid so that data will be exported in Rendering support
        /// A queue of Data object is created in which, each object of queue carry a single complete data which has to be pasted into excel sheet
        /// </summary>
        /// <param name="f_objCallBackResult"></param>
        public void GetCallBack(IAsyncResult f_objCallBackResult)
        {
            // The AsyncResult gives back the delegate that began the call, and EndInvoke must be
            // called on that delegate's own type.
            object l_objAsyncDelegate = ((System.Runtime.Remoting.Messaging.AsyncResult)f_objCallBackResult).AsyncDelegate;
            if (l_objAsyncDelegate is DelegateOpenExcelWithFooter)
            {
                ((DelegateOpenExcelWithFooter)l_objAsyncDelegate).EndInvoke(f_objCallBackResult);
            }
            else
            {
                ((DelegateOpenExcel)l_objAsyncDelegate).EndInvoke(f_objCallBackResult);
            }
            // Takes the same lock as SetExcelDataForProcess so that the queue check and the flag
            // change happen as one step.
            lock (m_objExcelDataCollection)
            {
            // Inside this callback the call has already finished, so IsCompleted is true. The next
            // item is started with GetCallBack as its callback again, which chains the exports one
            // after another while the flag stays true.
            if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count > 0)
            {
                using (CExcelData l_objExcelData = m_objExcelDataCollection.Dequeue())
                {
                    m_objDelegateOpenExcel.BeginInvoke(l_objExcelData.Title, l_objExcelData.Header, l_objExcelData.ExcelColumnCollection,
                                                               l_objExcelData.ExcelRowCollection, new AsyncCallback(GetCallBack), 0);
                }
            }
            else if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count == 0)
            {
                // Only an empty queue clears the flag, so the next SetExcelDataForProcess call
                // starts an export at once.
                m_bIsExcelInProcess = false;
            }
            }
        }
        /// <summary>
        /// Function to Open Excel Sheet
        /// </summary>
        /// <param name="f_objDataGridView">DataGridView</param>
        /// <param name="f_strExcelTitle">Excel Title</param>
        public static void OpenExcel(DataGridView f_objDataGridView, string f_strExcelTitle,string f_strHeader)
        {
        }
        /// <summary>
        /// Function to Open Excel Sheet
        /// </summary>
        /// <param name="f_strDataSetToExport">DataSet</param>
        /// <param name="f_strExcelTitle">Excel Title</param>
        public static void OpenExcel(DataSet f_strDataSetToExport, string f_strExcelTitle, string f_strHeader)
        {
            // Runs synchronously. It names the sheet by the same rules as
            // GetExcelWorkSheetForProcess: "Sheet1" above 30 characters, a time suffix on a clash,
            // or else the title.
            try
            {                
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                if (f_strExcelTitle.Length > 30)
                {
                    m_objWorkSheet.Name = "Sheet1";
                }
                else
                {
                    foreach (Excel.Worksheet l_objSheet in m_objWorkbook.Worksheets)
                    {
                        if (l_objSheet.Name == f_strExcelTitle)
                        {
                            m_objWorkSheet.Name = f_strExcelTitle + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
                            break;
                        }
                    }
                    if (m_objWorkSheet.Name.Contains("Sheet"))
                    {
                        m_objWorkSheet.Name = f_strExcelTitle;
                    }
                }
                // Only the first table is exported, and only when it has rows. Otherwise the sheet
                // is named but left empty.
                if (f_strDataSetToExport != null && (f_strDataSetToExport.Tables.Count > 0 && f_strDataSetToExport.Tables[0].Rows.Count > 0))
                {
                    // Rows are read through the table's DefaultView, so they are written in the
                    // view's order and count.
                    using (DataView l_objDataView = f_strDataSetToExport.Tables[0].DefaultView)
                    {
                        SetExcelTitle(f_strHeader, f_strExcelTitle);
                        // Column names go in row 3 in bold at a width of 20, and the whole row is
                        // then filled yellow.
                        int l_nRowIndex = 3;
                        //==============
                        //To assign header names for columns
                        //==============
                        for (int l_nColCounter = 0; l_nColCounter < l_objDataView.Table.Columns.Count; l_nColCounter++)
                        {
                            m_objWorkSheet.Cells[l_nRowIndex, l_nColCounter + 1].Value2 = l_objDataView.Table.Columns[l_nColCounter].ColumnName;
                            m_objWorkSheet.Cells[l_nRowIndex, l_nColCounter + 1].ColumnWidth = 20;
                            m_objWorkSheet.Cells[l_nRowIndex, l_nColCounter + 1].Font.Bold = true;
                        }
                        m_objWorkSheet.Cells[3, 1].EntireRow.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                        //==============
                        //To assign columns values to rows
                        //==============
                        for (int l_nRowIndex1 = 4; l_nRowIndex1 < l_objDataView.Count + 4; l_nRowIndex1++)
                        {
                            for (int l_nColCounter1 = 0; l_nColCounter1 < l_objDataView.Table.Columns.Count; l_nColCounter1++)
                            {
                                m_objWorkSheet.Cells[l_nRowIndex1, l_nColCounter1 + 1].Value2 = l_objDataView[l_nRowIndex1 - 4][l_nColCounter1];
                            }
                        }
                        string l_strVersion = "Version  9.0.1.0";
                        m_objWorkSheet.Cells[(l_objDataView.Count + 5), 1].Value2 = l_strVersion;
                        m_objWorkSheet.Cells[(l_objDataView.Count + 6), 1].Value2 = "LorvaDex Ltd";
                    }
                }


            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", e.Message, (short)EErrorCode.E_ERROR);
            }
        }
        /// <summary>
        /// Function to Open Excel Sheet
        /// </summary>
        /// <param name="f_strExcelTitle">Title of the Excel Sheet</param>
        /// <param name="f_strHeader">Header of the Excel Sheet</param>
        /// <param name="f_objDataGridViewColumnCollection">Columns of DataGridView</param>
        /// <param name="f_objDataGridViewRowCollection">Rows of DataGridView</param>
        public static void OpenExcel(string f_strExcelTitle, string f_strHeader, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection)
        {
            // This is the method the grid overloads of SetExcelDataForProcess run on a background
            // thread through m_objDelegateOpenExcel.
            try
            {
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                // With no rows, the sheet is only named; no title, headers or data are written.
                if (f_objDataGridViewRowCollection != null && f_objDataGridViewRowCollection.Length > 0)
                {
                    SetExcelTitle(f_strHeader, f_strExcelTitle);
                    if (f_strExcelTitle == "CFrmCrossCurrencyMatrix")
                    {
                        FillExcelSheetColumnsForCrossCurrencyMatrix(f_objDataGridViewColumnCollection);
                        // m_nExcelRowIndex is set between the column fill and the row fill because
                        // the row fill reads it as its first worksheet row.
                        m_nExcelRowIndex = 5;
                        FillExcelSheetRowsForCrossCurrencyMatrix(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);

                    }
                    else
                    {
                        FillExcelSheetColumns(f_objDataGridViewColumnCollection);
                        m_nExcelRowIndex = 5;
                        // The start row is chosen from the field m_strExportToExcelTitle, not from
                        // f_strExcelTitle. These titles start their data at row 7.
                        if (m_strExportToExcelTitle == "CFrmBankDepositRates" || m_strExportToExcelTitle == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_strExportToExcelTitle == "Corp Bonds Average Traded Spreads" ||
                            m_strExportToExcelTitle == "Corp Bonds Benchmark" || m_strExportToExcelTitle == "GiltSpreadCorpDaily" || m_strExportToExcelTitle == "GiltSpreadCorpDaily" ||
                            m_strExportToExcelTitle == "CD Dealt Level" || m_strExportToExcelTitle == "CP Dealt Level")
                        {
                            m_nExcelRowIndex = 7;
                        }
                        else if (m_strExportToExcelTitle == "MFScreener" || m_strExportToExcelTitle == "StockScreener")
                        {
                            // Screener exports start after the extra rows counted in
                            // m_nRowCountForMFScreener. For example, a count of 3 gives 5 + 3 + 1,
                            // so data starts at row 9.
                            m_nExcelRowIndex = m_nExcelRowIndex + m_nRowCountForMFScreener + 1;
                        }
                        FillExcelSheetRows(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                    }
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", e.Message, (short)EErrorCode.E_ERROR);
            }
        }
        /// <summary>
        /// Function to Open Excel Sheet
        /// </summary>
        /// <param name="f_strExcelTitle">Title of the Excel Sheet</param>
        /// <param name="f_strHeader">Header of the Excel Sheet</param>
        /// <param name="f_strFooter">Footer of the Excel Sheet</param>
        /// <param name="f_objDataGridViewColumnCollection">Columns of DataGridView</param>
        /// <param name="f_objDataGridViewRowCollection">Rows of DataGridView</param>
        public static void OpenExcelWithFooter(string f_strExcelTitle, string f_strHeader, string f_strFooter, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection)
        {
            try
            {
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                // As in OpenExcel, no title or rows are written without rows, but the footer step
                // below still runs.
                if (f_objDataGridViewRowCollection != null && f_objDataGridViewRowCollection.Length > 0)
                {
                    SetExcelTitle(f_strHeader, f_strExcelTitle);
                    if (f_strExcelTitle == "CFrmCrossCurrencyMatrix")
                    {
                        FillExcelSheetColumnsForCrossCurrencyMatrix(f_objDataGridViewColumnCollection);
                        m_nExcelRowIndex = 5;
                        FillExcelSheetRowsForCrossCurrencyMatrix(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);

                    }
                    else if (f_strExcelTitle == "Corporate Info" || f_strExcelTitle == "CFrmEQDeliveryReport")
                    {
                        // Corporate Info and CFrmEQDeliveryReport put their data right after the
                        // headers, from row 5.
                        FillExcelSheetColumns(f_objDataGridViewColumnCollection);
                        //To start filling rows from 5 row
                        m_nExcelRowIndex = 5;
                        FillExcelSheetRows(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                    }
                    else
                    {
                        FillExcelSheetColumns(f_objDataGridViewColumnCollection);
                        //To start filling rows from 5 row in case of corp info and from row 7 in case of all column option as 3 rown  are
                        //extra headers, strategy optimizer
                        m_nExcelRowIndex = 7;
                        // Every other title starts at row 7, leaving two more rows between the
                        // headers and the data.
                        FillExcelSheetRows(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                    }

                }
                // The footer is written whenever one is given, including when the row array was
                // empty.
                if (f_strFooter != "")
                {
                    //To put footer after datagrid rows
                    SetFooterInExcelSheet(f_strFooter);
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcel()", e.Message, (short)EErrorCode.E_ERROR);
            }
        }
    }
}
