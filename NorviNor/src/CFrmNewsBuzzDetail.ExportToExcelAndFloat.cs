/*
 * Copies the news item shown in the form's web browser into a visible Excel worksheet, and
 * switches the form between docked and floating. One export pastes the whole rendered document
 * through the clipboard. The other copies only the user's selection and splits it into rows and
 * cells. Both paths make Excel visible, add a workbook if none is open, get a default-named sheet
 * through GetExcelSheet and rename it to the current time. Both then write a version line and a
 * company line two and three rows below the last used row and set a Courier New font. The
 * clipboard and the m_objWorkbook and m_objWorkSheet fields are shared by both paths, and the
 * clipboard is cleared before copying and after writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_BSE;
using TickerPlant_CMOTSNews;

namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Pastes the whole document at A2 and builds a header for A1. It then adds two footer
        /// lines, sets the fonts and fits the rows. Last, it rewrites A2 when the document's first
        /// bold text begins with "=".
        /// </summary>
        private void ExportToExcel()
        {
            try
            {
                // The header always starts with the source name. A suffix is added below only for
                // the source names listed there; for any other source the header stays "News>> "
                // plus the source.
                string l_strData = "News>> " + m_strNewsSource ;
                string l_strChecksum = "Version  9.0.1.0";
                string l_strCompany = "LorvaDex Ltd";

                if (!m_objExcelApplication.Visible)
                {
                    m_objExcelApplication.Visible = true;  
                }

                // m_objWorkbook is reassigned only when Excel has no open workbook; otherwise the
                // workbook already held in the field is searched.
                if (m_objExcelApplication.Workbooks.Count == 0)
                {
                    m_objWorkbook =m_objExcelApplication.Workbooks.Add(System.Reflection.Missing.Value );
                }

                // GetExcelSheet returns false only when it throws. In that case nothing is written
                // and the export ends quietly.
                if (GetExcelSheet(ref m_objWorkSheet))
                {
                    Excel.Worksheet l_objExcelWrkSheet = m_objWorkSheet;
                    // The sheet is renamed from the current time of day, each part zero-padded, so
                    // 9:05:03.070 gives "090503070". This rename also stops the sheet from matching a
                    // default name on the next export.
                    m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");
                    Excel.Range l_objExcelRange;
                    int lastUsedRow;
                    string l_strChecksumCell;

                    // Clearing first keeps stale clipboard content from being pasted if the copy
                    // below puts nothing on it.
                    Clipboard.Clear();

                    // SelectAll followed by Copy puts the entire rendered document on the
                    // clipboard. Unselect then removes the highlight from the browser.
                    m_WebBrowserNewsDetail.Document.ExecCommand("SelectAll", false, System.Type.Missing);
                    m_WebBrowserNewsDetail.Document.ExecCommand("Copy", false, System.Type.Missing);
                    m_WebBrowserNewsDetail.Document.ExecCommand("Unselect", false, System.Type.Missing);

                    // Pasting starts at A2 so that row 1 stays free for the header written
                    // afterwards.
                    l_objExcelRange = (Excel.Range)m_objWorkSheet.Cells[2, 1];

                    m_objWorkSheet.Paste(l_objExcelRange, System.Reflection.Missing.Value);

                    if (m_strNewsSource == "TickerNews" || m_strNewsSource == "DowJones" || m_strNewsSource=="CMOTS")
                    {
                        // Takes the text after the last '>' in the form title: a title of "News >
                        // Detail > Rates up" adds "Rates up". With no '>' in the title,
                        // LastIndexOf gives -1, so the whole title is used.
                        l_strData = l_strData + ">> " + this.Text.Substring(this.Text.LastIndexOf(">") + 1).Trim();
                    }
                    else if (m_strNewsSource == "PTI" || m_strNewsSource == "Moneylife" || m_strNewsSource=="BSE" || m_strNewsSource=="AgriWatch")
                    {
                        l_strData = l_strData + ">> " + m_LabelNewsTime.Text;
                    }

                    l_objExcelWrkSheet.get_Range("A1","A1").Value2 = l_strData;

                    // A1 has just been filled, so the used range starts at row 1 and its row count
                    // equals the last used row number.
                    lastUsedRow = l_objExcelWrkSheet.UsedRange.Rows.Count;

                    // One blank row is left before the footer. If content ends at row 10, the
                    // version goes to A12 and the company line to A13.
                    l_strChecksumCell = "A" + (lastUsedRow + 2).ToString();
                    l_objExcelWrkSheet.get_Range(l_strChecksumCell, l_strChecksumCell).Value2 = l_strChecksum;

                    l_strChecksumCell = "A" + (lastUsedRow + 3).ToString();
                    l_objExcelWrkSheet.get_Range(l_strChecksumCell, l_strChecksumCell).Value2 = l_strCompany;

                    // The font is applied after the footer is written, so the footer rows get it
                    // too.
                    l_objExcelWrkSheet.UsedRange.Font.Name = "Courier New";
                    l_objExcelWrkSheet.UsedRange.Font.Size = 9f;
                    l_objExcelWrkSheet.Rows.AutoFit();

                    Clipboard.Clear();

                    // Finds the first "<B>" and "</B>" in an upper-cased copy, so the tag case
                    // does not matter, and cuts the text between them from the original HTML. If
                    // either tag is missing, Substring throws. The catch below then logs it, after
                    // the sheet has already been filled.
                    string l_strUrgency = m_WebBrowserNewsDetail.Document.Body.InnerHtml.Substring(m_WebBrowserNewsDetail.Document.Body.InnerHtml.ToUpper().IndexOf("<B>") + 3, m_WebBrowserNewsDetail.Document.Body.InnerHtml.ToUpper().IndexOf("</B>") - (m_WebBrowserNewsDetail.Document.Body.InnerHtml.ToUpper().IndexOf("<B>") + 3)).Trim();
                    // Excel treats a string starting with "=" as a formula. Wrapping it in
                    // brackets, "=X" becoming "[=X]", keeps it as text when it is written over A2.
                    if (l_strUrgency.StartsWith ("="))
                    {
                        l_strUrgency = l_strUrgency.Insert(0, "[");
                        l_strUrgency = l_strUrgency.Insert(l_strUrgency.Length ,"]");
                        l_objExcelWrkSheet.get_Range("A2","A2").Value2 = l_strUrgency.Trim() ;
                    }

                }
            }
            catch (Exception objException)
            {
                // Every failure inside the export, including Excel, clipboard and substring
                // errors, is only logged at level 3 and never reaches the user.
                CErrorLog.WriteLog(m_strFormName, "ExportToExcel()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Searches the workbook in order for the first sheet named sheet1, sheet2 or sheet3,
        /// ignoring case. If none is found, it adds a sheet and takes the first sheet whose name
        /// contains "sheet". Callers rename the sheet they get, so each export moves on to another
        /// default sheet.
        /// </summary>
        private bool GetExcelSheet( ref Excel.Worksheet f_objWorkSheet)
        {
            bool l_isFound;
            try
            {
                l_isFound = false;
                foreach (Excel.Worksheet l_objWrksheet in m_objWorkbook.Worksheets)
                {
                    if (l_objWrksheet.Name.ToLower() == "sheet1" || l_objWrksheet.Name.ToLower()  == "sheet2" || l_objWrksheet.Name.ToLower()  == "sheet3")
                    {
                        f_objWorkSheet = l_objWrksheet;
                        l_isFound = true;
                        break;
                    }
                }

                if (!l_isFound)
                {
                    m_objWorkbook.Worksheets.Add(m_objMissing, m_objMissing, m_objMissing, m_objMissing);
                    foreach (Excel.Worksheet l_objWrksheet in m_objWorkbook.Worksheets)
                    {
                        // If no name contains "sheet" even after the add, the ref parameter keeps
                        // whatever it held before.
                        if (l_objWrksheet.Name.ToLower().Contains("sheet"))
                        {
                            f_objWorkSheet = l_objWrksheet;
                            break;
                        }
                    }
                }

                // True means only that nothing threw. It does not confirm that the ref parameter
                // was assigned during this call.
                return true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetExcelSheet()", objException.Message, 3);
                return false;
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        /// <summary>
        /// Exports only the current browser selection. Lines become worksheet rows, and runs of two
        /// or more spaces separate cells.
        /// </summary>
        private void ExportSelectedTextToExcel()
        {
            try
            {
                string l_strChecksum = "Version  9.0.1.0";
                string l_strCompany = "LorvaDex Ltd";

                Clipboard.Clear();

                // There is no SelectAll here, so only what the user has highlighted is copied.
                m_WebBrowserNewsDetail.Document.ExecCommand("Copy", false, System.Type.Missing);
                m_WebBrowserNewsDetail.Document.ExecCommand("Unselect", false, System.Type.Missing);

                IDataObject iData = Clipboard.GetDataObject();
                
                try
                {
                    // After the clear above, an empty selection leaves no HTML on the clipboard.
                    // GetData then returns null and ToString throws, which shows the prompt and
                    // exits before Excel is touched.
                    iData.GetData(DataFormats.Html).ToString();
                }
                catch
                {
                    CTopMostMessageBox.Show("Select text to export", "News");
                    return;
                }

                if (!(m_objExcelApplication.Visible))
                {
                    m_objExcelApplication.Visible = true;  
                }

                if (m_objExcelApplication.Workbooks.Count == 0)
                {
                    m_objWorkbook = m_objExcelApplication.Workbooks.Add(Type.Missing);
                }

                if (GetExcelSheet(ref m_objWorkSheet))
                {
                    Excel.Worksheet l_objExcelWrkSheet = m_objWorkSheet;
                    m_objWorkSheet.Name = DateTime.Now.ToString("HHmmssfff");

                    try
                    {
                        bool l_isCellData;
                        int l_lastCellNo;
                        string l_strValue;
                        string l_strData, l_strKeyValue;
                        string[] l_arrContentData;
                        string[] l_arrWords;
                        int l_intContentCount;
                        int l_intWordCount;
                        int lastUsedRow;
                        string checksumCell;
                        string l_strChecksumCell;

                        l_isCellData = false;
                        l_lastCellNo = 1;
                        l_strKeyValue = "";

                        // For these sources the plain-text form is used, and each CRLF becomes a
                        // backtick row delimiter.
                        if (m_strNewsSource == "TickerNews" || m_strNewsSource == "PTI" 
                            || m_strNewsSource == "Moneylife" || m_strNewsSource == "BSE" || m_strNewsSource == "AgriWatch")
                        {
                            l_strData = iData.GetData(DataFormats.Text).ToString();
                            l_strData = l_strData.Replace("\r\n", "`");
                        }
                        else
                        {
                            l_strData = iData.GetData(DataFormats.Html).ToString();
                            // The offset 20 is the length of "<!--StartFragment-->", so only the
                            // HTML between the two clipboard fragment markers is kept.
                            l_strData = l_strData.Substring(l_strData.IndexOf("<!--StartFragment-->") + 20, (l_strData.IndexOf("<!--EndFragment-->") - (l_strData.IndexOf("<!--StartFragment-->") + 20)));
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "<PRE.*?>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "<B>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "<DIV.*?>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "</PRE>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "</B>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            l_strData = System.Text.RegularExpressions.Regex.Replace(l_strData, "</DIV>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            // After the tags are stripped, each <BR> becomes a row delimiter. This
                            // replacement and the &amp; decoding are case-sensitive, unlike the
                            // regex removals above.
                            l_strData = l_strData.Replace("<BR>", "`");
                            l_strData = l_strData.Replace("&amp;", "&");

                        }

                        // Each backtick-separated segment maps to row index+1. Empty segments are
                        // skipped but still use up a row, so blank lines survive as blank rows.
                        l_arrContentData = l_strData.Split('`');
                        for (l_intContentCount = 0; l_intContentCount < l_arrContentData.Length; l_intContentCount ++)
                        {
                            // Every row starts writing again from column A.
                            l_lastCellNo = 1;

                            if (l_arrContentData[l_intContentCount].Trim()  != "")
                            {
                                l_arrWords = l_arrContentData[l_intContentCount].Split(' ');

                                // A line that begins with at least six spaces yields six empty
                                // leading tokens, and its cells start in column B instead of A.
                                if (l_arrWords.Length > 5 && l_arrWords[0].Trim() == "" && l_arrWords[1].Trim() == "" && l_arrWords[2].Trim() == ""
                                     && l_arrWords[3].Trim() == "" && l_arrWords[4].Trim() == "" && l_arrWords[5].Trim() == "")
                                {
                                    l_lastCellNo++;
                                }
                                                        
                                for (l_intWordCount = 0; l_intWordCount < l_arrWords.Length; l_intWordCount++)
                                {
                                
                                    if (l_arrWords[l_intWordCount].Trim() != "")
                                    {
                                        // The next token works as a lookahead: an empty one means
                                        // a double space or the end of the line follows, which
                                        // closes the current cell.
                                        if ((l_intWordCount + 1) == l_arrWords.Length)
                                            l_strValue = "";
                                        else
                                            l_strValue = l_arrWords[l_intWordCount + 1].Trim();

                                        // A word with no cell open and a gap after it becomes a
                                        // cell on its own. For "Open Price  120", "120" lands
                                        // alone in column B.
                                        if (!l_isCellData && l_strValue == "")
                                        {
                                            if (l_arrWords[l_intWordCount].Trim().StartsWith("="))
                                            {
                                                l_arrWords[l_intWordCount] = "[" + l_arrWords[l_intWordCount].Trim() + "]";
                                            }
                                            ((Excel.Range)(m_objWorkSheet.Cells[l_intContentCount + 1, l_lastCellNo++])).Value2 = l_arrWords[l_intWordCount].Trim();
                                        }
                                        else
                                        {
                                            // A word followed by another word opens a cell. For
                                            // "Open Price  120", "Open" starts the key here.
                                            if (l_strKeyValue == "")
                                            {
                                                l_strKeyValue = l_arrWords[l_intWordCount].Trim();
                                                l_isCellData = true;
                                            }
                                            else
                                            {
                                                // Following words join the key with single spaces.
                                                // "Price" is followed by an empty token, so "Open
                                                // Price" is written to column A and the key is
                                                // reset.
                                                l_strKeyValue = l_strKeyValue + " " + l_arrWords[l_intWordCount].Trim();
                                                if ((l_intWordCount + 1) == l_arrWords.Length)
                                                    l_strValue = "";
                                                else
                                                    l_strValue = l_arrWords[l_intWordCount + 1].Trim();

                                                if (l_strValue == "")
                                                {
                                                    if (l_strKeyValue.StartsWith("="))
                                                    {
                                                        // Same "=" bracket wrap as for single words, so
                                                        // Excel does not evaluate the text.
                                                        l_strKeyValue = "[" + l_strKeyValue + "]";
                                                    }
                                                    ((Excel.Range)(m_objWorkSheet.Cells[l_intContentCount + 1, l_lastCellNo++])).Value2 = l_strKeyValue;
                                                    l_strKeyValue = "";
                                                    l_isCellData = false;
                                                }
                                            }
                                        }
                                    }
                                }   
                            }

                        }

                        // Row + Count - 1 gives the true last row even when the used range does
                        // not begin at row 1. A range over rows 3 to 10 gives 3 + 8 - 1 = 10.
                        lastUsedRow = l_objExcelWrkSheet.UsedRange.Row + l_objExcelWrkSheet.UsedRange.Rows.Count - 1;
                        checksumCell = "A" + (lastUsedRow + 2).ToString();
                        l_strChecksumCell = "A" + (lastUsedRow + 3).ToString();

                        l_objExcelWrkSheet.get_Range(checksumCell, checksumCell).Value2 = l_strChecksum;
                        l_objExcelWrkSheet.get_Range(l_strChecksumCell, l_strChecksumCell).Value2 = l_strCompany;
                        l_objExcelWrkSheet.UsedRange.Font.Name = "Courier New";
                        l_objExcelWrkSheet.UsedRange.Font.Size = 9f;

                        // Columns are fitted here, not rows, because the text is spread across
                        // several cells per line.
                        l_objExcelWrkSheet.Columns.AutoFit();

                        Clipboard.Clear();

                    }
                    catch(Exception objException)
                    {
                        // The inner catch logs failures during parsing and writing. The outer
                        // catch logs those from the clipboard, Excel startup and sheet lookup,
                        // under the same method name.
                        CErrorLog.WriteLog(m_strFormName, "ExportSelectedTextToExcel()", objException.Message, 3);
                    }
               }
            }
             catch(Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName,"ExportSelectedTextToExcel()", objException.Message,3);
            }
        }

        private void m_lblExportExcelSelectedTxt_Click(System.Object sender, System.EventArgs e)
        {
            ExportSelectedTextToExcel();
        }

        #region IGeneralUIWindow Members

        /// <summary>
        /// Only the menu item's check state is set here. WinForms raises CheckedChanged only when
        /// that state actually changes.
        /// </summary>
        public void IsWindowFloat(bool f_bIsFloat)
        {
            try
            {
                m_ToolStripMenuItemFloat.Checked = f_bIsFloat;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "IsWindowFloat()", objException.Message, 3);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Clearing MdiParent detaches the form from its MDI container before it is
                    // floated and kept above other windows.
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                    this.TopMost = true;

                }
                else
                {
                    // This branch clears the flag and TopMost but does not assign MdiParent
                    // itself.
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                    this.TopMost = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, 3);
            }
        }

        #endregion

        //Form overrides dispose to clean up the component list.

        protected override void Dispose(bool disposing)
        {
            // components is null when the form holds no designer components. When disposing is
            // false, only the base class is called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
