/*
 * Handles the strategy optimizer form's option inputs, context menu, drag-and-drop and keyboard
 * input, all built around the result grid m_PagingDataGridView. Option checkboxes switch their
 * input boxes on and off, and the duration combo resets the date range. Menu items export the grid
 * to market watch or Excel, float or dock the window, set scroll bars, pick columns, print, and
 * show or hide the label, header and title. Dropping an instrument checks its segment and then
 * raises m_EvntProcessStrategyOptimizerOnDragDrop. Most handlers run inside try/catch and send any
 * exception message to CErrorLog.WriteLog instead of letting it escape the UI event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_UI;

#region class FrmStrategyOptimizer
namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// Checking slippage enables both the slippage percentage and minimum slippage rate boxes;
        /// unchecking turns both off again.
        /// </summary>
        private void m_chkSlipPer_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkSlipPer.Checked)
            {
                m_txtSlipPer.Enabled = true;
                m_txtMinSlipRate.Enabled = true;
            }
            else
            {
                // Text is cleared before the boxes are disabled, so a disabled field never keeps
                // an old value that later reading code could pick up.
                m_txtSlipPer.Text = "";
                m_txtMinSlipRate.Text = "";
                m_txtSlipPer.Enabled = false;
                m_txtMinSlipRate.Enabled = false;
            }
        }
        /// <summary>
        /// Same enable/clear pattern as slippage, except the minimum profit label is greyed out
        /// along with its box so the pair always looks the same.
        /// </summary>
        private void m_chkTrailingStopLoss_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkTrailingStopLoss.Checked)
            {
                m_txtTrailingStopLoss.Enabled = true;
                m_txtMinProfit.Enabled = true;
                m_lblMinProfit.Enabled = true;
            }
            else
            {
                m_txtTrailingStopLoss.Text = "";
                m_txtMinProfit.Text = "";
                m_txtTrailingStopLoss.Enabled = false;
                m_txtMinProfit.Enabled = false;
                m_lblMinProfit.Enabled = false;
            }
        }
        /// <summary>
        /// A single box follows the same pattern: enabled when checked, emptied and disabled when
        /// unchecked.
        /// </summary>
        private void m_chkTargetProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkTargetProfit.Checked)
            {
                m_txtTargetProfit.Enabled = true;
            }
            else
            {
                m_txtTargetProfit.Text = "";
                m_txtTargetProfit.Enabled = false;
            }
        }
        /// <summary>
        /// The choice is made on the combo's Text, not its index; the minutes duration enables the
        /// minute box and sets a six-month range, while every other duration disables it and sets a
        /// one-year range.
        /// </summary>
        private void m_TPComboBoxDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxDuration.Text == MINUTES_STRING)
            {
                m_MinuteTextBox.Enabled = true;
                // From is always derived from the current To value, so To should hold the wanted
                // end date before the duration changes; for example, To in month 9 gives From in
                // month 3 of the same year here, or month 9 of the previous year below.
                m_FromDateTimePicker.Value = m_ToDateTimePicker.Value.AddMonths(-6);
            }
            else
            {
                m_MinuteTextBox.Enabled = false;
                m_FromDateTimePicker.Value = m_ToDateTimePicker.Value.AddYears(-1);
            }
        }
        private void m_chkLongSetting_CheckedChanged_1(object sender, EventArgs e)
        {
            if (m_chkLongSetting.Checked)
            {
            }
            else
            {
            }
            
        }
        private void m_chkShortSetting_CheckedChanged_1(object sender, EventArgs e)
        {
        }
        private void m_panelHeader_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// The no-activity box uses the same pattern: enabled when checked, cleared and disabled
        /// when unchecked.
        /// </summary>
        private void m_chkNoActivity_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkNoActivity.Checked)
            {
                m_txtNoActivity.Enabled = true;
            }
            else
            {
                m_txtNoActivity.Text = "";
                m_txtNoActivity.Enabled = false;
            }
        }

        #region m_ToolStripMenuItemExportToMarketWatch_Click
        /// <summary>
        /// Sends only the stored key m_strActualKeyInfo, not the grid rows, to market watch, and
        /// does so only when the grid shows at least one row.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!(m_PagingDataGridView.m_dgvGridView.Rows.Count > 0))
                {
                    return;
                }

                // Clearing first removes any keys left in the shared list, so the event carries
                // exactly this one key.
                m_objKeyArrayList.Clear();
                m_objKeyArrayList.Add(m_strActualKeyInfo);

                if (m_objKeyArrayList.Count != 0)
                {
                    // InsertMsgCode takes the list by ref, so it may change the list before
                    // fireEventExportToMarketWatch passes it on.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }

                // Emptying the list again afterwards leaves the shared list empty for its next
                // use.
                m_objKeyArrayList.Clear();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemExportToMarketWatch_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemExportExcel_Click
        /// <summary>
        /// Builds a four-line header text, copies the grid's data into a new DataSet and hands
        /// both, with the grid and this form, to the export routine under the sheet name "Strategy
        /// Optimizer".
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strTopInformation = "";
                // The minutes branch differs only in putting the filter period before the
                // duration: with period 5 the first line reads "title >> 5 <duration> >> From:
                // ..." instead of "title >> <duration> >> From: ...".
                if (m_strDurationString == MINUTES_STRING)
                {
                    // Each "\n" starts a new header line: title and date range, buy strategy with
                    // its condition, sell strategy with its condition, then both constants.
                    strTopInformation = m_strTitle + " >> " + m_stFilterCriteria.m_strPeriod + " " + m_strDurationString + " >> "+ "From: " + m_strFromDate + " >> " +
                    "To: " + m_strToDate + "\nBuy Strategy: " + m_strEnterLongStrategy + " >> Condition: " +   m_strConditionForWorkspace + "\nSell Strategy: " +  m_strExitLongStrategy + " >> Condition: " + 
                    m_strCondition2ForWorkspace + "\nConstant1: " + m_strConst1ForWorkspace + " >> Constant2: " + m_strConst2ForWorkspace;
                }
                else
                {
                    strTopInformation = m_strTitle + " >> " + m_strDurationString + " >> " + "From: " + m_strFromDate + " >> " +
                    "To: " + m_strToDate + "\nBuy Strategy: " + m_strEnterLongStrategy + " >> Condition: " + m_strConditionForWorkspace + "\nSell Strategy: " + m_strExitLongStrategy + " >> Condition: " +
                    m_strCondition2ForWorkspace + "\nConstant1: " + m_strConst1ForWorkspace + " >> Constant2: " + m_strConst2ForWorkspace;
                }

                System.Data.DataSet objDataSetForExport = new DataSet();
                // Copy gives the export its own table, and a DataTable can belong to only one
                // DataSet, so adding the grid's own table could throw if it were already in
                // another set.
                DataTable objDataTableForExport = m_PagingDataGridView.TPDataSource.Copy();
                objDataSetForExport.Tables.Add(objDataTableForExport);
                l_objExportToExcel_m_objEventGetCSVString(objDataSetForExport, m_PagingDataGridView.m_dgvGridView, this, "Strategy Optimizer", strTopInformation, "");
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "exportToExcelToolStripMenuItem_Click()", exp.Message, 1);
            }
        }
        #endregion

        #region m_ToolStripMenuItemFloat_Click
        /// <summary>
        /// Checking Float remembers the docked position, detaches the form from its MDI parent and
        /// calls FloatChildWindow(true); unchecking restores that position and calls
        /// FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The location must be saved before MdiParent is cleared, because the
                    // unchecked branch puts the form back at exactly this point.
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region SetScrollBars
        /// <summary>
        /// Applies one scroll bar setting to both the grid and the form, then makes the ScrollBars
        /// submenu show that setting as the only checked item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_PagingDataGridView.m_dgvGridView.ScrollBars = f_objScrollBar;

                // The foreach casts every drop-down entry to ToolStripMenuItem, so the submenu
                // must hold only menu items; any other entry throws, the exception is logged, and
                // the form's ScrollBars and the check marks are left unchanged.
                foreach (ToolStripMenuItem objScrollBarItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objScrollBarItem.Checked = false;
                }
                // Everything is unchecked first, so after the switch exactly one of the four items
                // is checked.
                this.ScrollBars = f_objScrollBar;
                {
                    switch (f_objScrollBar)
                    {
                        case ScrollBars.None:
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        case ScrollBars.Horizontal:
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        case ScrollBars.Vertical:
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        case ScrollBars.Both:
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "SetScrollBars()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarNone_Click
        /// <summary>
        /// Each of the four scroll bar menu handlers only forwards its ScrollBars value to
        /// SetScrollBars, which also updates the check marks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarNone_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarHorizontal_Click
        /// <summary>
        /// Forwards Horizontal, so the grid shows only a horizontal bar and that menu item becomes
        /// the checked one.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarVertical_Click
        /// <summary>
        /// Forwards Vertical, which SetScrollBars applies to the grid and the form and marks in the
        /// menu.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBarBoth_Click
        /// <summary>
        /// Forwards Both, turning on both bars and checking the matching menu item.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemScrollBarBoth_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemSelectFields_Click
        /// <summary>
        /// Saves the grid's current column layout into m_objColumnInfo, then opens the field picker
        /// modally with a default profile and that current layout.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_PagingDataGridView.m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                // The default profile is loaded by form name only when m_nFormType is 0; for any
                // other type the dialog gets an empty CUIColumnInfo as its default.
                if (this.m_nFormType == 0)
                {
                    ReturnDefaultProfile(ref objUIColumnInfo, this.Name);
                }

                m_objFrmUISelectFields = new CFrmUISelectFields(objUIColumnInfo, m_objColumnInfo);
                // The handler is attached to a new dialog each time, so it never piles up on one
                // shared instance.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the picker closes, so an apply event raised from the
                // picker runs before the dialog is disposed.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_MenuItemSelectFields_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_objFrmUISelectFields_m_eventApplySelectFields
        /// <summary>
        /// Stores the chosen columns, applies them to the grid, and then reloads the grid with the
        /// results sorted by net profit from highest to lowest when results exist.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);                

                // m_objDataSet only gates the reload, which needs at least one table; the rows
                // come from m_objCalculatedParameters, not from m_objDataSet.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    DataView tempDataView = m_objCalculatedParameters.DefaultView;
                    // The sort is set on the table's DefaultView, so it stays on that shared view,
                    // and ToTable builds a new table in sorted order for the grid.
                    tempDataView.Sort = "NetProfit/Loss Desc ";
                    m_PagingDataGridView.TPDataSource = tempDataView.ToTable();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, 3);
            }
        }
        #endregion

        #region m_BtnApply_Click
        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Apply reruns processing with the segment, instrument type, message type and key
                // stored from the last accepted instrument. Any exception is logged.
                BeginProcessing(this.m_nApplySegmentId, this.m_nApplyInstrumentType, this.m_nApplyMsgType, this.m_strApplyKey);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmStrategyOptimizer", "m_BtnApply_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_toolstrimMenuItemAlwaysOnTop_Click
        private void m_toolstrimMenuItemAlwaysOnTop_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region m_ToolStripMenuItemPrint_Click

        /// <summary>
        /// Uses the form's Tag text as both the second parameter and the report title, then prints
        /// the grid; a null Tag throws here, the exception is logged and nothing is printed.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strReportTitle = this.Tag.ToString();

                this.SetPrinterParameters(m_PagingDataGridView.m_dgvGridView, this.Tag.ToString(), strReportTitle);
                this.Print();

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemPint_Click()", exp.Message, 3);
            }
        }

        #endregion

        #region m_ToolStripMenuItemPrintPreview_Click
        /// <summary>
        /// Refresh repaints the form before the printer settings are applied and the preview opens;
        /// otherwise this follows the same steps as Print.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                string strReportTitle = this.Tag.ToString();

                this.SetPrinterParameters(m_PagingDataGridView.m_dgvGridView, this.Tag.ToString(), strReportTitle);
                this.PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region m_TxtBoxLabel_TextChanged
        /// <summary>
        /// m_strLabel follows every change to the label text, so it always matches what the box
        /// shows.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_strLabel = m_TextBoxLabel.Text;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_TextChanged()", exp.Message, 1);
            }
        }
        #endregion

        #region m_MenuItemLabel_CheckedChanged
        /// <summary>
        /// The label panel's visibility and m_bIsLabelVisible are set together from the item's
        /// Checked state so they stay in step.
        /// </summary>
        private void m_ToolStripMenuItemLabel_Click(object sender, System.EventArgs e)
        {            
            try
            {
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemLabel_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region m_MenuItemFloat_CheckedChanged
        /// <summary>
        /// Runs the same float-or-dock steps as the Click handler, driven by the item's Checked
        /// state.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemHeader_CheckedChanged
        /// <summary>
        /// Header panel visibility and m_bIsHeaderVisible are set together, the same way as for the
        /// label.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_panelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_panelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemHeader_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region m_ToolStripMenuItemTitle_CheckedChanged
        /// <summary>
        /// Shows the caption (taken from Tag) and control box when checked, or clears both when
        /// unchecked, and keeps m_bIsTitileVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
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
                // Setting m_objWindowTitleSize afterwards gives the form an explicit outer size in
                // both states.
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, 3);
            }
        }
        #endregion

        #region m_toolstrimMenuItemAlwaysOnTop_CheckedChanged
        /// <summary>
        /// Stores the state in m_bAlwaysOnTopStatusFlag and sets the filter tab index to 0 when
        /// checked or 1 when unchecked; when checked it also selects the first grid row.
        /// </summary>
        private void m_toolstrimMenuItemAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (m_toolstrimMenuItemAlwaysOnTop.Checked)
            {
                m_bAlwaysOnTopStatusFlag = true;
                m_stFilterCriteria.m_nTabIndex = 0;
                // Rows[0] is touched only when the grid has at least one row and one column, so an
                // empty result grid is skipped without an exception.
                if (m_PagingDataGridView.m_dgvGridView.Rows.Count > 0 && m_PagingDataGridView.m_dgvGridView.Columns.Count > 0)
                {
                    m_PagingDataGridView.m_dgvGridView.Rows[0].Selected = true;
                }
            }
            else
            {
                m_bAlwaysOnTopStatusFlag = false;
                m_stFilterCriteria.m_nTabIndex = 1;
            }
        }
        #endregion

        #region FrmStrategyOptimizer_DragDrop
        /// <summary>
        /// Reads the first item from the shared drag data: its Name is a '|'-separated key starting
        /// with segment id and instrument type, and its Tag is "msgType:token". For example, Name
        /// "1|2|..." and Tag "7:12345" give segment 1, instrument type 2, message type 7 and token
        /// 12345.
        /// </summary>
        private void FrmStrategyOptimizer_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string strActualKeyInfo = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;

                // The shared handle is reset before the key is checked, so it is cleared even when
                // the drop ends early.
                CListViewControl.m_objHandle = (IntPtr)0;

                if (strActualKeyInfo == null || strActualKeyInfo == "")
                {
                    return;
                }

                int nToken = 0;
                string strContent = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();

                string[] strKeyArray;
                int nSegmentID, nInstrumentType, nMsgType;
                bool bIsFuture = false;
                string strName;

                char[] splitter = { '|' };
                strKeyArray = strActualKeyInfo.Split(splitter);

                string[] strNameArray = strContent.Split(':');
                // Convert.ToInt32 throws on a non-numeric part; the exception is logged and no
                // processing event is raised.
                nMsgType = Convert.ToInt32(strNameArray[0].ToString());

                nSegmentID = Convert.ToInt32(strKeyArray[0].ToString());
                nInstrumentType = Convert.ToInt32(strKeyArray[1].ToString());

                // CheckSegmentIDForOptimizer sets bIsFuture by ref, and when it comes back true
                // the drop is ignored.
                CheckSegmentIDForOptimizer(nSegmentID, nInstrumentType, nMsgType, ref bIsFuture);

                if (bIsFuture)
                    return;

                // GetData returns the dropped data in string format, and the code expects at least
                // four ';'-separated fields; null data or fewer fields throw, are logged, and stop
                // the drop before the event.
                strName = (string)e.Data.GetData(typeof(string).ToString());

                string strTradingSymbol = strName.Split(';')[3];

                // A Tag without ':' keeps the token at 0, while the message type is still parsed
                // from the whole Tag.
                if (strContent.ToString().Contains(':'.ToString()))
                {
                    nToken = Convert.ToInt32(strContent.ToString().Split(':')[1].ToString());
                }
                // The event is raised only when a subscriber exists, then the form is brought to
                // the front.
                if (m_EvntProcessStrategyOptimizerOnDragDrop != null)
                    m_EvntProcessStrategyOptimizerOnDragDrop(this, strActualKeyInfo, nToken);
                this.BringToFront();

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmTimeSales_DragDrop()", exp.Message, 3);
            }
        }
        #endregion
        #region m_ButtonLinkUnlink_Click
        /// <summary>
        /// Flips IsLink and calls AttachLinkEvent or AttachUnLinkEvent; the button image and
        /// tooltip then show the action the next click will take.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, System.EventArgs e)
        {
            if (!IsLink)
            {
                IsLink = true;
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
            }
            else if (IsLink)
            {
                IsLink = false;
                AttachUnLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
            }
        }
        #endregion
        #region m_PagingDataGridView_DragDrop
        /// <summary>
        /// Drops on the grid go to the form's drop handler, so both targets behave the same.
        /// </summary>
        private void m_PagingDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                FrmStrategyOptimizer_DragDrop(sender, e);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", exp.Message, 3);
            }
        }
        #endregion
        #region m_PagingDataGridView_DragEnter
        /// <summary>
        /// Setting an effect other than None is what lets the grid receive the DragDrop event; with
        /// None the drop would never be delivered.
        /// </summary>
        private void m_PagingDataGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion
        #region m_TextBoxLabel_MouseDown
        /// <summary>
        /// When the box still holds the placeholder heading (compared after trimming), the whole
        /// text is selected so typing replaces it; while editing, the box uses the menu system
        /// colours.
        /// </summary>
        private void m_TextBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TextBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TextBoxLabel.SelectAll();
                m_TextBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TextBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_MouseDown()", exp.Message, 1);
            }
        }
        #endregion
        #region m_TxtBoxLabel_KeyDown
        /// <summary>
        /// Return moves focus to m_panelBody to end editing, which brings back the workspace
        /// colours through LostFocus.
        /// </summary>
        private void m_TextBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    m_panelBody.Focus();
                    return;
                }
                // Any other key clears the untrimmed placeholder before the key is applied, so the
                // first typed character starts a fresh heading.
                if (m_TextBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TextBoxLabel.Text = "";
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_KeyDown()", exp.Message, 1);
            }            
        }
        #endregion
        #region m_TxtBoxLabel_LostFocus
        /// <summary>
        /// Puts back the label colours from the workspace visual settings that MouseDown replaced.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                m_TextBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TextBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TxtBoxLabel_LostFocus()", exp.Message, 1);
            }
        }
        #endregion

        /// <summary>
        /// Ctrl with the numpad or main-keyboard plus key zooms in, Ctrl with either minus key
        /// zooms out, and all other keys are ignored.
        /// </summary>
        private void FrmStrategyOptimizer_KeyDown(object sender, KeyEventArgs e)
        {
            if (((e.Control) && (e.KeyCode == Keys.Add)) || ((e.Control) && (e.KeyCode == Keys.Oemplus)))
            {
                m_BtnZoomIn_Click(sender, e);
            }
            else if (((e.Control) && (e.KeyCode == Keys.Subtract)) || ((e.Control) && (e.KeyCode == Keys.OemMinus)))
            {
                m_BtnZoomOut_Click(sender, e);
            }
        }

        /// <summary>
        /// When constant 1 is a STDDEV type, the step may have one decimal place: once the text
        /// holds a point followed by a digit, a digit or point typed after the point is rejected.
        /// For example, "1.5" with the caret at the end rejects '2', but with the caret at the
        /// start '3' is accepted, giving "31.5".
        /// </summary>
        private void m_txtStepsEnLngC1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_Const1ComboBox.Text.StartsWith("STDDEV"))
                {
                    if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (e.KeyChar == '.'))
                    {
                        // The regex checks the text as it was before this key, and Backspace is
                        // always let through so the decimals can be deleted.
                        if (System.Text.RegularExpressions.Regex.IsMatch(m_txtStepsEnLngC1.Text, @"\.\d") && e.KeyChar != (char)Keys.Back)
                        {
                            if (m_txtStepsEnLngC1.Text.IndexOf('.') < ((TextBoxBase)(m_txtStepsEnLngC1)).SelectionStart)
                                e.Handled = true;
                        }
                    }
                }
                else
                {
                    // For every other constant type the step must be a whole number, so '.' is
                    // blocked.
                    if (e.KeyChar.Equals('.'))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmStrategyOptimizer", "m_txtStepsEnLngC1_KeyPress()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Same one-decimal rule as constant 1, but it applies when constant 2 starts with STDDEV
        /// or SUPERTREND_MULTIPLIER.
        /// </summary>
        private void m_txtStepsEnLngC2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_Const2ComboBox.Text.StartsWith("STDDEV") || m_Const2ComboBox.Text.StartsWith("SUPERTREND_MULTIPLIER"))
                {
                    if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (e.KeyChar == '.'))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(m_txtStepsEnLngC2.Text, @"\.\d") && e.KeyChar != (char)Keys.Back)
                        {
                            if (m_txtStepsEnLngC2.Text.IndexOf('.') < ((TextBoxBase)(m_txtStepsEnLngC2)).SelectionStart)
                                e.Handled = true;
                        }
                    }
                }
                else
                {
                    if (e.KeyChar.Equals('.'))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("FrmStrategyOptimizer", "m_txtStepsEnLngC2_KeyPress()", ex.Message, 1);
            }
        }
    }
}
#endregion
