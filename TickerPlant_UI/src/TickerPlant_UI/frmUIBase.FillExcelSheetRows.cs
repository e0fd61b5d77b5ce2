/*
 * Copies the visible cells of an array of grid rows into an Excel worksheet, one grid row per
 * sheet row, and then writes a footer block below the data whose layout depends on which screen is
 * being exported. All state is shared through static fields of the form. m_objWorkSheet is the
 * target sheet, m_nExcelRowIndex is the running row position and m_strExportToExcelTitle selects
 * the export, so the caller must set all three before the call. The row loop advances
 * m_nExcelRowIndex, while most footers are placed from the row count instead. A COM failure with
 * one specific error code restarts the whole write once from the saved start row.
 */
using System;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Global;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using ZedGraph;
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
using TickerPlant_INTL_FOREX;




using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;


using System.Data.SqlClient;
using TickerPlant_Common;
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
using TickerPlant_DowJonesNews;
using TickerPlant_ECOIND;
using TickerPlant_DCE;


using System.Web;
using System.Collections.Concurrent;
using ZALVORIX;
using System.Data.Common;
using System.IO.Compression;
using System.Runtime.Remoting.Contexts;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using TickerPlant_NorviNor;
using Microsoft.Office;


namespace TickerPlant_UI
{
    public partial class frmUIBase : Form
    {
        /// <summary>
        /// Writes f_objDataGridViewRowCollection into m_objWorkSheet from sheet row
        /// m_nExcelRowIndex - 1 onward and returns nothing; the results are the sheet contents and
        /// the advanced m_nExcelRowIndex. Each row's Cells are read by the same index as
        /// f_objDataGridViewColumnCollection, so the column array order must match every row's cell
        /// order. Excel rows are 1-based, so m_nExcelRowIndex must be at least 2 on entry. With an
        /// empty row array the loop body never runs and only the footer is written.
        /// </summary>
        private static void FillExcelSheetRows(DataGridViewRow[] f_objDataGridViewRowCollection, DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // Saved before any cell is written so a retry can rewind the shared row counter to
            // where this call began; without it a retry would start below the rows the failed
            // attempt already wrote.
            int nStartRowIndex = m_nExcelRowIndex;
            // Limits the retry to one attempt; the flag lives outside the try so it survives the
            // jump back.
            bool bRetried = false;
        RetryExport:
            try
            {
                // Base for mapping sheet position to grid row: the grid row is m_nExcelRowIndex -
                // nNoOfRows. Example: entering with m_nExcelRowIndex = 5 and 3 rows, the loop runs
                // for 5, 6 and 7, reads grid rows 0, 1 and 2, writes them to sheet rows 4, 5 and
                // 6, and leaves m_nExcelRowIndex at 8. Because it is read inside the try, a retry
                // recomputes it from the rewound counter.
                int nNoOfRows = m_nExcelRowIndex;
                // The bound is the start position plus the row count, so the loop runs exactly
                // once per grid row.
                while (m_nExcelRowIndex < f_objDataGridViewRowCollection.Length + nNoOfRows)
                {
                    // Excel columns are 1-based, so the sheet column starts at 1 and advances only
                    // when a cell is actually written. Hidden grid columns, and the attachment
                    // column on the research report export, therefore leave no empty sheet
                    // columns. Example: grid columns visible, hidden, visible land in sheet
                    // columns 1 and 2.
                    int nNoOfColumns = 1;
                    // Walks every grid column for each row, so the visibility and header checks
                    // below are repeated per cell.
                    for (int nIndextemp = 0; nIndextemp < f_objDataGridViewColumnCollection.Length; nIndextemp++)
                    {
                        //--Ignore GridColumns Of Research Report Attachments (Attachment Is Of Type Button)

                        if (f_objDataGridViewColumnCollection[nIndextemp].Visible)
                        {
                            // The export selector is checked for every cell. Only three selectors
                            // get special column handling, and every other selector copies each
                            // visible cell as it is.
                            if (m_strExportToExcelTitle == "CFrmResearchReport")
                            {
                                // The attachment column is recognised by its header text alone;
                                // every other visible column is copied and takes the next sheet
                                // column.
                                if (f_objDataGridViewColumnCollection[nIndextemp].HeaderText != TERMINAL_COLUMN_ATTACHMENT)
                                {
                                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nNoOfRows].Cells[nIndextemp].Value;
                                    nNoOfColumns++;
                                }
                            }
                            else if (m_strExportToExcelTitle == "CFrmTimeSales")
                            {
                                // Only the column whose header matches the date-time display name
                                // gets TERMINAL_TIMENSALES_DATE_TIME_COL_FORMAT. Other visible
                                // columns are written without setting a format.
                                if (f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_DATETIME)
                                {
                                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).NumberFormat = TERMINAL_TIMENSALES_DATE_TIME_COL_FORMAT;
                                }
                                ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nNoOfRows].Cells[nIndextemp].Value;
                                nNoOfColumns++;
                            }
                            else if (m_strExportToExcelTitle == "CFrmBondCalculator")
                            {
                                // Six date columns, matched by header text, receive
                                // TERMINAL_BOND_CALC_DATE_COL_FORMAT before their value is
                                // written; all other visible columns keep the sheet's existing
                                // format.
                                if (f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_SETT_DATE || f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_LC_DT || f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_NC_DT || f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_ISS_DT || f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_STEP_DATE || f_objDataGridViewColumnCollection[nIndextemp].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_MAT_DT)
                                {
                                    ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).NumberFormat = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                                }
                                ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nNoOfRows].Cells[nIndextemp].Value;
                                nNoOfColumns++;
                            }
                            else
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex - 1, nNoOfColumns]).Value2 = f_objDataGridViewRowCollection[m_nExcelRowIndex - nNoOfRows].Cells[nIndextemp].Value;
                                nNoOfColumns++;
                            }
                        }
                    }
                    // Moves the shared counter to the next grid row. After the loop it holds the
                    // start value plus the row count, which is one more than the last sheet row
                    // written.
                    m_nExcelRowIndex++;
                }
                // Each footer layout ends with this build string, followed one row lower by a
                // fixed name string. Most branches place these rows from
                // f_objDataGridViewRowCollection.Length, so their position depends on the number
                // of rows and not on where the data started. The screener branches add
                // m_nRowCountForMFScreener to that offset. The Consumer Price Index branch is the
                // only one that counts from m_nExcelRowIndex. Any selector not listed falls to the
                // last branch, with the version at Length + 7 and the name at Length + 8.
                String stProductBuildVersionno = "Version  9.0.1.0";
                // Fixed-text footers put their notes first and then leave one blank row before the
                // version. Example for this branch with 10 rows: the notes go to rows 16, 17 and
                // 18, row 19 stays empty, the version goes to 20 and the name to 21. The Yearly
                // and Monthly branch below uses the same layout.
                if (m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Weekly")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "* Provisional";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = "Source : Ministry of Commerce & Industry.";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Yearly" || m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Monthly")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "* Provisional";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = "Source : Ministry of Commerce & Industry.";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmBankDepositRates")
                {
                    // Line-per-row footnote layout: each '\n'-separated piece goes to its own row
                    // from Length + 7, and nItr ends one past the last note offset. Example: with
                    // 10 rows and a 3-line note, the notes fill rows 17, 18 and 19 and nItr ends
                    // at 10. The version then goes to row 22 and the name to 23, leaving two blank
                    // rows.
                    int nItr = 7;
                    // Splitting on '\n' alone leaves a trailing '\r' on each piece of CRLF text,
                    // and Trim in this branch removes it along with spaces. An empty string still
                    // yields one empty piece, so one row is used. A null string throws, and the
                    // catch below swallows the exception without retrying.
                    string[] dataArray = m_strECOINDReportsFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str.Trim();
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmDebtMoneyBPLR" || m_strExportToExcelTitle == "FrmDebtMoneyBASERATE")
                {
                    // Unlike the split branches, the whole BPLR or base-rate footnote string goes
                    // into a single cell at Length + 7. The version follows at Length + 9 and the
                    // name at Length + 10.
                    int nItr = 7;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = m_strDebtMoneyBPLRFootNotes;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Gross Domestic Products(GDP)")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "* Revised Estimate";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = "** Quick Estimate";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = "# Provisional";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "Source : Central Statistical Organisation";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 12, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Indian government's finances")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "* Unaudited provisional figures";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = "# Corresponding period of the previous year's revised Budget estimates";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = "Source : GOI Controller General Accounts";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Reserve Bank of India(RBI)")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "Source : Reserve Bank of India";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "US FedRate Report")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = "Source : The Federal Reserve Board";
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "BSEFootNotes")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strIndexBetaValuesBSEFootNotes1;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = m_strIndexBetaValuesBSEFootNotes2;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = m_strIndexBetaValuesBSEFootNotes3;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "NSEFootNotes")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strIndexBetaValuesNSEFootNotes1;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = m_strIndexBetaValuesNSEFootNotes2;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = m_strIndexBetaValuesNSEFootNotes3;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = m_strIndexBetaValuesNSEFootNotes4;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 12, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "FIMMDAFootNotes")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strFIMMDAFootNotes;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "FIMMDAGOIFootNotes")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strFIMMDAGOIFootNotes1;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = m_strFIMMDAGOIFootNotes2;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = m_strFIMMDAGOIFootNotes3;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = m_strFIMMDAGOIFootNotes4;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = m_strFIMMDAGOIFootNotes5;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = m_strFIMMDAGOIFootNotes6;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 12, 1]).Value2 = m_strFIMMDAGOIFootNotes7;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 13, 1]).Value2 = m_strFIMMDAGOIFootNotes8;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 15, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 16, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "FIMMDAGOIMonthlyFootNotes")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strFIMMDAGOIFootNotes1;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 7, 1]).Value2 = m_strFIMMDAGOIFootNotes2;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = m_strFIMMDAGOIFootNotes3;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = m_strFIMMDAGOIFootNotes4;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 10, 1]).Value2 = m_strFIMMDAGOIFootNotes5;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 11, 1]).Value2 = m_strFIMMDAGOIFootNotes6;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 12, 1]).Value2 = m_strFIMMDAGOIFootNotes7;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 13, 1]).Value2 = m_strFIMMDAGOIFootNotes8;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 15, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 16, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmMFInvestments")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strMFInvestmentsFootNotes;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmFIIInvestments")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 6, 1]).Value2 = m_strFIIInvestmentsFootNotes;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 8, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + 9, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmFIIsDerivativeTrades")
                {
                    // Same line-per-row layout, but it starts at Length + 6 and writes the pieces
                    // without Trim, so any '\r' or surrounding spaces stay in the cells.
                    int nItr = 6;
                    string[] dataArray = m_strFIIsDerivativeTradesFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmEventCalendar")
                {
                    // Event calendar disclaimer, laid out line per row from Length + 6 and
                    // untrimmed. The version and name go two and three rows after the last line.
                    int nItr = 6;
                    string[] dataArray = m_strECONCalendarDisclaimer.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "REER & NEER – 36 Currency based" || m_strExportToExcelTitle == "REER & NEER – 6 Currency based")
                {
                    // Both REER and NEER selectors share this footer. Its lines start at Length +
                    // 6 and are trimmed, as in the bank deposit branch.
                    int nItr = 6;
                    string[] dataArray = m_strExcelFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str.Trim();
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmEventCalendarDetails")
                {
                    // Same layout as the event calendar branch, using the separate details
                    // disclaimer string.
                    int nItr = 6;
                    string[] dataArray = m_strECONCalendarDetailsDisclaimer.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmCottonAssociationIndia")
                {
                    // Cotton association notes, line per row from Length + 6 and untrimmed.
                    int nItr = 6;
                    string[] dataArray = m_strCottonAssociationIndiaFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "RBISubReports")
                {
                    // Notes for the RBI sub-report selector, laid out the same way as the other
                    // untrimmed branches.
                    int nItr = 6;
                    string[] dataArray = m_strFootNotesForRBISubReports.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "India GSM Cell Subscribers" || m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Monthly")
                {
                    // Reads the same m_strECOINDReportsFootNotes as the bank deposit branch, but
                    // starts at Length + 6 and does not trim, so the same note lands one row
                    // higher and keeps any '\r'.
                    int nItr = 6;
                    string[] dataArray = m_strECOINDReportsFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Passengers Carried by Airlines on Domestic Route")
                {
                    // Same source string and layout as the branch above, for a single selector.
                    int nItr = 6;
                    string[] dataArray = m_strECOINDReportsFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str;
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Corp Bonds Average Traded Spreads" ||
                    m_strExportToExcelTitle == "Corporate Bonds Traded, Spreads(FIMMDA)" ||
                    m_strExportToExcelTitle == "Corp Bonds Benchmark" || m_strExportToExcelTitle == "GiltSpreadCorpDaily" ||
                    m_strExportToExcelTitle == "CD Dealt Level" || m_strExportToExcelTitle == "CP Dealt Level")
                {
                    // The corporate bond, gilt spread and CD/CP selectors split
                    // m_strFIMMDAFootNotes into trimmed lines starting at Length + 8, two rows
                    // lower than the other split branches. The FIMMDAFootNotes selector above
                    // instead writes the same string whole into one cell.
                    int nItr = 8;
                    string[] dataArray = m_strFIMMDAFootNotes.Split('\n');
                    foreach (string str in dataArray)
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr, 1]).Value2 = str.Trim();
                        nItr++;
                    }
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmAlertHistory")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 5), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 6), 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmEQDeliveryReport")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 8), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 9), 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "MFScreener")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 7 + m_nRowCountForMFScreener), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 8 + m_nRowCountForMFScreener), 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "CFrmAUMReport")
                {
                    // The whole AUM footnote goes into one cell at Length + 7, with the version at
                    // Length + 9 and the name at Length + 10.
                    int nItr = 7;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + nItr), 1]).Value2 = m_strAUMReportFootNotes;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 2, 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + nItr + 3, 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "StockScreener")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + m_nRowCountForMFScreener + 7), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + m_nRowCountForMFScreener + 8), 1]).Value2 = "LorvaDex Ltd";
                }
                else if (m_strExportToExcelTitle == "Consumer Price Index(CPI)")
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(m_nExcelRowIndex), 1]).Value2 = "Notes :";
                    ((Excel.Range)m_objWorkSheet.Cells[(m_nExcelRowIndex + 1), 1]).Value2 = "Source : The Central Statistics Office (CSO) and Ministry of Statistics and Programme Implementation";
                    ((Excel.Range)m_objWorkSheet.Cells[(m_nExcelRowIndex + 2), 1]).Value2 = "*provisonal data";
                    ((Excel.Range)m_objWorkSheet.Cells[(m_nExcelRowIndex + 7), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(m_nExcelRowIndex + 8), 1]).Value2 = "LorvaDex Ltd";
                }
                else
                {
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 7), 1]).Value2 = stProductBuildVersionno;
                    ((Excel.Range)m_objWorkSheet.Cells[(f_objDataGridViewRowCollection.Length + 8), 1]).Value2 = "LorvaDex Ltd";
                }
                // The selector is cleared only when the try completes, so the next export gets
                // default handling unless the caller sets it again. If an exception is swallowed,
                // the selector keeps its old value.
                m_strExportToExcelTitle = "";
            }
            catch (System.Exception ex)
            {
                // Only this COM error code triggers a retry, once. Any other exception is swallowed, and
                // no message is shown.
                if (ex is ExternalException && ((ExternalException)ex).ErrorCode == -2146777998 && !bRetried)// Excel busy: retry the export
                {
                    // Set before the jump so the retry cannot repeat. If the same error occurs
                    // again, the condition fails and the exception is swallowed.
                    bRetried = true;
                    // The retry restores m_nExcelRowIndex to the original start row, so the
                    // rows are written again from the same place.
                    m_nExcelRowIndex = nStartRowIndex;
                    // Jumps back to just before the try, so nNoOfRows is re-read from the rewound
                    // counter and grid indexing restarts at row 0. Cells the failed attempt
                    // already wrote are overwritten from the grid, and the footer rows, which
                    // depend only on Length for most selectors, land in the same places.
                    goto RetryExport;
                }
            }
        }
    }
}
