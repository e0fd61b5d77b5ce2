/*
 * Holds the form's context-menu handlers: toggles for floating the window, showing the title bar
 * and showing the header panel, plus the visual-settings, column-selection and column-profile
 * commands, and the routine that builds and sends the report request. The visual-settings path
 * runs in a loop: FillSettingStructure snapshots the main grid and label and seeds the modal
 * dialog. The dialog raises its event into m_objVisualSettings_SetNewVisualSettings, which styles
 * all four grids and the label, stores the structure in m_objVisualSettingWorkSpace and may
 * persist it to XML. The float handler later reapplies that same workspace structure. Every
 * handler catches its own exceptions and logs them with CErrorLog.WriteLog at level 1, so a
 * failure part way through leaves the changes made so far in place.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        /// <summary>
        /// Runs on every change of the float check. Checking detaches the form from its MDI parent
        /// and calls FloatChildWindow(true); unchecking restores the location remembered at the
        /// last float and calls FloatChildWindow(false). Both paths then rebuild the cell font and
        /// re-highlight the weekly and contractual rows.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The location is captured before MdiParent is cleared, so that unchecking can
                    // put the window back where it was as a child.
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
                // Convert.ToInt32 rounds the float point size to the nearest whole number, with
                // halves going to the even number. For example, 8.25 becomes 8, 9.5 becomes 10 and
                // 8.5 becomes 8, so a fractional size set earlier is lost when the font is rebuilt
                // below.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // When VisualSettings is non-null, the font name comes from the stored workspace
                // structure; otherwise the grid keeps its own font name. The style always comes
                // from the grid's Font.
                if (VisualSettings != null)
                {
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSettingWorkSpace.m_strFontName, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                else
                {
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                System.Drawing.FontStyle fontStyle = m_dgvGridView.Font.Style;
                // The loop runs over the main grid's row count but indexes dtDetailGridView and
                // the three contract grids by the same position. Each of them must therefore have
                // at least as many rows as m_dgvGridView; otherwise an index exception ends the
                // loop and is logged, and the remaining rows stay unstyled.
                for (int size = 0; size < m_dgvGridView.Rows.Count; size++)
                {
                    // A row is highlighted in PaleGoldenrod bold, using m_objVisualSetting's font
                    // name and size, when its "Day" value in dtDetailGridView equals the weekly or
                    // contractual display name. The same test is repeated for each of the four
                    // grids, which are treated as row-aligned with the table.
                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                    {
                        m_dgvGridView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvGridView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }
                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                    {
                        m_dgvGridView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvGridView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }

                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                    {
                        m_dvgFirstContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dvgFirstContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }
                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                    {
                        m_dvgFirstContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dvgFirstContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }

                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                    {
                        m_dgvSecondContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvSecondContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }
                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                    {
                        m_dgvSecondContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvSecondContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }

                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                    {
                        m_dgvThirdContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvThirdContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }
                    if (dtDetailGridView.Rows[size]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                    {
                        m_dgvThirdContractView.Rows[size].DefaultCellStyle.ForeColor = System.Drawing.Color.PaleGoldenrod;
                        m_dgvThirdContractView.Rows[size].DefaultCellStyle.Font = new System.Drawing.Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, System.Drawing.FontStyle.Bold);
                    }
                }
                // After the per-row styling, the workspace structure is handed to SetVisualSetting
                // so the user's chosen colours and fonts apply again to the re-hosted window.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure visualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(visualSettings);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so the menu check state stays changed even if
                // floating or restyling failed.
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the caption bar. When shown, the caption is built from Tag, Segment and
        /// Symbol; for example, Tag "Report", Segment "S" and Symbol "X" give "Report - S (X )". A
        /// null Tag throws before the size reset below, so the size is then not restored.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString() + " - " + Segment + " (" + this.Symbol + " )";
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // A form with an empty Text and ControlBox set to false draws no caption bar,
                    // which is how unchecking hides the title.
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Changing ControlBox can change the form size, so it is reset to the stored size
                // m_objSavedWindowSize after both branches.
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps three things equal to the menu check state: the header panel's visibility, the
        /// m_bIsHeaderVisible field and the IsHeaderVisible property.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                    IsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                    IsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Opens the visual-settings dialog modally, seeded with the current look of the main grid
        /// and label. The dialog's apply event is wired to
        /// m_objVisualSettings_SetNewVisualSettings, so the settings are applied while ShowDialog
        /// is still blocking. The dialog is disposed once ShowDialog returns, and nothing happens
        /// if the main grid is null.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on each click and kept in the m_objVisualSettings
                    // field, because the apply callback closes the dialog through that field.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Snapshots only the main grid and the label; the three contract grids are assumed to look
        /// the same. If reading any property throws, the structure is returned with only the fields
        /// filled before the failure.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure tempReturnStructureCVIS = new CVisualSettingStructure();
            try
            {
                tempReturnStructureCVIS.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                tempReturnStructureCVIS.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                tempReturnStructureCVIS.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                tempReturnStructureCVIS.m_strFontName = m_dgvGridView.Font.Name;
                // The font size is read from DefaultCellStyle.Font while the name and style are
                // read from the grid's Font, so the snapshot can mix two fonts if they differ.
                tempReturnStructureCVIS.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                tempReturnStructureCVIS.m_nFontStyle = m_dgvGridView.Font.Style;
                tempReturnStructureCVIS.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                tempReturnStructureCVIS.m_stGridColor = m_dgvGridView.GridColor;
                tempReturnStructureCVIS.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                tempReturnStructureCVIS.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;


                //Label
                tempReturnStructureCVIS.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                tempReturnStructureCVIS.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                tempReturnStructureCVIS.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                tempReturnStructureCVIS.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                tempReturnStructureCVIS.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "FillSettingStructure()", ex.Message, 1);
            }
            return tempReturnStructureCVIS;
        }

        /// <summary>
        /// Intializes the New Visual Settings chnage by user in form of structure
        /// </summary>
        /// <param name="f_objVisualSettings">send the new visual setting from the user</param>
        /// <param name="f_bSave">flag true for saving in xml</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies one structure identically to all four grids. Even rows, odd rows,
            // foreground, grid lines, border style and column headers are all set, and each grid's
            // background takes the even-row colour so empty space matches the rows.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_dvgFirstContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dvgFirstContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dvgFirstContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dvgFirstContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dvgFirstContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dvgFirstContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dvgFirstContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dvgFirstContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dvgFirstContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_dgvSecondContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvSecondContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvSecondContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvSecondContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvSecondContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvSecondContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvSecondContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvSecondContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvSecondContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_dgvThirdContractView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvThirdContractView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvThirdContractView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvThirdContractView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvThirdContractView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvThirdContractView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvThirdContractView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvThirdContractView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvThirdContractView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                System.Drawing.Font fontStyle = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                // Each grid's cells and column headers get their own new Font built from the same
                // name, size and style, so headers always match the cell font.
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dvgFirstContractView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dvgFirstContractView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvSecondContractView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvSecondContractView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvThirdContractView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvThirdContractView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


                //Label
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label panel's height is set from the textbox after its font changes, so a
                // larger label font makes the panel taller instead of clipping the text.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // setting the workspace structure 
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // This closes the dialog from inside its own event, which lets ShowDialog in the
                // click handler return and dispose it. The settings are applied whether or not
                // they are saved.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // The settings are written to XML under this form's Name, so saved settings
                    // are keyed by form name.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                // font name and size
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPreMarketStatistic", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds and sends the report request. Both paths use the same message code, SPOT segment,
        /// MCXCOM instrument type and null user id and key, and differ only in where the filter
        /// comes from. An empty or null filter resets m_objDataSet and asks FillFilterCriteria for
        /// the criteria. A non-empty filter is sent as given and keeps the existing DataSet.
        /// </summary>
        public void FormAndProcessRequest(string f_strFilter)
        {
            try
            {
                if (string.IsNullOrEmpty(f_strFilter) == true)
                {
                    m_objDataSet = new DataSet();
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MANDI_REPORT);
                    string strFilterCriteria = "";
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.SPOT);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX.CMCXConstants.InfoFeedMCXInstrumentTypes.MCXCOM);
                    // A result of -1 from FillFilterCriteria aborts without sending. m_objDataSet
                    // has already been replaced at this point, and m_stRequestStructure is left
                    // partly filled.
                    if (FillFilterCriteria(ref strFilterCriteria) == -1)
                    {
                        return;
                    }
                    // ASCII encoding turns every non-ASCII character into '?' (0x3F), so a
                    // criterion containing "é" is sent with "?" in its place.
                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                    ProcessWebRequest(this, m_stRequestStructure);
                }
                else
                {
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MANDI_REPORT);
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.SPOT);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX.CMCXConstants.InfoFeedMCXInstrumentTypes.MCXCOM);
                    // The caller's filter is sent as ASCII bytes without going through
                    // FillFilterCriteria.
                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(f_strFilter);
                    ProcessWebRequest(this, m_stRequestStructure);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "FormAndProcessRequest()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Select fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, System.EventArgs e)
        {
            // Captures the main grid's current column layout as m_objColumnInfo and loads the
            // default profile for this form's Name. Both are handed to a modal field-selection
            // dialog, whose apply event calls m_objFrmUISelectFields_m_eventApplySelectFields
            // while ShowDialog blocks.
            try
            {
                CUIColumnInfo tempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref tempColumnInfo);
                m_objColumnInfo = tempColumnInfo;
                CUIColumnInfo tempDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref tempDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(tempDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemSelectField_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Selection Fields which is done by user from the structure
        /// </summary>
        /// <param name="f_objColumnInfo">Column info</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Replaces the stored column info and updates the grid's columns. Data is redrawn
            // through CallBackOnMainThread only when the DataSet already has at least one table,
            // so applying before any response only changes the layout.
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    CallBackOnMainThread();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Save Column Profile in the xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Reads the main grid's current column layout, stores it in m_objColumnInfo and writes
            // it to XML under this form's Name. The confirmation box appears only if the write
            // returns without throwing; otherwise the error is logged and no message is shown.
            try
            {
                CUIColumnInfo tempColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref tempColumnInfo);
                m_objColumnInfo = tempColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_MenuItemSaveColumnProfile_Click()", ex.Message, 1);
            }
        }
    }
}
