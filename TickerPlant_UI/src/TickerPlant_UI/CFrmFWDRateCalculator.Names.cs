using System;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the pieces of the FWD rate calculator use that no file declared: the row indexes and the
    /// spot symbol of its forward grid, the column ids of its column profile, its string constants, the
    /// segment and privilege ids it checks, and the stored quote format.
    /// </summary>
    public partial class CFrmFWDRateCalculator
    {
        /// <summary>
        /// Rows of the forward grid: row 0 is the spot quote, the others the tenors in order.
        /// </summary>
        private const int TERMINAL_ROW_INDEX_0 = 0;
        private const int TERMINAL_ROW_INDEX_1 = 1;
        private const int TERMINAL_ROW_INDEX_3 = 3;

        /// <summary>
        /// Symbol of the spot row of the forward data (the tenors are "1W", "1M" ... "5Y").
        /// </summary>
        private const string TERMINAL_SPOT = "SPOT";

        /// <summary>
        /// Quote format the workspace stored, used when no Units value is given (empty: none stored).
        /// </summary>
        private string m_strFwdRateCalcQuoteFormat = "";

        /// <summary>
        /// String constants of the grid code: the empty cell, the title separator, the two currencies
        /// quoted per 100 units, the rate format (four decimals) and the "True Decimal" item of the
        /// format combo (FillQuoteFormatComboBox).
        /// </summary>
        private static class TPConstants
        {
            public const string EMPTY = "";
            public const string WHITE_SPACE = " ";
            public const string ENUM_CURRENCY_GBPINR = "GBPINR";
            public const string ENUM_CURRENCY_JPYINR = "JPYINR";
            public const string EURINR_RATE_FORMATTER = "0.0000";
            public const string TRUE_DECIMAL = "True Decimal";
        }

        /// <summary>
        /// Column ids of the calculator's column profiles (m_nColoumnId), one a column.
        /// </summary>
        private enum ETerminalColumns
        {
            eTERMINAL_COLUMN_SR_NO = 1,
            eTERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL,
            eTERMINAL_COLUMN_DAYS,
            eTERMINAL_COLUMN_NBID_RATE,
            eTERMINAL_COLUMN_NASK_RATE,
            eTERMINAL_COLUMN_BID_PERCENT,
            eTERMINAL_COLUMN_ASK_PERCENT,
            eTERMINAL_COLUMN_SLAST_FORWARD_DATE,
            eTERMINAL_COLUMN_VFORWARD_DATE,
            eTERMINAL_COLUMN_FORWARD_BID,
            eTERMINAL_COLUMN_FORWARD_ASK,
            eTERMINAL_COLUMN_NMID_RATE,
            eTERMINAL_COLUMN_NOPEN,
            eTERMINAL_COLUMN_NHIGH_RATE,
            eTERMINAL_COLUMN_NLOW_RATE,
            eTERMINAL_COLUMN_NCLOSERATE,
            eTERMINAL_COLUMN_QUOTESOURCE,
            eTERMINAL_COLUMN_TIMESTAMP
        }

        /// <summary>
        /// Quote formats of the format combo, as the filter's Units stores them.
        /// </summary>
        private enum EUnitsType
        {
            U_STANDARD = 0,
            U_TRUEDECIMAL = 1
        }

        private enum FUNCTION_RETURN
        {
            eFUNCTION_SUCCESS = 0,
            eFUNCTION_FAILURE = -1
        }

        /// <summary>
        /// Segment ids of the exchange privileges the currency list checks (CCommonConstants'
        /// TerminalMessageSegment): MCX-SX currency 34, NSE 4, LME 7.
        /// </summary>
        private enum EXCHANGEINDEX
        {
            IML = 34,
            NSE = 4,
            LME = 7
        }

        /// <summary>
        /// Segment ids of the exchange timestamps (GetBaseLineDate): the feed's segment ids as
        /// CCommonConstants.TerminalMessageSegment numbers them; the BSE ones count from 1970.
        /// </summary>
        private enum eMasterMktSegment
        {
            MCXCO = 2,
            BSEFO = 3,
            NSEFO = 4,
            NSECO = 5,
            NCXCO = 35,
            NCXXX_O = 37,
            MCXXX_O = 38,
            NSECOMFUT = 41,
            NSECOMOPT = 43,
            MCXCDS = 44,
            MCXSXCO = 34,
            NCDEX = 9,
            BSEFO_CDS = 64,
            BSEFO_COM = 69
        }

        /// <summary>
        /// Module and menu-item ids of the export privilege check, and the "disabled" answer of
        /// CUIFunctions.IsUserPrivilegesAllowed (CGlobalVariables.FALSE).
        /// </summary>
        private enum eModules
        {
            FORWARDRATECALCULATOR = 12
        }

        private enum eModuleMenuItems
        {
            EXPORTTOEXCEL = 1
        }

        private enum eUIPrivileges
        {
            UI_PRIVILEGE_DISABLED = 0
        }

        /// <summary>
        /// Opens the calculator's grids in an Excel sheet with their link keys (GetColumnNameAndExcelKeys...):
        /// the title on the first row, then one block a grid (the main grid always, the broken-date and the
        /// forward-to-forward grids when asked for): its column names on one row and, under each column, the
        /// keys of its rows (the keys come column after column, one a row).
        /// </summary>
        private void ProcesExcelWhileOpening(string f_strFileName,
            ArrayList f_objColumnNames, ArrayList f_objExcelKeys, int f_nColumnCount, int f_nRowCount,
            ArrayList f_objColumnNames1, ArrayList f_objExcelKeys1, int f_nColumnCount1, int f_nRowCount1,
            ArrayList f_objColumnNames2, ArrayList f_objExcelKeys2, int f_nColumnCount2, int f_nRowCount2,
            string f_strHeader, string f_strExcelTitle, string f_strSheetTitle, bool f_bIsBrokenFwd, bool f_bIsFwdFwd)
        {
            try
            {
                Excel.Worksheet l_objWorkSheet = null;
                if (-1 == GetExcelWorkSheetForProcess(ref l_objWorkSheet, f_strSheetTitle, f_strHeader))
                {
                    return;
                }
                ((Excel.Range)l_objWorkSheet.Cells[1, 1]).Value2 = f_strExcelTitle;
                int l_nRow = 3;
                l_nRow = WriteExcelKeyBlock(l_objWorkSheet, l_nRow, f_objColumnNames, f_objExcelKeys, f_nColumnCount, f_nRowCount);
                if (f_bIsBrokenFwd)
                {
                    l_nRow = WriteExcelKeyBlock(l_objWorkSheet, l_nRow, f_objColumnNames1, f_objExcelKeys1, f_nColumnCount1, f_nRowCount1);
                }
                if (f_bIsFwdFwd)
                {
                    WriteExcelKeyBlock(l_objWorkSheet, l_nRow, f_objColumnNames2, f_objExcelKeys2, f_nColumnCount2, f_nRowCount2);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(f_strFileName, "ProcesExcelWhileOpening()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Writes one grid's block from f_nRow and returns the row after it (one blank row between blocks).
        /// </summary>
        private static int WriteExcelKeyBlock(Excel.Worksheet f_objWorkSheet, int f_nRow, ArrayList f_objColumnNames, ArrayList f_objExcelKeys, int f_nColumnCount, int f_nRowCount)
        {
            for (int nCol = 0; nCol < f_nColumnCount && nCol < f_objColumnNames.Count; nCol++)
            {
                ((Excel.Range)f_objWorkSheet.Cells[f_nRow, nCol + 1]).Value2 = Convert.ToString(f_objColumnNames[nCol]);
                for (int nRow = 0; nRow < f_nRowCount; nRow++)
                {
                    int nKey = nCol * f_nRowCount + nRow;
                    if (nKey < f_objExcelKeys.Count)
                    {
                        ((Excel.Range)f_objWorkSheet.Cells[f_nRow + 1 + nRow, nCol + 1]).Value2 = Convert.ToString(f_objExcelKeys[nKey]);
                    }
                }
            }
            return f_nRow + f_nRowCount + 2;
        }
    }
}
