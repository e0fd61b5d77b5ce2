/*
 * Manages appearance, printing, column layout and window behaviour for a LIBOR report form that
 * holds four grids: a main grid, an annual-spreads grid, a zero-coupon-spreads grid and a matrix
 * grid. Visual settings and zoom-out push fonts and colours onto the grids, record the chosen font
 * in the painting fields and the stored settings object, then call SetGridViewStyle. Print and
 * preview build a header string, pick the main grid or the matrix grid from ViewType, and hand
 * both to SetPrinterParameters before printing. The select-fields dialog raises an apply event
 * that rebuilds the main grid's columns from a CUIColumnInfo profile and rebinds the data. Every
 * method here catches any exception and logs it through CErrorLog instead of rethrowing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {
        /// <summary>
        /// Applies one settings object to all four grids and the header label, in the same pattern
        /// for each grid. It then stores the object, closes m_objVisualSettings, saves the settings
        /// only when f_bSave is true, and restyles the grids. An exception at any step skips every
        /// step after it, so the grids can be left partly styled and the settings unsaved.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Even rows use the row default style and odd rows use the alternating style. The
                // grid background also gets the even colour, so the empty area below the last row
                // matches the even rows.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The header colours are cast from stored values. If a stored value is not a
                // Color, the cast throws and the catch block leaves every later grid and the label
                // unstyled.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_objColumnForeColor;

                // The control font, the cell default font and the header font are three separate
                // Font objects built from the same name, size and style.
                Font _objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = _objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // If the stored size is fractional, Convert.ToInt32 rounds it to the nearest
                // integer, with ties going to even, rather than truncating it.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                // The annual-spreads grid gets exactly the same colours, border style and fonts as
                // the main grid.
                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAnnualSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_objColumnForeColor;

                _objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.Font = _objFont;
                m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // The zero-coupon-spreads grid is styled the same way.
                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewZeroCouponSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_objColumnForeColor;

                _objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.Font = _objFont;
                m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                
                // The matrix grid is styled the same way. It is the grid that print and preview
                // use when ViewType is not 1.
                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewLiborMatrix.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_objColumnForeColor;

                _objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.Font = _objFont;
                m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // The label has its own colour and font settings, separate from the grid settings.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The panel height is set after the label font changes, so the panel matches the
                // text box's new height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // This stored object is the one that zoom-out later updates with the reduced font
                // size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    // The settings are persisted under this form's Name.
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }

                // The painting font fields are set before SetGridViewStyle runs, which is the same
                // order zoom-out uses.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                SetGridViewStyle();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Builds a print-preview header from the current view and filters, then opens the preview.
        /// When ViewType is 1, the main grid is previewed and the currency is included unless "ALL"
        /// is selected. Any other ViewType previews the matrix grid. For example, with currency USD
        /// the header reads: title + " &gt;&gt;Exchange:LIBOR &gt;&gt;Currency:USD &gt;&gt;From:" +
        /// from date + " &gt;&gt;To:" + to date + two spaces + the last update time.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview starts.
                this.Refresh();
                String strHeaderText = "";
                // The footer field is cleared on every call, so SetPrinterParameters always
                // receives an empty footer from this path.
                m_strFooterText = "";

                if (ViewType == 1)
                {
                    if (m_ComboBoxCurrency.Text != "ALL")
                    {
                        strHeaderText = m_strTitle + " >>Exchange:LIBOR >>Currency:" + m_ComboBoxCurrency.Text + " >>From:" + m_TPTextBoxFromDate.Text + " >>To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    }
                    else
                    {
                        strHeaderText = m_strTitle + " >>Exchange: LIBOR >>From:" + m_TPTextBoxFromDate.Text + " >>To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    }
                    // SetPrinterParameters has to run before PrintPreview, because it supplies the
                    // grid and the texts being previewed.
                    SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                }
                else
                {
                    strHeaderText = m_strTitle + " >> Exchange: LIBOR >> Matrix  >> From:" + m_TPTextBoxFromDate.Text + " >> To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                }
                PrintPreview();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Builds the same kinds of header as the preview and sends the chosen grid straight to
        /// Print. There are two differences from the preview. The currency header has a line break
        /// before "Currency:". The "ALL" header holds only the title and exchange, with no dates
        /// and no update time.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                m_strFooterText = "";
                String strHeaderText = "";

                if (ViewType == 1)
                {
                    if (m_ComboBoxCurrency.Text != "ALL")
                    {
                        // The "\n" splits the printed header onto two lines, after the exchange
                        // part.
                        strHeaderText = m_strTitle + " >>Exchange: LIBOR >> \nCurrency: " + m_ComboBoxCurrency.Text + " >>From:" + m_TPTextBoxFromDate.Text + " >>To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    }
                    else
                    {
                        strHeaderText = m_strTitle + " >>Exchange: LIBOR";
                    }
                    SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                }
                else
                {
                    // The matrix header is identical to the preview's matrix header.
                    strHeaderText = m_strTitle + " >> Exchange: LIBOR >> Matrix  >> From:" + m_TPTextBoxFromDate.Text + " >> To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                }
                Print();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Rebuilds the main grid's columns from a profile and turns off auto-generation, so that a
        /// later bind shows only the profile's columns. Only the first m_nNoOfSelectedColumns
        /// entries are read. Names are stored as ASCII byte arrays and decoded on each use. An
        /// exception part way through leaves only the columns added so far.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                Int32 _nCounter;

                for (_nCounter = 0; _nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; _nCounter++)
                {
                    // Entries named "DefaultColumn" are skipped and never added as columns.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName) != "DefaultColumn")
                    {
                        // The decoded name becomes the column key, and DataPropertyName binds the
                        // column to the data column with that same name. The display name is used
                        // only as the header text.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[_nCounter].m_nWidth;
                        // One alignment value is applied to both the cells and the header, so they
                        // always line up the same way.
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[_nCounter].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[_nCounter].m_Alignment;

                        // When sorting is not allowed, clicking a header does not sort that
                        // column.
                        if (!m_bIsSortingAllowed)
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[_nCounter].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                // Key and sLongDescription stay in the grid so their values remain bound, but they
                // are hidden from view.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sLongDescription"))
                {
                    m_dgvGridView.Columns["sLongDescription"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("DefaultColumn"))
                {
                    m_dgvGridView.Columns["DefaultColumn"].Visible = false;
                }
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Captures the main grid's current layout as the active profile and loads the form's
        /// default profile. It then opens the field-selection dialog modally, with both profiles,
        /// so the user can pick columns. A new dialog is created on every call and disposed after
        /// ShowDialog returns, so the apply handler is attached once per dialog instance.
        /// </summary>
        protected void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo _objColumnInfo = new CUIColumnInfo();
                // FillColumnProfile reads the grid's present columns into the new object through
                // ref.
                FillColumnProfile(m_dgvGridView, ref _objColumnInfo);
                m_objColumnInfo = _objColumnInfo;

                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                // The default profile is looked up by this form's Name.
                ReturnDefaultProfile(ref objDefaultColumnInfo, Name);
                
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo, this);
                // Applying in the dialog calls the handler below, which rebuilds the columns while
                // the dialog is still open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Captures the grid's current columns, makes them the active profile and writes them under
        /// the form's Name. The confirmation box appears only if the write returns without
        /// throwing.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo _objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref _objColumnInfo);
                m_objColumnInfo = _objColumnInfo;
                WriteXmlUISettings(Name, m_objColumnInfo);
               
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Receives the profile chosen in the dialog. It unbinds the grid before the columns are
        /// cleared and rebuilt. It rebinds only if the data set already has at least one table, so
        /// with no data loaded the grid keeps the new columns and no rows.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound first, so clearing and re-adding columns does not happen
                // while a data source is attached.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    // The bound flag is set before BindGridView is called.
                    m_bIsBinded = true;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    BindGridView();
                }
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Shows or hides the header panel and keeps m_bIsHeaderVisible in step with the menu
        /// check.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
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
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Turns the caption on or off. When it is on, the window text comes from Tag, and a null
        /// Tag throws, which the catch then logs. The flag m_bIsTitileVisible records the state.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // The size is restored in both branches, so changing the caption and control box
                // does not leave the window at a different size.
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Detaches the form from its MDI parent to float it, or restores its docked location.
        /// FloatChildWindow carries out the rest of the change in both directions.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
             try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The docked position is saved before detaching, so un-floating can put the
                    // window back where it was.
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", _objException.Message, MessageType.Error);
            }

        }
        /// <summary>
        /// Clicking the header panel brings the form to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// When m_bGridViewBringToFront is false, one mouse-up is skipped without bringing the form
        /// forward. The flag is then set back to true, so only that single click is suppressed.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_bGridViewBringToFront) this.BringToFront();
                m_bGridViewBringToFront = true;
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", _objException.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// Shrinks the cell and header fonts of all four grids by two points. It stops once the
        /// main grid's cell size is below 10, so repeated clicks go 12, 10, 8 and then stop. Each
        /// grid keeps its own font name and style, and only the size changes. The new size is also
        /// written to the painting fields and the stored settings object, and then SetGridViewStyle
        /// restyles the grids.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Font.Size is a float, and Convert.ToInt32 rounds ties to even, so 10.5 becomes
                // 10 and 11.5 becomes 12.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Sizes of 9 or less leave every grid unchanged.
                if (m_nCurrentFont < 10)
                {
                    return;
                }

                m_nCurrentFont -= 2;
                // The grid's own Font is left as it is. Only the default cell font and header font
                // get the smaller size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);
                m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);

                m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);
                m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);

                m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                // The painting name comes from the main grid's Font, and the painting size comes
                // from the reduced size.
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                // The stored settings object exists only after visual settings have been applied.
                // Until then, the new size is not recorded there.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

                SetGridViewStyle();
            }
            catch (Exception _objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", _objException.Message, MessageType.Error);
            }
        }
    }
}
