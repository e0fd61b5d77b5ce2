/*
 * Writes a block of DataGridView rows into the shared Excel worksheet and, when no FWD calculation
 * is in progress, adds a footer chosen by the current export title. All state is held in static
 * fields. m_nExcelRowIndex is the sheet row cursor: the method reads it as the start row and
 * leaves it just past the block. m_nRowFWDCalc receives a row two below the data,
 * m_strExportToExcelTitle selects both the first grid column and the footer, and the footnote
 * string fields supply the note text. The worksheet, cursor, title and footnote fields must be set
 * before the call. A failure with one specific COM error code reruns the method once from its
 * starting row; any other failure stops writing silently.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using TickerPlant_Global;
using FennoRel;
using TickerPlant_DCE;
using TickerPlant_MCX;
using TickerPlant_SMX;
using TickerPlant_NCX;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;

using TickerPlant_DowJonesNews;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_GlobalIndices;
using TickerPlant_LIFFE;
using TickerPlant_CBOT;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_BSEINX;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CME;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using ZedGraph;
namespace TickerPlant_UI
{
    /// <summary>
	/// Summary description for frmUIBase.
	/// </summary>
	public partial class frmUIBase : System.Windows.Forms.Form
    {

        // Set while the single busy-retry of FillExcelSheetRowsFWDCalc is running.
        private static bool m_bIsRetryingFillFWDCalc = false;

        #region private static void FillExcelSheetRowsFWDCalc
        /// <summary>
        /// Rows and columns are written in array order, so the caller's arrays decide the sheet
        /// layout. A grid column at array position k does not map to sheet column k, because hidden
        /// columns and any skipped first column are packed out. An empty row array writes no data,
        /// but it still moves the cursor three rows down and may still write a footer.
        /// </summary>
        private static void FillExcelSheetRowsFWDCalc(DataGridViewRow[] f_objDataGridViewRowCollection,DataGridViewColumn[] f_objDataGridViewColumnCollection)
        {
            // Captured before the try block because the loop below moves m_nExcelRowIndex. The
            // catch block restores it, so a rerun overwrites the same rows instead of starting
            // below partly written data.
            int l_nStartRowIndex = m_nExcelRowIndex;
            // Both the grid data and the footer sit inside this block, so a failure in either one
            // can trigger the single rerun.
            try
            {
                // Index of the first grid column to export: 0 includes the first column and 1
                // drops it.
                int l_nCnt = 0;

                // Outside a FWD calculation the first grid column is dropped by default; during
                // one, every column from index 0 is considered.
                if(m_bIsExcelInProcessFWDCalc == false)
                {
                    l_nCnt = 1;
                }

                // Titles in this list keep the first grid column even outside a FWD calculation.
                // Matching uses C# string equality, which is exact and case-sensitive, so the
                // title must match character for character, including the apostrophe and the dash
                // character in the REER title. ITALY-CPI, FRANCE-CPI, GERMANY-CPI and US-GDP have
                // footer branches below but are not in this list, so their first grid column is
                // dropped.
                if(m_strExportToExcelTitle=="US-CPI" || m_strExportToExcelTitle=="India's Index of Industrial Production(IIP)" || m_strExportToExcelTitle=="US-PPI" || m_strExportToExcelTitle=="Indian government\'s finances" || m_strExportToExcelTitle=="Gross Domestic Products(GDP)"
                    || m_strExportToExcelTitle=="Indian Foreign Merchandise Trade" || m_strExportToExcelTitle=="IIP Core Industry Output" || m_strExportToExcelTitle=="Foreign Tourist Arrivals & Earnings" || m_strExportToExcelTitle=="CFrmBombayMetalExchange"
                    || m_strExportToExcelTitle=="Spreads for Corporates" || m_strExportToExcelTitle=="Spreads for bonds of NBFCs" || m_strExportToExcelTitle=="Spreads for bonds of PSUs & FIs" || m_strExportToExcelTitle=="Spreads for bonds of Banks" 
                    || m_strExportToExcelTitle=="Import of Edible Oils - SEA" || m_strExportToExcelTitle=="Export of Oilmeals - SEA" || m_strExportToExcelTitle=="CFrmLifeInsurersFirstYrPremium" || m_strExportToExcelTitle=="Foreign Direct Investment(FDI) - Yearly"
                    ||  m_strExportToExcelTitle=="ECB" || m_strExportToExcelTitle=="REER & NEER – 36 Currency based" || m_strExportToExcelTitle=="India Exports of Gems & Jewellery" || m_strExportToExcelTitle=="Auto Industry Output(SIAM)"
                    || m_strExportToExcelTitle=="CA-CPI" || m_strExportToExcelTitle=="JAPAN-CPI" || m_strExportToExcelTitle=="UK-CPI" || m_strExportToExcelTitle=="Telecom Subscribers in India")
                {
                    // Forced to 0 for these titles whether or not a FWD calculation is in
                    // progress.
                    l_nCnt=0;
                }
 
                // Fixed copy of the start row. m_nExcelRowIndex minus this value gives the index
                // of the grid row being written, so this copy must not change inside the loop.
                int l_nRowIndexCnt = m_nExcelRowIndex;
                
                // Runs once per grid row. With a start row of 5 and 3 grid rows, sheet rows 5, 6
                // and 7 are written and the loop ends with the cursor at 8.
                while(m_nExcelRowIndex < f_objDataGridViewRowCollection.Length + l_nRowIndexCnt)
                {
                    // Excel interop cells are 1-based, so each sheet row restarts at column 1.
                    int l_nColumnIndexCnt = 1;
							
                    // Visible columns from l_nCnt onward are packed to the left. With 4 grid
                    // columns, l_nCnt of 1 and column 2 hidden, grid columns 1 and 3 go to sheet
                    // columns 1 and 2.
                    for(int l_nColumnIndex = l_nCnt; l_nColumnIndex < f_objDataGridViewColumnCollection.Length; l_nColumnIndex++)
                    {
                        // Hidden columns are skipped without using up a sheet column. Each cell's
                        // value is assigned to Value2 as the object the grid holds, with no
                        // formatting applied here.
                        if(f_objDataGridViewColumnCollection[l_nColumnIndex].Visible == true)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, l_nColumnIndexCnt]).Value2 = f_objDataGridViewRowCollection[(m_nExcelRowIndex - l_nRowIndexCnt)].Cells[l_nColumnIndex].Value;

                            // Advanced only after a write, which keeps the exported sheet columns
                            // contiguous.
                            l_nColumnIndexCnt++;												
                        }
                    }
                    // The cursor doubles as the loop counter, so the loop bound relies on
                    // l_nRowIndexCnt staying fixed.
                    m_nExcelRowIndex++;
                }
                // Leaves a gap below the data. If the loop ends with the cursor at 8,
                // m_nRowFWDCalc becomes 10 and the cursor 11, and this method writes nothing to
                // rows 8 and 9.
                m_nRowFWDCalc = m_nExcelRowIndex + 2;
                // Footers start at this row. Most footer branches write at fixed offsets from it
                // without moving it, so after the call the cursor still points at the first footer
                // row; only the REER branch advances it.
                m_nExcelRowIndex = m_nRowFWDCalc + 1;
                // Footers are written only outside a FWD calculation. During one, no footer is
                // added, the title is left as it is, and only the three-row cursor move above
                // takes effect.
                if(m_bIsExcelInProcessFWDCalc == false)
                {
                    // Every branch assigns the same version text before writing it to column 1.
                    string l_strVersionNo = "";
                    // Branches are tested in order and at most one runs. Each named branch clears
                    // m_strExportToExcelTitle as its last step, so a later call that does not set
                    // a new title falls through to the generic footer; the final else leaves the
                    // title unchanged.
                    if(m_strExportToExcelTitle == "US-CPI")
                    {
                        // Layout: notes at the cursor and the next three rows, one blank row, then
                        // the version line at cursor+5 and the company line at cursor+6. With the
                        // cursor at 11, these land on rows 11 to 14, 16 and 17.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "* Provisional";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "** (Base: 1999 = 100)";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "Source : Bureau of Labor Statistics";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "LorvaDex Ltd";
                        // Because the title is cleared here, the next export must set it again to
                        // get this footer or to keep its first grid column.
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "UK-CPI")
                    {
                        // Short layout: one source note at the cursor, a blank row, then version
                        // and company lines at cursor+2 and cursor+3.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Source : Office For National Statistics UK";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "JAPAN-CPI")
                    {
                        // The note text ends in a tab character, which is stored in the cell as
                        // part of the value.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Source : Statistics Bureau, Director-General for Policy Planning (Statistical Standards) & Statistical Research and Training Institute, Japan	";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "ITALY-CPI")
                    {
                        // Same one-note layout as the UK-CPI branch.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Source : Italian National Institute of Statistics";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "FRANCE-CPI")
                    {
                        // Two notes fill the cursor row and cursor+1, so the version and company
                        // lines follow at cursor+2 and cursor+3 with no blank row between.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "SA = Seasonally adjusted";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "Source : National Institute of Statistics and Economic Studies";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "GERMANY-CPI")
                    {
                        // Same one-note layout as the UK-CPI branch.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "Source : Federal Statistical Office, Germany";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "US-GDP")
                    {
                        l_strVersionNo = "Version  9.0.1.0";
                        // Splitting on '\n' leaves a trailing '\r' on each piece when the footnote
                        // uses Windows line endings. The six fixed indexes below need at least six
                        // pieces; with fewer, writing stops partway through the footer, and this
                        // exception type is not one the catch block reruns.
                        string [] l_strArrFootnote = m_strUSGDPFootnote.Split('\n');
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "" + l_strArrFootnote[0];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "" + l_strArrFootnote[1];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "" + l_strArrFootnote[2];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "" + l_strArrFootnote[3];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "" + l_strArrFootnote[4];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "" + l_strArrFootnote[5];
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 7, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 8, 1]).Value2 = "LorvaDex Ltd";
                        // Pieces beyond the sixth are ignored. After one blank row, the version
                        // and company lines go to cursor+7 and cursor+8.
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "US-PPI")
                    {
                        // Six note rows from the cursor, a blank row at cursor+6, then the version
                        // and company lines.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "* Premilinary";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "Note:: Late reports and corrections by respondents may cause some indexes to change 4 months after";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "original publication. In addition, seasonally adjusted indexes may be revised for 5 years, due to the recalculation";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "of seasonal factors each January";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "Source : Bureau of Labor Statistics";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 7, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 8, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "CA-CPI")
                    {
                        // The long note is spread over fixed rows from the cursor to cursor+6, and
                        // its leading spaces are stored in the cells exactly as written.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "*  The Bank of Canada's core index excludes eight of the CPI's most volatile components (fruit, fruit preparations";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "    and nuts; vegetables and vegetable preparations; mortgage interest cost; natural gas; fuel oil and other fuels;";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "    gasoline; inter-city transportation; and tobacco products and smokers' supplies) as well as the effects of changes";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "    in indirect taxes on the remaining components.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "** The special aggregate 'energy' includes: electricity; natural gas; fuel oil and other fuels; gasoline; and fuel,";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "     parts and supplies for recreational vehicles.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "Source : Statistics Canada";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 8, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 9, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)")
                    {
                        l_strVersionNo = "Version  9.0.1.0";
                        // Any sub-report type other than exactly "Monthly" takes the shorter
                        // two-note footer. With the cursor at 11, the monthly footer puts the
                        // version on row 16; the other footer puts it on row 14.
                        if(m_strSubReportType == "Monthly")
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "* Provisional/Quick Estimate";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "NIC : National Industrial Classification";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "Source : Central Statistical Organisation";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = l_strVersionNo;
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "LorvaDex Ltd";
                        }
                        else
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "* Provisional/Quick Estimate";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = l_strVersionNo;
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "LorvaDex Ltd";
                        }
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "IIP Core Industry Output")
                    {
                        l_strVersionNo = "Version  9.0.1.0";
                        // Same choice as the IIP branch, but the non-monthly footer has only the
                        // release note, so its version line sits at cursor+2.
                        if(m_strSubReportType == "Monthly")
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "* Provisional/Quick Estimate";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "NIC : National Industrial Classification";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "Source : Central Statistical Organisation";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = l_strVersionNo;
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = "LorvaDex Ltd";
                        }
                        else
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        }
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Indian Foreign Merchandise Trade")
                    {
                        // Three notes, one blank row, then the version line at cursor+4.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "* Provisional";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "Source : Commerce & Industry Ministry";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Import of Edible Oils - SEA")
                    {
                        // The footnote field is written as a single cell value at cursor+2 and is
                        // not split, so any line breaks stay inside that one cell.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "Source: The Solvent Extractors Association of India (SEA).";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = m_strEdibleOilImportFootNote;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Export of Oilmeals - SEA")
                    {
                        // Same layout as the edible oil import branch, using the export footnote
                        // field.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "Source: The Solvent Extractors Association of India (SEA).";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = m_strEdibleOilExportFootNote;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "India Exports of Gems & Jewellery")
                    {
                        // No blank rows: footnote, version and company fill three consecutive rows
                        // starting at the cursor.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = m_strIndiaExportGemsAndJewelleryFootNote;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Auto Industry Output(SIAM)")
                    {
                        // Same three-row layout as the gems and jewellery branch.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = m_strAutoIndustryOutputFootNote;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Indian government\'s finances")
                    {
                        // Five notes, one blank row, then the version line at cursor+6.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "* Unaudited provisional figures";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "# Corresponding period of the previous year's revised Budget estimates";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "^ Includes STT, Banking CTT, FBT,Wealth Tax etc.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "Source : GOI Controller General Accounts";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 7, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Foreign Tourist Arrivals & Earnings")
                    {
                        // Three notes fill the cursor row through cursor+2; cursor+3 is left
                        // blank.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "FTA: Foreign Tourist Arrivals in India";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "FEE: Foreign Exchange Earnings";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Gross Domestic Products(GDP)")
                    {
                        // Same five-note layout as the government finances branch.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "* Revised Estimate";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "** Quick Estimate";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = "# Provisional";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = "Source : Central Statistical Organisation";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 6, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 7, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if( m_strExportToExcelTitle == "CFrmBombayMetalExchange")
                    {
                        l_strVersionNo = "Version  9.0.1.0";
                        // Running row for the split notes, starting at the cursor.
                        int l_nRowIndexCnt2 = m_nExcelRowIndex;

                        int l_nExcelSheetNotesCnt = 0;

                        // Each '\n'-separated line of the footnote field gets its own row.
                        // Splitting an empty string yields one empty piece, so at least one note
                        // row is written.
                        string [] l_strArrFootNotes = m_strBombayMetalExchangeFootNotes.Split('\n');
                        // Each note row is the grid row count plus the running row, so the notes
                        // start below the cursor by as many rows as the grid had. With the cursor
                        // at 11 and 3 grid rows, two notes land on rows 14 and 15.
                        for(l_nExcelSheetNotesCnt = 0;l_nExcelSheetNotesCnt < l_strArrFootNotes.Length;l_nExcelSheetNotesCnt++)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + l_nRowIndexCnt2, 1]).Value2 = l_strArrFootNotes[l_nExcelSheetNotesCnt];
                            // Continuing that example, the counter ends at 13. The version line
                            // goes to row 3 + 13 + 2 = 18 and the company line to row 19, leaving
                            // rows 16 and 17 blank.
                            l_nRowIndexCnt2++;
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + (l_nRowIndexCnt2 + 2), 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + (l_nRowIndexCnt2 + 3), 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Yearly")
                    {
                        l_strVersionNo = "Version  9.0.1.0";
                        // Unlike the metal exchange branch, rows here are not shifted by the grid
                        // row count, so the notes start exactly at the cursor.
                        int l_nRowIndexCnt2 = m_nExcelRowIndex;

                        int l_nExcelSheetNotesCnt=0;

                        // One row for each '\n'-separated piece of m_strECOINDReportsFootNotes.
                        string [] l_strArrFootNotes = m_strECOINDReportsFootNotes.Split('\n');
                        for(l_nExcelSheetNotesCnt = 0;l_nExcelSheetNotesCnt < l_strArrFootNotes.Length;l_nExcelSheetNotesCnt++)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndexCnt2, 1]).Value2 = l_strArrFootNotes[l_nExcelSheetNotesCnt];
                            // With the cursor at 11 and two notes, the notes fill rows 11 and 12
                            // and the counter ends at 13. The version and company lines then go to
                            // rows 15 and 16.
                            l_nRowIndexCnt2++;
                        }

                        ((Excel.Range)m_objWorkSheet.Cells[(l_nRowIndexCnt2 + 2), 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[(l_nRowIndexCnt2 + 3), 1]).Value2 = "LorvaDex Ltd";

                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "Spreads for Corporates" || m_strExportToExcelTitle == "Spreads for bonds of NBFCs" || m_strExportToExcelTitle == "Spreads for bonds of PSUs & FIs"
                        || m_strExportToExcelTitle == "Spreads for bonds of Banks")
                    {
                        // These four titles share one footer built from m_strFIMMDAFootNotes.
                        l_strVersionNo = "Version  9.0.1.0";
                        // The start row here is the cursor minus 10, plus the grid row count
                        // below, but never above the cursor. With the cursor at 11 and 3 grid
                        // rows, the first note lands on row 11.
                        int l_nRowIndexCnt2 = Math.Max(m_nExcelRowIndex - 10, m_nExcelRowIndex - f_objDataGridViewRowCollection.Length);

                        int l_nExcelSheetNotesCnt=0;

                        string [] l_strArrFootNotes = m_strFIMMDAFootNotes.Split('\n');
                        // Adding the grid row count back to the Max result makes the first note
                        // row the larger of the cursor and (cursor minus 10 plus the row count),
                        // so it is never below the cursor. With a start row of 5 and 20 grid rows
                        // the cursor is 28, Max gives 18, and the first note lands on row 38.
                        for(l_nExcelSheetNotesCnt = 0;l_nExcelSheetNotesCnt < l_strArrFootNotes.Length;l_nExcelSheetNotesCnt++)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + l_nRowIndexCnt2, 1]).Value2 = l_strArrFootNotes[l_nExcelSheetNotesCnt];
                            // As in the metal exchange branch, the version and company lines go
                            // two and three rows past the last note, both shifted by the grid row
                            // count.
                            l_nRowIndexCnt2++;
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + (l_nRowIndexCnt2 + 2), 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[f_objDataGridViewRowCollection.Length + (l_nRowIndexCnt2 + 3), 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "CFrmLifeInsurersFirstYrPremium")
                    {
                        // An empty string is written to the cursor row first, so the visible notes
                        // start one row lower than in most branches.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = "";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "(#NR#) : Data Yet To Be Released.";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = m_strLifeInsurersFootNotes;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 4, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 5, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "ECB")
                    {
                        // The footnote field fills one cell. After a blank row, the version line
                        // goes to cursor+2.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = m_strRBIECBFootNote;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle == "REER & NEER – 36 Currency based")
                    {
                        // Unlike every other branch, this one moves the shared cursor itself.
                        // After the call, m_nExcelRowIndex points at the row after the last note
                        // rather than at the first footer row.
                        l_strVersionNo = "Version  9.0.1.0";
                        int l_nExcelSheetNotesCnt=0;
                        // Trim on each piece removes surrounding whitespace, including a '\r' left
                        // by splitting text that uses Windows line endings.
                        string [] l_strArrFootNotes = m_strExcelFootNotes.Split('\n');
                        for(l_nExcelSheetNotesCnt = 0;l_nExcelSheetNotesCnt < l_strArrFootNotes.Length;l_nExcelSheetNotesCnt++)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = l_strArrFootNotes[l_nExcelSheetNotesCnt].Trim();
                            // With the cursor at 11 and two notes, the cursor ends at 13, and the
                            // version and company lines land on rows 15 and 16.
                            m_nExcelRowIndex= m_nExcelRowIndex+1;
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex+2, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex+3, 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else if(m_strExportToExcelTitle=="Telecom Subscribers in India")
                    {
                        // Same layout as the FDI branch, reading m_strTelecomSubscribersFootNote
                        // and leaving the cursor unchanged.
                        l_strVersionNo = "Version  9.0.1.0";
                        int l_nRowIndexCnt2 = m_nExcelRowIndex;
						
                        int l_nExcelSheetNotesCnt = 0;
			
                        string [] l_strArrFootNotes = m_strTelecomSubscribersFootNote.Split('\n');
                        for(l_nExcelSheetNotesCnt = 0;l_nExcelSheetNotesCnt < l_strArrFootNotes.Length;l_nExcelSheetNotesCnt++)
                        {
                            ((Excel.Range)m_objWorkSheet.Cells[l_nRowIndexCnt2, 1]).Value2 = l_strArrFootNotes[l_nExcelSheetNotesCnt];
                            l_nRowIndexCnt2++;
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[(l_nRowIndexCnt2 + 2), 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[(l_nRowIndexCnt2 + 3), 1]).Value2 = "LorvaDex Ltd";
                        m_strExportToExcelTitle = "";
                    }
                    else
                    {
                        // Any other title, including an empty one, gets only the version line at
                        // the cursor and the company line below it; the title is not cleared.
                        l_strVersionNo = "Version  9.0.1.0";
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex, 1]).Value2 = l_strVersionNo;
                        ((Excel.Range)m_objWorkSheet.Cells[m_nExcelRowIndex + 1, 1]).Value2 = "LorvaDex Ltd";
                    }
                }                                                                                                                                                                
            }
            catch (Exception l_error)
            {
                // Only an ExternalException with this exact error code causes the whole export to
                // run again, once; every other exception, including an index error from a short footnote
                // split, is swallowed. Cells already written before the failure stay on the sheet.
                if(l_error is System.Runtime.InteropServices.ExternalException && ((System.Runtime.InteropServices.ExternalException)l_error).ErrorCode == -2146777998 && m_bIsRetryingFillFWDCalc == false)
                {
                    // The retry starts from the row m_nExcelRowIndex held when this call began.
                    m_nExcelRowIndex = l_nStartRowIndex;
                    // Set before the recursive call so that a second failure with the same code
                    // inside the rerun is swallowed instead of retried, which limits each outer
                    // call to one rerun.
                    m_bIsRetryingFillFWDCalc = true;
                    try
                    {
                        // The rerun rewrites the grid rows from the saved start row and recomputes
                        // m_nRowFWDCalc and the cursor. Each named footer branch clears the title
                        // only as its last step, so a failure inside a footer leaves the title set
                        // and the rerun writes the same footer.
                        FillExcelSheetRowsFWDCalc(f_objDataGridViewRowCollection, f_objDataGridViewColumnCollection);
                    }
                    finally
                    {
                        // Cleared in finally because the flag is static and shared by every call;
                        // if it stayed set, later exports could not retry.
                        m_bIsRetryingFillFWDCalc = false;
                    }
                }
            }
        }
        #endregion
    }
}
