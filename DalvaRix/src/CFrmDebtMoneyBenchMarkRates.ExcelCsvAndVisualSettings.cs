/*
 * Builds a tab-separated text export of the annual and zero-coupon spread grids and hands it, with
 * a pair of row numbers, to SetExcelDataForProcess. The same class also styles the form's four
 * grids and its label. The styling path starts at the menu click, which fills a
 * CVisualSettingStructure from the main grid and the label and shows CFrmUIVisualSettings modally.
 * The user's choice comes back through the m_objVisualSettings_SetNewVisualSettings callback,
 * which restyles everything, may save the choice, and closes the dialog. SetVisualSetting applies
 * a given structure, with fallbacks for empty label values. The fields m_nExcelRowIndex,
 * m_objVisualSettings, m_nCurrentFont and the painting font fields carry state between these
 * methods and the rest of the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_FIMMDA;
using System.Resources;
using TickerPlant_UI;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        #region Excel
        /// <summary>
        /// Writes, in order: the header, a blank line, the annual grid, two blank lines, the
        /// zero-coupon grid, a blank line, an optional footer, the fixed version line and the fixed
        /// closing line. Columns are separated by tabs and rows by "\n". With header "H", one
        /// visible column "A" and one row holding 1 in each grid, and an empty footer, the text
        /// begins "H\n\nA\n1\n\n\nA\n1\n\nVersion". The finally block always hands the result on,
        /// even when the text is empty.
        /// </summary>
        public void OpenExcelForCsvvString(
            DataGridView l_dgvGridViewAnnualSpreads,
            DataGridView l_dgvGridViewZeroCouponSpreads,
            string f_strExcelTitle,
            string f_strHeader,
            string f_strFooter
            )
        {
            // This stays empty unless the whole text is built. Because the inner catch logs and
            // absorbs errors, any failure sends an empty string to SetExcelDataForProcess.
            string l_strClippedMessage = "";
            try
            {
                // 10000 is only the starting capacity. The builder grows as needed for larger
                // grids.
                StringBuilder l_stEPCFillAddendumCsv = new StringBuilder(10000);
                //Start of file information Info
                l_stEPCFillAddendumCsv.Append(f_strHeader);
                // The two newlines end the header line and leave one blank line before the annual
                // column headers.
                l_stEPCFillAddendumCsv.Append("\n");
                l_stEPCFillAddendumCsv.Append("\n");
                try
                {
                    //For each header column
                    bool l_Flag = false;
                    // The header row gets no leading newline. It continues the line after the
                    // blank line written above.
                    for (int j = 0; j < l_dgvGridViewAnnualSpreads.Columns.Count; j++)
                    {
                        //skip hidden columns
                        if (l_dgvGridViewAnnualSpreads.Columns[j].Visible)
                        {
                            //append tab if not the first column header
                            if (l_Flag)
                            {
                                l_stEPCFillAddendumCsv.Append("\t");
                            }
                            l_Flag = true;
                            String l_strBuffer = l_dgvGridViewAnnualSpreads.Columns[j].HeaderText.ToString();
                            l_stEPCFillAddendumCsv.Append(l_strBuffer);
                        }
                    }
                    // The header row is written before the row counter is reset. If reading the
                    // annual grid throws first, the finally block uses whatever m_nExcelRowIndex
                    // held before this call.
                    l_Flag = false;
                    // The counter starts at 4 and gains one per annual row. With 10 annual rows it
                    // ends at 14, and the finally block then passes 4 and 17.
                    m_nExcelRowIndex = 4;
                    // Rows.Count also counts the grid's new-row placeholder when the grid allows
                    // adding rows. That row exports as a line of empty fields.
                    for (int i = 0; i < l_dgvGridViewAnnualSpreads.Rows.Count; i++)
                    {
                        // The flag is reset for each row, so the first visible cell of a row gets
                        // no leading tab.
                        l_Flag = false;
                        //new line for new row
                        l_stEPCFillAddendumCsv.Append("\n");
                        // Hidden columns are skipped here just as in the header loop, so each
                        // value stays under its header.
                        for (int j = 0; j < l_dgvGridViewAnnualSpreads.Columns.Count; j++)
                        {
                            if (l_dgvGridViewAnnualSpreads.Columns[j].Visible)
                            {
                                if (l_Flag)
                                {
                                    l_stEPCFillAddendumCsv.Append("\t");
                                }
                                l_Flag = true;
                                // Convert.ToString turns a null cell value into "", so null and
                                // empty cells both leave an empty field. The tab before them is
                                // still written, which keeps later columns aligned.
                                if (Convert.ToString(l_dgvGridViewAnnualSpreads.Rows[i].Cells[j].Value) != "")
                                {
                                    String l_strBuffer = l_dgvGridViewAnnualSpreads.Rows[i].Cells[j].Value.ToString();
                                    l_stEPCFillAddendumCsv.Append(l_strBuffer);
                                }
                            }
                        }
                        // Only annual rows are counted. Zero-coupon rows do not change
                        // m_nExcelRowIndex.
                        m_nExcelRowIndex++;
                    }

                    // Each data row begins with its own newline, so the last annual row has none
                    // yet. These three newlines end it and leave two blank lines before the second
                    // table.
                    l_stEPCFillAddendumCsv.Append("\n");
                    l_stEPCFillAddendumCsv.Append("\n");
                    l_stEPCFillAddendumCsv.Append("\n");

                    l_Flag = false;
                    // The zero-coupon table repeats the annual layout: a header row of visible
                    // columns, then one line per row.
                    for (int j = 0; j < l_dgvGridViewZeroCouponSpreads.Columns.Count; j++)
                    {
                        //skip hidden columns
                        if (l_dgvGridViewZeroCouponSpreads.Columns[j].Visible)
                        {
                            //append tab if not the first column header
                            if (l_Flag)
                            {
                                l_stEPCFillAddendumCsv.Append("\t");
                            }
                            l_Flag = true;
                            String l_strBuffer = l_dgvGridViewZeroCouponSpreads.Columns[j].HeaderText.ToString();
                            l_stEPCFillAddendumCsv.Append(l_strBuffer);
                        }
                    }
                    l_Flag = false;
                    // No counter is kept in this loop. The row pair sent to SetExcelDataForProcess
                    // depends only on the annual grid.
                    for (int i = 0; i < l_dgvGridViewZeroCouponSpreads.Rows.Count; i++)
                    {
                        l_Flag = false;
                        //new line for new row
                        l_stEPCFillAddendumCsv.Append("\n");
                        for (int j = 0; j < l_dgvGridViewZeroCouponSpreads.Columns.Count; j++)
                        {
                            if (l_dgvGridViewZeroCouponSpreads.Columns[j].Visible)
                            {
                                if (l_Flag)
                                {
                                    l_stEPCFillAddendumCsv.Append("\t");
                                }
                                l_Flag = true;
                                // The same null-to-empty rule as in the annual loop applies here.
                                if (Convert.ToString(l_dgvGridViewZeroCouponSpreads.Rows[i].Cells[j].Value) != "")
                                {
                                    String l_strBuffer = l_dgvGridViewZeroCouponSpreads.Rows[i].Cells[j].Value.ToString();
                                    l_stEPCFillAddendumCsv.Append(l_strBuffer);
                                }
                            }
                        }
                    }

                    // This fixed text is written near the end of every successful export.
                    String l_strVersionInformation = "Version  9.0.1.0";
                    l_stEPCFillAddendumCsv.Append("\n");
                    l_stEPCFillAddendumCsv.Append("\n");
                    // A null footer passes this test because null is not "". Appending null adds
                    // nothing, but the two newlines are still written.
                    if (f_strFooter != "")
                    {
                        l_stEPCFillAddendumCsv.Append(f_strFooter);
                        l_stEPCFillAddendumCsv.Append("\n");
                        l_stEPCFillAddendumCsv.Append("\n");
                    }
                    l_stEPCFillAddendumCsv.Append(l_strVersionInformation);
                    l_stEPCFillAddendumCsv.Append("\n");
                    // The export ends without a trailing newline.
                    l_stEPCFillAddendumCsv.Append("LorvaDex Ltd");
                    //end of file information file
                    l_strClippedMessage = Convert.ToString(l_stEPCFillAddendumCsv);
                }
                catch (Exception eInnerException)
                {
                    // Any error while reading either grid, such as a null grid argument, ends
                    // here. The export text then stays empty.
                    CErrorLog.WriteLog("frmUIBase.cs", "OpenExcelForCsvvString()", eInnerException.Message, CConstants.EC_ERROR);
                }
            }
            catch (Exception eException)
            {
                // This outer catch covers only the builder setup and header appends, since the
                // inner catch handles everything after them.
                CErrorLog.WriteLog("frmUIBase.cs", "OpenExcelForCsvvString()", eException.Message, CConstants.EC_ERROR);
            }
            finally
            {
                // The list holds two ints: the fixed 4, then the annual row counter plus 3.
                ArrayList m_Alist = new ArrayList();
                m_Alist.Add(4);
                m_Alist.Add(m_nExcelRowIndex + 3);
                // This runs whether or not the text was built, so SetExcelDataForProcess can
                // receive an empty string with the row pair. this.ToString() passes the form's
                // string form as the third argument.
                SetExcelDataForProcess(l_strClippedMessage, m_Alist, this.ToString());               
            } 
        }
        #endregion Excel
        #region Visual Settings Functions
        /// <summary>
        /// Opens the visual settings dialog seeded with the current look. Changes arrive later
        /// through the callback, not through this method's return.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is shown only when the main grid exists, because FillSettingStructure
                // reads its styles.
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on every click and stored in m_objVisualSettings.
                    // The callback closes it through that field.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // The dialog starts from the main grid's and the label's current values. The
                    // other three grids are not read.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The handler is subscribed before ShowDialog, so the dialog can raise it
                    // while it is open.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes. When the callback applies a
                    // choice, it closes the dialog itself, which makes this call return.
                    m_objVisualSettings.ShowDialog();
                    // Disposed right after the modal call returns. The field still refers to the
                    // disposed form until the next click replaces it.
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception l_eException)
            {
                // Errors from opening the dialog are logged as information, and the form's look is
                // left as it was.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", l_eException.Message, CConstants.EC_INFORMATION);
            }
        }

        /// <summary>
        /// Applies a settings structure to all four grids and the label. Unlike the callback, it
        /// sets only each grid's Font and not its cell or header fonts, uses defaults for empty
        /// label values, and leaves header colors alone when they are empty. It neither saves nor
        /// calls SetGridViewStyle.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Convert.ToInt32 rounds a float to the nearest whole number, with halves going to
                // the even one. A size of 8.25 stores 8, and 10.5 stores 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row color, so the empty area below the rows
                // matches the plain rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Each grid gets its own Font instance, built from the same name, size and style.
                Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objGridFont;

                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAnnualSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.Font = l_objGridFont;

                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewZeroCouponSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.Font = l_objGridFont;

                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewLiborMatrix.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.Font = l_objGridFont;
              
                // These fields keep the grid font name and size for other code in the form.
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                // An empty color means no label color was set, so the terminal defaults from
                // CUIConstants are used instead.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor; 
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor; 
                }
                // A null font name or a zero size means no label font was set. Both are checked
                // because Font cannot be built from either.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // The fallback is Tahoma 12 with style 1, which FontStyle defines as Bold.
                    Font l_objFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objFont;
                }
                else
                {
                    Font l_objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont;
                }

                // Header colors are applied only when set. An empty value leaves each grid's
                // current header color in place.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
               // Runs after the label's font changes, so the panel takes the label's new height.
               m_PanelLabel.Height = m_TxtBoxLabel.Height;
               
            }
            catch (Exception l_eException)
            {
                // One failing property stops the rest. Anything set before the error stays
                // applied, and the error is only logged.
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", l_eException.Message, CConstants.EC_INFORMATION);
            }
        }

        /// <summary>
        /// Captures the current look from the main grid and the label only, to seed the dialog. The
        /// other grids are assumed to share this look because every apply path styles all four the
        /// same way.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created before the try, so a caller always gets an object back,
            // even when reading fails.
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();

            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                // The font name and style come from the grid's Font, but the size on the next line
                // comes from DefaultCellStyle.Font. The callback sets both to the same values.
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                // If DefaultCellStyle.Font is null this read throws. The fields after it then keep
                // their default values.
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception l_eException)
            {
                // On error the partly filled structure is still returned, with later fields left
                // at their defaults.
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", l_eException.Message, CConstants.EC_INFORMATION);
            }
            // The returned structure is a new object, so changes the dialog makes to it do not
            // touch the grids until the callback applies them.
            return f_objVisualSettings;
        }

        /// <summary>
        /// Called by the dialog with the chosen settings. It restyles all four grids and the label,
        /// stores the settings, closes the dialog, saves them when f_bSave is true, and finally
        /// reapplies the grid style. If a step throws, the later steps, including closing the
        /// dialog, are skipped.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Here header colors are set even when empty, unlike SetVisualSetting, which keeps
                // the existing ones.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objGridFont;
                // The cell and header fonts are set as well as Font, so explicit cell styles show
                // the new font, and FillSettingStructure reads the new size back from
                // DefaultCellStyle.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // Same rounding as in SetVisualSetting: a size of 9.75 stores 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAnnualSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.Font = l_objGridFont;
                m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewZeroCouponSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.Font = l_objGridFont;
                m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewLiborMatrix.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.Font = l_objGridFont;
                m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                
                // Label values are applied as given, with no fallback to defaults.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // A null name or zero size here makes the Font constructor throw. The catch then
                // skips closing the dialog, saving and SetGridViewStyle.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The chosen settings are stored as the form's workspace settings.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog through the field set in the click handler, which lets its
                // ShowDialog call return.
                m_objVisualSettings.Close();
                // Applying without saving changes only the form as it is now.
                // WriteXMLVisualSettings is called, with the form's Name, only when the dialog
                // asks for a save.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
                // The painting fields are updated after the grids so that SetGridViewStyle, called
                // next, sees the new name and size.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
               
                SetGridViewStyle();
            }
            catch (Exception l_eException)
            {
                // Errors are logged as information. Changes already applied before the error
                // remain on screen.
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", l_eException.Message, CConstants.EC_INFORMATION);
            }
        }

        #endregion
    }
}
