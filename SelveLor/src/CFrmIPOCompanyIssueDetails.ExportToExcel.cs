/*
 * Writes the IPO issue-details form into an Excel sheet through COM interop. It uses the
 * application, workbook and worksheet objects held as static fields on TickerPlant_UI.frmUIBase,
 * and every helper reads and writes the same m_objWorkSheet. The export menu item starts
 * ExportToExcel on a new thread, and the context menu enables that item only after a privilege
 * check. ExportToExcel shows Excel, makes sure a workbook exists, gets a sheet from GetExcelSheet,
 * writes the heading, and then walks the main group box with GetControls. GetControls recurses
 * through panels and group boxes, maps known controls to cell-range fields, and writes their text
 * through FormatExcelSheet (merged ranges) or FillLabelTextInExcel (single cells). Each method
 * logs its own exceptions instead of throwing, so a failure ends only that method's remaining
 * work.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_BSE;
using System.Threading;
using System.Drawing;
using TickerPlant_Global;
using Excel = Microsoft.Office.Interop.Excel;



namespace SelveLor
{
     public partial class CFrmIPOCompanyIssueDetails: TickerPlant_UI.frmUIBase
     {
         /// <summary>
         /// Get Excel Sheet
         /// </summary>
         /// <param name="f_objWorkSheet">WorkSheet</param>
         bool GetExcelSheet(ref Excel.Worksheet f_objWorkSheet)
         {
             // The first pass takes the first sheet whose lowercased name is exactly sheet1,
             // sheet2 or sheet3. ExportToExcel renames the sheet it gets, so each export uses up
             // one such sheet. Once none are left, a new sheet is added.
             try
             {
                 bool blnFlag = false;
                 foreach (Excel.Worksheet m_objWorkSheetLocal in TickerPlant_UI.frmUIBase.m_objWorkbook.Worksheets)
                 {

                     if (m_objWorkSheetLocal.Name.ToLower() == "sheet1" || m_objWorkSheetLocal.Name.ToLower() == "sheet2" || m_objWorkSheetLocal.Name.ToLower() == "sheet3")
                     {
                         f_objWorkSheet = m_objWorkSheetLocal;
                         blnFlag = true;
                         break;
                     }
                 }

                 if (!blnFlag)
                 {
                     // With every optional argument passed as missing, Excel adds one worksheet
                     // before the active sheet and gives it its default name.
                     TickerPlant_UI.frmUIBase.m_objWorkbook.Worksheets.Add(m_objMissing, m_objMissing, m_objMissing, m_objMissing);
                     foreach (Excel.Worksheet m_objWorkSheetLocal in TickerPlant_UI.frmUIBase.m_objWorkbook.Worksheets)
                     {
                         // This second pass takes the first sheet whose lowercased name contains
                         // "sheet" anywhere, so it can match names other than the three checked
                         // above.
                         if (m_objWorkSheetLocal.Name.ToLower().Contains("sheet"))
                         {
                             f_objWorkSheet = m_objWorkSheetLocal;
                             break;
                         }
                     }
                 }
                 // The method returns true whenever no exception was thrown; false comes only from
                 // the catch below, and it makes ExportToExcel skip all writing.
                 return true;
             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog(m_strFormName, "GetExcelSheet()", ex.Message, 3);
                 return false;
             }
         }

         /// <summary>
         /// Export Data To Excell
         /// </summary>
         void ExportToExcel()
         {
             try
             {
                 // Excel is made visible before anything is written, so the user watches the sheet
                 // fill in.
                 if (TickerPlant_UI.frmUIBase.m_objExcelApplication.Visible == false)
                 {
                     TickerPlant_UI.frmUIBase.m_objExcelApplication.Visible = true;
                 }
                 // A workbook is created only when none is open; otherwise the static
                 // m_objWorkbook is used as it stands, and GetExcelSheet depends on it referring
                 // to an open workbook.
                 if (TickerPlant_UI.frmUIBase.m_objExcelApplication.Workbooks.Count == 0)
                 {
                     TickerPlant_UI.frmUIBase.m_objWorkbook = TickerPlant_UI.frmUIBase.m_objExcelApplication.Workbooks.Add(m_objMissing);
                 }
                 // Passing the static field by ref stores the chosen sheet where FormatExcelSheet,
                 // FillLabelTextInExcel and GetControls all read it.
                 if (GetExcelSheet(ref TickerPlant_UI.frmUIBase.m_objWorkSheet))
                 {
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.Activate();
                     // The sheet is renamed from the current time of day, each part zero-padded, so
                     // 9:05:03.070 gives "090503070". This rename also stops the sheet from matching a
                     // default name on the next export.
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.Name = System.DateTime.Now.ToString("HHmmssfff");

                     //Heading
                     string strMainHead = "Corporate Info>>InitialPublicOffer>>" + m_strIssueType +" >>"+ this.Text;
                     // Formatting with empty text merges, wraps and aligns the heading range and
                     // clears it. The FillLabelTextInExcel call below therefore finds the cell
                     // empty and sets the heading rather than appending to it. The text before the
                     // first "-" is the range's top-left cell, so a range of "A1-F1" gives "A1".
                     FormatExcelSheet(m_strMainHeadingRange, "", false);
                     FillLabelTextInExcel(m_strMainHeadingRange.Substring(0, m_strMainHeadingRange.IndexOf("-")), strMainHead, false, false);

                     // The form's controls are exported after the heading has been placed and
                     // before the trailing version cells are written.
                     GetControls(m_GrpBoxMain);

                     //Filling Column A and Column B (Terminal Software's Version and Company Name)
                     string strTxtTermVersion = "Version  9.0.1.0";
                     string strTermCompanyName = "LorvaDex Ltd";
                     // Only the version range is merged and cleared here. The company-name cell is
                     // written without being formatted first, so any text already in it is kept
                     // and the new text is appended on a new line.
                     FormatExcelSheet(m_strTerminalVersionRange, "", false);
                     FillLabelTextInExcel(m_strTerminalVersionRange.Substring(0, m_strTerminalVersionRange.IndexOf("-")), strTxtTermVersion, false, false);
                     FillLabelTextInExcel(m_strTerminalCompanyNameRange.Substring(0, m_strTerminalCompanyNameRange.IndexOf("-")), strTermCompanyName, false, false);
                     //Adjust The Column 
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.Columns.AutoFit();
                 }
             }
             catch (Exception ex)
             {
                 // Any COM or parsing failure stops the rest of the export, and the message is
                 // logged under the form's name.
                 CErrorLog.WriteLog(m_strFormName, "ExportToExcel()", ex.Message, 3);
             }
         }
       
         /// <summary>
         ///  To set the alignment , border and font
         /// </summary>
         /// <param name="f_strRange">Selected Cells</param>
         /// <param name="f_strTxt">Text</param>
         /// <param name="f_bBorder">Appling Border or not</param>
         void FormatExcelSheet(string f_strRange, string f_strTxt, bool f_bBorder)
         {
             try
             {
                 // f_strRange holds one or more "start-end" cell pairs joined by '|', such as
                 // "A3-D3|A5-D6". Each pair is formatted separately with the same text and border
                 // setting.
                 string[] strArray = f_strRange.Split('|');
                 object m_objCellIndex = 1; // 1 = xlContinuous;
                 for (int nCount = 0; nCount < strArray.Length; nCount++)
                 {
                     // Each pair is split at its first '-'. A segment with no '-' makes Substring
                     // throw; the catch then logs it and the remaining segments are skipped.
                     string strStartRange = strArray[nCount].Substring(0, strArray[nCount].IndexOf('-'));
                     string strEndRange = strArray[nCount].Substring(strArray[nCount].IndexOf('-') + 1);

                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).WrapText = m_objTrue;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).MergeCells = m_objTrue;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).HorizontalAlignment = m_objHAlign;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).VerticalAlignment =  m_objVAlign;
                     // Writing empty text clears the range, which lets a later
                     // FillLabelTextInExcel call on its first cell set the value instead of
                     // appending to it.
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Value2 = f_strTxt;
                     if (f_bBorder)
                     {
                         // Borders are applied only when asked for. Assigning the continuous style
                         // to Borders.Value outlines every edge of every cell in the merged range.
                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders.Value = m_objCellIndex;
                     }
                 }
             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog(m_strFormName, "FormatExcelSheet()", ex.Message, 3);
             }
         }

         /// <summary>
         /// To Fill the Labels text in Excel Cell 
         /// </summary>
         /// <param name="f_strRange">Range</param>
         /// <param name="f_strTxt">Text</param>
         /// <param name="f_bBold">Bold or not</param>
         void FillLabelTextInExcel(string f_strRange, string f_strTxt,bool f_bBold,bool f_bTxtRightIndent)
         {
             try
             {
                 string strPre = "";
                 // For right-indented cells, the number format "@" is set before the value is
                 // written, so Excel stores the text as given instead of turning date-like strings
                 // into dates or numbers.
                 if (f_bTxtRightIndent)
                 {
                     object m_objHAlignRight = Excel.XlHAlign.xlHAlignRight;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).HorizontalAlignment = m_objHAlignRight;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).NumberFormat = "@";
                 }
                 // Convert.ToString on an empty cell's null Value2 gives "", so a blank or
                 // whitespace-only cell is overwritten outright.
                 if (Convert.ToString(TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Value2).Trim() == "")
                 {
                    
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Value2 = f_strTxt;
                 }
                 else
                 {
                     // When the cell already has content, its trimmed text is kept in strPre and
                     // the new text is added after a line feed. For example, a cell holding "Issue
                     // Price" with "100" added becomes "Issue Price\n100".
                     strPre = Convert.ToString(TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Value2).Trim();
                     Excel.Range objXlRange = TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange);
                     objXlRange.Value2 = Convert.ToString((object)objXlRange.Value2) + "\n" + f_strTxt;
                 }
                 // These font settings apply to the whole cell. With f_bBold false, only the
                 // heading font name and size are set, not bold or colour.
                 if (f_bBold)
                 {
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Name = m_strFontNameHeading;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Size = m_nFontSizeHeading;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Bold = m_objTrue;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Color = ColorTranslator.ToOle(m_ColorHeading);
                 }
                 else
                 {
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Name = m_strFontNameHeading;
                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).Font.Size = m_nFontSizeHeading;
                 }
                 // Each character of the earlier text is styled as a heading (bold, in the heading
                 // colour) through Excel's 1-based Characters(start, length). A label's caption
                 // thus stands out from the value appended after it. The styling takes one set of
                 // COM calls per character.
                 if (strPre != "")
                 {
                     for (int nCount = 1; nCount <= strPre.Length; nCount++)
                     {
                         Excel.Characters objXlCharacters = TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(f_strRange, f_strRange).get_Characters(nCount, 1);
                         objXlCharacters.Font.Name = m_strFontNameHeading;
                         objXlCharacters.Font.Size = m_nFontSizeHeading;
                         objXlCharacters.Font.Bold = m_objTrue;
                         objXlCharacters.Font.Color = ColorTranslator.ToOle(m_ColorHeading);
                     }
                 }
             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog(m_strFormName, "FillLabelTextInExcel()", ex.Message, 3);
             }
         }

         /// <summary>
         /// To Get Controls During Export to Excel because Group Boxes are merged with other contorls so to reach 
         /// every control and export its data we need to run a Loop
         /// </summary>
         /// <param name="f_objControl">Control</param>
         void GetControls(Control f_objControl)
         {
             try
             {
                 // Only direct children are looped over. Nesting is handled by recursion in the
                 // Panel and GroupBox branches, but not in the TableLayoutPanel branch, which
                 // reads its cells by grid position instead.
                 for (int i = 0; i < f_objControl.Controls.Count; i++)
                 {
                     // The range and flags are reset for each child, so a setting chosen for one
                     // control never carries over to the next.
                     string strRange = "";
                     bool blnBorder = false;
                     bool blnBold = false;
                     bool blnRightAlign = false;
                     // TableLayoutPanel derives from Panel, so it must be tested first inside this
                     // branch; any other Panel falls through to the else below.
                     if (f_objControl.Controls[i] is Panel)
                     {
                         if (f_objControl.Controls[i] is TableLayoutPanel)
                         {
                             //Merging Layout Panel
                             if (!m_bMergeTwoColumn)
                             {
                                 // The flag is set before merging, so cells C7:D24 are merged,
                                 // wrapped and aligned only on the first table layout panel
                                 // handled while the flag is false: 18 row pairs, C and D in each
                                 // row.
                                 m_bMergeTwoColumn = true;
                                 for (int nCount = 7; nCount <= 24; nCount++)
                                 {
                                     object m_obStratMergingColumn = "C" + nCount;
                                     object m_objEndMergingColumn = "D" + nCount;
                                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(m_obStratMergingColumn, m_objEndMergingColumn).WrapText = m_objTrue;
                                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(m_obStratMergingColumn, m_objEndMergingColumn).MergeCells = m_objTrue;
                                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(m_obStratMergingColumn, m_objEndMergingColumn).HorizontalAlignment = m_objHAlign;
                                     TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(m_obStratMergingColumn, m_objEndMergingColumn).VerticalAlignment = m_objVAlign;
                                 }
                             }

                             TableLayoutPanel m_TblLayPanel = (TableLayoutPanel)f_objControl.Controls[i];
                             // Each known layout panel is mapped to the field holding its first
                             // cell. A panel that matches none of them leaves strRange empty and
                             // is skipped entirely, including its contents.
                             if (m_TblLayPanel == m_TableLayoutPanelIssueAppDetails)
                             {
                                 strRange = m_strIssueApplnDetailsStartingRange;
                             }
                             else if (m_TblLayPanel == m_TableLayoutPanelIssueSizeDetails)
                             {
                                 strRange = m_strIssueSizeDetailsStartingRange;
                             }
                             else if (m_TblLayPanel == m_TblLayoutPanelIssueAppDet1)
                             {
                                 strRange = m_strIssueAllocDetails1StartingRange;
                             }
                             else if (m_TblLayPanel == m_TblLayoutPanelIssueAppDet2)
                             {
                                 strRange = m_strIssueAllocDetails2StartingRange;
                             }
                             else if (m_TblLayPanel == m_TblLayoutPanelBalanceSheet)
                             {
                                 strRange = m_strBalanceSheetStartingRange;
                             }
                             else if (m_TblLayPanel == m_TblLayoutPanelIncomeStatment)
                             {
                                 strRange = m_strIncomeStatementStartingRange;
                             }
                             else if (m_TblLayPanel == m_TableLayoutPanelCompanyInfo)
                             {
                                 // The company-info panel alone writes its first row in bold;
                                 // later rows turn bold off below.
                                 blnBold = true;
                                 strRange = m_strLabelIndustry;
                             }

                             if (strRange != "")
                             {
                                 string strStartRange = "";
                                 string strEndRange = "";
                                 string m_strTemp = "";
                                 if (m_TblLayPanel == m_TblLayoutPanelIssueAppDet2)
                                 {
                                     // strStartRange is the top-left corner of the box that gets a
                                     // border later. The code expects strRange to be exactly one
                                     // column letter followed by a row number; a two-letter column
                                     // such as "AA5" makes Convert.ToInt32 throw. For the second
                                     // allocation panel the corner is three columns left and one
                                     // row up, so "F10" gives "C9".
                                     strStartRange = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) - 3)) + "" + (Convert.ToInt32(strRange.Substring(1)) - 1);
                                 }
                                 else if (m_TblLayPanel == m_TableLayoutPanelIssueAppDetails || m_TblLayPanel == m_TableLayoutPanelIssueSizeDetails)
                                 {
                                     // These two panels start their border box one row above the
                                     // first data cell, in the same column, so "B8" gives "B7".
                                     // The heading font is applied to that corner cell after the
                                     // loop.
                                     strStartRange = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)))) + "" + (Convert.ToInt32(strRange.Substring(1)) - 1);
                                 }
                                 else
                                 {
                                     strStartRange = strRange;
                                 }
                                 for (int nRow = 0; nRow < m_TblLayPanel.RowCount; nRow++)
                                 {
                                     blnRightAlign = false;
                                     m_strTemp = strRange;
                                     // Each new row moves the cursor down one row and back left by
                                     // the same step the columns use: two letters for the
                                     // balance-sheet and application panels, six for company info,
                                     // and one for the rest. For example, with a two-column
                                     // balance sheet starting at "B10", row 0 fills B10 and D10,
                                     // then row 1 begins at B11.
                                     if (nRow > 0)
                                     {
                                         if (m_TblLayPanel == m_TblLayoutPanelBalanceSheet || m_TblLayPanel == m_TableLayoutPanelIssueAppDetails || m_TblLayPanel == m_TblLayoutPanelIssueAppDet1)
                                         {
                                             m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) - 2)) + "" + (Convert.ToInt32(strRange.Substring(1)) + 1);
                                         }
                                         else if (m_TblLayPanel == m_TableLayoutPanelCompanyInfo)
                                         {
                                             blnBold = false;
                                             m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) - 6)) + "" + (Convert.ToInt32(strRange.Substring(1)) + 1);
                                         }
                                         else
                                         {
                                             m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) - 1)) + "" + (Convert.ToInt32(strRange.Substring(1)) + 1);
                                         }
                                         strRange = m_strTemp;
                                     }
                                     for (int nCol = 0; nCol < m_TblLayPanel.ColumnCount; nCol++)
                                     {
                                         blnRightAlign = false;
                                         // GetControlFromPosition returns null for an empty cell.
                                         // The cursor still advances, so empty grid cells keep
                                         // their column slot and nothing is written there.
                                         Control m_Cntrl = m_TblLayPanel.GetControlFromPosition(nCol, nRow);
                                         if (nCol > 0)
                                         {
                                             // The income and balance date labels are written one
                                             // row lower as well as one or two columns to the
                                             // right. They are also right-aligned and stored as
                                             // text. The row shift changes the starting row for
                                             // the rest of the panel. For example, with "C5" as
                                             // the current cell, the income date goes to "D6".
                                             if (m_Cntrl == m_LabelIncomeDate)
                                             {
                                                 blnRightAlign = true;
                                                 m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) + 1)) + "" + (Convert.ToInt32(strRange.Substring(1)) + 1);
                                             }
                                             else if (m_Cntrl == m_LabelBalanceDate)
                                             {
                                                 blnRightAlign = true;
                                                 m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) + 2)) + "" + (Convert.ToInt32(strRange.Substring(1)) + 1);
                                             }
                                             else if (m_TblLayPanel == m_TblLayoutPanelBalanceSheet || m_TblLayPanel == m_TableLayoutPanelIssueAppDetails || m_TblLayPanel == m_TblLayoutPanelIssueAppDet1)
                                             {
                                                 // Ordinary column steps keep the row and move right
                                                 // by two letters for the wider panels and by one for
                                                 // the rest. For example, "B10" becomes "D10" or
                                                 // "C10".
                                                 m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) + 2)) + "" + (strRange.Substring(1));
                                             }
                                             else
                                             {
                                                 m_strTemp = (Convert.ToChar(Convert.ToChar(strRange.Substring(0, 1)) + 1)) + "" + (strRange.Substring(1));
                                             }
                                             strRange = m_strTemp;
                                         }

                                         if (m_Cntrl != null)
                                         {
                                             // blnBold is true only for the company-info panel's
                                             // first row, so only those cells are written with
                                             // heading styling.
                                             FillLabelTextInExcel(strRange, m_Cntrl.Text, blnBold,blnRightAlign);
                                         }
                                     }
                                 }

                                 // After the loops, strRange is the last cell visited, which
                                 // becomes the bottom-right corner of the border box. The first
                                 // allocation panel is not in the list below, so it gets no
                                 // border.
                                 strEndRange = strRange;
                                 if (m_TblLayPanel == m_TableLayoutPanelIssueAppDetails || m_TblLayPanel == m_TableLayoutPanelIssueSizeDetails ||
                              m_TblLayPanel == m_TblLayoutPanelBalanceSheet || m_TblLayPanel == m_TblLayoutPanelIncomeStatment || m_TblLayPanel == m_TableLayoutPanelCompanyInfo || m_TblLayPanel == m_TblLayoutPanelIssueAppDet2)
                                 {
                                     if (m_TblLayPanel == m_TableLayoutPanelCompanyInfo)
                                     {
                                         // Company info gets borders on every cell of its block.
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders.Value = Excel.XlLineStyle.xlContinuous;
                                     }
                                     else
                                     {
                                         // The other panels get only an outer box, and their
                                         // top-left cell is styled as a heading.
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = 
                                             Excel.XlLineStyle.xlContinuous;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = 
                                             Excel.XlLineStyle.xlContinuous;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle =
                                             Excel.XlLineStyle.xlContinuous;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strEndRange).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = 
                                             Excel.XlLineStyle.xlContinuous;

                                         //To Set Heading
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strStartRange).Font.Name = m_strFontNameHeading;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strStartRange).Font.Size = m_nFontSizeHeading;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strStartRange).Font.Bold = m_objTrue;
                                         TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strStartRange, strStartRange).Font.Color = ColorTranslator.ToOle(m_ColorHeading);
                                         // End
                                     }
                                 }
                             }
                         }
                         else
                         {
                             // Among plain panels, only the balance-sheet panel has a range of its
                             // own, which is merged and cleared with no border. Every plain panel
                             // is then recursed into so its nested controls are exported.
                             if (f_objControl.Controls[i] == m_PanelBalanceSheet)
                             {
                                 strRange = m_strBalSheetIncomeStatementRange;
                                 FormatExcelSheet(strRange, "", blnBorder);
                             }
                             GetControls(f_objControl.Controls[i]);
                         }
                     }
                     else if (f_objControl.Controls[i] is GroupBox)
                     {
                         // A known group box writes its caption into its merged range, and some
                         // also get a border. All group boxes are recursed into, whether matched
                         // or not, so controls nested inside them are still reached.
                         if (f_objControl.Controls[i] == m_GrpBoxRegisteredOffice)
                         {
                             strRange = m_strRegisteredOfficeRange;
                             blnBorder = true;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxIssueApplicationDetails)
                         {
                             strRange = m_strIssueAppDetailsRange;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxIssueSizeDetails)
                         {
                             strRange = m_strIssueSizeDetailsRange;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxPrometers)
                         {
                             strRange = m_strPromotersRange;
                             blnBorder = true;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxIssueAllocDetails)
                         {
                             strRange = m_strIssueAllocDetails;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxComplianceOfficerDetails)
                         {
                             strRange = m_strCompliOfficerDetails;
                             blnBorder = true;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxRegistrarInfo)
                         {
                             strRange = m_strRegistrarInfo;
                             blnBorder = true;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxObjectiveOfIssue)
                         {
                             strRange = m_strIssueObjectiveDetails;
                             blnBorder = true;
                         }
                         else if (f_objControl.Controls[i] == m_GrpBoxBookRunningeLeadMngers)
                         {
                             strRange = m_strBookRunnLeadManagerRange;
                             blnBorder = true;
                         }

                         if (strRange != "")
                         {
                             FormatExcelSheet(strRange, f_objControl.Controls[i].Text, blnBorder);
                         }
                         GetControls(f_objControl.Controls[i]);
                     }
                     else if (f_objControl.Controls[i] is Label)
                     {
                         // Only these three labels are exported from here. Labels inside table
                         // layout panels are written by the grid walk above, and any other label
                         // is skipped.
                         if (f_objControl.Controls[i] == m_LabelRegisteredOfficeVal)
                         {
                             strRange = m_strLabelRegisteredOfficeVal;
                         }
                         else if (f_objControl.Controls[i] == m_LabelComplianceOfficerDetails)
                         {
                             strRange = m_strLabelComplianceOfficerDetailsVal;
                         }
                         else if (f_objControl.Controls[i] == m_LabelRegistrarInfoVal)
                         {
                             strRange = m_strLabelRegistrarInfoVal;
                         }
                         if (strRange != "")
                         {
                             FillLabelTextInExcel(strRange, f_objControl.Controls[i].Text, blnBold,blnRightAlign);
                         }
                     }

                     else if (f_objControl.Controls[i] is RichTextBox)
                     {
                         if (f_objControl.Controls[i] == m_RichTextBoxCompnyInfo)
                         {
                             // The company-info text fills a bordered merged range. Its top-left
                             // cell then gets the heading font name and size but stays non-bold.
                             blnBorder = true;
                             strRange = m_strIssueDetails;
                             FormatExcelSheet(strRange, f_objControl.Controls[i].Text, blnBorder);
                             strRange = strRange.Substring(0, strRange.IndexOf("-"));
                             TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strRange, strRange).Font.Name = m_strFontNameHeading;
                             TickerPlant_UI.frmUIBase.m_objWorkSheet.get_Range(strRange, strRange).Font.Size = m_nFontSizeHeading;
                         }
                         else if (f_objControl.Controls[i] == m_RichTextBoxObjectiveOfIssue)
                         {
                             strRange = m_strRichTxtBoxIssueObjectivesVal;
                             // The objectives and book-manager texts go through
                             // FillLabelTextInExcel, so they are appended after any caption that
                             // an earlier group-box export left in the same cell.
                             FillLabelTextInExcel(strRange, f_objControl.Controls[i].Text, blnBold, blnRightAlign);
                         }
                         else if (f_objControl.Controls[i] == m_RichTextBoxBookManagers)
                         {
                             strRange = m_strRichTxtBoxBookRunningLeadManagersVal;
                             FillLabelTextInExcel(strRange, f_objControl.Controls[i].Text, blnBold,blnRightAlign);
                         }
                     }
                     else if (f_objControl.Controls[i] is DataGridView)
                     {
                         string strVal = "";
                         // Every DataGridView found is written to the promoters' starting cell. A
                         // second grid would be appended to the same cell on a new line.
                         strRange = m_strPromotersStartingRange;
                         DataGridView m_dgv = (DataGridView)f_objControl.Controls[i];
                         for (int nRow = 0; nRow < m_dgv.Rows.Count; nRow++)
                         {
                             for (int nCol = 0; nCol < m_dgv.Columns.Count; nCol++)
                             {
                                 // The grid is flattened into one string. Column 0 of each row
                                 // starts a new line, and later non-empty columns are appended
                                 // after " - ". Two rows ["A","Director"] and ["B",""] give "A -
                                 // Director\nB". While the string is still empty, the next value
                                 // is taken with no separator.
                                 if (strVal == "")
                                 {
                                     // Convert.ToString turns a null cell value into "", so empty
                                     // cells add nothing at this step.
                                     strVal = Convert.ToString(m_dgv[nCol, nRow].Value).Trim();
                                 }
                                 else
                                 {
                                     if (nCol > 0)
                                     {
                                         if (Convert.ToString(m_dgv[nCol, nRow].Value).Trim() != "")
                                             strVal = strVal + " - " + Convert.ToString(m_dgv[nCol, nRow].Value).Trim();
                                     }
                                     else
                                     {
                                         strVal = strVal + "\n" + Convert.ToString(m_dgv[nCol, nRow].Value).Trim();

                                     }

                                 }
                             }
                         }
                         FillLabelTextInExcel(strRange, strVal, blnBold,blnRightAlign);
                     }
                 }
             }
             catch (Exception ex)
             {
                 CErrorLog.WriteLog(m_strFormName, "GetControls()", ex.Message, 3);
             }
         }

         /// <summary>
         /// To Retron Financial YEar From DateTime
         /// </summary>
         string ReturnFinYear(string f_strDate)
         {
             // f_strDate must have at least six characters, laid out like yyyyMMdd. Characters 2–3
             // give the two-digit year and characters 4–5 the month, so "20190315" returns
             // "Mar-19". A shorter string throws ArgumentOutOfRangeException, which is not caught
             // here.
             string MonthYear = f_strDate.Substring(4, 2);
             string Year = f_strDate.Substring(2, 2);
             string Month = "";
             switch (MonthYear)
             {
                 case "01":
                     Month = "Jan-" + Year;
                     break;
                 case "02":
                     Month = "Feb-" + Year;
                     break;
                 case "03":
                     Month = "Mar-" + Year;
                     break;
                 case "04":
                     Month = "Apr-" + Year;
                     break;
                 case "05":
                     Month = "May-" + Year;
                     break;
                 case "06":
                     Month = "Jun-" + Year;
                     break;
                 case "07":
                     Month = "Jul-" + Year;
                     break;
                 case "08":
                     Month = "Aug-" + Year;
                     break;
                 case "09":
                     Month = "Sep-" + Year;
                     break;
                 case "10":
                     Month = "Oct-" + Year;
                     break;
                 case "11":
                     Month = "Nov-" + Year;
                     break;
                 case "12":
                     Month = "Dec-" + Year;
                     break;
                 // Any month text other than "01" to "12" returns an empty string instead of
                 // throwing.
                 default:
                     Month = "";
                     break;

             }
             return Month;
         }

          /// <summary>
         /// Event Handler of Context menu strip Opening
         /// </summary>
         private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
         {
             // The check runs each time the menu opens, so a change in privileges shows up on the
             // next right-click. A zero result disables the export item.
             if (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
             {
                 m_ToolStripMenuItemExportExcel.Enabled = false;
             }
             else
             {
                 m_ToolStripMenuItemExportExcel.Enabled = true;
             }
         }


         /// <summary>
         /// Event Handler of ExportToExcel MenuXml Item 
         /// </summary>
         private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
         {
             // The export runs on its own thread so the form stays responsive during the many COM
             // calls. New threads are foreground by default, so an export in progress keeps the
             // process alive until it finishes.
             Thread m_objThread = new Thread(new ThreadStart(ExportToExcel));
             // GetControls reads control properties from the worker thread. This static setting,
             // which applies to all controls, stops WinForms from throwing
             // InvalidOperationException for those reads when a debugger is attached.
             Control.CheckForIllegalCrossThreadCalls = false;
             m_objThread.Start();
         }
    }
}
