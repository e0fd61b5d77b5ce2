/*
 * Drives the user controls of a report window with four grids (main, LIBOR matrix, annual spreads,
 * zero-coupon spreads): zoom, scroll-bar mode, context-menu item states, column width and order
 * tracking, first-time setup, a "to date" calendar pick with range checks, and an editable heading
 * label. SetAttributes is the setup step: it loads column and visual settings, starts the refresh
 * timer and reapplies the stored scroll-bar mode through SetScrollBars. The to-date handler reads
 * a date that the calendar dialog publishes through static flags on frmUIBase and
 * CUIFunctions.CalenderDate, checks it, then sends a new request through FormAndProcessRequest.
 * Every handler catches its own exceptions and logs them under its own name.
 */
using TickerPlant_UI;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : TickerPlant_UI.frmUIBaseAsync
    {
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // Convert.ToInt32 rounds the float point size to the nearest whole number, so a
                // 9.75pt grid font is read as 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Each click adds 2 points only while the size is 20 or below, so the largest size
                // reachable is 22 (20 -> 22) or 21 (19 -> 21); above 20 the click does nothing.
                if (20 < m_nCurrentFont)
                {
                }
                else
                {
                    m_nCurrentFont += 2;
                    // Each grid's new font keeps that grid's own Font name and style; only the
                    // size is shared, so all four grids and their headers zoom together.
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);
                    m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);
                    m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);
                    m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);
                    m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                    m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    // The painting font name is taken from the main grid, and the size is the new
                    // zoom size.
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        // Storing the size in the workspace settings lets it be saved and restored
                        // with the workspace.
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                    // SetGridViewStyle runs last so that it applies the styling to the fonts that
                    // are now in place.
                    SetGridViewStyle();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        /// <summary>
        /// Applies one scroll-bar mode to all four grids, stores it in the form's ScrollBars
        /// property and moves the check mark in the scroll-bar menu to the matching item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                m_dgvGridViewLiborMatrix.ScrollBars = f_objScrollBar;
                m_dgvGridViewAnnualSpreads.ScrollBars = f_objScrollBar;
                m_dgvGridViewZeroCouponSpreads.ScrollBars = f_objScrollBar;

                // Every entry is unchecked first so only one item ends up checked; the loop casts
                // each drop-down entry to ToolStripMenuItem, so the drop-down is expected to hold
                // only menu items.
                foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                    objToolStripMenuItem.Checked = false;

                // The stored value is what SetAttributes passes back in when the window is set up
                // again.
                ScrollBars = f_objScrollBar;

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
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The four scroll-bar menu handlers each pass one ScrollBars value to SetScrollBars, which
        /// does all the work.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export starts enabled and the checks below can only turn it off, so one failed
                // check is enough to disable it.
                m_ToolStripMenuItemExportExcel.Enabled = true;
                // Export is turned off when the user lacks the export privilege.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((short)Color_UserPriviledges.COLOR_WS_ITEM_MENTOR, (short)Color_UserPriviledges.COLOR_EXPORT))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // The window size is recorded each time the context menu opens.
                m_objWindowTitleSize = this.Size;

                // The module name is fixed here, so the LIBOR branches are the ones taken.
                string modulename = "LIBOR";
                m_ToolStripMenuItemPint.Enabled = true;
                m_ToolStripMenuItemPrintPreview.Enabled = true;
                if (modulename == "LIBOR")
                {
                    // In view type 2, charting stays available while market-watch export and field
                    // selection are disabled; other view types enable all three.
                    if (ViewType == 2)
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                        m_ToolStripMenuItemSelectField.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                        m_ToolStripMenuItemSelectField.Enabled = true;
                    }
                    m_ToolStripMenuItemView.Visible = true;
                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemView.Visible = false;
                }

                // Excel export is judged on the grid shown in the current view: the matrix grid in
                // view type 2, otherwise the main grid. It is disabled when that grid has no rows
                // or CUIFunctions.ExportToExcel is false.
                if (modulename == "LIBOR" && ViewType == 2)
                {
                    if (0 == m_dgvGridViewLiborMatrix.RowCount)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                else
                {
                    if (0 == m_dgvGridView.RowCount)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else if (CUIFunctions.ExportToExcel)
                    {
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, LogLevels.logERROR);
                return;
            }
        }        

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by the column's display position, not its data index; the
                // display-index handler below rebuilds the profile so these positions stay in
                // step. A null profile or a position outside the array throws and is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The profile is built into a new object and only swapped in after
                // FillColumnProfile returns, so an exception there leaves the previous profile in
                // place.
                CUIColumnInfo objCUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCUIColumnInfo);
                m_objColumnInfo = objCUIColumnInfo;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, LogLevels.logERROR);
                return;
            }
        }       

        /// <summary>
        /// Sets the window up: panel order, column and visual settings, refresh timer, default view
        /// when not loading a workspace, currency list, and menu check marks restored from the
        /// saved flags.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.m_PanelGridView.BringToFront();
                this.m_PanelMultipleGridView.SendToBack();
                this.Tag = m_strTitle;
                // The report date starts as the current date.
                m_strDate = m_strCurrentDate;
                // A column profile already present is taken as one supplied by a workspace;
                // otherwise the profile is read from the web UI settings stored under this form's
                // name.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // When the VisualSettings property is set, the workspace visual settings are
                // applied; otherwise settings are read from storage and also kept as the workspace
                // copy that the zoom and label handlers use.
                if (null != this.VisualSettings)
                {
                    CVisualSettingStructure objCVisualSettingStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objCVisualSettingStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                m_dgvGridView.Focus();

                // The single-grid panel is put in front again and the matrix grid hidden, so setup
                // always starts in the normal single-grid layout.
                m_PanelMultipleGridView.SendToBack();
                m_PanelGridView.BringToFront();
                this.m_dgvGridViewLiborMatrix.Visible = false;

                // The binding and refresh flags are set before StartRefreshTimer so the timer
                // starts from a known state.
                m_bIsBinded = true;
                m_bRefreshTimer = false;
                StartRefreshTimer();
                // Without a workspace load the window falls back to view type 1 (normal grid,
                // currency selector shown, matrix unchecked) and clears any filter criteria.
                if (!CheckWorkSpaceLoad)
                {
                    m_nViewType = 1;
                    m_ToolStripMenuItemViewNormal.Checked = true;
                    m_ToolStripMenuItemViewMatrix.Checked = false;
                    this.m_dgvGridView.Visible = true;
                    this.m_dgvGridViewLiborMatrix.Visible = false;

                    this.m_LabelCurrency.Visible = true;
                    this.m_ComboBoxCurrency.Visible = true;

                    ResetFilterCriteria();
                }

                if (1 == ViewType)
                {
                    this.m_LabelCurrency.Text = "Currency";
                    this.m_ComboBoxCurrency.Visible = true;
                }
                // The currency combo box is filled after the view is chosen, whichever branch ran.
                FillCurrencyComboBox();
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Passing the stored mode back through SetScrollBars applies it to the grids and
                // checks the matching menu item.
                SetScrollBars(ScrollBars);
                this.m_TxtBoxLabel.Text = this.m_strLabel;
                m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_MonthCalendarFromDate_DateChanged(object sender, DateRangeEventArgs e)
        {
        }

        private void m_DateTimePickerFrom_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Leaving a date control clears the flag that the to-date handler sets after it
                // resets the date boxes.
                m_bCheckValidateDate = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DateTimePickerFrom_MouseLeave()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        /// <summary>
        /// Shows a calendar for the to-date, then checks the picked date against a business-day
        /// limit from the from-date, weekends and the latest data date, and sends a new request.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                if (m_TPTextBoxToDate.Text != "")
                {
                    // Parsing uses the current culture; text that does not parse throws, is
                    // logged, and no calendar is shown.
                    DateTime objToDateInBox = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    // A new calendar seeded with the date in the box replaces any earlier one,
                    // which is disposed first.
                    if (null != m_objFrmCalenderTo)
                        m_objFrmCalenderTo.Dispose();
                    m_objFrmCalenderTo = new CFrmCalender(objToDateInBox);
                }

                // With an empty box, an existing calendar is reused as is; if there is none, a new
                // one is seeded from m_strLUT when that is non-empty, or left at its default.
                if (null != m_objFrmCalenderTo)
                {
                    this.m_objFrmCalenderTo.Focus();

                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    // ShowDialog is modal, so the code below runs only after the calendar closes.
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {
                    if (m_strLUT != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalenderTo = new CFrmCalender();
                    }
                    this.m_objFrmCalenderTo.Focus();

                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }


                // The calendar reports its result through these static flags and
                // CUIFunctions.CalenderDate; both flags must be set and a date present for the
                // pick to be used.
                if (frmUIBase.m_bCalenderDate && frmUIBase.m_bCalenderDateFrom)
                {
                    if (null != CUIFunctions.CalenderDate)
                    {
                        m_strSelectedToDate = CUIFunctions.CalenderDate;
                        m_bIsDateFirstCheck = true;
                        m_TPTextBoxToDate.Text = m_strSelectedToDate;
                        int nError = 0;
                        // Empty date boxes fall back to a fixed default date.
                        DateTime objFromDate = Convert.ToDateTime("01/01/1980");
                        DateTime objToDate = Convert.ToDateTime("01/01/1980");
                        if (m_TPTextBoxFromDate.Text != "")
                        {
                            objFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        }

                        if (m_TPTextBoxToDate.Text != "")
                        {
                            objToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                        }

                        DateTime objDate = objFromDate;
                        DateTime objUpperLimitDate = new DateTime();

                        // Steps forward 89 weekdays from the from-date: each pass adds a day, and
                        // a Saturday is moved to Monday by two more days, so every pass ends on a
                        // weekday. From a Monday, 85 passes land on the Monday 17 weeks (119 days)
                        // later and 4 more land on Friday, 123 days after the start.
                        for (int nCount = 0; nCount < 89; nCount++)
                        {
                            objDate = objDate.AddDays(1);
                            if (DayOfWeek.Saturday == objDate.DayOfWeek || DayOfWeek.Sunday == objDate.DayOfWeek)
                            {
                                objDate = objDate.AddDays(1);

                                if (DayOfWeek.Sunday == objDate.DayOfWeek)
                                {
                                    objDate = objDate.AddDays(1);
                                }
                            }
                        }

                        objUpperLimitDate = objDate;

                        // A limit that falls on a weekend is moved forward to Monday.
                        if (DayOfWeek.Saturday == objUpperLimitDate.DayOfWeek)
                        {
                            objUpperLimitDate = objUpperLimitDate.AddDays(2);
                        }
                        else if (DayOfWeek.Sunday == objUpperLimitDate.DayOfWeek)
                        {
                            objUpperLimitDate = objUpperLimitDate.AddDays(1);
                        }

                        // This warning does not stop the checks below.
                        if (objToDate > Convert.ToDateTime(m_strMaxDataDate))
                        {
                            CTopMostMessageBox.Show("Data Available Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // Past the limit and before the latest data date, both boxes are reset to
                        // the latest data date and the validation flag is set; at or after the
                        // latest data date, the range goes to ValidateDate instead.
                        if (objUpperLimitDate.Date < objToDate)
                        {
                            if (objToDate < Convert.ToDateTime(m_strMaxDataDate))
                            {
                                CTopMostMessageBox.Show("To Date can not exceed more than 90 days", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // "ddMMMyyy" prints the year with at least three digits, so a
                                // four-digit year appears in full.
                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                                m_bCheckValidateDate = true;
                            }
                            else
                            {
                                // A result of 0 from ValidateDate marks the grid as bound.
                                if (0 == ValidateDate(objFromDate, objToDate, ref nError))
                                {
                                    m_bIsBinded = true;

                                }
                            }
                        }
                        else if (objToDate.DayOfWeek == DayOfWeek.Saturday || objToDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            CTopMostMessageBox.Show("Selected Day Was Holiday,Please Select Another Day", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                            m_bCheckValidateDate = true;
                        }
                        else
                        {
                            if (0 == ValidateDate(objFromDate, objToDate, ref nError))
                            {
                                m_bIsBinded = true;

                            }
                        }
                        // The request is sent in every case of this branch, including after the
                        // boxes were reset, and is marked as coming from the refresh timer.
                        m_bIsReqByRefreshTimer = true;
                        FormAndProcessRequest();
                    }

                    // The static flags are cleared so a later calendar use does not see this pick
                    // again; they are cleared only when both were set.
                    frmUIBase.m_bCalenderDate = false;
                    frmUIBase.m_bCalenderDateFrom = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TPBtnFromDate_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_MouseLeave()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TPBtnToDate_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_MouseLeave()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TPBtnFromDate_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void m_TPBtnFromDate_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag mirrors the menu check so SetAttributes can restore the label's
                // visibility.
                if (m_ToolStripMenuItemLabel.Checked)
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The stored text is what SetAttributes puts back into the label box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which ends editing and fires LostFocus,
                // restoring the label colours.
                if (Keys.Return == e.KeyData)
                {
                    m_PanelBody.Focus();
                    return;
                }

                // The first key typed over the placeholder heading clears it; this check is exact,
                // while the mouse-down check trims the text first.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking on the placeholder selects it all so typing replaces it; the box then
                // switches to menu colours while it is being edited.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Editing colours are replaced by the label colours from the workspace visual
                // settings; if those settings are null the access throws and is logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_PanelFIMMDAControls_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse release on this panel brings the window in front of its siblings.
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelFIMMDAControls_MouseUp()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void m_PanelFootNotes_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse release on the footnotes panel brings the window in front as well.
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelFootNotes_MouseUp()", objException.Message, LogLevels.logERROR);
                return;
            }
        }

        private void CFrmDebtMoneyBenchMarkRates_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
