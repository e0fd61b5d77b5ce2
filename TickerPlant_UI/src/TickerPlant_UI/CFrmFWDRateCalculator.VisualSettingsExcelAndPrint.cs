/*
 * Applies and captures the look of the form's three grids (main, broken-date calculator,
 * forward-forward) and its label text box, and drives Excel export, printing, title bar, float
 * mode and scroll bars from the context menu. Visual settings travel as a CVisualSettingStructure.
 * FillSettingStructure reads the current look into the dialog. When the dialog raises
 * IntializeNewVisualSettings, m_objVisualSettings_SetNewVisualSettings applies the result, closes
 * the dialog through the shared m_objVisualSettings field and can persist it. SetVisualSetting
 * applies a stored structure, falling back to defaults for empty values. Excel export either
 * builds per-cell key strings for each grid and hands them to ProcesExcelWhileOpening, or passes
 * the grids to a delegate invoked asynchronously.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common; 
using TickerPlant_Global; 
using FennoRel; 
using Excel=Microsoft.Office.Interop.Excel;
namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync,IGeneralUIWindow
    {
        #region Visaul_Setting
        /// <summary>
        /// Open Visual Settings
        /// switch between existing & new visual settings
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Every failure here is written to the application log and swallowed, so the menu
            // click never propagates an exception.
            try
            {
                // The dialog opens only when the main grid exists, because FillSettingStructure
                // reads its styles and fonts directly.
                if (m_dgvGridView != null)
                {
                    // A fresh dialog is created on each click and kept in a field.
                    // m_objVisualSettings_SetNewVisualSettings closes it through that field, so
                    // this assignment must happen before ShowDialog.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // Seeds the dialog with the look currently on screen. FillSettingStructure
                    // also snapshots the current up-tick, down-tick and default colours into the
                    // Old fields as a side effect.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The handler must be attached before ShowDialog, because the dialog raises
                    // the event while it is still modal.
                    m_objVisualSettings.IntializeNewVisualSettings +=new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;                     
                    // ShowDialog blocks until the dialog closes, either by the user or by the
                    // Close call inside the handler.
                    m_objVisualSettings.ShowDialog();             
                    // Detaching after the modal loop ends keeps the disposed dialog from holding a
                    // reference back to this form through its event.
                    m_objVisualSettings.IntializeNewVisualSettings -= new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, enumExceptionMsgTypes.NORMAL);
            }
        }
        /// <summary>
        /// Sets the visual parameters of the grids and the label.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies one structure to all three grids with the same colours, border style and
            // font. The label is handled separately, with defaults when the structure has no label
            // colour or font. Unlike m_objVisualSettings_SetNewVisualSettings, it sets only each
            // grid's Font, skips empty header colours and does not call GridColorChange.
            try
            {
                // Even rows take the base row style and odd rows the alternating style. The fore
                // colour is the same for both, so only the background alternates.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so the empty area below the last
                // row blends with the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // A Color left at its default value reports IsEmpty. In that case the header keeps
                // whatever colour it already had instead of turning transparent or black.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Each grid gets its own Font instance built from the same name, size and style.
                Font stFont = new Font(f_objVisualSettings.m_strFontName,
                                  f_objVisualSettings.m_nFontSize,
                                  f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = stFont;
                // The default and tick colours are stored in fields as well as on the grids, so
                // code outside this method can colour changing cells with them.
                m_DefaultColor = f_objVisualSettings.m_stColorForeColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                m_dgvGridViewCalculator.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculator.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewCalculator.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculator.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculator.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewCalculator.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculator.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewCalculator.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewCalculator.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font stFontCalc = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewCalculator.Font = stFontCalc;

                m_dgvGridViewForwards.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewForwards.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewForwards.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewForwards.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewForwards.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewForwards.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewForwards.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewForwards.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewForwards.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                Font stFontCalcFwd = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewForwards.Font = stFontCalcFwd;
                //Label Visual setting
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
                // A null font name or a zero size means the structure carries no label font.
                // Tahoma 12 is used instead, and the style "1" converted and cast to FontStyle
                // gives Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font stLblDefFont = new Font("Tahoma", 
                                                    Convert.ToSingle("12"),
                                                            (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = stLblDefFont;
                }
                else
                {                    
                    Font stFontLbl = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                                                f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = stFontLbl;
                }
                // The panel height is resynchronised after the font change, because a different
                // font can change the text box height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "SetVisualSetting()", ex.Message, enumExceptionMsgTypes.NORMAL);
            }
        }
        /// <summary>
        /// Fills the setting structure from grid.
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created before the try block, so the caller always receives a
            // non-null object. It may be only partly filled if a read below throws.
            CVisualSettingStructure stVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                // Only the main grid is read. The two other grids are expected to carry the same
                // look because every apply path writes identical values to all three.
                stVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                stVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                stVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                stVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font, while the name and style come from
                // the grid's own Font. Both apply paths set these from the same values.
                stVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                stVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                stVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                stVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                stVisualSettingStructure.m_stColorDownTick = this.m_DownTickColor;
                stVisualSettingStructure.m_stColorUpTick = this.m_UpTickColor;

                // These lines record the tick and default colours in effect before the dialog can
                // change them. Because this runs every time the dialog opens, the Old fields
                // always hold the colours from the last opening.
                this.m_UpTickOldColor = this.m_UpTickColor;
                this.m_DownTickOldColor = this.m_DownTickColor;
                this.m_DefaultOldColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                stVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                stVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // The label values are read back as they stand, including any defaults that
                // SetVisualSetting substituted. The dialog therefore never receives an empty label
                // colour from this form.
                stVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                stVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                stVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                stVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                stVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillSettingStructure()", ex.Message, enumExceptionMsgTypes.NORMAL);
            }
            return stVisualSettingStructure;
        }
        /// <summary>
        /// Sets the new visual settings to grid.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Handler for the dialog's IntializeNewVisualSettings event. It writes every field
            // unconditionally, with no IsEmpty or null fallbacks, so the dialog must supply
            // complete values. f_bSave decides whether the result is also written to XML.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Header colours are assigned even if empty here, unlike SetVisualSetting, which
                // leaves the existing header colours in that case.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font stFont = new Font(f_objVisualSettings.m_strFontName,
                                  f_objVisualSettings.m_nFontSize,
                                  f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = stFont;
                // The main grid gets the font both as its Font and as DefaultCellStyle.Font, so
                // cells pick it up even if a cell style had its own font.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                    f_objVisualSettings.m_nFontSize,
                                                    f_objVisualSettings.m_nFontStyle);
                m_DefaultColor = f_objVisualSettings.m_stColorForeColor;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                // GridColorChange runs only after the default, up-tick and down-tick fields hold
                // the new values, so anything it reads from them reflects this update.
                GridColorChange();

                m_dgvGridViewCalculator.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculator.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewCalculator.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculator.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewCalculator.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewCalculator.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewCalculator.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewCalculator.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewCalculator.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The calculator and forward grids get the font on their cell style and header
                // style rather than on the control Font.
                m_dgvGridViewCalculator.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                      f_objVisualSettings.m_nFontSize,
                                                      f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewCalculator.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                      f_objVisualSettings.m_nFontSize,
                                                      f_objVisualSettings.m_nFontStyle);

                m_dgvGridViewForwards.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewForwards.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewForwards.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewForwards.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewForwards.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewForwards.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewForwards.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewForwards.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewForwards.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvGridViewForwards.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                      f_objVisualSettings.m_nFontSize,
                                                      f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewForwards.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName,
                                                      f_objVisualSettings.m_nFontSize,
                                                      f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The label font is built directly from the structure. A null name or zero size
                // from the dialog makes this constructor throw, and the remaining steps are
                // skipped and logged.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                                                f_objVisualSettings.m_nLblFontStyle);
                // The panel follows the text box height after the new label font is applied.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The applied structure is kept as the form's current workspace settings, separate
                // from the optional XML save below.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own event. m_objVisualSettings must still
                // refer to the open dialog; otherwise Close throws, the save is skipped and the
                // exception is logged.
                m_objVisualSettings.Close();
                if (f_bSave)
                {                    
                    // Settings are saved under the form's Name, so every window of this form type
                    // shares one saved entry.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                   
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, enumExceptionMsgTypes.NORMAL);
            }
        }
        #endregion
        #region ExportToExcel

        /// <summary>
        /// Open Excel Including Current Data
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The two flags mirror the menu check marks and decide whether the broken-date and
                // forward-forward grids are exported alongside the main grid.
                bool bIsReadAllBrokenFwdData = false;
                bool bIsReadAllFwdFwdData = false;
                if (m_ToolStripMenuItembrokenFwd.Checked == true)
                {
                    bIsReadAllBrokenFwdData = true;
                }
                if (m_ToolStripMenuItemfwdFwd.Checked == true)
                {
                    bIsReadAllFwdFwdData = true;
                }
                // One of two export paths is chosen. With the RTD utility enabled, key lists are
                // built here on the UI thread. Otherwise the grids themselves are handed to a
                // delegate that runs asynchronously.
                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    ArrayList objColumnNameList = new ArrayList();
                    ArrayList objColumnExcelKeyList = new ArrayList();
                    int nColumnCount = 0;

                    // Each grid gets its own name list, key list and count. A grid that is not
                    // selected keeps empty lists and a count of 0.
                    ArrayList objColumnNameList1 = new ArrayList();
                    ArrayList objColumnExcelKeyList1 = new ArrayList();
                    int nColumnCount1 = 0;

                    ArrayList objColumnNameList2 = new ArrayList();
                    ArrayList objColumnExcelKeyList2 = new ArrayList();
                    int nColumnCount2 = 0;

                    GetColumnNameAndExcelKeys(ref objColumnNameList, ref objColumnExcelKeyList, ref nColumnCount);
                    if (bIsReadAllBrokenFwdData == true)
                    {
                        GetColumnNameAndExcelKeysForCalculatedGrid(ref objColumnNameList1, ref objColumnExcelKeyList1, ref nColumnCount1);
                    }
                    if (bIsReadAllFwdFwdData == true)
                    {
                        GetColumnNameAndExcelKeysForForwardGrid(ref objColumnNameList2, ref objColumnExcelKeyList2, ref nColumnCount2);
                    }
                    // The row count of every grid is passed whether or not that grid is selected.
                    // The caption combines the currency, month-rate and format combo texts,
                    // separated by ">>".
                    ProcesExcelWhileOpening(TERMINAL_FWDCALCULATOR_APP_FILENAME, objColumnNameList, objColumnExcelKeyList, nColumnCount, m_dgvGridView.Rows.Count,
                                            objColumnNameList1, objColumnExcelKeyList1, nColumnCount1, m_dgvGridViewCalculator.Rows.Count,
                                            objColumnNameList2, objColumnExcelKeyList2, nColumnCount2, m_dgvGridViewForwards.Rows.Count,
                                            "", " FOREX - FWD Calculator >>" + m_TPComboBoxCurrencyName.Text + ">>" + m_TPComboBoxMonthRates.Text + ">>" + m_TPComboBoxFormat.Text,
                                            "Fwd Rate Calc", bIsReadAllBrokenFwdData, bIsReadAllFwdFwdData);

                }
                else
                {
                    // BeginInvoke on a delegate runs it on a thread-pool thread and calls
                    // ExcelInvokeEnd when it finishes. The window caption comes from the form's
                    // Tag, and 0 is passed as the async state.
                    m_objDelegateOpenExcelFWDCalc.BeginInvoke(Convert.ToString(this.Tag), m_dgvGridView, m_dgvGridViewCalculator, m_dgvGridViewForwards, 
                                            bIsReadAllBrokenFwdData, bIsReadAllFwdFwdData, new AsyncCallback(ExcelInvokeEnd), 0);   
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "exportToExcelToolStripMenuItem_Click()", ex.Message, enumExceptionMsgTypes.NORMAL);
            }
        }

        private void GetColumnNameAndExcelKeys(ref ArrayList f_objArrayListColumnName,
            ref ArrayList f_objArrayListForExcelKeys, ref int f_nColumnCount)
        {
            // Only the count is reset. Names and keys are appended, so the caller must pass empty
            // lists.
            f_nColumnCount = 0;
            int nTrueDecimal = 0;
            // The format combo is reduced to a flag: 1 when it reads exactly "True Decimal",
            // otherwise 0. The flag is embedded in every key.
            if (m_TPComboBoxFormat.Text == "True Decimal")
            {
                nTrueDecimal = 1;
            }
            for (int nColumnCounter = 0; nColumnCounter < m_dgvGridView.Columns.Count; nColumnCounter++)
            {
                // Hidden columns get neither a name nor keys, and they do not advance
                // f_nColumnCount. The column index in each key is therefore the position among
                // visible columns.
                if (m_dgvGridView.Columns[nColumnCounter].Visible)
                {
                    String strColName = Convert.ToString(m_dgvGridView.Columns[nColumnCounter].HeaderText);
                    //Adding all column names to the arraylist, this will be 
                    //used in the excel-rtd call.
                    f_objArrayListColumnName.Add(strColName);

                    // Description, pillar-date, month-date, Source and Time columns get an "#S#"
                    // segment in their key where other columns do not. These columns are the
                    // text-valued ones.
                    if (strColName == TERMINAL_COLUMN_DISPLAY_NAME_DESC || strColName == TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE ||
                       strColName == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE || strColName == "Source" || strColName == "Time")
                    {
                        for (int nRowCounter = 0; nRowCounter < m_dgvGridView.Rows.Count; nRowCounter++)
                        {
                            // Key layout: "FWRC1#currency#monthrates#flag#" (plus "S#" for text
                            // columns), then the column header immediately followed by the row
                            // number, then "|row|visibleColumn". For example, currency EUR, month
                            // rates 3M, flag 0, header Bid, row 3, second visible column gives
                            // "FWRC1#EUR#3M#0#Bid3|3|1".
                            f_objArrayListForExcelKeys.Add("FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + nTrueDecimal + "#S#" +
                                                                                            strColName + nRowCounter + "|" + nRowCounter + "|" + f_nColumnCount);
                        }
                    }
                    else
                    {
                        for (int nRowCounter = 0; nRowCounter < m_dgvGridView.Rows.Count; nRowCounter++)
                        {
                            f_objArrayListForExcelKeys.Add("FWRC1#" + m_TPComboBoxCurrencyName.Text + "#" + m_TPComboBoxMonthRates.Text + "#" + nTrueDecimal + "#" +
                                                                                            strColName + nRowCounter + "|" + nRowCounter + "|" + f_nColumnCount);
                        }
                    }
                    f_nColumnCount = f_nColumnCount + 1;
                }
            }
        }
        /// <summary>
        /// Calculated forward grid
        /// </summary>
        /// <param name="f_objArrayListColumnName"></param>
        /// <param name="f_objArrayListForExcelKeys"></param>
        /// <param name="f_nColumnCount"></param>
        private void GetColumnNameAndExcelKeysForCalculatedGrid(ref ArrayList f_objArrayListColumnName,
            ref ArrayList f_objArrayListForExcelKeys, ref int f_nColumnCount)
        {
            f_nColumnCount = 0;
            // When m_bIsBrokenDateGridAddLastRow is set, the last row is left out of the export.
            // With 5 rows, keys are made for rows 0 to 3. Otherwise all 5 rows are included.
            int nRowCountLastRow = m_dgvGridViewCalculator.Rows.Count - 1;
            if (!m_bIsBrokenDateGridAddLastRow)
            {
                nRowCountLastRow = m_dgvGridViewCalculator.Rows.Count;
            }
            // The loop starts at column 1, so column 0 is never exported even when visible. The
            // key column index still starts at 0 for the first exported column.
            for (int nColumnCounter = 1; nColumnCounter < m_dgvGridViewCalculator.Columns.Count; nColumnCounter++)
            {
                if (m_dgvGridViewCalculator.Columns[nColumnCounter].Visible)
                {
                    String strColName = Convert.ToString(m_dgvGridViewCalculator.Columns[nColumnCounter].HeaderText);
                    f_objArrayListColumnName.Add(strColName);
                    // The column named "Date" is treated as text and gets the "#S#" segment. Every
                    // row is read through the cell named "Date", so the grid must have a column
                    // with that name or the indexer throws.
                    if (strColName == "Date")
                    {
                        for (int nRowCounter = 0; nRowCounter < (nRowCountLastRow); nRowCounter++)
                        {
                            // Here the row's own Date cell value identifies the row inside the
                            // key, and the header is not suffixed with the row number. The key
                            // reads "FWRC2#currency#dateValue#monthrates#S#Date|row|col".
                            f_objArrayListForExcelKeys.Add("FWRC2#" + m_TPComboBoxCurrencyName.Text + "#" +
                                                                        Convert.ToString(m_dgvGridViewCalculator.Rows[nRowCounter].Cells["Date"].Value) + "#" + m_TPComboBoxMonthRates.Text +
                                                                                        "#S#" + strColName + "|" + nRowCounter + "|" + f_nColumnCount);                            
                        }
                    }
                    else
                    {
                        for (int nRowCounter = 0; nRowCounter < (nRowCountLastRow); nRowCounter++)
                        {
                            // Layout for non-Date columns:
                            // "FWRC2#currency#dateValue#monthrates#header|row|col". Unlike the
                            // other two grids, no True Decimal flag is included.
                            f_objArrayListForExcelKeys.Add("FWRC2#" + m_TPComboBoxCurrencyName.Text + "#" +
                                                                        Convert.ToString(m_dgvGridViewCalculator.Rows[nRowCounter].Cells["Date"].Value) + "#" + m_TPComboBoxMonthRates.Text +
                                                                                        "#" + strColName + "|" + nRowCounter + "|" + f_nColumnCount);
                        }
                    }
                    f_nColumnCount = f_nColumnCount + 1;
                }
            }
        }

        /// <summary>
        /// Forward forward grid
        /// </summary>
        /// <param name="f_objArrayListColumnName"></param>
        /// <param name="f_objArrayListForExcelKeys"></param>
        /// <param name="f_nColumnCount"></param>
        private void GetColumnNameAndExcelKeysForForwardGrid(ref ArrayList f_objArrayListColumnName,
            ref ArrayList f_objArrayListForExcelKeys, ref int f_nColumnCount)
        {
            f_nColumnCount = 0;
            DataGridViewComboBoxCell objComboCellOne = new DataGridViewComboBoxCell();
            DataGridViewComboBoxCell objComboCellTwo = new DataGridViewComboBoxCell();
            int nTrueDecimal = 0;
            if (m_TPComboBoxFormat.Text == "True Decimal")
            {
                nTrueDecimal = 1;
            }           
            int nTotalRowCount = m_dgvGridViewForwards.Rows.Count;
            for (int nColumnCounter = 0; nColumnCounter < m_dgvGridViewForwards.Columns.Count; nColumnCounter++)
            {
                // Columns 1 and 6 are always excluded along with hidden ones. Their values appear
                // only indirectly, through the symbols appended below for custom entries.
                if (m_dgvGridViewForwards.Columns[nColumnCounter].Visible && (nColumnCounter != 6) && ( nColumnCounter !=1))
                {
                    String strColName = Convert.ToString(m_dgvGridViewForwards.Columns[nColumnCounter].HeaderText);                    
                    f_objArrayListColumnName.Add(strColName);
                    // The name list keeps the visible header text, added just above. The key
                    // instead uses the fixed names Symbols1 and Symbols2 for the two combo columns
                    // 0 and 5.
                    if (nColumnCounter == 0)
                    {
                        strColName = "Symbols1";
                    }
                    if (nColumnCounter == 5)
                    {
                        strColName = "Symbols2";
                    }
                    for (int nRowCounter = 0; nRowCounter < nTotalRowCount; nRowCounter++)
                    {
                        // Cells 0 and 5 of every row are cast to combo-box cells. This method has
                        // no try block of its own, so an InvalidCastException here is logged by
                        // the export click handler.
                        objComboCellOne = (DataGridViewComboBoxCell)m_dgvGridViewForwards[0, nRowCounter];
                        objComboCellTwo = (DataGridViewComboBoxCell)m_dgvGridViewForwards[5, nRowCounter];
                        // EditedFormattedValue is used so that a symbol the user is still editing
                        // is exported as displayed.
                        String strSymbol1 = Convert.ToString(objComboCellOne.EditedFormattedValue);
                        String strSymbol2 = Convert.ToString(objComboCellTwo.EditedFormattedValue);
                        // A custom symbol cannot identify its row on its own, so the value from
                        // column 2 (or column 7 for the second symbol) is appended directly to the
                        // marker text.
                        if (strSymbol1 == TERMINAL_COLUMN_CUSTOM)
                        {
                            strSymbol1 = strSymbol1 + Convert.ToString(m_dgvGridViewForwards.Rows[nRowCounter].Cells[2].Value);
                        }
                        if (strSymbol2 == TERMINAL_COLUMN_CUSTOM)
                        {
                            strSymbol2 = strSymbol2 + Convert.ToString(m_dgvGridViewForwards.Rows[nRowCounter].Cells[7].Value);
                        }                       
                        // Both symbol columns and the columns headed FwdDate1 and FwdDate2 are
                        // flagged as text with "#S#". Every other exported column gets a plain
                        // key.
                        if (strColName == "Symbols1" || strColName == "Symbols2" || strColName == "FwdDate1" || strColName =="FwdDate2")
                        {
                            // Key layout: "FWRC3#currency#symbol1#symbol2#monthrates#flag#" (plus
                            // "S#" for text), then "header|row|col". For example, symbols S1 and
                            // S2, month rates 3M, flag 0, first exported column, row 2 gives
                            // "FWRC3#EUR#S1#S2#3M#0#S#Symbols1|2|0".
                            f_objArrayListForExcelKeys.Add("FWRC3#" + m_TPComboBoxCurrencyName.Text + "#" +
                                                            strSymbol1 + "#" + strSymbol2 + "#" + m_TPComboBoxMonthRates.Text + "#" +
                                                            nTrueDecimal + "#S#" + strColName + "|" + nRowCounter + "|" + f_nColumnCount);
                        }
                        else
                        {
                            f_objArrayListForExcelKeys.Add("FWRC3#" +  m_TPComboBoxCurrencyName.Text + "#" +
                                                            strSymbol1 + "#" + strSymbol2 + "#" + m_TPComboBoxMonthRates.Text + "#" +
                                                                    nTrueDecimal  + "#" + strColName + "|" + nRowCounter + "|" + f_nColumnCount);
                        }
                    }
                    // Only columns that pass the filter above advance the count, so skipped
                    // columns leave no gaps in the exported column positions.
                    f_nColumnCount = f_nColumnCount + 1;
                }
            }
        }
        #endregion
        #region Print
        /// <summary>
        /// Prints the preview.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh forces an immediate repaint of the form before the printer parameters
                // are set and the preview opens.
                Refresh();       
                String strWindowName = Convert.ToString(this.Tag);            
                // Only the main grid is sent to the printer setup. The form's Tag serves as both
                // the print title and the window name.
                SetPrinterParameters(m_dgvGridView, Convert.ToString(this.Tag), strWindowName);
                PrintPreview();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, enumExceptionMsgTypes.NORMAL);           
            }
        }

        /// <summary>
        /// Prints data in grid.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same setup as print preview, but with no forced repaint, and it prints directly.
                String strWindowName = Convert.ToString(this.Tag);
                SetPrinterParameters(m_dgvGridView, Convert.ToString(this.Tag), strWindowName);
                Print();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemPint_Click()", ex.Message, enumExceptionMsgTypes.NORMAL);       
            }
        }
        #endregion
        #region Titile_Float
        /// <summary>
        /// Sets the presence of title bar for the current window.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With the title item checked, the caption is restored from the form's Tag. The
                // flag records the state for code outside this handler.
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;                    
                    Text = Convert.ToString(this.Tag);
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // In WinForms, an empty caption combined with no control box leaves the form
                    // with no title bar.
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, enumExceptionMsgTypes.NORMAL);           
            }
        }

        /// <summary>
        /// Holds the window from minimizing along with parent.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating detaches the form from its MDI parent so it no longer minimises with
                // the parent window.
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The position before floating is kept in m_objLocationBeforeFloat and restored when floating is
                    // turned off.
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;// beacause we can't one window have 2 parents
                    // The float flag is set before FloatChildWindow(true) runs, so the flag is
                    // already true during that call.
                    m_bIsFloatWindow = true;

                    this.FloatChildWindow(true);

                }
                else
                {
                    // The saved location is restored before FloatChildWindow(false) runs. Turning
                    // floating off without first turning it on uses whatever value
                    // m_objLocationBeforeFloat already holds.
                    this.Location = m_objLocationBeforeFloat;//Restore
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
                // After either change, focus is put back on the first cell of the calculator grid.
                // The row-count check avoids an index error when that grid is empty.
                if (m_dgvGridViewCalculator.Rows.Count > 0)
                {
                    m_dgvGridViewCalculator.Rows[0].Cells[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, enumExceptionMsgTypes.NORMAL);           
            }
        }
        #endregion
        #region ScrollBars

        /// <summary>
        /// Sets the type of scrollbar.
        /// </summary>
        /// <param name="f_objScrollBar" >IN (ScrollBars)</param>
        /// <returns/>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // One scroll-bar choice applies to all three grids and is stored in the form's
            // ScrollBars member.
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                m_dgvGridViewCalculator.ScrollBars = f_objScrollBar;
                m_dgvGridViewForwards.ScrollBars = f_objScrollBar;
                // Every check mark is cleared before the matching one is set, so exactly one item
                // stays checked. Every drop-down item must be a ToolStripMenuItem; otherwise the
                // loop's cast throws, and the rest of the method is skipped and logged.
                foreach (ToolStripMenuItem stItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    stItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                // The four cases cover every ScrollBars value, so each call checks one menu item.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "SetScrollBars()", ex.Message, enumExceptionMsgTypes.NORMAL);           
            }
        }
        /// <summary>
        /// Hides all scroll bars
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Removes scroll bars from all three grids and checks only the None item.
            SetScrollBars(ScrollBars.None);
        }
        /// <summary>
        /// Shows horizontal scroll bar only.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            // Shows only horizontal scroll bars on all three grids and checks only the Horizontal
            // item.
            SetScrollBars(ScrollBars.Horizontal);
        }
        /// <summary>
        /// Shows Vertical scroll bar only.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            // Shows only vertical scroll bars on all three grids and checks only the Vertical
            // item.
            SetScrollBars(ScrollBars.Vertical);
        }
        /// <summary>
        /// Shows horizontal & Vertical scroll bars both.
        /// </summary>
        /// <param name="sender" >IN (object)</param>
        /// <param name="e"  >IN (EventArgs)</param>
        /// <returns/>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            // Shows both scroll bars on all three grids and checks only the Both item.
            SetScrollBars(ScrollBars.Both);
        }
        #endregion
    }
}
