/*
 * Handles the scrip watch window's user actions: visual settings, the grid's column profile,
 * export, printing, floating, title, header and label toggles, zoom, scroll bars, window state,
 * closing and requests from the quick watch. The column profile moves between three places:
 * m_objColumnInfo, the grid's columns (rebuilt by UpdateColumnProfileInGridView) and the XML
 * settings saved under the window's Name. FillColumnProfile snapshots the grid back into
 * m_objColumnInfo before each dialog or save, so column drags and resizes are kept. The context
 * menu's Opening handler saves the window size and sets the export item's state; the title toggle
 * and the mouse-down handler rely on that.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Event Handlers

        /// <summary>
        /// Applies the chosen visual settings to the grid and the heading label, then keeps them in
        /// m_objVisualSettingWorkSpace, which the zoom buttons and the label's LostFocus read
        /// later.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Plain rows and the grid background share the even colour, so the empty area
                // below the last row matches the first row.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // Three separate Font objects are built from the same settings: one for the grid,
                // one for its cells and one for its headers.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = font;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label panel takes the text box's height after the font change, so a larger
                // label font is not clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes m_objVisualSettings once its settings are applied; an exception before
                // this point leaves it open and only logs.
                m_objVisualSettings.Close();

                // The settings are written under the window's Name only when the caller asks to
                // save; otherwise they last only while the window is open.
                if (f_bSave == true)
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_objVisualSettings_SetNewVisualSettings()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Rebuilds the grid's columns from a profile. Only the first m_nNoOfSelectedColumns
        /// entries are used, in array order. Each column's name and DataPropertyName are both the
        /// entry's ASCII name, so the column binds to the table column with that name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {

            try
            {
                // Existing columns are removed first; the profile alone decides what is shown.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding table 0 later adds no columns beyond the
                // profile's, even if the table has more.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nColIndex = 0; nColIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName));
                    // The column is looked up by its name to set its binding, width and alignment;
                    // if two entries share a name, Add creates a second column but these lookups
                    // find the first one.
                    m_dgvGridView.Columns[(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName))].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName);
                    m_dgvGridView.Columns[(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth;
                    m_dgvGridView.Columns[(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName))].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                    m_dgvGridView.Columns[(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName))].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                    // Because the columns were cleared, the column just added sits at index
                    // nColIndex, so indexing by position reaches it.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nColIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                }
            } 
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "UpdateColumnProfileInGridView()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Opens the field selection dialog with two profiles: the default for this form type, and
        /// the grid's current layout.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                // The snapshot is taken from the live grid so the dialog sees columns dragged or
                // resized since the profile was last applied.
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                // FO_BASEFORM windows take the base's default profile under their Name and
                // MARKETMOVEMENT windows take the market movement default; any other form type
                // passes an empty CUIColumnInfo as the default.
                if(m_nFormType == (int)CForm_Type.FO_BASEFORM)
                    ReturnDefaultProfile(ref objDefaultColumnInfo, Name);
                else if (m_nFormType == (int)CForm_Type.MARKETMOVEMENT)
                    ReturnMarketMovementDefaultProfile(ref objDefaultColumnInfo);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // The dialog is modal; its apply event runs
                // m_objFrmUISelectFields_m_eventApplySelectFields before ShowDialog returns, and
                // the dialog is disposed right after.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_MenuItemSelectFields_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Saves the grid's layout as it is now, not as m_objColumnInfo held it, under the window's
        /// Name, then confirms to the user.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
                WriteXmlUISettings(Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_MenuItemSaveColumnProfile_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Makes the profile chosen in the dialog current, rebuilds the columns, then binds table 0
        /// again so the new columns are filled.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // With no data set or no table, the columns are rebuilt but stay empty until data
                // arrives.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Reads the record count for the export from its text box, then hands the window's Tag,
        /// the grid and the scrip key to the wl handler.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank box means 0. Text that is not a number makes Convert.ToInt32 throw; the
                // catch logs it and the export does not run.
                if (m_TPTextBoxNoOfRecords.Text.Trim() == "")
                {
                    m_TEXTBOXNOOFRECORDS = 0;
                }
                else
                {
                    m_TEXTBOXNOOFRECORDS = Convert.ToInt32((m_TPTextBoxNoOfRecords.Text).Trim());
                }
                // With no handler attached the click only updates m_TEXTBOXNOOFRECORDS.
                if (wl != null)
                {
                    wl(Convert.ToString(this.Tag), m_dgvGridView, m_strActualKeyInfo);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "exportToExcelToolStripMenuItem_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Refresh repaints the window before the preview so it reads the grid as currently shown;
        /// the Tag serves as both the title and the footer.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                // A null Tag throws here; the catch logs it and no preview opens.
                string strFooterText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strFooterText);
                PrintPreview();

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }

        }

        /// <summary>
        /// Same as the preview but sends the grid to the printer; no Refresh is done first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strFooterText = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strFooterText);
                Print();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemPint_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        /// <summary>
        /// Fills the day choices in a fixed order and selects the current day, index 0.
        /// </summary>
        void FillDaysCombo()
        {
            m_ComboBoxDays.Items.Clear();
            m_ComboBoxDays.Items.Add(CURRENTDAY_STRING);
            m_ComboBoxDays.Items.Add(PREVIOUSDAY_STRING);
            m_ComboBoxDays.SelectedIndex = 0;
        }
        /// <summary>
        /// Floating detaches the window from its MDI parent after saving its location; docking it
        /// again puts that location back before FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Showing the title sets the Tag as the caption and brings back the control box; hiding it
        /// clears both.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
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
                // The window gets back the size saved when the context menu opened, so changing
                // the title does not leave it resized.
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        /// <summary>
        /// Shows or hides the header panel and mirrors the choice in m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemHeader_CheckedChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Grows the cell and header font by 2 points. The size is first rounded to a whole number,
        /// e.g. 8.25 becomes 8 and then 10. Growth stops once the rounded size is above 20, so 22
        /// is the largest size zooming reaches.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new fonts take the name and style of the grid's own Font, not of the
                    // cell style; only the size comes from the zoom.
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Writing the size into the workspace settings means a later save keeps the
                    // zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_btnZoomIn_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        /// <summary>
        /// Shrinks the cell and header font by 2 points while the rounded size is 10 or more, so 8
        /// is the smallest size zooming reaches; a size of 9 stays as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_btnZoomOut_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }

        }

        /// <summary>
        /// Escape closes the window. Ctrl with the keypad or main-row plus zooms in, and Ctrl with
        /// either minus zooms out; because &amp;&amp; binds tighter than ||, each pair is tested as
        /// Ctrl and that key.
        /// </summary>
        private void CFrmScripWatch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "CFrmTopGainers_KeyDown()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// ContractInfo and the filter properties below only store and return their fields; this
        /// file reads none of them.
        /// </summary>
        public int ContractInfo
        {
            get { return m_nContractInfo; }
            set { m_nContractInfo = value; }
        }
        // repeats ContinuousContractType of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs (whose apply handler sets its field): public int ContinuousContractType
        // {
            // get { return m_nContinuousContractType; }
            // set { m_nContinuousContractType = value; }
        // }

        public string FromDateTimeFilter
        {
            get { return m_strFromDateTimeFilter; }
            set { m_strFromDateTimeFilter = value; }
        }

        public string ToDateTimeFilter
        {
            get { return m_strToDateTimeFilter; }
            set { m_strToDateTimeFilter = value; }
        }

        public string CheckBoxFilter
        {
            get
            {
                return this.m_strCheckBoxFilter;
            }
            set
            {
                m_strCheckBoxFilter = value;
            }
        }

        public string GridCheckBoxFilter
        {
            get
            {
                return this.m_strGridCheckBoxFilter;
            }
            set
            {
                m_strGridCheckBoxFilter = value;
            }
        }
        public bool CheckGridFilter
        {
            get
            {
                return m_ChkGridFilter;
            }
            set
            {
                m_ChkGridFilter = value;
            }
        }

        public bool CheckExcelFilter
        {
            get
            {
                return m_ChkExcelFilter;
            }
            set
            {
                m_ChkExcelFilter = value;
            }
        }
        #endregion

        /// <summary>
        /// Before the context menu shows, saves the window size for the title toggle and decides
        /// whether export is offered.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objSavedWindowSize = this.Size;
                // Export is enabled only when privilege (19, EXPORT_TO_EXCEL) is not 0, the grid
                // has rows and columns, and CUIFunctions.ExportToExcel is true; otherwise it is
                // disabled.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, (int)CPrivilieges.EXPORT_TO_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ContextMenuStrip_Opening()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Stores the new width in the profile entry at the column's display position, and only in
        /// m_objColumnInfo.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_dgvGridView_ColumnWidthChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Clicking the header panel or the grid brings the window in front of the other windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_PanelHeader_MouseUp()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_dgvGridView_MouseUp()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {

                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarNone_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {

                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {

                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarBoth_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        /// <summary>
        /// Applies the scroll bar choice to both the grid and the window, then leaves a check mark
        /// on only the matching menu item.
        /// </summary>
        void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {


                m_dgvGridView.ScrollBars = f_objScrollBar;

                // Every item is unchecked first, so exactly one choice shows as checked after the
                // switch below.
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "SetScrollBars()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        /// <summary>
        /// After a column is dragged to a new position, the profile is rebuilt from the grid so its
        /// order matches the screen.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_dgvGridView_ColumnDisplayIndexChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Shows or hides the heading label panel and mirrors the choice in m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemLabel_CheckedChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Keeps m_strLabel equal to whatever the heading box shows, placeholder included.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_TxtBoxLabel_TextChanged()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Enter moves focus to the body panel and ends editing. Any other key while the box still
        /// holds the placeholder clears it first, so typing replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_TxtBoxLabel_KeyDown()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Clicking selects the placeholder text so typing replaces it, and switches to menu
        /// colours while the heading is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_TxtBoxLabel_MouseDown()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// On leaving the box, the label colours come back from the workspace settings; if none are
        /// set, the null access is logged and the menu colours stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_TxtBoxLabel_LostFocus()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// When a scrip key is set, passes that key with the scrip watch form type to wn as the
        /// window closes.
        /// </summary>
        public void CFrmScripWatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_strActualKeyInfo != "")
                {
                    string[] strActualKey;
                    string strNowKeyInfo;
                    strNowKeyInfo = m_strActualKeyInfo;
                    // Only the text after the first "@@" is passed: a key "a@@b" gives "b", and a
                    // key without "@@" is passed whole.
                    if (m_strActualKeyInfo.Contains("@@"))
                    {
                        strNowKeyInfo = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    strActualKey = new string[] { strNowKeyInfo };
                    wn(strActualKey, (int)CFormType.FT_SCRIP_WATCH);

                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "CFrmTopGainers_FormClosing()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// Sends this window's scrip key to the market watch, only when the grid has rows.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;	//of no records then return
                m_objKeyArrayList.Clear();
                m_objKeyArrayList.Add(m_strActualKeyInfo);
                if (m_objKeyArrayList.Count != 0)
                {
                    // InsertMsgCode works on the list by reference before it goes to the event,
                    // which gets the modified list.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
                // The list is cleared again after sending, so it holds no key between clicks.
                m_objKeyArrayList.Clear();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemExportToMarketWatch_Click()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }

        }
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 0)
                    return;	//of no records then return
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemChart_Click()", ee.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                    m_ToolStripMenuItemChart_Click(sender, e);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_dgvGridView_KeyDown()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }
        /// <summary>
        /// On a right click, runs the menu's Opening logic so the export item's state is current.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    // A click on a header or empty space gives RowIndex -1 and selects nothing; a
                    // click on a data row selects that row.
                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    // A right click on a header or empty space gives RowIndex -1; a click on a
                    // data row, its row header included, selects that row.
                    if (info.RowIndex >= 0)
                    {
                        m_dgvGridView.Rows[info.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_dgvGridView_MouseDown()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount <= 0)
            {
            }
        }

        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount <= 0)
            {
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Minimising sets the minimised flag and clears the maximised one, which tells Restore
        /// what to undo.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimised flag and marks the window maximised before Maximise lays it out.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Right after a workspace has loaded, the first Restore moves the window to its default
        /// size and location and clears that flag; later clicks use the state flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }

            // A window that is minimised but not maximised is maximised again. A window marked
            // maximised returns to the size and location saved in m_objRestoreSize and
            // m_objLocation.
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                    m_bMinimize = false;

                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }

        }


        #region "IGeneralUIWindow implementations"
        /// <summary>
        /// A request from the quick watch is ignored while a web service request is running;
        /// otherwise it starts loading the given scrip.
        /// </summary>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
        {
            try
            {
                if (m_bIsRunningWebServiceReq)
                    return;


                StartProcessing(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "ShowInfoFromQuickWatch()", exp.Message, (short)CErrorLog.SeverityLevel.VERY_ERROR_1);
            }
        }

        #endregion
    }
}
