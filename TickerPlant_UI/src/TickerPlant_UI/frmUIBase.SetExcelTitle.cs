/*
 * Writes the caption rows at the top of an Excel worksheet during an export, choosing the layout
 * from the shared export-title field rather than from the arguments alone. SetExcelTitle reads the
 * static m_objWorkSheet and m_strExportToExcelTitle, so both must be set before it is called. It
 * writes only column A of rows 1 to 15 and returns nothing. Most report names get a fixed pattern
 * of header, title and splitter text in rows 1 to 4, while the two screener layouts flatten the
 * filter list m_strFilterArray into rows of up to four entries each. For those screeners, the
 * position of the last caption row filled is stored in the static m_nRowCountForMFScreener, which
 * is reset on each screener call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_NCDEX;
using TickerPlant_BSECOM;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_TPContributors;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_DowJonesNews;
using TickerPlant_MoneyMarket;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
 
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_PRECIOUSMETAL;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
	public partial class frmUIBase : 
		System.Windows.Forms.Form
	{


		#region SetExcelTitle
		/// <summary>
		/// Fills column A of the leading worksheet rows with caption text for the current export.
		/// f_strExcelHeader and f_strExcelTitle are placed in rows chosen per report, and
		/// m_strSplitter1HeaderText, m_strOrderByField and m_strFilterArray supply extra rows for
		/// some reports. Every cell written is styled the same way. The value goes through Value2
		/// as String.Empty plus the text, so a null argument lands as an empty cell. The font is
		/// made non-bold at size 10. The whole row, not just the cell, is filled white using
		/// ColorTranslator.ToOle, which turns the .NET colour into the OLE colour number that
		/// Interior.Color expects. Rows that a branch does not write receive no styling.
		/// </summary>
		public static void SetExcelTitle(string f_strExcelTitle,string f_strExcelHeader)
		{
			// The chain compares m_strExportToExcelTitle by exact, case-sensitive string equality
			// and runs only the first branch that matches. A name matching none falls to the final
			// else, which writes just the title in row 1. Because the test reads the static field,
			// f_strExcelTitle itself never selects the branch. This first group puts the header in
			// row 1 and the title in row 2. Later branches reuse that pattern and differ in a few
			// ways: some add m_strSplitter1HeaderText in row 4 (row 3 for ECB), some put a fixed
			// literal in row 1, one writes only row 1, and one swaps header and title. Merchandise
			// trade styles row 4 but writes empty text into it.
			if (m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Weekly" || 
				m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Monthly" ||
				m_strExportToExcelTitle == "Wholesale Price Index (WPI) - Yearly" ||
				m_strExportToExcelTitle == "Corporate Bonds Traded, Spreads(FIMMDA)" ||
				m_strExportToExcelTitle == "Corp Bonds Average Traded Spreads" ||
				m_strExportToExcelTitle == "Corp Bonds Benchmark" ||
				m_strExportToExcelTitle == "GiltSpreadCorpDaily" ||
				m_strExportToExcelTitle == "Export of Oilmeals - SEA" ||
				m_strExportToExcelTitle == "Import of Edible Oils - SEA" ||
				m_strExportToExcelTitle == "CD Dealt Level" ||
				m_strExportToExcelTitle == "CP Dealt Level")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if (m_strExportToExcelTitle == "CFrmBankDepositRates")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "CFrmDebtMoneyBPLR" ||
				m_strExportToExcelTitle == "FrmDebtMoneyBASERATE")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "Telecom Subscribers in India")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "Gross Domestic Products(GDP)")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "Indian government's finances")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "US-CPI" ||
				m_strExportToExcelTitle == "CA-CPI" ||
				m_strExportToExcelTitle == "JAPAN-CPI")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if (m_strExportToExcelTitle == "UK-CPI" ||
				m_strExportToExcelTitle == "GERMANY-CPI" ||
				m_strExportToExcelTitle == "ITALY-CPI" ||
				m_strExportToExcelTitle == "FRANCE-CPI" ||
				m_strExportToExcelTitle == "US-GDP")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if (m_strExportToExcelTitle == "Spreads for Corporates" ||
				m_strExportToExcelTitle == "Spreads for bonds of NBFCs" ||
				m_strExportToExcelTitle == "Spreads for bonds of PSUs & FIs" ||
				m_strExportToExcelTitle == "Spreads for bonds of Banks")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if (m_strExportToExcelTitle == "Foreign Tourist Arrivals & Earnings")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}				
			else if (m_strExportToExcelTitle == "US-PPI")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "Indian Foreign Merchandise Trade")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + "";		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "India's Index of Industrial Production(IIP)")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "IIP Core Industry Output")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 4 Header
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "Consumer Price Index(CPI)")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "Reserve Bank of India(RBI)"||m_strExportToExcelTitle == "RBISubReports")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= "Reserve Bank of India(RBI)";				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "US FedRate Report") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= "US-FedRate";				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}		
			else if(m_strExportToExcelTitle == "CFrmFEDAIReport")
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}		
			else if(m_strExportToExcelTitle == "CFrmInsuranceLatestNAVReport") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}		
			else if(m_strExportToExcelTitle == "CFrmInsuranceTopGainersLosers") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "Foreign Direct Investment(FDI) - Yearly") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "ECB") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2	= String.Empty + f_strExcelHeader;				
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 3 Header
				((Excel.Range)m_objWorkSheet.Cells[3, 1]).Value2 = String.Empty + m_strSplitter1HeaderText;		
				((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "REER & NEER – 36 Currency based" ||
				m_strExportToExcelTitle == "REER & NEER – 6 Currency based") 
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                //Set Row 2 Header
                ((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + f_strExcelHeader;
                ((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
			else if(m_strExportToExcelTitle == "MFScreener") 
			{
				// The counter is static, so it is reset first. Without this, a value left by an
				// earlier screener export would survive when the filter list is empty or every
				// chunk comes out empty. Rows 1 and 2 then take the title and m_strOrderByField,
				// and filter text starts at row 3.
				m_nRowCountForMFScreener = 0;
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + m_strOrderByField;		
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

                //Set Row 3 to 5 Header
                if (m_strFilterArray.Count != 0)
                {
                    // Accumulator for worksheet row 3. It collects filter entries 0 to 3 joined
                    // with no separator, so the entries themselves must carry any spacing or
                    // punctuation wanted in the sheet.
                    string strMetricsRow1 = "";
                    // Accumulator for worksheet row 4, collecting filter entries 4 to 7.
                    string strMetricsRow2 = "";
                    // Accumulator for worksheet row 5, collecting filter entries 8 to 11. This is
                    // the last row this layout fills.
                    string strMetricsRow3 = "";
                    // Chunks the filter list four entries at a time by index. For example, six
                    // entries e0 to e5 give row 3 = e0e1e2e3 and row 4 = e4e5; the third
                    // accumulator stays empty, so row 5 is left untouched. Entries from index 12
                    // on match no test and are dropped without notice. Convert.ToString turns a
                    // null entry into an empty string, so such an entry adds nothing to its row.
                    for (int i = 0; i < m_strFilterArray.Count; i++)
                    {
                        // Indices 0 to 3 form the first metrics row.
                        if (i <= 3)
                            strMetricsRow1 = strMetricsRow1 + Convert.ToString(m_strFilterArray[i]);
                        // Indices 4 to 7. The lower bound keeps index 3 from landing here as well
                        // as in the first row.
                        if (i > 3 && i <= 7)
                            strMetricsRow2 = strMetricsRow2 + Convert.ToString(m_strFilterArray[i]);
                        // Indices 8 to 11, the last chunk the mutual fund layout keeps.
                        if (i > 7 && i <= 11)
                            strMetricsRow3 = strMetricsRow3 + Convert.ToString(m_strFilterArray[i]);

                    }


                    // A chunk that came out empty writes nothing, so its worksheet row keeps
                    // whatever it already held and gets no white fill or font change.
                    if (strMetricsRow1 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Value2 = String.Empty + strMetricsRow1;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // The counter is set to the chunk's position, not incremented. After the
                        // three checks it therefore equals the position of the last non-empty
                        // chunk. In the six-entry example it ends at 2. If chunk 1 were empty but
                        // chunk 2 were not, it would still end at 2, even though only row 4 was
                        // written.
                        m_nRowCountForMFScreener = 1;
                    }
                    // The second chunk goes to row 4, one row below the first chunk.
                    if (strMetricsRow2 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + strMetricsRow2;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Overwrites the value 1 set above whenever a second chunk holds text.
                        m_nRowCountForMFScreener = 2;
                    }
                    // The third chunk goes to row 5, the lowest caption row this layout uses.
                    if (strMetricsRow3 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Value2 = String.Empty + strMetricsRow3;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // This is the highest value this branch can leave, and it is reached only
                        // when indices 8 to 11 produced some text.
                        m_nRowCountForMFScreener = 3;
                    }
                }
				
			}
            else if (m_strExportToExcelTitle == "StockScreener")
            {
                // The same reset as in the mutual fund screener, on the same shared static
                // counter. Here only row 1 holds the title, so filter text begins one row higher,
                // at row 2.
                m_nRowCountForMFScreener = 0;
                //Set Row 1 Header
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = String.Empty + f_strExcelTitle;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
                ((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

                //Set Row 2 to 15 Header
                if (m_strFilterArray.Count != 0)
                {
                    // Fourteen accumulators, one for each worksheet row from 2 to 15; accumulator
                    // n is written to row n + 1. This first one collects entries 0 to 3.
                    string strMetricsRow1 = "";
                    // Entries 4 to 7, bound for worksheet row 3.
                    string strMetricsRow2 = "";
                    // Entries 8 to 11, bound for worksheet row 4.
                    string strMetricsRow3 = "";
                    // Entries 12 to 15, bound for worksheet row 5.
                    string strMetricsRow4 = "";
                    // Entries 16 to 19, bound for worksheet row 6.
                    string strMetricsRow5 = "";
                    // Entries 20 to 23, bound for worksheet row 7.
                    string strMetricsRow6 = "";
                    // Entries 24 to 27, bound for worksheet row 8.
                    string strMetricsRow7 = "";
                    // Entries 28 to 31, bound for worksheet row 9.
                    string strMetricsRow8 = "";
                    // Entries 32 to 35, bound for worksheet row 10.
                    string strMetricsRow9 = "";
                    // Entries 36 to 39, bound for worksheet row 11.
                    string strMetricsRow10 = "";
                    // Entries 40 to 43, bound for worksheet row 12.
                    string strMetricsRow11 = "";
                    // Entries 44 to 47, bound for worksheet row 13.
                    string strMetricsRow12 = "";
                    // Entries 48 to 51, bound for worksheet row 14.
                    string strMetricsRow13 = "";
                    // Entries 52 to 54 only, bound for worksheet row 15. Unlike the others, this
                    // row holds three entries, not four.
                    string strMetricsRow14 = "";
                    // Uses the same four-per-row chunking as the mutual fund branch, but with
                    // fourteen ranges. With 10 entries, e0 to e3 fill the first accumulator, e4 to
                    // e7 the second and e8 to e9 the third. That writes worksheet rows 2 to 4 and
                    // leaves the counter at 3. Total capacity is 55 entries (13 × 4 + 3); indices
                    // 55 and above are ignored.
                    for (int i = 0; i < m_strFilterArray.Count; i++)
                    {
                        // Indices 0 to 3 join into the first metrics row.
                        if (i <= 3)
                            strMetricsRow1 += Convert.ToString(m_strFilterArray[i]);
                        // Each test checks both bounds on its own, so the ranges never overlap and
                        // any index reaches at most one accumulator.
                        if (i > 3 && i <= 7)
                            strMetricsRow2 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 8 to 11.
                        if (i > 7 && i <= 11)
                            strMetricsRow3 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 12 to 15.
                        if (i > 11 && i <= 15)
                            strMetricsRow4 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 16 to 19.
                        if (i > 15 && i <= 19)
                            strMetricsRow5 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 20 to 23.
                        if (i > 19 && i <= 23)
                            strMetricsRow6 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 24 to 27.
                        if (i > 23 && i <= 27)
                            strMetricsRow7 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 28 to 31.
                        if (i > 27 && i <= 31)
                            strMetricsRow8 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 32 to 35.
                        if (i > 31 && i <= 35)
                            strMetricsRow9 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 36 to 39.
                        if (i > 35 && i <= 39)
                            strMetricsRow10 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 40 to 43.
                        if (i > 39 && i <= 43)
                            strMetricsRow11 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 44 to 47.
                        if (i > 43 && i <= 47)
                            strMetricsRow12 += Convert.ToString(m_strFilterArray[i]);
                        // Indices 48 to 51, the last full chunk of four.
                        if (i > 47 && i <= 51)
                            strMetricsRow13 += Convert.ToString(m_strFilterArray[i]);
                        // The upper bound is 54 rather than 55, so this range covers only indices
                        // 52, 53 and 54.
                        if (i > 51 && i <= 54)
                            strMetricsRow14 += Convert.ToString(m_strFilterArray[i]);
                    }


                    // Each non-empty accumulator n writes worksheet row n + 1 and sets the counter
                    // to n. Empty accumulators are skipped and leave their rows untouched.
                    if (strMetricsRow1 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + strMetricsRow1;
                        ((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // The counter records a position rather than a running count, so a later
                        // non-empty chunk replaces this value.
                        m_nRowCountForMFScreener = 1;
                    }
                    // The second chunk lands in row 3.
                    if (strMetricsRow2 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Value2 = String.Empty + strMetricsRow2;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[3, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Replaces 1 whenever entries 4 to 7 produced text.
                        m_nRowCountForMFScreener = 2;
                    }
                    // The third chunk lands in row 4.
                    if (strMetricsRow3 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Value2 = String.Empty + strMetricsRow3;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[4, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // With the 10-entry example this is the final value, because every later
                        // accumulator is empty.
                        m_nRowCountForMFScreener = 3;
                    }
                    // The fourth chunk lands in row 5.
                    if (strMetricsRow4 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Value2 = String.Empty + strMetricsRow4;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[5, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached only when some entry from index 12 on produced text.
                        m_nRowCountForMFScreener = 4;
                    }
                    // The fifth chunk lands in row 6.
                    if (strMetricsRow5 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[6, 1]).Value2 = String.Empty + strMetricsRow5;
                        ((Excel.Range)m_objWorkSheet.Cells[6, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[6, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[6, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 16 to 19 produced text.
                        m_nRowCountForMFScreener = 5;
                    }
                    // The sixth chunk lands in row 7.
                    if (strMetricsRow6 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[7, 1]).Value2 = String.Empty + strMetricsRow6;
                        ((Excel.Range)m_objWorkSheet.Cells[7, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[7, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[7, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 20 to 23 produced text.
                        m_nRowCountForMFScreener = 6;
                    }
                    // The seventh chunk lands in row 8.
                    if (strMetricsRow7 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[8, 1]).Value2 = String.Empty + strMetricsRow7;
                        ((Excel.Range)m_objWorkSheet.Cells[8, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[8, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[8, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 24 to 27 produced text.
                        m_nRowCountForMFScreener = 7;
                    }
                    // The eighth chunk lands in row 9.
                    if (strMetricsRow8 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[9, 1]).Value2 = String.Empty + strMetricsRow8;
                        ((Excel.Range)m_objWorkSheet.Cells[9, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[9, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[9, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 28 to 31 produced text.
                        m_nRowCountForMFScreener = 8;
                    }
                    // The ninth chunk lands in row 10.
                    if (strMetricsRow9 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[10, 1]).Value2 = String.Empty + strMetricsRow9;
                        ((Excel.Range)m_objWorkSheet.Cells[10, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[10, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[10, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 32 to 35 produced text.
                        m_nRowCountForMFScreener = 9;
                    }
                    // The tenth chunk lands in row 11.
                    if (strMetricsRow10 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[11, 1]).Value2 = String.Empty + strMetricsRow10;
                        ((Excel.Range)m_objWorkSheet.Cells[11, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[11, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[11, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 36 to 39 produced text.
                        m_nRowCountForMFScreener = 10;
                    }
                    // The eleventh chunk lands in row 12.
                    if (strMetricsRow11 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[12, 1]).Value2 = String.Empty + strMetricsRow11;
                        ((Excel.Range)m_objWorkSheet.Cells[12, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[12, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[12, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 40 to 43 produced text.
                        m_nRowCountForMFScreener = 11;
                    }
                    // The twelfth chunk lands in row 13.
                    if (strMetricsRow12 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[13, 1]).Value2 = String.Empty + strMetricsRow12;
                        ((Excel.Range)m_objWorkSheet.Cells[13, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[13, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[13, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 44 to 47 produced text.
                        m_nRowCountForMFScreener = 12;
                    }
                    // The thirteenth chunk lands in row 14.
                    if (strMetricsRow13 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[14, 1]).Value2 = String.Empty + strMetricsRow13;
                        ((Excel.Range)m_objWorkSheet.Cells[14, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[14, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[14, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // Reached when entries 48 to 51 produced text.
                        m_nRowCountForMFScreener = 13;
                    }
                    // The three-entry final chunk lands in row 15, the lowest row this method
                    // writes in any branch.
                    if (strMetricsRow14 != "")
                    {
                        ((Excel.Range)m_objWorkSheet.Cells[15, 1]).Value2 = String.Empty + strMetricsRow14;
                        ((Excel.Range)m_objWorkSheet.Cells[15, 1]).Font.Bold = false;
                        ((Excel.Range)m_objWorkSheet.Cells[15, 1]).Font.Size = 10;
                        ((Excel.Range)m_objWorkSheet.Cells[15, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
                        // This is the maximum counter value. It needs at least 53 entries, with
                        // some text among indices 52 to 54.
                        m_nRowCountForMFScreener = 14;
                    }
                }

            }
			else if(m_strExportToExcelTitle == "CFrmStrategyReport") 
			{
				// Splits the title on "\n" with empty parts kept, so part 0 is the first line and
				// part 1 is the text after the first line break; text after a second break is not
				// written. Part 1 is read without checking the array length, so the title is
				// expected to contain a line break. Row 2 is written only when part 1 has more
				// than one character, so an empty second line leaves row 2 alone. With "Strategy
				// A\nSummary", row 1 gets "Strategy A" and row 2 gets "Summary".
				string[] strExcelTitle=	f_strExcelTitle.Split(new string[] {"\n"}, StringSplitOptions.None);
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = String.Empty + strExcelTitle[0];		
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10; 
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);

				//Set Row 2 Header
				if(strExcelTitle[1].Length>1)
				{
					((Excel.Range)m_objWorkSheet.Cells[2, 1]).Value2 = String.Empty + strExcelTitle[1];	
					((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Bold = false;
					((Excel.Range)m_objWorkSheet.Cells[2, 1]).Font.Size = 10; 
					((Excel.Range)m_objWorkSheet.Cells[2, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
				}
			}
			else
			{
				//Set Row 1 Header
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = String.Empty + f_strExcelTitle;		
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = false;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
				((Excel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = ColorTranslator.ToOle(Color.White);
			}
		}
		#endregion
	}
}
