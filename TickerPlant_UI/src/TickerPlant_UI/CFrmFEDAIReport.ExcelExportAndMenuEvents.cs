/*
 * Builds a tab-separated text export of six report grids and hands it to the Excel export step,
 * and handles the form's menu, key, mouse and close events. It also reads per-column display
 * settings from an XML profile file. The export walks each grid's visible columns and rows into
 * one StringBuilder and counts rows into m_nExcelRowIndex, and both are passed on from a finally
 * block. The menu handlers show or hide panels, the title and the float state, and mirror each
 * choice in an m_bIs... flag. The context menu's Opening handler records the form size, which the
 * title toggle later restores.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.Text;

using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;

using System.Collections;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// This is class to show the CFrmFEDAIReport
    /// </summary>
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        #region Export Excel
        /// <summary>
        /// Lays the grids out one after another. The first two grids each get a header row of
        /// column header texts. The other four get one of the captured label texts as a title line
        /// and no header row. Within a row, fields are joined by tabs. For example, visible columns
        /// A, B and C holding 1, null and 3 give "1\t\t3". Whatever happens, the finally block
        /// passes the text on, which is an empty string if building failed.
        /// </summary>
        public void OpenExcelForCsvvString(DataGridView l_dgvGridViewAvgATMVol, DataGridView m_dgvGridViewMidATMVol, DataGridView m_dgvGridViewFEDAIFixingRate, DataGridView m_dgvGridViewVarRateRate, DataGridView m_dgvGridViewIndicativeRate, DataGridView m_dgvGridViewCalculateUSD, String f_strHeader)
        {
            String l_strFEDAIFixingRateLUT, l_strVarRateLUT, l_strIndicativeRateLUT, l_strCalculateUSD;
            // The four label texts are read here and become the title lines of the last four grid
            // sections.
            l_strFEDAIFixingRateLUT = m_LabelFEDAIFixingRateLUT.Text;
            l_strVarRateLUT = m_LabelVaRRateLUT.Text;
            l_strIndicativeRateLUT = m_LabelIndicativeRateLUT.Text;
            l_strCalculateUSD = m_LabelCalculationForUSDLUT.Text;
            m_strExportToExcelTitle = "CFrmFEDAIReport";
            // Stays empty unless the whole build succeeds, so a failure hands an empty string to
            // SetExcelDataForProcess.
            String l_strFinalString = "";
            
            // 10000 is only the starting capacity; the builder grows as needed for larger grids.
            StringBuilder l_strBuilder = new StringBuilder(10000);
            int l_nColumnCount = 0, l_nRowCount = 0;
            String l_strCellContent;

            try
            {
                //Head string the main header 
                l_strBuilder.Append(f_strHeader);
                // The header ends its line and is followed by two empty lines before the first
                // grid's column headers.
                l_strBuilder.Append("\n");
                l_strBuilder.Append("\n");
                l_strBuilder.Append("\n");


                try
                {
                    // Tracks whether a field has already been written on this line. A tab goes
                    // only between fields, never before the first one, and hidden columns are
                    // skipped without using up a tab.
                    bool isFirst = false;
                    for (l_nColumnCount = 0; l_nColumnCount < l_dgvGridViewAvgATMVol.Columns.Count; l_nColumnCount++)
                    {
                        if (l_dgvGridViewAvgATMVol.Columns[l_nColumnCount].Visible == true)
                        {
                            if (isFirst) { l_strBuilder.Append("\t"); }
                            isFirst = true;
                            l_strCellContent = l_dgvGridViewAvgATMVol.Columns[l_nColumnCount].HeaderText.ToString();
                            l_strBuilder.Append(l_strCellContent);
                        }
                    }
                    isFirst = false;

                    // Starts at 6 and rises only for rows of the second grid (see the increment
                    // further down). For example, a second grid with 4 rows leaves it at 10 for
                    // the finally block.
                    m_nExcelRowIndex = 6;
                    for (l_nRowCount = 0; l_nRowCount < l_dgvGridViewAvgATMVol.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        // Each row begins with a newline, so the header row and every data row sit
                        // on their own lines, with no newline after the last row.
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < l_dgvGridViewAvgATMVol.Columns.Count; l_nColumnCount++)
                        {
                            if (l_dgvGridViewAvgATMVol.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                // Convert.ToString turns null into an empty string, so null and
                                // empty cells both write nothing. The tab already written keeps
                                // the later fields in their columns.
                                if (System.Convert.ToString(l_dgvGridViewAvgATMVol.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = l_dgvGridViewAvgATMVol.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                            }
                        }
                    }//end of for

                    isFirst = false;
                    // The first newline ends the last row, and the other three leave three empty
                    // lines before the next grid.
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");

                    isFirst = false;
                    // The second grid uses the same header and row pattern as the first.
                    for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewMidATMVol.Columns.Count; l_nColumnCount++)
                    {
                        if (m_dgvGridViewMidATMVol.Columns[l_nColumnCount].Visible == true)
                        {
                            if (isFirst) { l_strBuilder.Append("\t"); }
                            isFirst = true;
                            l_strCellContent = m_dgvGridViewMidATMVol.Columns[l_nColumnCount].HeaderText.ToString();
                            l_strBuilder.Append(l_strCellContent);
                        }
                    }
                    isFirst = false;

                    for (l_nRowCount = 0; l_nRowCount < m_dgvGridViewMidATMVol.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewMidATMVol.Columns.Count; l_nColumnCount++)
                        {
                            if (m_dgvGridViewMidATMVol.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                if (System.Convert.ToString(m_dgvGridViewMidATMVol.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = m_dgvGridViewMidATMVol.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                               
                            }
                        }
                        // This is the only place the row index grows, once per second-grid row,
                        // whether the row's cells are empty or not.
                        m_nExcelRowIndex++;
                    }//end of for

                    isFirst = false;
                    // These newlines end the last row and leave two empty lines before the title
                    // line. The title's own newline, plus the newline each row starts with, puts
                    // one empty line between the title and the first data row.
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append(l_strFEDAIFixingRateLUT);
                    l_strBuilder.Append("\n");

                    // Rows only; this grid and the three after it write no column header row.
                    for (l_nRowCount = 0; l_nRowCount < m_dgvGridViewFEDAIFixingRate.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewFEDAIFixingRate.Columns.Count; l_nColumnCount++)
                        {
                            if (m_dgvGridViewFEDAIFixingRate.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                if (System.Convert.ToString(m_dgvGridViewFEDAIFixingRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = m_dgvGridViewFEDAIFixingRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                            }
                        }
                    }//end of for

                    isFirst = false;
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append(l_strVarRateLUT);
                    l_strBuilder.Append("\n");

                    // Same title-then-rows layout as the previous section.
                    for (l_nRowCount = 0; l_nRowCount < m_dgvGridViewVarRateRate.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewVarRateRate.Columns.Count; l_nColumnCount++)
                        {
                            if (m_dgvGridViewVarRateRate.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                if (System.Convert.ToString(m_dgvGridViewVarRateRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = m_dgvGridViewVarRateRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                            }
                        }
                    }//end of for


                    isFirst = false;
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append(l_strIndicativeRateLUT);
                    l_strBuilder.Append("\n");

                    // Same title-then-rows layout.
                    for (l_nRowCount = 0; l_nRowCount < m_dgvGridViewIndicativeRate.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewIndicativeRate.Columns.Count; l_nColumnCount++)
                        {
                            if (m_dgvGridViewIndicativeRate.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                if (System.Convert.ToString(m_dgvGridViewIndicativeRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = m_dgvGridViewIndicativeRate.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                            }
                        }
                    }//end of for

                    isFirst = false;
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append(l_strCalculateUSD);
                    l_strBuilder.Append("\n");

                    // Same title-then-rows layout, for the last grid.
                    for (l_nRowCount = 0; l_nRowCount < m_dgvGridViewCalculateUSD.Rows.Count; l_nRowCount++)
                    {
                        isFirst = false;
                        l_strBuilder.Append("\n");
                        for (l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewCalculateUSD.Columns.Count; l_nColumnCount++)
                        {
                            if (m_dgvGridViewCalculateUSD.Columns[l_nColumnCount].Visible == true)
                            {
                                if (isFirst) { l_strBuilder.Append("\t"); }
                                isFirst = true;
                                if (System.Convert.ToString(m_dgvGridViewCalculateUSD.Rows[l_nRowCount].Cells[l_nColumnCount].Value) != "")
                                {
                                    l_strCellContent = m_dgvGridViewCalculateUSD.Rows[l_nRowCount].Cells[l_nColumnCount].Value.ToString();
                                    l_strBuilder.Append(l_strCellContent);
                                }
                            }
                        }
                    }//end of for


                    String l_strVersion = "Version  9.0.1.0";
                    // Ends the last row and leaves one empty line, then adds the fixed version
                    // line and a fixed footer line.
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append(l_strVersion);
                    l_strBuilder.Append("\n");
                    l_strBuilder.Append("LorvaDex Ltd");

                    // Convert.ToString on the StringBuilder returns its built text; only now does
                    // the result stop being empty.
                    l_strFinalString = System.Convert.ToString(l_strBuilder);
                }
                catch (System.Exception)
                {
                }
            }
            catch (System.Exception excep)
            {
                // Logs under the UI functions log name with the method name, then the finally
                // block still runs.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS,
                    "OpenExcelForCsvvString()", excep.Message, (short)ErrorLogType.ERRORLOG);
            }
            finally
            {
                // Builds a two-item list, the fixed value 4 followed by the counted row index, in
                // that order. SetExcelDataForProcess receives it with the text and this form's
                // ToString as an identifier.
                ArrayList l_CellData_Column = new ArrayList();
                //Last Column useDefaultHeaders flag
                l_CellData_Column.Add(4);
                l_CellData_Column.Add(m_nExcelRowIndex);
                SetExcelDataForProcess(l_strFinalString, l_CellData_Column, this.ToString());
            }
        }

        #endregion

        #region Form Events

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of the four scroll bar items maps to one ScrollBars value passed to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            this.SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// To set/unset the header panel visible
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is set alongside the panel so the stored state always matches what the
                // menu check shows.
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName,
                "m_ToolStripMenuItemHeader_CheckedChanged()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
        }

        /// <summary>
        /// To set/unset the title in the title bar.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turning the title on restores the text from Tag. If Tag is null, ToString throws
                // and the exception is logged as a warning.
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Resets the form to m_size, the size recorded when the context menu opened, so
                // showing or hiding the title bar and control box does not leave the form resized.
                this.Size = m_size;
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName,
                "m_ToolStripMenuItemTitle_CheckedChanged()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
          
        }

        /// <summary>
        /// To set/unset the window as float
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The location is saved before the form leaves its MDI parent, so unchecking
                    // Float can move it back.
                    m_prevLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;

                    //Set as fleat window.
                    FloatChildWindow(true);
                }
                else
                {
                    // The saved location is put back before FloatChildWindow(false) is called.
                    this.Location = m_prevLocation;
                    m_bIsFloatWindow = false;
                    //Set wndow as normal as normal window
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName,
                "m_ToolStripMenuItemFloat_CheckedChanged()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
        }

        /// <summary>
        /// To set/unset the label in the window.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    // The flag mirrors the label panel's visibility in the same way as the header
                    // flag.
                    this.m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName,
                "m_ToolStripMenuItemLabel_CheckedChanged()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The export item is enabled only when the privilege check returns nonzero and
            // CUIFunctions.ExportToExcel is true. Either condition failing disables it.
            if (CUIFunctions.IsUserPrivilegesAllowed(CUIFunctions.EXPORT_TO_EXCEL,
                CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL) == 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            // Records the size each time the menu opens; the title toggle uses it to restore the
            // form.
            m_size = this.Size;
        }

        public void CFrmFEDAIReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the update timer so its ticks no longer run against a closed form.
            this.m_objUpdateTimer.Stop();
        }

        /// <summary>
        /// To move the window to Top when Clicked on the Header Panel
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the header panel raises this form above the others.
            this.BringToFront();
        }



        #endregion
        /// <summary>
        /// To Apply Selected Fields by User.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
        }

        /// <summary>
        /// To move the window to Top when Clicked on the PanelDataGrid
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_PanelDataGrid_MouseUp(object sender, MouseEventArgs e)
        {

            // Clicking the grid panel raises the form, as the header panel does.
            this.BringToFront();
        }

        /// <summary>
        /// This function is used to read UI settings from window profile file
        /// </summary>
        /// <param name="f_strName"></param>
        /// <param name="f_objColumnInfo"></param>
        /// <returns></returns>
        private short ReadFEDAIUISettings(String f_strName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // With no profile file, the defaults for f_strName fill the column info instead.
                if (!System.IO.File.Exists(m_strColumSettingFilePath))
                {
                    ReturnDefaultProfileForFEDAI(ref f_objColumnInfo, f_strName);
                    return (short)ErrorsValues.SUCCESS;
                }

                // Open the WindowProfile xml file.
                XmlDocument l_xmlDoc = new XmlDocument();
                // With no resolver set, external resources referenced from the file are not
                // fetched while the XML loads.
                l_xmlDoc.XmlResolver = null;
                l_xmlDoc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));

                if (l_xmlDoc.HasChildNodes)
                {
                    // Only the first element with the given tag name is used; any later matches
                    // are ignored.
                    XmlNodeList l_xmlNoteList = l_xmlDoc.GetElementsByTagName(f_strName);

                    if (l_xmlNoteList.Count > 0)
                    {
                        XmlNode l_xmlNode = l_xmlNoteList[0];

                        if (l_xmlNode.HasChildNodes)
                        {
                            int l_nColorIndex = 0;

                            // Each child named TERMINAL_UIBASE_COLUMNINFO fills the next column
                            // slot in file order, and other children are skipped. Its text is
                            // split on "|". Part 0 is the id, 1 the name, 2 the display name, 4
                            // the width, 5 the sort and 6 the alignment; part 3 is not read. For
                            // example, "3|Rate|Rate|x|80|0|MiddleRight" gives id 3, width 80, sort
                            // 0 and right alignment.
                            foreach (XmlNode l_xmlChildNode in l_xmlNode.ChildNodes)
                            {
                                if (l_xmlChildNode.Name == TERMINAL_UIBASE_COLUMNINFO)
                                {
                                    String l_strVal;
                                    String[] separator = { "|" };
                                    Int32 l_nCountParts;

                                    l_strVal = l_xmlChildNode.InnerText;
                                    String[] l_strParts = l_strVal.Split(separator, StringSplitOptions.None);
                                    l_nCountParts = l_strParts.Length;

                                    // If there are fewer than six parts or a number fails to
                                    // parse, the exception reaches the outer catch. Reading stops
                                    // there, and the column count is not updated.
                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_nColoumnId = Convert.ToInt32(l_strParts[0]);
                                    // ASCII encoding replaces any non-ASCII character with '?'.
                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_btName = System.Text.Encoding.ASCII.GetBytes(l_strParts[1]);
                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(l_strParts[2]);

                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_nWidth = Convert.ToInt32(l_strParts[4]);
                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_nColumnSort = Convert.ToInt16(l_strParts[5]);
                                    {
                                        // A missing part 6 is caught here, so that column keeps
                                        // its current alignment. Any alignment text other than the
                                        // two matched also leaves it unchanged.
                                        try
                                        {
                                            {
                                                if ("MiddleRight" == l_strParts[6])
                                                {
                                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                                }
                                                else if ("MiddleLeft" == l_strParts[6])
                                                {
                                                    f_objColumnInfo.m_objColumnAttr[l_nColorIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                           
                                        }
                                    }
                                    l_nColorIndex++;
                                }
                            }
                            // Set only after every child has been read, to the number of column
                            // entries filled. If the element has no children, the count is not
                            // touched.
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nColorIndex;
                        }
                    }
                    else
                    {
                        // If the file exists but has no element of this name, the defaults are
                        // used, the same as for a missing file.
                        ReturnDefaultProfileForFEDAI(ref f_objColumnInfo, f_strName);
                    }
                }
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog(m_strFormName,
                "ReadFEDAIUISettings()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
            return (short)ErrorsValues.SUCCESS;
        }


        /// <summary>
        /// Closes the window on Escape and zooms in or out on Ctrl with plus or minus.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void CFrmFEDAIReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();

                // && binds tighter than ||, so each of the two alternatives needs Ctrl. Both the
                // keypad and the main keyboard plus or minus keys zoom.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception excep)
            {
                CErrorLog.WriteLog("CFrmFEDAIReport",
                "CFrmFEDAIReport_KeyDown()", excep.Message, (short)ErrorLogType.WARNINGLOG);
            }
        }
    }
}
