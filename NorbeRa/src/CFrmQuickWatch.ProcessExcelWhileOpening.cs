/*
 * Builds real-time-data (RTD) formulas for one instrument key and writes them into the active
 * Excel worksheet. The key is split into a base before the first '@', an offset digit after the
 * last '@' and an extend parameter. The base is then rebuilt into an RTD key through GetMsgCode
 * and GenerateExcelRowId. The target cell comes from the cell-number box, such as "B12", or else
 * from the active cell. Combo index 0 writes one formula per selected column in a single row;
 * indexes 1 and 2 write a MINUTE_DATA request row below a description cell and record the request
 * as worksheet custom properties. Shared form fields (m_objExcelKeys, m_objExcelIdList,
 * m_NOOFDAYS, m_strSymbolDescription) carry state across calls, and exceptions inside the try
 * blocks are dropped without a message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using TickerPlant_UI;

namespace NorbeRa
{
    public partial class CFrmQuickWatch : CFormBase
    {
        /// <summary>
        /// Takes the instrument key and writes formulas for the mode chosen in m_ComboSelectField.
        /// It returns early without writing if the typed cell reference is rejected, or if
        /// Validation() gives -1 in mode 2.
        /// </summary>
        private void ProcessExcelWhileOpening(string f_strKey)
        {
            string l_strFormula = "";
            string l_strKey = "";
            string l_strDisplayName = "";
            string l_strParam = "";

            // Both stay 0 when the cell-number box is empty; in that case the active cell is the
            // anchor.
            int l_nColumnNumber = 0;
            int l_nRowNumber = 0;
            // Stays 0 except in mode 2, where it becomes 1 for minutes and 2 for other durations.
            // It is sent as a field of the MINUTE_DATA request.
            int l_nDurationType = 0;
            // When above 0, the RTD key goes through GenerateExcelRowId, and the extend field of a
            // code-10 base is not appended.
            int l_nExtendParam = 0;

            string l_strKeyCopy = f_strKey;
            
            // This parsing runs before any try block, so a non-numeric first field or a missing
            // fourth field throws to the caller.
            string[] l_strMsgParts = l_strKeyCopy.Split(new char[] { '|' });
            
            // For leading codes 5 and 8, the extend value sits in the fourth field after "@@". For
            // example, "X@@Y:2" splits on '@' into X, empty and "Y:2", and the part after ':'
            // gives 2. For any other key that contains ':', only the single character after the
            // first ':' is read, so ":12" yields 1.
            if (Convert.ToInt32(l_strMsgParts[0]) == 5 || Convert.ToInt32(l_strMsgParts[0]) == 8)
            {
                if (l_strMsgParts[3].Contains("@@"))
                {
                    l_strMsgParts = l_strMsgParts[3].Split(new char[] { '@' });
                    if (l_strMsgParts[2].Contains(':'.ToString()))
                    {
                        l_strMsgParts = l_strMsgParts[2].Split(new char[] { ':' });
                        l_nExtendParam = Convert.ToInt32(l_strMsgParts[1]);
                    }
                }
            }
            else if (f_strKey.Contains(':'.ToString()))
                l_nExtendParam = Convert.ToInt32(f_strKey.Substring(f_strKey.IndexOf(':'.ToString()) + 1, 1));

            ArrayList l_objArrList = new ArrayList();
            try
            {
                int l_nCount = m_ListViewAvailableCols.Items.Count;

                // The base key is everything before the first '@'; "1|2|ABC@@3" gives "1|2|ABC".
                // With no '@', IndexOf returns -1, Substring throws, and the outer catch ends the
                // method before anything is written.
                string l_strPirceTzoneBase = f_strKey.Substring(0, f_strKey.IndexOf('@'));
                // The offset is the single digit after the last '@': 3 for "1|2|ABC@@3". It is
                // passed to GetMsgCode to choose the interest field.
                int l_nPriceTZoneOffset = Convert.ToInt32(f_strKey.Substring(Convert.ToInt32(f_strKey.LastIndexOfAny(
                    new char[] { '@' })) + 1, 1));

                // Every write goes to whichever sheet is active in the shared Excel application
                // object.
                Excel.Worksheet l_objExcelWorkSheet = (Excel.Worksheet)CGlobal.m_objExcelApplication.ActiveSheet;

                try
                {
                    // Keys gathered by earlier calls are dropped, so m_objExcelKeys holds only
                    // this call's keys. A failure here is ignored.
                    m_objExcelKeys.Clear();
                }
                catch (Exception) { }

                // FillSelectFields supplies the selected column attributes. Its selected-column
                // count sizes the output grid, and mode 0 reads a display name and column id from
                // it per column.
                CColumnInfo l_objColInfo = FillSelectFields();

                ArrayList l_objList = new ArrayList();
                // The grid has one row and one cell per selected column. Each mode assigns it
                // whole to a range's FormulaArray at its end.
                string[,] pvGridData = new string[1, l_objColInfo.ColumnProperites.m_nNoOfSelectedColumns];

                // Every mode-0 formula records this value as its grid row, so all formulas go to
                // row 0 of the grid.
                int l_nRow = 0;

                // The row collection is reset and the base is stored with value base|1, for
                // example "1|2|ABC|1".
                m_objExcelRowCollection.Clear();

                if (!m_objExcelRowCollection.Contains(l_strPirceTzoneBase))
                {
                    m_objExcelRowCollection.Add(l_strPirceTzoneBase, l_strPirceTzoneBase + "|" + (l_nRow + 1));
                }

                // The typed reference is letters followed by digits, such as "b12". When the box
                // is empty, this parsing is skipped.
                if (m_txtExcelCellNo.Text != "")
                {
                    string l_strExcelCoOrdinates = m_txtExcelCellNo.Text;
                    string l_strNumber = string.Empty;
                    string l_strAlpha = string.Empty;

                    try
                    {
                        // A leading digit is rejected: a message is shown, the box is cleared and
                        // the method returns without writing anything.
                        if (Char.IsDigit(l_strExcelCoOrdinates[0]))
                        {
                            MessageBox.Show("Enter Proper Cell Number");
                            m_txtExcelCellNo.Clear();
                            return;
                        }
                        else if (Char.IsLetter(l_strExcelCoOrdinates[0]))
                        {
                            // Letters are upper-cased into the column part and digits are appended
                            // to the row part; any other character rejects the entry. For "b12"
                            // this gives "B" and row 12.
                            for (int l_nCounter = 0; l_nCounter < l_strExcelCoOrdinates.Length; l_nCounter++)
                            {
                                if (Char.IsLetter(l_strExcelCoOrdinates[l_nCounter]))
                                {
                                    l_strAlpha += l_strExcelCoOrdinates[l_nCounter].ToString().ToUpper();
                                }
                                else if (Char.IsDigit(l_strExcelCoOrdinates[l_nCounter]))
                                {
                                    if (l_strExcelCoOrdinates[l_nCounter].ToString() != "" && Char.IsLetter(l_strExcelCoOrdinates[l_nCounter]))
                                    {
                                        MessageBox.Show("Enter Proper Cell Number");
                                        m_txtExcelCellNo.Clear();
                                        return;
                                    }
                                    else
                                    {
                                        l_strNumber += Convert.ToString(l_strExcelCoOrdinates[l_nCounter]);
                                    }
                                }
                                else if (!Char.IsLetter(l_strExcelCoOrdinates[l_nCounter]) && !Char.IsDigit(l_strExcelCoOrdinates[l_nCounter]))
                                {
                                    MessageBox.Show("Enter Proper Cell Number");
                                    m_txtExcelCellNo.Clear();
                                    return;
                                }

                                // The row is re-parsed after each character. An overflowing number
                                // throws, and the inner catch then skips getColumnNumber, so the
                                // column stays 0.
                                if (l_strNumber.Length > 0)
                                {
                                    l_nRowNumber = Int32.Parse(l_strNumber);
                                }
                            }
                            // A reference that does not end in a digit gets row 0. Letters after
                            // digits still join the column part, so "A1B" gives "AB" and row 0.
                            if (!Char.IsDigit(l_strExcelCoOrdinates[(l_strExcelCoOrdinates.Length) - 1]))
                            {
                                l_nRowNumber = 0;
                            }
                            // The letters are handed to getColumnNumber, and its result is used as
                            // the column index of the target cell.
                            l_nColumnNumber = getColumnNumber(l_strAlpha);
                        }
                    }
                    catch (Exception) { }
                }

                string l_strTickerSymbol = "";
                // The symbol comes from the selected search result if there is one, otherwise from
                // the search text box. Modes 1 and 2 pass it to GetSymbolDescription.
                if (m_objLorvaDexPanelSymblSearch.SymbolSearchListView.SelectedItems.Count > 0)
                {
                    l_strTickerSymbol = m_objLorvaDexPanelSymblSearch.SymbolSearchListView.SelectedItems[0].Text;
                }
                else
                {
                    l_strTickerSymbol = m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text;
                }

                #region Add All Selected RTD Sysbol

                // Mode 0: one RTD formula per selected column, in a single row starting at the
                // target cell.
                if (m_ComboSelectField.SelectedIndex == 0)
                {
                    try
                    {
                        // The key depends only on the base, so every pass builds the same key;
                        // only the display name and column id change from column to column.
                        for (int l_nColCounter = 0; l_nColCounter < l_objColInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColCounter++)
                        {
                            l_strKey = l_strPirceTzoneBase;
                            // A base that starts with "Blank" produces no formula, so that grid
                            // cell stays empty.
                            if (!l_strKey.StartsWith("Blank"))
                            {
                                int l_nPriceCloseParam = l_nExtendParam;
                                int l_nInterestField = 0;
                                string[] l_strFields = l_strPirceTzoneBase.Split(new char[] { '|' });

                                string l_strMsgCode = "";
                                string l_strMsgCode1 = "";
                                string l_strCol = "";
                                string l_strTFLRTD = "";
                                string l_strExtendRTD = "";



                                // Field 0 is the message code and field 1 the second code; later
                                // fields are joined back with '|' separators. For "3|4|AAA|BBB"
                                // this gives 3, 4 and "|AAA|BBB". For code 10, fields 7 and 8 are
                                // taken instead, so a code-10 base needs at least nine fields or
                                // the index throws and this mode ends.
                                for (int l_nCount2 = 0; l_nCount2 < l_strFields.Length; l_nCount2++)
                                {
                                    if (l_nCount2 == 0)
                                    {
                                        l_strMsgCode = l_strFields[l_nCount2];
                                    }
                                    else if (l_nCount2 == 1)
                                    {
                                        l_strMsgCode1 = l_strFields[l_nCount2];
                                    }
                                    else if (Convert.ToInt32(l_strMsgCode) == 10)
                                    {
                                        l_strTFLRTD = Convert.ToString(l_strFields[7]);
                                        l_strExtendRTD = Convert.ToString(l_strFields[8]);
                                    }
                                    else
                                    {
                                        l_strCol += "|" + l_strFields[l_nCount2];
                                    }
                                }

                                // GetMsgCode sets the interest field from both codes and the
                                // offset digit through the ref argument.
                                GetMsgCode(Convert.ToInt32(l_strMsgCode), Convert.ToInt32(l_strMsgCode1), l_nPriceTZoneOffset, ref l_nInterestField);

                                // The rebuilt key puts the interest field third: "3|4|7|AAA|BBB"
                                // for interest 7. A code-10 key keeps only field 2 after the
                                // interest field.
                                if (10 != Convert.ToInt32(l_strMsgCode))
                                {
                                    l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + l_strCol;
                                }
                                else
                                {
                                    l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + "|" + l_strFields[2];
                                }


                                // GenerateExcelRowId receives the key by ref and may rewrite it.
                                if (l_nExtendParam > 0)
                                {
                                    GenerateExcelRowId(l_nExtendParam, ref l_strKey);
                                }

                                l_strDisplayName = CCommonFunctions.RemoveTrailingNullChar(l_objColInfo.m_objColumnAttr[l_nColCounter].m_btDisplayName);
                                int l_nColumnId = l_objColInfo.m_objColumnAttr[l_nColCounter].m_nColoumnId;
                                int l_nRTD_Id = l_nRow;
                                // The code-10 extend field is appended only when no extend
                                // parameter was found. Field 7 is appended after it whenever it is
                                // non-empty.
                                if (!l_strExtendRTD.Equals("") && l_nExtendParam == 0)
                                {
                                    l_strKey = l_strKey + "|" + l_strExtendRTD;
                                }
                                if (!l_strTFLRTD.Equals(""))
                                    l_strKey = l_strKey + "|" + l_strTFLRTD;
                                // Duplicate keys are skipped, so the shared list holds each key
                                // once.
                                if (!m_objExcelKeys.Contains(l_strKey))
                                {
                                    m_objExcelKeys.Add(l_strKey);
                                }

                                // '|' separates the entries of the formula list below, so the key
                                // is passed on with '#' separators instead.
                                l_strParam = l_strKey.Replace("|", "#");

                                string l_strUserDefOp = "";
                                // GenerateExcelKey fills l_strFormula by ref from the '#' key, the
                                // display name and the column id. An empty result adds no entry.
                                GenerateExcelKey(l_strParam, ref l_strFormula, l_strDisplayName, l_nColumnId, l_strUserDefOp);


                                if (l_strFormula != "")
                                {
                                    // Each entry has the form value|row|column, for example
                                    // "3#4#7#AAA|0|2". The loop below unpacks it.
                                    l_strFormula = l_strFormula + "|" + l_nRTD_Id + "|" + l_nColCounter;
                                    l_objList.Add(l_strFormula);
                                }
                            }
                        }

                        #region check its time

                        if (l_objList.Count > 0)
                        {
                            int pvCounter = 0;
                            for (pvCounter = 0; pvCounter < l_objList.Count; pvCounter++)
                            {
                                string l_Value = l_objList[pvCounter].ToString();
                                // Splitting on '|' recovers the value, the grid row and the grid
                                // column appended above.
                                string[] pvFormulas = l_Value.Split(new char[] { '|' });
                                string l_strFormulaValue = pvFormulas[0];
                                int l_nFormulaRows = Convert.ToInt32(pvFormulas[1]);
                                int l_nFormulaColumns = Convert.ToInt32(pvFormulas[2]);

                                try
                                {
                                    string[] s = l_strFormulaValue.Split(new char[] { '#' });
                                    // A value containing '#' is a key and is wrapped in an RTD
                                    // call to LorvadexRTDServer; a plain value is written as it
                                    // stands.
                                    if (s.Length > 1)
                                    {
                                        pvGridData.SetValue("=RTD(\"LorvadexRTDServer\",,\"" + l_strFormulaValue + "\")", l_nFormulaRows, l_nFormulaColumns);
                                    }
                                    else
                                    {
                                        pvGridData.SetValue(l_strFormulaValue, l_nFormulaRows - 2, l_nFormulaColumns - 1);
                                    }
                                }
                                catch (Exception) { }
                            }
                        }

                        Excel.Range l_objExcelRange;

                        if (m_txtExcelCellNo.Text != "")
                        {
                            // The range is one row high and as wide as the selected-columns list,
                            // starting at the typed cell. Row 12, column 2 with three columns
                            // spans three cells of row 12 starting at column 2.
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber + m_ListViewSelectedCols.Items.Count - 1)]);
                        }
                        else
                        {
                            // With no typed cell, the same span starts at the active cell.
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row), (CGlobal.m_objExcelApplication.ActiveCell.Column)], l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row), (CGlobal.m_objExcelApplication.ActiveCell.Column + m_ListViewSelectedCols.Items.Count - 1)]);
                        }

                        l_objExcelRange.Activate();
                        // The grid is written in one assignment through the range's FormulaArray
                        // property.
                        l_objExcelRange.FormulaArray = pvGridData;
                        #endregion
                    }
                    catch (Exception) { }
                }
                #endregion

                #region Add One RTD Symbol with MultipleItem

                else if (m_ComboSelectField.SelectedIndex == 1)
                {
                    // Mode 1: one MINUTE_DATA request whose columns are the selected list items.
                    // The symbol description goes in the target cell and the data one row below
                    // it.
                    try
                    {

                        l_strKey = l_strPirceTzoneBase;

                        int l_nPriceCloseParam = l_nExtendParam;
                        int l_nInterestField = 0;
                        // The base is parsed and the key assembled as in mode 0, but only once.
                        string[] l_strFields = l_strPirceTzoneBase.Split(new char[] { '|' });

                        string l_strMsgCode = "";
                        string l_strMsgCode1 = "";
                        string l_strCol = "";
                        string l_strTFLRTD = "";
                        string l_strExtendRTD = "";

                        for (int l_nCount3 = 0; l_nCount3 < l_strFields.Length; l_nCount3++)
                        {
                            if (l_nCount3 == 0)
                            {
                                l_strMsgCode = l_strFields[l_nCount3];
                            }
                            else if (l_nCount3 == 1)
                            {
                                l_strMsgCode1 = l_strFields[l_nCount3];
                            }
                            else if (Convert.ToInt32(l_strMsgCode) == 10)
                            {
                                l_strTFLRTD = Convert.ToString(l_strFields[7]);
                                l_strExtendRTD = Convert.ToString(l_strFields[8]);
                            }
                            else
                            {
                                l_strCol += "|" + l_strFields[l_nCount3];

                            }
                        }



                        // The description is kept in the shared m_strSymbolDescription field until
                        // it is written to the target cell.
                        m_strSymbolDescription = GetSymbolDescription(f_strKey, l_strTickerSymbol);

                        GetMsgCode(Convert.ToInt32(l_strMsgCode), Convert.ToInt32(l_strMsgCode1), l_nPriceTZoneOffset, ref l_nInterestField);

                        if (10 != Convert.ToInt32(l_strMsgCode))
                        {
                            l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + l_strCol;
                        }
                        else
                        {
                            l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + "|" + l_strFields[2];
                        }

                        if (l_nExtendParam > 0)
                        {
                            GenerateExcelRowId(l_nExtendParam, ref l_strKey);
                        }

                        if (!l_strExtendRTD.Equals("") && l_nExtendParam == 0)
                        {
                            l_strKey = l_strKey + "|" + l_strExtendRTD;
                        }
                        if (!l_strTFLRTD.Equals(""))
                            l_strKey = l_strKey + "|" + l_strTFLRTD;
                        // An empty record-count box means 500 records. Non-numeric text throws and
                        // the catch ends this mode.
                        int cnt = 0;
                        if (m_txtNoOfRecords.Text == "")
                        {
                            cnt = 500;
                        }
                        else
                        {
                            cnt = Convert.ToInt32(m_txtNoOfRecords.Text);
                        }
                        // Current day maps to 1, previous day to 2 and anything else to 1. The
                        // value is stored in the shared m_NOOFDAYS field and sent in the request.
                        switch (m_ComboBoxDays.Text)
                        {
                            case (CURRENTDAY_STRING):
                                m_NOOFDAYS = 1;
                                break;
                            case (PREVIOUSDAY_STRING):
                                m_NOOFDAYS = 2;
                                break;
                            default:
                                m_NOOFDAYS = 1;
                                break;
                        }
                        int noofcolums = 0, j = 0;
                        string columstr = "";

                        // Non-null items are counted and their names joined with '^', for example
                        // "Open^High^Close" with a count of 3. The joined string becomes the value
                        // of the request's custom property.
                        for (j = 0; j < m_ListViewSelectedCols.Items.Count; j++)
                        {
                            if (m_ListViewSelectedCols.Items[j] != null)
                            {
                                noofcolums += 1;

                                if (columstr == "")
                                    columstr = m_ListViewSelectedCols.Items[j].Name;
                                else
                                    columstr += "^" + m_ListViewSelectedCols.Items[j].Name;
                            }
                        }
                        string l_strTempFormula = "";
                        int l_nRnd = 0;


                        // This makes up to 999 draws in 1..998 until it finds an id not already in
                        // m_objExcelIdList, then records that id. If every draw hits a used id,
                        // l_nRnd keeps the last drawn value and the list is not extended.
                        for (int i = 1; i < 1000; i++)
                        {
                            l_nRnd = m_objRand.Next(1, 999);
                            if (!m_objExcelIdList.Contains(l_nRnd))
                            {
                                m_objExcelIdList.Add(l_nRnd);
                                break;
                            }
                        }

                        string MINUTEDATAValue = "TICKERMINUTEDATA" + l_nRnd;
                        object MINUTEDATAOjb = MINUTEDATAValue;
                        // A worksheet custom property named TICKERMINUTEDATA plus the id is
                        // created. The short tag, "T" plus the id (for example "T42"), goes into
                        // the request.
                        l_objExcelWorkSheet.CustomProperties.Add(MINUTEDATAValue, MINUTEDATAOjb);
                        l_strTempFormula = MINUTEDATAValue.Replace("TICKERMINUTEDATA", "T");

                        // Fields inside the request are separated by '#', so the key's '|'
                        // separators are converted.
                        l_strKey = l_strKey.Replace('|', '#');
                        l_strFormula = "";

                        Excel.Range l_objExcelRange;

                        if (m_txtExcelCellNo.Text != "")
                        {
                            // Request fields in order: tag, data row (typed row + 1), column,
                            // column count, duration type (0 here), record count, day code, then
                            // the key. For row 5, column 2, three columns and tag T42 this gives
                            // "...MINUTE_DATA#T42#6#2#3#0#500#1#3#4#7#AAA". The closing quote is
                            // added per column below.
                            l_strFormula = "=RTD(\"LorvadexRTDServer\",,\"MINUTE_DATA#" + l_strTempFormula + "#" + (l_nRowNumber + 1) + "#" + l_nColumnNumber + "#" + noofcolums + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                            // The data range is the row under the typed cell; the typed cell
                            // itself receives the description.
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber + m_ListViewSelectedCols.Items.Count - 1)]);
                        }
                        else
                        {
                            // The same request is built, anchored at the active cell and the row
                            // beneath it.
                            l_strFormula = "=RTD(\"LorvadexRTDServer\",,\"MINUTE_DATA#" + l_strTempFormula + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Row + 1) + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Column) + "#" + noofcolums + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (CGlobal.m_objExcelApplication.ActiveCell.Column)], l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (CGlobal.m_objExcelApplication.ActiveCell.Column + m_ListViewSelectedCols.Items.Count - 1)]);
                        }


                        for (int i = (int)(CGlobal.m_objExcelApplication.ActiveCell.Row); i < count; i++)
                        {
                            ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row), colno]).Clear();
                            ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), colno]).Clear();
                            ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), colno]).ClearFormats();
                        }
                        // Each selected column's cell has its formats cleared and its number
                        // format set to General. Grid cell [0,i] then gets the request plus "#S#"
                        // and that column's item name, which closes the formula, for example
                        // "...#AAA#S#Open")".
                        for (int i = 0; i < m_ListViewSelectedCols.Items.Count; i++)
                        {
                            if (m_ListViewSelectedCols.Items[i].Text != null)
                            {
                                ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (int)(CGlobal.m_objExcelApplication.ActiveCell.Column + i)]).ClearFormats();
                                ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (int)(CGlobal.m_objExcelApplication.ActiveCell.Column + i)]).NumberFormat = "General";
                                pvGridData.SetValue(l_strFormula + "#S#" + m_ListViewSelectedCols.Items[i].Name + "\")", 0, i);

                            }
                        }


                        // The same request is rebuilt without the RTD wrapper, then its '#'
                        // separators are turned back into '|'.
                        if (m_txtExcelCellNo.Text != "")
                        {
                            l_strFormula = "MINUTE_DATA#" + l_strTempFormula + "#" + (l_nRowNumber + 1) + "#" + l_nColumnNumber + "#" + noofcolums + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                        }
                        else
                        {
                            l_strFormula = "MINUTE_DATA#" + l_strTempFormula + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Row + 1) + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Column) + "#" + noofcolums + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                        }

                        l_strFormula = l_strFormula.Replace('#', '|');
                        // It is stored as a worksheet custom property named by the request, with
                        // the joined column names as its value, for example
                        // "MINUTE_DATA|T42|6|2|3|0|500|1|3|4|7|AAA" mapped to "Open^High^Close".
                        l_objExcelWorkSheet.CustomProperties.Add(l_strFormula, columstr);

                        Excel.Range l_objDescriptionRange;

                        // The description goes in the single target cell, one row above the data
                        // range.
                        if (m_txtExcelCellNo.Text != "")
                        {
                            l_objDescriptionRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber)]);
                            l_objDescriptionRange.Value2 = m_strSymbolDescription;
                        }
                        else
                        {
                            l_objDescriptionRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[CGlobal.m_objExcelApplication.ActiveCell.Row, CGlobal.m_objExcelApplication.ActiveCell.Column], l_objExcelWorkSheet.Cells[CGlobal.m_objExcelApplication.ActiveCell.Row, CGlobal.m_objExcelApplication.ActiveCell.Column]);
                            l_objDescriptionRange.Value2 = m_strSymbolDescription;
                        }

                        l_objExcelRange.Activate();
                        // The formulas are written last, after the custom properties and the
                        // description.
                        l_objExcelRange.FormulaArray = pvGridData;
                        m_strSymbolDescription.Remove(0);
                    }
                    catch (Exception) { }
                }

                #endregion

                #region Add One RTD Symbol with Details Data

                if (m_ComboSelectField.SelectedIndex == 2)
                {
                    
                    // Mode 2: as mode 1, but the duration type and day code come from the duration
                    // controls, and the property value also carries the from-date.
                    try
                    {
                        // The from-date text is read before Validation runs and is appended to the
                        // stored column list later.
                        string l_strFromDate = m_DateTimePickerFromDate.Text;
                        m_strDurationString = m_ComboDuration.Text;

                        // This local copy of the extend parameter is used the same way as in modes
                        // 0 and 1.
                        int l_nExtendRTDId = l_nExtendParam;

                        l_strKey = l_strPirceTzoneBase;


                        int l_nInterestField = 0;
                        string[] l_strFields = l_strPirceTzoneBase.Split(new char[] { '|' });

                        string l_strMsgCode = "";
                        string l_strMsgCode1 = "";
                        string l_strCol = "";
                        string l_strTFLRTD = "";
                        string l_strExtendRTD = "";

                        // If Validation returns -1, the method ends and this mode writes nothing.
                        if (Validation() == -1)
                            return;

                        for (int l_nCounter = 0; l_nCounter < l_strFields.Length; l_nCounter++)
                        {
                            if (l_nCounter == 0)
                            {
                                l_strMsgCode = l_strFields[l_nCounter];
                            }
                            else if (l_nCounter == 1)
                            {
                                l_strMsgCode1 = l_strFields[l_nCounter];
                            }
                            else if (Convert.ToInt32(l_strMsgCode) == 10)
                            {
                                l_strTFLRTD = Convert.ToString(l_strFields[7]);
                                l_strExtendRTD = Convert.ToString(l_strFields[8]);
                            }
                            else
                            {
                                l_strCol += "|" + l_strFields[l_nCounter];
                            }
                        }
                        m_strSymbolDescription = GetSymbolDescription(f_strKey, l_strTickerSymbol);

                        GetMsgCode(Convert.ToInt32(l_strMsgCode), Convert.ToInt32(l_strMsgCode1), l_nPriceTZoneOffset, ref l_nInterestField);

                        if (10 != Convert.ToInt32(l_strMsgCode))
                        {
                            l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + l_strCol;
                        }
                        else
                        {
                            l_strKey = l_strMsgCode + "|" + l_strMsgCode1 + "|" + Convert.ToString(l_nInterestField) + "|" + l_strFields[2];
                        }

                        #region MINUTE_DATA_JUSTFORME

                        if (l_nExtendRTDId > 0)
                        {
                            GenerateExcelRowId(l_nExtendRTDId, ref l_strKey);
                        }

                        if (!l_strExtendRTD.Equals("") && l_nExtendRTDId == 0)
                        {
                            l_strKey = l_strKey + "|" + l_strExtendRTD;
                        }
                        if (!l_strTFLRTD.Equals(""))
                            l_strKey = l_strKey + "|" + l_strTFLRTD;

                        int cnt = 0;
                        if (m_txtNoOfRecords.Text == "")
                        {
                            cnt = 500;
                        }
                        else
                        {
                            cnt = Convert.ToInt32(m_txtNoOfRecords.Text);
                        }

                        // An empty duration box keeps m_nDurationValue from earlier calls.
                        // Non-numeric text throws and ends this mode.
                        if (m_TextBoxDuration.Text != "")
                        {
                            m_nDurationValue = Convert.ToInt32(m_TextBoxDuration.Text);
                        }

                        // Minutes give duration type 1 and send the duration value itself in the
                        // day field, so 15 sends 15. Other choices give type 2 with 1001, 1002 or
                        // 1003 for daily, weekly or monthly. Any other string leaves m_NOOFDAYS at
                        // its previous value.
                        if (m_strDurationString == MINUTES_STRING)
                        {
                            l_nDurationType = 1;
                            m_NOOFDAYS = m_nDurationValue;
                        }
                        else
                        {
                            l_nDurationType = 2;
                            switch (m_strDurationString)
                            {
                                case (DAILY_STRING):
                                    m_NOOFDAYS = 1001;
                                    break;
                                case (WEEKLY_STRING):
                                    m_NOOFDAYS = 1002;
                                    break;
                                case (MONTHLY_STRING):
                                    m_NOOFDAYS = 1003;
                                    break;
                            }
                        }

                        int noofcolumns = 0, j = 0;
                        string columstr = "";

                        for (j = 0; j < m_ListViewSelectedCols.Items.Count; j++)
                        {
                            if (m_ListViewSelectedCols.Items[j] != null)
                            {
                                noofcolumns += 1;

                                if (columstr == "")
                                    columstr = m_ListViewSelectedCols.Items[j].Name;
                                else
                                    columstr += "^" + m_ListViewSelectedCols.Items[j].Name;
                            }
                        }

                        // The from-date is joined after a '|', for example "Open^Close|" plus the
                        // date text, so the property value carries both the columns and the start
                        // date.
                        columstr = columstr + "|" + l_strFromDate;

                        string l_strTempFormula = "";
                        int l_nRnd = 0;


                        // This is the same id draw as mode 1 and uses the same m_objExcelIdList,
                        // so ids stay distinct across both modes.
                        for (int i = 1; i < 1000; i++)
                        {
                            l_nRnd = m_objRand.Next(1, 999);
                            if (!m_objExcelIdList.Contains(l_nRnd))
                            {
                                m_objExcelIdList.Add(l_nRnd);
                                break;
                            }
                        }

                        string MINUTEDATAValue = "TICKERMINUTEDATA" + l_nRnd;
                        object MINUTEDATAOjb = MINUTEDATAValue;
                        l_objExcelWorkSheet.CustomProperties.Add(MINUTEDATAValue, MINUTEDATAOjb);
                        l_strTempFormula = MINUTEDATAValue.Replace("TICKERMINUTEDATA", "T");

                        l_strKey = l_strKey.Replace('|', '#');
                        l_strFormula = "";

                        Excel.Range l_objExcelRange;

                        if (m_txtExcelCellNo.Text != "")
                        {
                            // The request layout matches mode 1, with the duration type and day
                            // code taken from the duration controls.
                            l_strFormula = "=RTD(\"LorvadexRTDServer\",,\"MINUTE_DATA#" + l_strTempFormula + "#" + (l_nRowNumber + 1) + "#" + l_nColumnNumber + "#" + noofcolumns + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber + m_ListViewSelectedCols.Items.Count - 1)]);
                        }
                        else
                        {
                            l_strFormula = "=RTD(\"LorvadexRTDServer\",,\"MINUTE_DATA#" + l_strTempFormula + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Row + 1) + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Column) + "#" + noofcolumns + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (CGlobal.m_objExcelApplication.ActiveCell.Column)], l_objExcelWorkSheet.Cells[(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (CGlobal.m_objExcelApplication.ActiveCell.Column + m_ListViewSelectedCols.Items.Count - 1)]);
                        }
                        
                        // Here the item Name, not its Text, is checked for null before the grid
                        // cell is filled.
                        for (int i = 0; i < m_ListViewSelectedCols.Items.Count; i++)
                        {
                            if (m_ListViewSelectedCols.Items[i].Name != null)
                            {
                                ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (int)(CGlobal.m_objExcelApplication.ActiveCell.Column + i)]).ClearFormats();
                                ((Excel.Range)l_objExcelRange.Cells[(int)(CGlobal.m_objExcelApplication.ActiveCell.Row + 1), (int)(CGlobal.m_objExcelApplication.ActiveCell.Column + i)]).NumberFormat = "General";
                                pvGridData.SetValue(l_strFormula + "#S#" + m_ListViewSelectedCols.Items[i].Name + "\")", 0, i);
                            }
                        }
                        
                        if (m_txtExcelCellNo.Text != "")
                        {
                            l_strFormula = "MINUTE_DATA#" + l_strTempFormula + "#" + (l_nRowNumber + 1) + "#" + l_nColumnNumber + "#" + noofcolumns + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                        }
                        else
                        {
                            l_strFormula = "MINUTE_DATA#" + l_strTempFormula + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Row + 1) + "#" + (CGlobal.m_objExcelApplication.ActiveCell.Column) + "#" + noofcolumns + "#" + l_nDurationType + "#" + cnt + "#" + m_NOOFDAYS + "#" + l_strKey;
                        }

                        // The request is stored under its '|' form, with the columns and from-date
                        // as its value.
                        l_strFormula = l_strFormula.Replace('#', '|');
                        l_objExcelWorkSheet.CustomProperties.Add(l_strFormula, columstr);

                        Excel.Range l_objDescriptionRange;

                        if (m_txtExcelCellNo.Text != "")
                        {
                            // The data range is recomputed to the same span one row below before
                            // the description cell is set.
                            l_objExcelRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber + 1), (l_nColumnNumber + m_ListViewSelectedCols.Items.Count - 1)]);
                            l_objDescriptionRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber)], l_objExcelWorkSheet.Cells[(l_nRowNumber), (l_nColumnNumber)]);
                            l_objDescriptionRange.Value2 = m_strSymbolDescription;
                        }
                        else
                        {
                            l_objDescriptionRange = l_objExcelWorkSheet.get_Range(l_objExcelWorkSheet.Cells[CGlobal.m_objExcelApplication.ActiveCell.Row, CGlobal.m_objExcelApplication.ActiveCell.Column], l_objExcelWorkSheet.Cells[CGlobal.m_objExcelApplication.ActiveCell.Row, CGlobal.m_objExcelApplication.ActiveCell.Column]);
                            l_objDescriptionRange.Value2 = m_strSymbolDescription;
                        }

                        l_objExcelRange.Activate();

                        l_objExcelRange.FormulaArray = pvGridData;
                        m_strSymbolDescription.Remove(0);
                        #endregion
                    }
                    catch (Exception) { }
                }

                #endregion
            }
            catch (Exception) { }
        }

        
    }
}
