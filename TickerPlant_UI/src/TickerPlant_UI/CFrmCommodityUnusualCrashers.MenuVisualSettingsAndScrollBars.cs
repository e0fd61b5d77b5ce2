/*
 * Handles this form's menu and toolbar actions: choosing and saving grid columns, visual settings,
 * Excel export, print, floating, title and header toggles, zoom and scroll bars, plus the
 * SetAttributes setup. The column layout is kept in m_objColumnInfo. The select-fields, save and
 * column-reorder handlers refill it from the grid, and SetAttributes and the apply handler push it
 * back into the grid. Visual settings go from the grid into CFrmUIVisualSettings through
 * FillSettingStructure and come back through m_objVisualSettings_SetNewVisualSettings, which
 * stores them in m_objVisualSettingWorkSpace for the zoom buttons to update. Methods with a try
 * block log any exception through CErrorLog, so a failure ends that action part way instead of
 * reaching the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using TickerPlant_Common;
using ZALVORIX;


namespace TickerPlant_UI
{
public partial class CFrmCommodityUnusualCrashers : frmUIBaseAsync
{

    /// <summary>
    /// Builds two column profiles: the grid's current one and the default one for this form's Name.
    /// It renames the instrument column in both to suit the selected exchange, then opens the
    /// select-fields dialog modally with both profiles.
    /// </summary>
    private void m_MenuItemSelectFields_Click(System.Object sender, System.EventArgs e)
    {
        try
        {
            // A fresh CUIColumnInfo is passed by ref and stored as m_objColumnInfo, so the dialog
            // starts from the grid's layout at this moment, including any reordering.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);

            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo objDefaultProfile = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefaultProfile, this.Name);

            // The loop runs only over the first m_nNoOfSelectedColumns attributes. For example,
            // with exchange "MCX" and a display name equal to
            // TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, the bytes are replaced by the ASCII bytes
            // of TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME. For "LME" the swap goes the other
            // way, and any other exchange leaves the name unchanged.
            for (int nindex = 0; nindex < objDefaultProfile.ColumnProperites.m_nNoOfSelectedColumns; nindex++)
            {
                if (this.m_TPExchangeComboBox.Text == "MCX" || this.m_TPExchangeComboBox.Text == "NCDEX" || this.m_TPExchangeComboBox.Text == "BSECOM")
                {
                    //Name changed for MCX, NCDEX & BSECOM

                    if (Encoding.ASCII.GetString(objDefaultProfile.m_objColumnAttr[nindex].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        objDefaultProfile.m_objColumnAttr[nindex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                }

                if (this.m_TPExchangeComboBox.Text == "LME" || this.m_TPExchangeComboBox.Text == "NYMEX" || this.m_TPExchangeComboBox.Text == "COMEX")
                {
                    //Name changed for LME, NYMEX & COMEx

                    if (Encoding.ASCII.GetString(objDefaultProfile.m_objColumnAttr[nindex].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        objDefaultProfile.m_objColumnAttr[nindex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                }
            }

            // This applies the same renaming to the current profile, so the default and current
            // lists in the dialog show the same caption for that column.
            for (int nindex = 0; nindex < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nindex++)
            {
                if (this.m_TPExchangeComboBox.Text == "MCX" || this.m_TPExchangeComboBox.Text == "NCDEX" || this.m_TPExchangeComboBox.Text == "BSECOM")
                {
                    //Name changed for MCX, NCDEX & BSECOM

                    if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nindex].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        m_objColumnInfo.m_objColumnAttr[nindex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                }

                if (this.m_TPExchangeComboBox.Text == "LME" || this.m_TPExchangeComboBox.Text == "NYMEX" || this.m_TPExchangeComboBox.Text == "COMEX")
                {
                    //Name changed for LME, NYMEX & COMEx

                    if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nindex].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        m_objColumnInfo.m_objColumnAttr[nindex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                }
            }

            m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultProfile, m_objColumnInfo);
            // The handler is attached before ShowDialog because the dialog raises its apply event
            // while it is still open, and ShowDialog does not return until it closes.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

            m_objFrmUISelectFields.TopMost = true;
            // ShowDialog blocks here, and the form is disposed right after. A new dialog and a new
            // subscription are created on each click, so handlers do not pile up on one instance.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();

        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Captures the grid's current column layout, stores it as m_objColumnInfo and writes it under
    /// this form's Name. The confirmation box appears only if the write does not throw.
    /// </summary>
    private void m_MenuItemSaveColumnProfile_Click(System.Object sender, System.EventArgs e)
    {
        try
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);

            m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Raised by the select-fields dialog with the chosen profile. It stores the profile, applies
    /// it to the grid, rebinds the first table of m_objDataSet when one exists and calls
    /// SetZeroToBlank after the rebinding.
    /// </summary>
    private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
    {
        try
        {
            m_objColumnInfo = f_objColumnInfo;

            UpdateColumnProfileInGridView(m_objColumnInfo);

            // If the dataset is null or has no tables, the grid keeps its current data source and
            // only the column profile is applied.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                SetZeroToBlank();
            }

            // The Key, SymbolForChart and SeriesForChart columns are hidden last, after the
            // profile update and rebinding, so neither step leaves them shown. SetAttributes does
            // the same after its own profile update.
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()" , ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }

    }

    /// <summary>
    /// Builds a header/footer string from Tag and the exchange text, then appends the selections of
    /// each visible header panel, in MCX, COMEX/NYMEX, LME order. For example, with Tag "Commodity
    /// - Unusual/Crasher" (set in SetAttributes) and exchange "MCX", the string starts "Commodity -
    /// Unusual/Crasher &gt;&gt;MCX &gt;&gt; " and continues with the MCX instrument and report
    /// types. Unlike print, it uses the combo box Text and no exchange label.
    /// </summary>
    private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
    {
        try
        {
            string strHeaderFooter = this.Tag.ToString() + " >>" + m_TPExchangeComboBox.Text;

            if (m_PanelHeaderMCX.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + ": " + m_TPComboBoxMCXInstrumentType.Text + " >> " + m_LabelMCXReportType.Text + " : " + m_TPComboBoxReportType.Text;
            }

            if (m_PanelHeaderComexNymex.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + ": " + m_TPComboBoxCOMEXNYMEXInstrumentType.Text + " >> " + m_LabelComexTradingType.Text + ": " + m_TPTradingTypeComboBox.Text;
            }

            if (m_PanelHeaderLME.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + " : " + m_TPInstrumentTypeComboBox.Text + " >> " + m_LabelInstrumentName.Text + ": " + m_TPInstrumentNameComboBox.Text + " >> " + m_LabelTradingTypeLME.Text + ": " + m_TPTradingTypeLMEComboBox.Text + " >> " + m_LabelLMEReportType.Text + " : " + m_TPComboBoxLMEReportType.Text;
            }

            // The grid, this form, Tag as the title, the built header and an empty final string
            // are passed on for the export.
            OpenExcelForCsvvString(m_dgvGridView, this, this.Tag.ToString(), strHeaderFooter, "");
        }            
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Opens the visual settings dialog modally, preloaded with the grid's current look. The
    /// dialog's apply event is handled by m_objVisualSettings_SetNewVisualSettings, which closes
    /// it, and the dialog is disposed once ShowDialog returns.
    /// </summary>
    private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
    {
        try
        {
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // FillSettingStructure reads the live grid and label, so the dialog starts from
                // what is on screen, including any zoom.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Applies a stored settings structure while the form is being set up. Unlike
    /// m_objVisualSettings_SetNewVisualSettings, it falls back to defaults for empty label colors
    /// and a missing label font, and it leaves the header colors unchanged when the stored ones are
    /// empty.
    /// </summary>
    private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
    {
        try
        {
            // Set the first row of the grid view to the alternating color...
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The background uses the even-row color, so the empty area below the last row matches
            // the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Only the grid's Font is set here. The apply handler also sets DefaultCellStyle.Font
            // and the header font.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;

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

             
            // A null font name or a size of 0 means no label font was stored. A Font cannot be
            // built with size 0, so Tahoma 12 with style value 1 (FontStyle.Bold) is used instead.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objLabelFont;
            }
            else
            {
                Font objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLabelFont;
            }

            // Color.IsEmpty is true for an unset color, so a structure without header colors keeps
            // the grid's existing header colors.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The panel is resized to the text box's height after the font change, so the label is
            // neither clipped nor padded.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Copies the grid's and label's current colors, fonts, border style and header colors into a
    /// new structure. If a read throws, the exception is logged and the structure is still returned
    /// with whatever fields were filled before the failure.
    /// </summary>
    private CVisualSettingStructure FillSettingStructure()
    {
        CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();

        try
        {
            // Even rows take the grid's default row back color and odd rows the alternating one,
            // matching how SetVisualSetting and the apply handler write them back.
            objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            // The font size comes from DefaultCellStyle.Font, while the name and style come from
            // the grid's Font. A zoom sets both to the same size.
            objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;

            // Header colors are captured so the dialog can apply them unconditionally later
            // without blanking the current ones.
            objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            // The label's settings come from m_TxtBoxLabel. Its font size is never 0 here, so
            // SetVisualSetting's Tahoma fallback does not apply to structures built by this
            // method.
            objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }

        return objVisualSettings;
    }

    /// <summary>
    /// Event to set new visual settins
    /// </summary>
    public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
    {
        // Called by the visual settings dialog. It applies every field without fallbacks, so empty
        // colors are applied as they are. The same font is set on the grid, its DefaultCellStyle
        // and its column headers, so the zoom buttons, which read DefaultCellStyle.Font, see the
        // new size.
        try
        {
            // Set the first row of the grid view to the alternating color...
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;

            // A separate Font object is created for each style instead of sharing objFont.
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // The structure is kept as the workspace settings, and the zoom handlers later update
            // its m_nFontSize directly.
            m_objVisualSettingWorkSpace = f_objVisualSettings;

            // Close Form...
            m_objVisualSettings.Close();

            // Save Visual Settings...
            if (f_bSave)
            {
                // Saving comes after applying and closing. If an earlier step throws, the catch
                // logs it, and the dialog stays open and nothing is saved.
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }

    }


    /// <summary>
    /// Refreshes the form, builds a header from Tag, the exchange label and the selected exchange
    /// plus the visible panels' selections, then sets the printer parameters and opens a preview.
    /// If no exchange item is selected, SelectedItem is null, the catch logs the exception and no
    /// preview opens.
    /// </summary>
    private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Refresh();
            
            string strHeaderFooter = this.Tag.ToString() + " >> " + m_LabelExchange.Text + " : " + m_TPExchangeComboBox.SelectedItem.ToString();

            if (m_PanelHeaderMCX.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + " : " + m_TPComboBoxMCXInstrumentType.Text + " >> " + m_LabelMCXReportType.Text + " : " + m_TPComboBoxReportType.Text;
            }

            if (m_PanelHeaderComexNymex.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + " : " + m_TPComboBoxCOMEXNYMEXInstrumentType.Text + " >> " + m_LabelComexTradingType.Text + " : " + m_TPTradingTypeComboBox.Text;
            }

            if (m_PanelHeaderLME.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + " : " + m_TPInstrumentTypeComboBox.Text + " >> " + m_LabelInstrumentName.Text + " : " + m_TPInstrumentNameComboBox.Text + " >> " + m_LabelTradingTypeLME.Text + " : " + m_TPTradingTypeLMEComboBox.Text + " >> " + m_LabelLMEReportType.Text + " : " + m_TPComboBoxLMEReportType.Text;
            }

            // The printer parameters must be set before PrintPreview, since the preview uses the
            // grid and header given here.
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeaderFooter);

            PrintPreview();

        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()",  ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Same header and printer setup as the preview handler, without the Refresh, followed by
    /// Print. Its log entry names the method m_ToolStripMenuItemPrint_Click.
    /// </summary>
    private void m_ToolStripMenuItemPint_Click(object sender, System.EventArgs e)
    {
        try
        {
            string strHeaderFooter = this.Tag.ToString() + " >> " + m_LabelExchange.Text + " : " + m_TPExchangeComboBox.SelectedItem.ToString();

            if (m_PanelHeaderMCX.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + ": " + m_TPComboBoxMCXInstrumentType.Text + " >> " + m_LabelMCXReportType.Text + " : " + m_TPComboBoxReportType.Text;
            }

            if (m_PanelHeaderComexNymex.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + ": " + m_TPComboBoxCOMEXNYMEXInstrumentType.Text + " >> " + m_LabelComexTradingType.Text + ": " + m_TPTradingTypeComboBox.Text;
            }

            if (m_PanelHeaderLME.Visible == true)
            {
                strHeaderFooter = strHeaderFooter + " >> " + m_LabelInstrumentType.Text + " : " + m_TPInstrumentTypeComboBox.Text + " >> " + m_LabelInstrumentName.Text + ": " + m_TPInstrumentNameComboBox.Text + " >> " + m_LabelTradingTypeLME.Text + ": " + m_TPTradingTypeLMEComboBox.Text + " >> " + m_LabelLMEReportType.Text + " : " + m_TPComboBoxLMEReportType.Text;
            }

            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeaderFooter);

            Print();

        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Checking the item saves the current Location and then clears MdiParent, so the saved value
    /// is the position the form had as a child. Unchecking restores that position and calls
    /// FloatChildWindow(false). m_bIsFloatWindow records the state so SetAttributes can restore the
    /// check mark.
    /// </summary>
    private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_ToolStripMenuItemFloat.Checked == true)
        {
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
    }

    /// <summary>
    /// Shows or hides the title text and control box, with Tag as the title. It then restores
    /// m_objSavedWindowSize, which m_ContextMenuStrip_Opening captured, because changing the
    /// control box and caption can change the form's size.
    /// </summary>
    private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_ToolStripMenuItemTitle.Checked == true)
        {
            ControlBox = true;  
            this.Text = this.Tag.ToString();
            m_bIsTitileVisible = true;
        }
        else
        {
            this.Text = "";
            this.ControlBox = false;
            m_bIsTitileVisible = false;
        }

        Size = m_objSavedWindowSize;
    }

    /// <summary>
    /// m_bIsHeaderVisible mirrors the header panel's visibility so SetAttributes can restore the
    /// menu check.
    /// </summary>
    private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_ToolStripMenuItemHeader.Checked == true)
        {
            m_PanelHeader.Visible = true;
            m_bIsHeaderVisible = true;
        }
        else
        {
            m_PanelHeader.Visible = false;
            m_bIsHeaderVisible  = false;
        }
    }

    /// <summary>
    /// Zooms in by 2 points up to a limit and keeps the workspace settings' font size in step.
    /// BringToFront comes first so the form is on top of the other windows while zooming.
    /// </summary>
    private void m_btnZoomIn_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.BringToFront();

            // The current size is read from DefaultCellStyle.Font and truncated to an int, and the
            // new size is applied to the grid's Font and DefaultCellStyle.Font. For example, 20
            // becomes 22, and 21 is above the limit, so nothing changes.
            m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, Convert.ToInt32(m_nCurrentFont), m_dgvGridView.Font.Style);
                m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;

                // The workspace structure is updated so later visual-settings saves keep the
                // zoomed size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));

        }
    }

    /// <summary>
    /// Reduces the font by 2 points when the current size is at least 10. Convert.ToInt32 on the
    /// float size rounds to the nearest integer, with halves going to even. For example, 9.75
    /// rounds to 10 and becomes 8, while 9 is left unchanged, so 8 is the smallest size reached
    /// from even sizes.
    /// </summary>
    private void m_btnZoomOut_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.BringToFront();

            m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, Convert.ToInt32(m_nCurrentFont), m_dgvGridView.Font.Style);
                m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    #region "Event Handlers"

    /// <summary>
    /// Sets the menu items' enabled state each time the menu opens. Time and sales is disabled for
    /// LME and CBOT. Export needs, in order: the privilege check not returning 0, at least one row
    /// and more than 3 columns, and CUIFunctions.ExportToExcel set. For example, 5 rows with 3
    /// columns disables export even with privilege.
    /// </summary>
    private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            if (m_TPExchangeComboBox.Text == "LME" || m_TPExchangeComboBox.Text == "CBOT")
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = true;
            }

            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }           
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel == true)
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            if (m_TPExchangeComboBox.Text == "LME" || m_TPExchangeComboBox.Text == "CBOT")
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemTimeAndSales.Enabled = true;
            }

            // This size is what the title toggle restores, so it is saved before any menu item can
            // change the form.
            m_objSavedWindowSize = Size;
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// The header panels and the grid each bring the form to the front on mouse up, so clicking any
    /// of them activates this window.
    /// </summary>
    private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
    {
        this.BringToFront();
    }

    private void m_PanelHeaderComexNymex_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.BringToFront();
    }

    private void m_PanelHeaderLME_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.BringToFront();
    }

    private void m_PanelHeaderMCX_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.BringToFront();
    }

    private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.BringToFront();
    }
    #endregion

    #region "Scroll Bars"
    /// <summary>
    /// Applies a scroll-bar mode to the grid, clears every item in the scroll-bar submenu and
    /// checks the matching one, so only one item is checked at a time.
    /// </summary>
    private void SetScrollBars(ScrollBars f_objScrollBar)
    {
        try
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem objItems in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objItems.Checked = false;
            }

            // The mode is also stored in this.ScrollBars, which SetAttributes passes back into
            // this method to restore it.
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case System.Windows.Forms.ScrollBars.Both: m_ToolStripMenuItemScrollBarBoth.Checked = true; break;
                case System.Windows.Forms.ScrollBars.None: m_ToolStripMenuItemScrollBarNone.Checked = true; break;
                case System.Windows.Forms.ScrollBars.Horizontal: m_ToolStripMenuItemScrollBarHorizontal.Checked = true; break;
                case System.Windows.Forms.ScrollBars.Vertical: m_ToolStripMenuItemScrollBarVertical.Checked = true; break;
            }
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    private void m_ToolStripMenuItemScrollBars_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Each scroll-bar submenu item routes to SetScrollBars with its own mode.
    /// </summary>
    private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
    {
        SetScrollBars(ScrollBars.None);
    }

    private void m_ToolStripMenuItemScrollBarHorizontal_Click(System.Object sender, System.EventArgs e)
    {
        SetScrollBars(ScrollBars.Horizontal);
    }

    private void m_ToolStripMenuItemScrollBarVertical_Click(System.Object sender, System.EventArgs e)
    {
        SetScrollBars(ScrollBars.Vertical);
    }

    private void m_ToolStripMenuItemScrollBarBoth_Click(System.Object sender, System.EventArgs e)
    {
        SetScrollBars(ScrollBars.Both);
    }
    #endregion
    /// <summary>
    /// Refills m_objColumnInfo from the grid whenever a column is moved, so the stored profile
    /// follows the user's reordering.
    /// </summary>
    private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
    {
        try
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);

            m_objColumnInfo = objColumnInfo;
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }

    /// <summary>
    /// Sets up the form in a fixed order: column profile, menu check marks, visual settings,
    /// exchange list, grid columns, refresh timer, scroll bars and label. m_bIsFirstTime stays true
    /// while this runs. If FillExchangeComboBox returns -1, or something throws, the method stops
    /// before clearing m_bIsFirstTime, and the grid, timer, scroll-bar and label steps are skipped.
    /// </summary>
    public void SetAttributes()
    {
        try
        {
            
            m_bIsFirstTime = true;

            this.Tag = "Commodity - Unusual/Crasher";

            // With no profile already assigned, the profile is read by form Name. An existing
            // profile instead marks the load as coming from a workspace through
            // m_bCheckWorkSpaceLoad.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }

            this.ContextMenuStrip = m_ContextMenuStrip;

            // The check marks are set from the stored flags. Setting a Checked value can raise the
            // CheckedChanged handlers above, which apply the header, title and float state.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;


            // When VisualSettings is non-null, the structure applied is
            // m_objVisualSettingWorkSpace. Otherwise settings are read by form Name and also kept
            // as the workspace structure for zoom to update.
            if (this.VisualSettings != null)
            {
                CVisualSettingStructure objVisualSettingWorkSpace = this.m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettingWorkSpace);
            }
            
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            if (FillExchangeComboBox() == -1)
            {
                return;
            }

            // The column profile is applied only after the exchange list is filled.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }

            // The refresh timer starts only after the columns are set up and the helper columns
            // are hidden.
            StartRefreshTimer();

            //added scroll bar functionality
            SetScrollBars(this.ScrollBars);

            // The label text and its menu check come from the stored m_strLabel and
            // m_bIsLabelVisible.
            m_TxtBoxLabel.Text = m_strLabel;

            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            m_bIsFirstTime = false;
        }
        catch (Exception ex)
        {
            CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, Convert.ToInt16(LOG_TYPE.EXCEPTION));
        }
    }
}
}
