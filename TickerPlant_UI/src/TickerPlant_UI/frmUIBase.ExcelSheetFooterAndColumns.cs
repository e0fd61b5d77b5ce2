/*
 * Writes two parts of an Excel export into the shared static worksheet: footer text, one line per
 * row, and a header row built from the visible grid columns. Both methods depend on static state
 * set before they run: the worksheet, the running row counter used by the footer, the export title
 * that picks the header layout, and for screeners an extra row count. The header row's position is
 * chosen from the title, its cells are filled left to right, and then the whole row is coloured.
 * If the header write fails with one specific COM error code, it is retried once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace TickerPlant_UI
{
    public partial class frmUIBase : Form
    {
        public const string TERMINAL_COLUMN_ATTACHMENT              = "Attachment";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_DATETIME   = "DateTime";

        // m_objWorkSheet: declared once, in frmUIBase_Export_to_Excel_Methods.cs (this piece repeated it)

        private static void SetFooterInExcelSheet(string f_strFooter)
        {
            // Splits on '\n' only, so a "\r\n" footer keeps a trailing '\r' on each line. An empty
            // footer still yields one empty piece and uses up one row.
            string[] l_arrSplit = f_strFooter.Split('\n');
            for(int j=0;j<l_arrSplit.Length;j++)
            {
                // Each line goes into column A at the shared row counter. The counter then
                // advances, so anything written later starts below the footer.
                m_objWorkSheet.Range["A" + m_nExcelRowIndex.ToString()].Value2 = l_arrSplit[j];
                m_nExcelRowIndex++;
            }
        }

        private static void FillExcelSheetColumns(DataGridViewColumn[]    f_objDataGridViewColumnCollection)
        {
            // Declared before the label so the goto does not reset it, which limits the retry to
            // one.
            bool bRetried = false;
        RetryExport:
            try
            {
                // Header row is 3 unless the title matches one of the cases below.
                int     l_nRowIndex     = 3;
                if(m_strExportToExcelTitle      == "CFrmBankDepositRates" || 
                   m_strExportToExcelTitle      == "Corporate Bonds Traded, Spreads(FIMMDA)" ||
                   m_strExportToExcelTitle      == "Corp Bonds Average Traded Spreads" ||
                   m_strExportToExcelTitle      == "Corp Bonds Benchmark" ||
                   m_strExportToExcelTitle      == "GiltSpreadCorpDaily" ||
                   m_strExportToExcelTitle      == "CD Dealt Level" ||
                   m_strExportToExcelTitle      == "CP Dealt Level")
                {
                    // These titles put the header on row 5.
                    l_nRowIndex = 5;
                }
                else if (m_strExportToExcelTitle == "MFScreener" || m_strExportToExcelTitle == "StockScreener")
                {
                    // Screeners push the header below their extra rows. Example:
                    // m_nRowCountForMFScreener = 4 gives row 3 + 4 + 1 = 8.
                    l_nRowIndex = l_nRowIndex + m_nRowCountForMFScreener + 1;
                }

                // Advances only when a cell is written, so skipped columns leave no empty Excel
                // columns.
                int         l_nColumnIndex  = 1;
                for (int i = 0; i < f_objDataGridViewColumnCollection.Length; i++)
                {
                    if (f_objDataGridViewColumnCollection[i].Visible == true)
                    {
                        if(m_strExportToExcelTitle == "CFrmResearchReport")
                        {
                            // The research report export drops its Attachment column from the
                            // header.
                            if (f_objDataGridViewColumnCollection[i].HeaderText != TERMINAL_COLUMN_ATTACHMENT)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Value2 = f_objDataGridViewColumnCollection[i].HeaderText + "\n";
                                ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).ColumnWidth = 20;
                                ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Font.Bold = false;
                                l_nColumnIndex++;
                            }
                        }
                        else if(m_strExportToExcelTitle == "CFrmTimeSales")
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Value2 = f_objDataGridViewColumnCollection[i].HeaderText + "\n";
                            // The DateTime column gets width 30; the others get 20.
                            if (f_objDataGridViewColumnCollection[i].HeaderText == TERMINAL_COLUMN_DISPLAY_NAME_DATETIME)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).ColumnWidth = 30;
                            }
                            else
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).ColumnWidth = 20;
                            }
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Font.Bold = false;
                            l_nColumnIndex++;
                        }
                        else
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Value2 = f_objDataGridViewColumnCollection[i].HeaderText + "\n";
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).ColumnWidth = 20;
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndex, l_nColumnIndex]).Font.Bold = false;
                            l_nColumnIndex++;
                        }
                    }
                }

                // Colours the entire sheet row, not just the header cells, light yellow with red
                // text.
                m_objWorkSheet.Range["A" + l_nRowIndex.ToString()].EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.LightYellow);
                m_objWorkSheet.Range["A" + l_nRowIndex.ToString()].EntireRow.Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Red);
            }
            catch (System.Exception ex)
            {
                // Any other exception is swallowed. On that error code the whole header write is
                // retried from the start, once.
                if(ex is ExternalException && ((ExternalException)ex).ErrorCode == -2146777998 && !bRetried)
                {
                    // On retry, every header cell is written again, including cells written before
                    // the failure.
                    bRetried = true;
                    goto RetryExport;
                }
            }
        }
    }
}
