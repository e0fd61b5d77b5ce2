/*
 * Exports two grids, a main grid and a calculator grid, into one shared Excel worksheet on a
 * background thread. SetExcelDataForProcessFWDCalc copies both grids' columns and rows on the
 * caller's thread. Then, under a lock on the shared m_objExcelDataCollection queue, it either
 * starts OpenExcel asynchronously or queues the request behind a running export.
 * GetCallBackFWDCalc runs when an export ends and either starts the next queued request or clears
 * m_bIsExcelInProcess. OpenExcel formats and titles the sheet, then writes each grid's header and
 * rows in turn. Header rows, data start rows and skipped columns depend on
 * m_strExportToExcelTitle, and m_bIsExcelInProcessFWDCalc tells the header writer which grid it is
 * writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using ZALVORIX;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class frmUIBase : System.Windows.Forms.Form
    {
        // TERMINAL_FILE_NAME_UI_FUNCTIONS: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        // m_objExcelApplication: declared once, in frmUIBase.ExcelDelegatesAndCCILCodes.cs (this piece repeated it)
        // m_objWorkSheet: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        // m_bIsExcelInProcess: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)
        public static bool m_bIsExcelInProcessFWDCalc;
        /// <summary>
        /// Header row used by FillExcelSheetColumnsFWDCalc. It is set only on the first-grid pass,
        /// which m_bIsExcelInProcessFWDCalc marks by being true: 3 by default, 5 for the listed
        /// economic titles and 4 for ECB. The second-grid pass reuses whatever value it holds at
        /// that moment.
        /// </summary>
        public static int m_nRowFWDCalc;
        #region Methods

        /// <summary>
        /// This is UI Method.Adds formatting to the Worksheet.
        /// </summary>
        public static void AddExcelProperties()
        {
            // Formats every cell of the shared m_objWorkSheet, so GetExcelWorkSheet must have
            // filled it first; OpenExcel calls this straight after that succeeds.
            m_objWorkSheet.Cells.Font.Name = "Verdana";
            m_objWorkSheet.Cells.Font.Size = 8;
            // ColorTranslator.ToOle turns the .NET color into the OLE color integer that Excel's
            // Color properties take.
            m_objWorkSheet.Cells.Interior.Color = ColorTranslator.ToOle(Color.White);
            m_objWorkSheet.Cells.Font.Color = ColorTranslator.ToOle(Color.Black);
            m_objWorkSheet.Cells.Borders.Color = System.Drawing.ColorTranslator.ToOle(Color.Gray);
        }
        /// <summary>
        /// Called on the form's thread. It copies the column and row references of both grids into
        /// new arrays, so the background export walks a fixed set even if the grids' collections
        /// change later. The DataGridViewRow and DataGridViewColumn objects themselves are shared
        /// with the grids, not cloned.
        /// </summary>
        public void SetExcelDataForProcessFWDCalc(DataGridView f_strDataGridViewToExport, DataGridView f_strDataGridViewToExportCalculator, string f_strExcelTitle, string f_strHeader)
        {
            try
            {
                // Records the caption of the form that asked for this export in m_strFormName
                // before anything is started or queued.
                m_strFormName = this.Text;                
                DataGridViewColumn[] f_objDataGridViewColumnCollection = new DataGridViewColumn[f_strDataGridViewToExport.ColumnCount];
                f_strDataGridViewToExport.Columns.CopyTo(f_objDataGridViewColumnCollection, 0);
                // RowCount includes the grid's new-row placeholder when AllowUserToAddRows is on,
                // so that row is exported as well.
                DataGridViewRow[] f_objDataGridViewRowCollection = new DataGridViewRow[f_strDataGridViewToExport.RowCount];
                DataGridViewColumn[] f_objDataGridViewColumnCollectionFWDCalc = new DataGridViewColumn[f_strDataGridViewToExportCalculator.ColumnCount];
                f_strDataGridViewToExportCalculator.Columns.CopyTo(f_objDataGridViewColumnCollectionFWDCalc, 0);
                DataGridViewRow[] f_objDataGridViewRowCollectionFWDCalc = new DataGridViewRow[f_strDataGridViewToExportCalculator.RowCount];

                // Fills the array by index, so element i is the grid's row i; the next loop does
                // the same for the calculator grid.
                for (int i = 0; i < f_objDataGridViewRowCollection.Length; i++)
                {
                    f_objDataGridViewRowCollection[i] = f_strDataGridViewToExport.Rows[i];
                }

                for (int i = 0; i < f_objDataGridViewRowCollectionFWDCalc.Length; i++)
                {
                    f_objDataGridViewRowCollectionFWDCalc[i] = f_strDataGridViewToExportCalculator.Rows[i];
                }

                // A delegate bound to a static method such as OpenExcel has a null Target, so this
                // branch rebuilds the delegate and resets m_bExcelOpen whenever the stored
                // delegate points at a static method. The DelegateOpenExcelFWDCalc signature
                // selects the OpenExcel overload that takes two column/row array pairs.
                if (m_objDelegateOpenExcelFWDCalc.Target == null)
                {
                    m_objDelegateOpenExcelFWDCalc = new DelegateOpenExcelFWDCalc(OpenExcel);
                    m_bExcelOpen = false;
                }

                // GetCallBackFWDCalc and the four- and six-grid exports take this same lock.
                // Checking the queue and the flag, then starting or queuing, is therefore one step
                // relative to them.
                lock (m_objExcelDataCollection)
                {
                // Starts at once only when nothing is queued and no export is flagged as
                // running. The request goes through the queue and
                // is taken straight back out, so the queue stays empty afterwards.
                if (m_objExcelDataCollection.Count == 0 && m_bIsExcelInProcess == false)
                {
                    m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, f_objDataGridViewColumnCollection, f_objDataGridViewRowCollection, f_objDataGridViewColumnCollectionFWDCalc, f_objDataGridViewRowCollectionFWDCalc));
                    // The using block disposes the CExcelData once BeginInvoke has returned;
                    // OpenExcel receives the title, header and arrays as arguments.
                    using (CExcelData lobjExcelData = m_objExcelDataCollection.Dequeue())
                    {
                        // BeginInvoke runs OpenExcel on a thread-pool thread and returns at once.
                        // GetCallBackFWDCalc is called when it finishes; the state object 0 is not
                        // read.
                        m_objDelegateOpenExcelFWDCalc.BeginInvoke(lobjExcelData.Title, lobjExcelData.Header, lobjExcelData.ExcelColumnCollection, lobjExcelData.ExcelRowCollection, lobjExcelData.ExcelColumnCollectionFWDCalc, lobjExcelData.ExcelRowCollectionFWDCalc, new AsyncCallback(GetCallBackFWDCalc), 0);
                        // This is set after BeginInvoke; the callback waits on the lock until
                        // it is set.
                        m_bIsExcelInProcess = true;
                    }
                }
                else
                {
                    // Reached when requests are already queued or an export is flagged as running.
                    // The request is queued only while the flag is set; with queued requests and
                    // the flag clear, this call neither starts nor queues it.
                    if (m_bIsExcelInProcess == true)
                    {
                        m_objExcelDataCollection.Enqueue(new CExcelData(f_strExcelTitle, f_strHeader, f_objDataGridViewColumnCollection, f_objDataGridViewRowCollection, f_objDataGridViewColumnCollectionFWDCalc, f_objDataGridViewRowCollectionFWDCalc));
                    }
                }
                }
            }
            catch (Exception Exp)
            {
                // Any exception here, for example while reading a grid, is logged. If it happens
                // before the lock, the request is neither started nor queued.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetExcelDataForProcessFWDCalc()", Exp.Message, (short)(CSeverity.SEVERITY_FAIL));
            }
        }
        /// <summary>
        /// Runs on the worker thread after OpenExcel returns. EndInvoke, reached through the
        /// AsyncDelegate of the AsyncResult, completes the asynchronous call; OpenExcel catches its
        /// own exceptions, so this normally returns without throwing. Each callback starts at most
        /// one queued request with itself as callback, so queued exports run one at a time in
        /// arrival order.
        /// </summary>
        public void GetCallBackFWDCalc(IAsyncResult f_objCallBackResult)
        {
            ((DelegateOpenExcelFWDCalc)((System.Runtime.Remoting.Messaging.AsyncResult)f_objCallBackResult).AsyncDelegate).EndInvoke(f_objCallBackResult);
            lock (m_objExcelDataCollection)
            {
            // Inside an AsyncCallback the result is already complete, so the queue count decides
            // the branch. A waiting request keeps m_bIsExcelInProcess true and is started here.
            if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count > 0)
            {
                using (CExcelData lobjExcelData = m_objExcelDataCollection.Dequeue())
                {
                    m_objDelegateOpenExcelFWDCalc.BeginInvoke(lobjExcelData.Title, lobjExcelData.Header, lobjExcelData.ExcelColumnCollection, lobjExcelData.ExcelRowCollection, lobjExcelData.ExcelColumnCollectionFWDCalc, lobjExcelData.ExcelRowCollectionFWDCalc, new AsyncCallback(GetCallBackFWDCalc), 0);
                }
            }
            else if (f_objCallBackResult.IsCompleted && m_objExcelDataCollection.Count == 0)
            {
                // Cleared here only when the queue is empty and while the lock is held.
                m_bIsExcelInProcess = false;
            }
            }
        }
        
 
        /// <summary>
        /// Writes both grids into the worksheet from GetExcelWorkSheet in a fixed order: cell
        /// format, sheet name, title, first grid header and rows, then second grid header and rows.
        /// It runs on the worker thread and shares m_objWorkSheet, m_nExcelRowIndex and
        /// m_nRowFWDCalc with the other exports, which the queue runs one at a time.
        /// </summary>
        public static void OpenExcel(string f_strExcelTitle, string f_strHeader, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection, 
                                    DataGridViewColumn[] f_objDataGridViewColumnCollectionFWDCalc, DataGridViewRow[] f_objDataGridViewRowCollectionFWDCalc)
        {
            try
            {
                // -1 means no worksheet was obtained. Nothing is written, and the completion
                // callback still runs.
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                // The sheet name is built from the hour, minute, second and millisecond, each
                // zero-padded to a fixed width. At 9:05:07.040 it becomes "090507040".
                m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                // SetExcelTitle takes the header first and the title second.
                SetExcelTitle(f_strHeader, f_strExcelTitle);
                // Set before the first header pass so FillExcelSheetColumnsFWDCalc picks a fresh
                // header row and exports from the grid's first column.
                m_bIsExcelInProcessFWDCalc = true;
                FillExcelSheetColumnsFWDCalc(f_objDataGridViewColumnCollection);
                // Sets the m_nExcelRowIndex in force when FillExcelSheetRowsFWDCalc is called for
                // the first grid. For these titles the header pass used row 5, so the value is 6,
                // the row below it.
                if ((m_strExportToExcelTitle == "US-CPI") ||
                     (m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)") ||
                     (m_strExportToExcelTitle == "US-PPI") ||
                     (m_strExportToExcelTitle == "Indian government's finances") ||
                     (m_strExportToExcelTitle == "Gross Domestic Products(GDP)") ||
                     (m_strExportToExcelTitle == "Indian Foreign Merchandise Trade") ||
                     (m_strExportToExcelTitle == "IIP Core Industry Output") ||
                     (m_strExportToExcelTitle == "Foreign Tourist Arrivals & Earnings") ||
                     (m_strExportToExcelTitle == "Spreads for Corporates") ||
                     (m_strExportToExcelTitle == "Spreads for bonds of NBFCs") ||
                     (m_strExportToExcelTitle == "Spreads for bonds of PSUs & FIs") ||
                     (m_strExportToExcelTitle == "Spreads for bonds of Banks") ||
                     (m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Yearly") ||
                     (m_strExportToExcelTitle == "CA-CPI") ||
                     (m_strExportToExcelTitle == "JAPAN-CPI") ||
                    (m_strExportToExcelTitle == "UK-CPI"))
                {
                    m_nExcelRowIndex = 6;
                }
                else if ((m_strExportToExcelTitle == "CFrmBombayMetalExchange") ||
                         (m_strExportToExcelTitle == "REER & NEER – 36 Currency based"))
                {
                    // These titles had their header on row 3, so 4 is the row directly below it.
                    m_nExcelRowIndex = 4;
                }
                else
                {
                    // Default: header on row 3 and m_nExcelRowIndex 5. ECB, whose header moved to
                    // row 4, also lands here, directly below its header.
                    m_nExcelRowIndex = 5;
                }
                FillExcelSheetRowsFWDCalc(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                // Cleared before the second grid. The header pass then keeps the current
                // m_nRowFWDCalc and skips the grid's column 0 unless the title selects a branch
                // that resets it. Most of those branches also write m_strSplitter2HeaderText above
                // the header.
                m_bIsExcelInProcessFWDCalc = false;
                // For these five titles the calculator grid's header row is not written, though
                // its rows still are, on the line after this block.
                if ((m_strExportToExcelTitle != "GERMANY-CPI") &&
                    (m_strExportToExcelTitle != "FRANCE-CPI") &&
                    (m_strExportToExcelTitle != "ITALY-CPI") &&
                    (m_strExportToExcelTitle != "UK-CPI") &&
                    (m_strExportToExcelTitle != "US-GDP"))
                {
                    FillExcelSheetColumnsFWDCalc(f_objDataGridViewColumnCollectionFWDCalc);
                }
                FillExcelSheetRowsFWDCalc(f_objDataGridViewRowCollectionFWDCalc, f_objDataGridViewColumnCollectionFWDCalc);
            }
            catch (Exception Exp)
            {
                // Logged; whatever was written before the failure stays on the sheet.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS,"OpenExcel()", Exp.Message, (short)(CSeverity.SEVERITY_FAIL));
            }
        }
       
        /// <summary>
        /// Writes one grid's visible column headers into row m_nRowFWDCalc from Excel column 1,
        /// each column 20 wide. It then paints that whole row light yellow with red text. The row
        /// and the first exported grid column depend on m_bIsExcelInProcessFWDCalc: true for the
        /// first grid, false for the calculator grid.
        /// </summary>
        private static void FillExcelSheetColumnsFWDCalc(DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // Declared before the label so it keeps its value across the goto, which limits the
            // rerun to one.
            bool bRetried = false;
        RetryExport:
            try
            {
                // Index of the first grid column exported: 0 on the first pass, 1 on the second
                // (column 0 skipped) unless a title branch below resets it to 0.
                int lnbegin = 0;
                if (m_bIsExcelInProcessFWDCalc)
                {
                    m_nRowFWDCalc = 3;
                    if ((m_strExportToExcelTitle == "US-CPI") ||
                        (m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)") ||
                        (m_strExportToExcelTitle == "US-PPI") ||
                        (m_strExportToExcelTitle == "Indian government's finances") ||
                        (m_strExportToExcelTitle == "Gross Domestic Products(GDP)") ||
                        (m_strExportToExcelTitle == "Indian Foreign Merchandise Trade") ||
                        (m_strExportToExcelTitle == "IIP Core Industry Output") ||
                        (m_strExportToExcelTitle == "Foreign Tourist Arrivals & Earnings") ||
                        (m_strExportToExcelTitle == "Spreads for Corporates") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of NBFCs") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of PSUs & FIs") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of Banks") ||
                        (m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Yearly") ||
                        (m_strExportToExcelTitle == "CA-CPI") ||
                        (m_strExportToExcelTitle == "JAPAN-CPI") ||
                        (m_strExportToExcelTitle == "UK-CPI")
                        )
                    {
                        m_nRowFWDCalc = 5;
                    }                    
                }
                else
                    lnbegin = 1;

                // Excel columns are 1-based and advance only for visible grid columns, so hidden
                // columns leave no gap. With A visible, B hidden and C visible, A goes to Excel
                // column 1 and C to column 2.
                int lnIndex = 0;
                int lnColIndex = 1;

                // For these titles, and for the single-title branches that follow, no grid column
                // is skipped. The cell above the header (row m_nRowFWDCalc - 1, column 1) is
                // styled as plain 10-point text on a white row. Its text is set to
                // m_strSplitter2HeaderText only on the second pass.
                if ((m_strExportToExcelTitle == "US-CPI") ||
                    (m_strExportToExcelTitle == "US-PPI") ||
                    (m_strExportToExcelTitle == "Foreign Tourist Arrivals & Earnings") ||
                    (m_strExportToExcelTitle == "Import of Edible Oils - SEA") ||
                    (m_strExportToExcelTitle == "Export of Oilmeals - SEA") ||
                    (m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Yearly") ||
                    (m_strExportToExcelTitle == "India Exports of Gems & Jewellery") ||
                    (m_strExportToExcelTitle == "Telecom Subscribers in India") ||
                    (m_strExportToExcelTitle == "Auto Industry Output(SIAM)") ||
                    (m_strExportToExcelTitle == "CA-CPI") ||
                    (m_strExportToExcelTitle == "JAPAN-CPI") ||
                    (m_strExportToExcelTitle == "UK-CPI")
                    )
                {
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);                  
                }
                else if ((m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)") || (m_strExportToExcelTitle == "IIP Core Industry Output" && m_strSubReportType == "Yearly"))
                {
                    // Monthly "IIP Core Industry Output" reports, where m_strSubReportType is not
                    // "Yearly", match no branch. On the second pass they keep column 0 skipped.
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        

                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);                    
                }
                else if (m_strExportToExcelTitle == "ECB")
                {
                    // ECB moves its first-grid header to row 4 instead of 3, so the styled row
                    // above it is row 3.
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    else
                        m_nRowFWDCalc = 4;

                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                }
                else if (m_strExportToExcelTitle == "Gross Domestic Products(GDP)")
                {
                    // The branches from here through CFrmLifeInsurersFirstYrPremium each handle
                    // one title the same way as the first branch. GDP, government finances and
                    // merchandise trade had their first-pass header row set to 5 above; the others
                    // use 3.
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                else if (m_strExportToExcelTitle == "REER & NEER – 36 Currency based")
                {
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                else if (m_strExportToExcelTitle == "Indian government's finances")
                {
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                else if (m_strExportToExcelTitle == "Indian Foreign Merchandise Trade")
                {
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                else if (m_strExportToExcelTitle == "CFrmLifeInsurersFirstYrPremium")
                {
                    lnbegin = 0;

                    if (!m_bIsExcelInProcessFWDCalc)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Value2 = "" + m_strSplitter2HeaderText;                        
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                else if ((m_strExportToExcelTitle == "CFrmBombayMetalExchange") ||
                        (m_strExportToExcelTitle == "Spreads for Corporates") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of NBFCs") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of PSUs & FIs") ||
                        (m_strExportToExcelTitle == "Spreads for bonds of Banks"))
                {
                    // This group keeps column 0 and styles the cell above the header, but writes
                    // no caption text into it on either pass.
                    lnbegin = 0;
                    
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Bold = false;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).Font.Size = 10;
                    ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc - 1, lnColIndex]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                    
                }
                
                // Each header is written with a trailing newline. ColumnWidth set on one cell
                // applies to its whole Excel column.
                for (lnIndex = lnbegin; lnIndex < f_objDataGridViewColumnCollection.Length; lnIndex++)
                {
                    if (f_objDataGridViewColumnCollection[lnIndex].Visible == true)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc, lnColIndex]).Value2 = f_objDataGridViewColumnCollection[lnIndex].HeaderText + "\n";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc, lnColIndex]).ColumnWidth = 20;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc, lnColIndex]).Font.Bold = false;
                        lnColIndex++;
                    }
                }
                ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                ((Excel.Range)m_objWorkSheet.Cells[m_nRowFWDCalc, 1]).EntireRow.Font.Color = ColorTranslator.ToOle(Color.Red);
            }
            catch (System.Exception ex)
            {
                // When the COM error carries this code, the whole header pass is run again from
                // the start, once, rewriting any cells already set. Any other
                // exception is swallowed here.
                if (ex is ExternalException && ((ExternalException)ex).ErrorCode == -2146777998 && !bRetried)
                {
                    bRetried = true;
                    goto RetryExport;
                }
            }
        }
        #endregion
    }
}
