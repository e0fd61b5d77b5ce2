/*
 * Applies colors, fonts and zoom to the report form's grids and footnote boxes, and handles its
 * print, keyboard and close events. m_objVisualSettings_SetNewVisualSettings pushes one settings
 * object onto all seven grids, both footnote boxes and the label. It then keeps that object in
 * m_objVisualSettingWorkSpace and can also write it out. The zoom handlers step the cell and
 * header font size of every grid by two points and write the new size back into that stored
 * object. Keyboard shortcuts route into the chart and zoom handlers. Print and preview build a
 * title from Tag before handing m_dgvGridView to the base form's printing. Each handler catches
 * its own exceptions and logs them through CErrorLog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Event Handlers
        

        /// <summary>
        /// Applies one settings object in a fixed order: the main grid, the TDLI and NSA grids, the
        /// four CPI grids, the footnote boxes, the painting-size fields and the label, then stores
        /// the object and may save it. If any step throws, the catch logs it and every later step
        /// is skipped. Controls earlier in the sequence then keep the new look, later ones keep the
        /// old one, and the settings object is not stored.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                #region GridView

                // The even color is both the plain row background and the grid's own
                // BackgroundColor, so the empty area below the last row blends with the rows; odd
                // rows take the other color through the alternating style.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_RichTextBoxWPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxWPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                // The grid's Font, its default cell font and its header font each get their own
                // Font instance built from the same name, size and style, so all three start out
                // identical.
                System.Drawing.Font stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = stFont;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // m_nCurrentFont keeps an integer copy of the configured size; the zoom handlers
                // do not rely on it but recompute it from the main grid's cell font each time.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                #endregion GridView

                #region GridViewTDLI

                // The TDLI grid receives the same colors, border style and fonts as the main grid;
                // the NSA and CPI blocks below repeat the same pattern so every grid shares one
                // look.
                m_dgvGridViewTDLI.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewTDLI.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewTDLI.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewTDLI.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewTDLI.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewTDLI.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewTDLI.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewTDLI.Font = stFont;
                m_dgvGridViewTDLI.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #endregion GridViewTDLI

                #region GridViewNSA

                m_dgvGridViewNSA.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewNSA.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewNSA.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewNSA.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewNSA.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewNSA.Font = stFont;
                m_dgvGridViewNSA.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #endregion GridViewNSA

                #region DGVCPIFirst

                m_dgvCPIFirstGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIFirstGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvCPIFirstGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIFirstGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIFirstGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvCPIFirstGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIFirstGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvCPIFirstGridView.Font = stFont;
                m_dgvCPIFirstGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #endregion DGVCPIFirst

                // The second CPI grid's header font is assigned here, ahead of its region; the
                // block below sets its colors, its Font and its cell font but does not assign the
                // header font again.
                m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #region DGVCPISecond

                m_dgvCPISecondGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPISecondGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvCPISecondGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPISecondGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPISecondGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvCPISecondGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPISecondGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvCPISecondGridView.Font = stFont;
                m_dgvCPISecondGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #endregion DGVCPISecond

                m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #region DGVCPIThird

                m_dgvCPIThirdGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIThirdGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvCPIThirdGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIThirdGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIThirdGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvCPIThirdGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIThirdGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvCPIThirdGridView.Font = stFont;
                m_dgvCPIThirdGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                #endregion DGVCPIThird

                #region DGVCPIFourth

                m_dgvCPIFourthGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIFourthGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvCPIFourthGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIFourthGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvCPIFourthGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvCPIFourthGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvCPIFourthGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                stFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvCPIFourthGridView.Font = stFont;
                m_dgvCPIFourthGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                #endregion DGVCPIFourth

                #region RichTextBoxCPIFootNotes

                // Only the colors of the CPI footnote box change, as with the WPI footnote box
                // above; neither box gets a new font here.
                m_RichTextBoxCPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxCPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                #endregion RichTextBoxCPIFootNotes

                // Both painting-size fields follow the configured size, so they agree with the
                // fonts just given to the grids until a zoom changes them; m_nCurrentFontMulti is
                // not set here, only in the zoom handlers.
                m_nFontSizePainting = 0;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                m_nFontSizePaintingMulti = 0;
                m_nFontSizePaintingMulti = f_objVisualSettings.m_nFontSize;


                // The label takes its own color and font settings, separate from the grid
                // settings.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The panel height is copied after the new font is assigned, so the panel follows
                // whatever height the text box takes on with that font; swapping the order would
                // size the panel for the old font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The applied settings are kept here so the zoom handlers can later write their
                // new font size into the same stored object.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Close on m_objVisualSettings is reached only after every control has been
                // styled; an exception earlier in the method skips it.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // Saving is optional and keyed by the form's Name.
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
                // These three flags are raised after every restyle; the keyboard zoom path raises
                // the TDLI and NSA pair too, and both zoom handlers raise
                // m_bShowChartLinkInRBIReport, so each visual change leaves them set.
                m_bShowChartLinkInRBIReport = true;
                m_bAutoIndustryOutputCellPaintTDLI = true;
                m_bAutoIndustryOutputCellPaintNSA = true; 
             }
            catch (Exception err)
            {
                // The failure is logged with the form name at level 3 and not rethrown, so whoever
                // raised this handler never sees it.
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", err.Message, 3);
            }
        }



        /// <summary>
        /// Preview repaints first, then builds the title the same way the print handler does. It
        /// hands only m_dgvGridView to SetPrinterParameters before calling the base form's
        /// PrintPreview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh redraws the form and its child controls right away, before the print
                // parameters are prepared.
                Refresh();
                // If Tag is null, ToString throws and the catch logs it, so no preview appears.
                string strPrintTitle = Tag.ToString();
                if (m_strReportType == "Reserve Bank of India(RBI)")
                {
                    // Replace changes every occurrence of "RBI" in the title, inserting the
                    // selected currency-rate text and five spaces. For example, Tag "RBI Rates"
                    // with "USD" selected gives "RBI >>USD", the five spaces, then " Rates". The
                    // comparison with m_strReportType is exact and case-sensitive.
                    strPrintTitle = strPrintTitle.Replace("RBI", "RBI >>" + m_TPComboBoxRBICurrencyRates.Text + "     ");
                }
                // SetPrinterParameters gets both the untouched Tag text and the possibly extended
                // title, plus m_strFooterText; only the main grid is passed, not the TDLI, NSA or
                // CPI grids.
                SetPrinterParameters( m_dgvGridView,Tag.ToString(), strPrintTitle,m_strFooterText);
                base.PrintPreview();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", err.Message, 3);
            }
        }

        /// <summary>
        /// Printing builds the same title as preview and calls the base form's Print, but it does
        /// not call Refresh first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strPrintTitle = Tag.ToString();
                if (m_strReportType == "Reserve Bank of India(RBI)")
                {
                    strPrintTitle = strPrintTitle.Replace("RBI", "RBI >>" + m_TPComboBoxRBICurrencyRates.Text + "     ");
                }
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strPrintTitle,m_strFooterText);
                base.Print();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", err.Message, 3);
            }
        }

        /// <summary>
        /// The Escape, F6 and zoom checks run one after another. Each looks for a different
        /// KeyCode, so at most one of them acts on a given key event.
        /// </summary>
        private void CFrmWPIReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if (e.KeyCode == Keys.F6)
                {
                    // The chart click handler is called directly with this key event's sender and
                    // arguments, and only when the chart menu item exists.
                    if (m_ToolStripMenuItemChart != null)
                        m_ToolStripMenuItemChart_Click(sender, e);
                }
                // && binds tighter than ||, so this reads as Ctrl with the keypad plus or Ctrl
                // with the main-keyboard plus key; plus without Ctrl does nothing.
                if(e.Control && e.KeyCode == Keys.Add ||
                    e.Control && e.KeyCode == Keys.Oemplus)
                {
                    // The keyboard path raises the TDLI and NSA painting flags before zooming,
                    // which the zoom buttons' own handlers do not do.
                    m_bAutoIndustryOutputCellPaintTDLI = true;
                    m_bAutoIndustryOutputCellPaintNSA = true;
                    m_btnZoomIn_Click(sender, e);
                }
                else if(e.Control && e.KeyCode == Keys.Subtract ||
                    e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_bAutoIndustryOutputCellPaintTDLI = true;
                    m_bAutoIndustryOutputCellPaintNSA = true;
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception err)
            {
                // This handler logs under the fixed name "CFrmWPIReport" at level 1, while the
                // others use m_strFormName and level 3.
                CErrorLog.WriteLog("CFrmWPIReport", "CFrmWPIReport_KeyDown()", err.Message, 1);
            }
        }

        /// <summary>
        /// Stopping m_objRefreshTimer when the form closes ends its ticks; if the timer is null,
        /// the resulting exception is logged.
        /// </summary>
        public void CFrmWPIReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmWPIReport_FormClosed()", err.Message, 3);
            }
        }

        /// <summary>
        /// Zoom in reads the size from the main grid's default cell font only, so all seven grids
        /// snap to that size plus two, whatever sizes they held before.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // m_bFlag decides whether the form is brought in front of other windows before the
                // zoom.
                if (m_bFlag)
                {
                    BringToFront();
                }
                // Convert.ToInt32 on the float size rounds half to even, so 9.5 becomes 10 and
                // 10.5 becomes 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // The check is made before adding, so the largest reachable size is 22. A 20-point
                // font becomes 22, while 21 or 22 stays as it is.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    // Name and style come from each grid's own Font, set by the settings handler,
                    // while the size is the shared new value; both cell and header fonts are
                    // replaced.
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    m_dgvGridViewTDLI.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFont, m_dgvGridViewTDLI.Font.Style);
                    m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFont, m_dgvGridViewTDLI.Font.Style);

                    m_dgvGridViewNSA.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);

                    m_dgvCPIFirstGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFont, m_dgvCPIFirstGridView.Font.Style);
                    m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFont, m_dgvCPIFirstGridView.Font.Style);

                    m_dgvCPISecondGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFont, m_dgvCPISecondGridView.Font.Style);
                    m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFont, m_dgvCPISecondGridView.Font.Style);

                    m_dgvCPIThirdGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFont, m_dgvCPIThirdGridView.Font.Style);
                    m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFont, m_dgvCPIThirdGridView.Font.Style);

                    m_dgvCPIFourthGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFont, m_dgvCPIFourthGridView.Font.Style);
                    m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFont, m_dgvCPIFourthGridView.Font.Style);

                    // The painting sizes and m_nCurrentFontMulti follow the new size so they stay
                    // in step with the grids.
                    m_nFontSizePainting = 0;
                    m_nFontSizePainting = m_nCurrentFont;

                    m_nCurrentFontMulti = m_nCurrentFont;

                    m_nFontSizePaintingMulti = m_nCurrentFont;

                    // Writing the size into the stored settings object keeps it matching the
                    // zoomed grids; before any settings have been applied the field is null and
                    // this is skipped.
                    if (null != m_objVisualSettingWorkSpace)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                    // Only the chart-link flag is raised here; when the size is already above 20,
                    // no field changes at all except m_nCurrentFont.
                    m_bShowChartLinkInRBIReport = true;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", err.Message, 3);
            }

        }

        /// <summary>
        /// Zoom out mirrors zoom in with a two-point decrease, again measured from the main grid's
        /// default cell font and applied to all seven grids.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bFlag)
                {
                    BringToFront();
                }
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // The check uses the size before subtracting, so the smallest reachable size is 8.
                // A 10-point font becomes 8, and 8 or 9 stays as it is.
                if (m_nCurrentFont >= 10)
                {

                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                   

                    m_dgvGridViewTDLI.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFont, m_dgvGridViewTDLI.Font.Style);
                    m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewTDLI.Font.Name, m_nCurrentFont, m_dgvGridViewTDLI.Font.Style);

                    m_dgvGridViewNSA.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);

                    m_dgvCPIFirstGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFont, m_dgvCPIFirstGridView.Font.Style);
                    m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFirstGridView.Font.Name, m_nCurrentFont, m_dgvCPIFirstGridView.Font.Style);

                    m_dgvCPISecondGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFont, m_dgvCPISecondGridView.Font.Style);
                    m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPISecondGridView.Font.Name, m_nCurrentFont, m_dgvCPISecondGridView.Font.Style);

                    m_dgvCPIThirdGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFont, m_dgvCPIThirdGridView.Font.Style);
                    m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIThirdGridView.Font.Name, m_nCurrentFont, m_dgvCPIThirdGridView.Font.Style);

                    m_dgvCPIFourthGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFont, m_dgvCPIFourthGridView.Font.Style);
                    m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvCPIFourthGridView.Font.Name, m_nCurrentFont, m_dgvCPIFourthGridView.Font.Style);

                    m_nFontSizePainting = 0;
                    m_nFontSizePainting = m_nCurrentFont;

                    m_nCurrentFontMulti = m_nCurrentFont;

                    m_nFontSizePaintingMulti = m_nCurrentFont;

                    // As in zoom in, the stored settings object takes the new size when settings
                    // have been applied.
                    if (null != m_objVisualSettingWorkSpace)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    m_bShowChartLinkInRBIReport = true;
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", err.Message, 3);
            }

        }
        #endregion Event Handlers
       
    }
}
