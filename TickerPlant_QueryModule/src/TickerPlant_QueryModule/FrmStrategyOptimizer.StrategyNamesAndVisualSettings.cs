/*
 * Fills the four strategy combo boxes from the files in the strategy folder, and on a workspace
 * load restores the saved long, short, constant and risk settings into the form's controls before
 * starting processing for the saved instrument key. Two clear helpers reset the combo boxes and
 * the risk-setting strings that the restore step checks against an empty string.
 * CallBackOnMainThread shows the front panel on the UI thread, records the duration, starts candle
 * forming when data is present and sets the form title from the instrument name. The rest applies
 * grid and label visual settings through a modal dialog and sorts the results grid by header
 * clicks.
 */
#region References
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection; 
using System.Diagnostics;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_TPContributors;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE; 
using TickerPlant_NCDEX;
#endregion

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer
    {
        #region Public Methods.
        /// <summary>
        /// Reads Strategy File name from folder
        /// </summary>
        public void ReadStrategyNames()
        {
            // Any exception in listing files or restoring the workspace is logged at the catch
            // below and not rethrown, so the steps after the failing one are skipped.
            try
            {
                string[] l_FileName;
                string l_strStrategyFileName = ""; 
                // Lists are cleared only in builder mode; otherwise the names found below are
                // appended to whatever entries the combo boxes already hold.
                if (m_bIsBuilder)
                {
                    ClearComboBoxItems();
                }
                // Lists every file in the strategy folder; each name minus the folder prefix and
                // ".dat" becomes one entry in all four strategy combo boxes, so the four lists
                // always hold the same names in the same order.
                // listed as the builder writes them, m_strFolderPath + @"\" + name (where "\" is no separator the files
                // stand beside the folder, not in it)
                l_FileName = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(m_strFolderPath), System.IO.Path.GetFileName(m_strFolderPath) + @"\*");
                // Each full path has the folder prefix and ".dat" removed to get the display name,
                // e.g. a file named "MyStrat.dat" becomes "MyStrat".
                foreach (string l_strFileName in l_FileName)
                {
                    l_strStrategyFileName = l_strFileName.Replace(m_strFolderPath + @"\", "");
                    l_strStrategyFileName = l_strStrategyFileName.Replace(".dat", "");
                    // The report file shares the folder with the strategies but is not a strategy,
                    // so it is kept out of the lists.
                    if (l_strStrategyFileName != "Strategy_Report")
                    {
                        this.m_StrategyEnterComboBox.Items.Add(l_strStrategyFileName);
                        this.m_LongExitComboBox.Items.Add(l_strStrategyFileName);
                        this.m_ShortEnterComboBox.Items.Add(l_strStrategyFileName);
                        this.m_ShortExitComboBox.Items.Add(l_strStrategyFileName); 
                    }
                }

                // The saved workspace is restored only while this flag is set; it is cleared near
                // the end, so the restore runs once per load.
                if (this.CheckWorkSpaceLoad)
                {
                    // The long checkbox is set both ways, but the short checkbox below is only
                    // ever turned on and otherwise keeps its current state.
                    if (m_bIsLong)
                    {
                        this.m_chkLongSetting.Checked = true;
                    }
                    else
                    {
                        this.m_chkLongSetting.Checked = false;
                    }
                    if (m_bIsShort)
                    {
                        this.m_chkShortSetting.Checked = true;
                    }
                    if (m_strStrategyEnterLong != "")
                    {
                        // A saved strategy name that no longer matches a file is ignored, leaving
                        // the combo box unselected.
                        if (this.m_StrategyEnterComboBox.Items.IndexOf(m_strStrategyEnterLong) != -1)
                        {
                            this.m_StrategyEnterComboBox.SelectedIndex = this.m_StrategyEnterComboBox.Items.IndexOf(m_strStrategyEnterLong);
                            // IndexOf returns -1 when the saved condition is not in the list, and
                            // a SelectedIndex of -1 leaves the parameter combo box with no
                            // selection.
                            this.m_ParameterEnterComboBox.SelectedIndex = this.m_ParameterEnterComboBox.Items.IndexOf(m_strConditionForWorkspace);
                        }
                    }
                    if (m_strStrategyExitLong != "")
                    {
                        if (this.m_LongExitComboBox.Items.IndexOf(m_strStrategyExitLong) != -1)
                        {
                            this.m_LongExitComboBox.SelectedIndex = this.m_LongExitComboBox.Items.IndexOf(m_strStrategyExitLong);
                            this.m_ParameterExitComboBox.SelectedIndex = this.m_ParameterExitComboBox.Items.IndexOf(m_strCondition2ForWorkspace);
                        }
                    }

                    // Need to set value for Const 1 : Enter Long C1 Min
                    if (m_strConst1ForWorkspace != "")
                    {
                        // The min, max and steps boxes are filled only when the saved constant is
                        // found, so a missing constant leaves them as they were.
                        if (this.m_Const1ComboBox.Items.IndexOf(m_strConst1ForWorkspace) != -1)
                        {
                            this.m_Const1ComboBox.SelectedIndex = this.m_Const1ComboBox.Items.IndexOf(m_strConst1ForWorkspace);
                            this.m_txtMinEnLngC1.Text = m_strConst1Min;
                            this.m_txtMaxEnLngC1.Text = m_strConst1Max;
                            this.m_txtStepsEnLngC1.Text = m_strConst1Steps;
                        }
                    }

                    //  Need to set value for Const 2: Enter Long C2 Max
                    if (m_strConst2ForWorkspace != "")
                    {
                        if (this.m_Const2ComboBox.Items.IndexOf(m_strConst2ForWorkspace) != -1)
                        {
                            this.m_Const2ComboBox.SelectedIndex = this.m_Const2ComboBox.Items.IndexOf(m_strConst2ForWorkspace);
                            this.m_txtMinEnLngC2.Text = m_strConst2Min;
                            this.m_txtMaxEnLngC2.Text = m_strConst2Max;
                            this.m_txtStepsEnLngC2.Text = m_strConst2Steps;
                        }
                    }

                    // Each risk setting is treated as switched on when its saved string is
                    // non-empty; ClearComboBoxParameters resets these strings to "" so a cleared
                    // setting leaves its checkbox untouched here.
                    if (m_strSlipPercent != "")
                    {
                        m_chkSlipPer.Checked = true;
                        m_txtSlipPer.Text = m_strSlipPercent;
                        m_txtMinSlipRate.Text = m_strMinSlipRate;
                    }

                    if (m_strTargetProfitPercent != "")
                    {
                        m_chkTargetProfit.Checked = true;
                        this.m_txtTargetProfit.Text = m_strTargetProfitPercent;
                    }

                    if (m_strStopLossPercent != "")
                    {
                        this.m_chkStopLoss.Checked = true;
                        m_txtStopLoss.Text = m_strStopLossPercent;
                        // Trailing stop loss values are restored only inside the stop loss branch,
                        // so they are not restored unless a stop loss percent was saved.
                        if (m_bIsTraillingStopLossChecked)
                        {
                            m_chkTrailingStopLoss.Checked = true;
                            m_txtTrailingStopLoss.Text = m_strTrailingStopLossPercent;
                            m_txtMinProfit.Text = m_strMinProfitPercent;
                        }
                    }

                    if (m_strNoActivityBar != "")
                    {
                        m_chkNoActivity.Checked = true;
                        m_txtNoActivity.Text = m_strNoActivityBar;
                    }

                    // Descr is parsed by ':' and '|' after each '#' becomes '|'; e.g.
                    // "3#1#ABC:x:7" gives key "3|1|ABC", message type 7 from the third ':' field,
                    // segment 3 and instrument type 1.
                    if (Descr != "")
                    {
                        m_strActualKeyInfo = Descr.Replace('#', '|');
                        m_strActualKeyInfo = m_strActualKeyInfo.Split(':')[0].ToString();
                        this.m_nMsgType = Convert.ToInt32(Descr.Split(':')[2]);
                        // With "@@" in the key, the segment id is the first '|' field after the
                        // "@@"; the instrument type below is still the second '|' field of the
                        // whole key.
                        if (m_strActualKeyInfo.Contains("@@"))
                        {

                            this.m_nSegmentId = Convert.ToInt32(m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1].Split('|')[0]);

                        }
                        else
                        {
                            this.m_nSegmentId = Convert.ToInt32(m_strActualKeyInfo.Split('|')[0]);
                        }
                        this.m_nInstrumentType = Convert.ToInt32(m_strActualKeyInfo.Split('|')[1]);
                    }
                    // The saved dates are seconds counted from 1 January 1980, converted here to
                    // DateTime values for the two pickers.
                    m_nFromDate = Convert.ToDouble(m_strFromDate);
                    DateTime l_objFromDateTime = Convert.ToDateTime("1/1/1980").AddSeconds(m_nFromDate);
                    // The larger of the two constants' max values raises m_nMaxPeriod if it
                    // exceeds it; e.g. C1 max 50, C2 max 200, period 100 gives 200, while C1 max
                    // 150, C2 max 120 gives 150. Empty max text boxes make Convert.ToInt32 throw,
                    // which ends the restore at the catch.
                    if (Convert.ToInt32(m_txtMaxEnLngC2.Text) > Convert.ToInt32(m_txtMaxEnLngC1.Text) && Convert.ToInt32(m_txtMaxEnLngC2.Text) > m_nMaxPeriod)
                    {
                        m_nMaxPeriod = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                    }
                    else if(Convert.ToInt32(m_txtMaxEnLngC1.Text) > m_nMaxPeriod)
                    {
                        m_nMaxPeriod = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                    }
                    // The from date is moved forward by the max period scaled per duration; e.g. a
                    // max period of 20 on daily data adds 60 days and on monthly data adds 640
                    // days. An unmatched duration text leaves the date unchanged.
                    switch (m_TPComboBoxDuration.Text)
                    {
                        case MINUTES_STRING:
                            l_objFromDateTime = l_objFromDateTime.AddDays(m_nMaxPeriod);
                            break;
                        case DAILY_STRING:
                            l_objFromDateTime = l_objFromDateTime.AddDays(3 * m_nMaxPeriod); //As per saturday and sunday
                            break;
                        case WEEKLY_STRING:
                            l_objFromDateTime = l_objFromDateTime.AddDays(m_nMaxPeriod*8); // As per saturday and sunday
                            break;
                        case MONTHLY_STRING:
                            l_objFromDateTime = l_objFromDateTime.AddDays(m_nMaxPeriod*32); // As per saturday and sunday
                            break;
                    }
                    m_FromDateTimePicker.Value = l_objFromDateTime;
                    m_nToDate = Convert.ToInt32(m_strToDate);
                    DateTime l_objToDateTime = Convert.ToDateTime("1/1/1980").AddSeconds(m_nToDate);
                    m_ToDateTimePicker.Value = l_objToDateTime;
                    // Clearing the flag before BeginProcessing keeps a second call of this method
                    // from restoring the workspace again.
                    CheckWorkSpaceLoad = false;
                    // Processing starts with the segment, instrument type and message type parsed
                    // from Descr; when Descr is empty these fields keep their previous values.
                    BeginProcessing(this.m_nSegmentId, this.m_nInstrumentType, this.m_nMsgType, this.m_strActualKeyInfo);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the form name and method name; the caller sees no
                // exception.
                CErrorLog.WriteLog(m_strFormName, "ReadStrategyNames ", ex.Message, 47);
            }
        }

        /// <summary>
        /// This Function is use to Clear ComboBoxItems.
        /// </summary>
        private void ClearComboBoxItems()
        {
            // Resets all strategy selections together so the combo boxes, text boxes and cached
            // strategy strings stay in step before the lists are refilled.
            try
            {
                m_StrategyEnterComboBox.Items.Clear();
                m_LongExitComboBox.Items.Clear();
                m_ShortEnterComboBox.Items.Clear();
                m_ShortExitComboBox.Items.Clear();
                m_ParameterEnterComboBox.Items.Clear();
                m_ParameterExitComboBox.Items.Clear();
                m_Const1ComboBox.Items.Clear();
                m_Const2ComboBox.Items.Clear();
                m_txtMinEnLngC1.Text = "";
                m_txtMinEnLngC2.Text = "";
                m_txtMaxEnLngC1.Text = "";
                m_txtMaxEnLngC2.Text = "";
                m_txtStepsEnLngC1.Text = "";
                m_txtStepsEnLngC2.Text = "";
                m_strStrategyEnterLong = "";
                m_strStrategyExitLong = "";
                m_strCondition = "";
                m_strCondition2 = "";
                m_strConst1 = "";
                m_strConst2 = "";
                // The constant-to-condition mapping is emptied along with the constant combo boxes
                // it relates to.
                m_objConstantCondMapping.Clear();
                if (m_objCalculatedParameters != null)
                {
                    m_objCalculatedParameters.Clear();
                }
                // The grid is rebound to the emptied results table, or to null when no table
                // exists yet.
                m_PagingDataGridView.TPDataSource = m_objCalculatedParameters;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ClearComboBoxItems()", "Message :- " + ex.Message + " Stacktrace :- " + ex.StackTrace + "", 47);
            }
        }
        /// <summary>
        /// This Function is use to Clear ComboBoxParameters.
        /// </summary>
        private void ClearComboBoxParameters()
        {
            // Resets the saved risk settings to empty so the workspace restore in
            // ReadStrategyNames skips them.
            m_strSlipPercent = "";
            m_strMinSlipRate = "";
            m_strTargetProfitPercent = "";
            m_strStopLossPercent = "";
            m_bIsTraillingStopLossChecked = false;
            m_strTrailingStopLossPercent = "";
            m_strMinProfitPercent = "";
            m_strNoActivityBar = "";
            // The filter period is cleared along with the risk settings.
            m_stFilterCriteria.m_strPeriod = "";
        }

        /// <summary>
        /// This Function is use to CallBackOnMainThread.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            MethodInvoker l_objSetFormLoad = null;
            try
            {
                if (l_objSetFormLoad == null)
                {
                    // The delegate enables, shows and raises the front panel; it touches controls,
                    // so it must run on the UI thread.
                    l_objSetFormLoad = new MethodInvoker(() =>
                    {
                        m_PanelFront.Enabled = true;
                        m_PanelFront.Visible = true;
                        m_PanelFront.BringToFront();
                    });
                }
                // Invoke runs the delegate on the thread that owns the form's handle and waits for
                // it, so the panel is visible before the work below.
                Invoke(l_objSetFormLoad);
                // Only the four known duration strings are copied; any other combo box text leaves
                // m_strDurationString at its previous value.
                switch (m_TPComboBoxDuration.Text)
                {
                    case DAILY_STRING:
                        m_strDurationString = DAILY_STRING;
                        break;
                    case WEEKLY_STRING:
                        m_strDurationString = WEEKLY_STRING;
                        break;
                    case MONTHLY_STRING:
                        m_strDurationString = MONTHLY_STRING;
                        break;
                    case MINUTES_STRING:
                        m_strDurationString = MINUTES_STRING;
                        break;
                }
                m_nDurationValue = l_nMinute;
                // Candle forming starts only when the data set holds at least one table;
                // BeginInvoke runs m_objDel asynchronously, passes the delegate itself as the
                // async state and calls FormCandleCallback when it completes.
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_objDel.BeginInvoke(new AsyncCallback(FormCandleCallback), m_objDel);
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 47);

            }
            finally
            {
                // The finally block sets the title even when the steps above throw.
                string l_strActualKeyInfo = m_strActualKeyInfo;
                if (m_strActualKeyInfo != "")
                {
                    // The "@@" prefix is dropped from the key, then "@@" and the message type are
                    // appended before the name lookup through m_objEventGetChartTitle.
                    if (m_strActualKeyInfo.Contains("@@".ToString()))
                    {
                        // Only the text after the first "@@" is kept.
                        l_strActualKeyInfo = m_strActualKeyInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    if (m_objEventGetChartTitle != null)
                    {
                        string l_strKeyInfo = l_strActualKeyInfo + "@@" + m_nMsgType;
                        string p_strInstrumentName = "";
                        // The handler fills the instrument name through the ref argument; it stays
                        // "" if the handler leaves it unchanged.
                        m_objEventGetChartTitle(l_strKeyInfo, ref p_strInstrumentName);
                        string l_strTitle = m_strFormTitle + " : " + p_strInstrumentName;
                        m_strTitle = l_strTitle;
                        // The window text changes only when titles are visible, but Tag and
                        // m_strTitle always receive the new title.
                        if (IsTitleVisible)
                        {
                            this.Text = l_strTitle;
                        }
                        Tag = l_strTitle;
                    }
                }
            }
        }



        /// <summary>
        /// This Function use to Hide show label panel with visible Property of panel.
        /// </summary>
        /// <param name="sender">This is the object of the class on which action has been performed.</param>
        /// <param name="e">This is the Event Argument.</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The label panel's visibility and m_bIsLabelVisible are set together, so the flag
                // always mirrors the menu item's checked state.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 47);
            }

        }

        /// <summary>
        /// It will Show VisualSettingsForm.
        /// </summary>
        /// <param name="sender">Object instance</param>
        /// <param name="e">NotUsed</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is opened only once the results grid exists, because
                // FillSettingStructure reads its styles.
                if (m_PagingDataGridView.m_dgvGridView != null)
                {
                    // A new dialog is built on each click, seeded with the current grid and label
                    // styles and wired to apply new settings through
                    // m_objVisualSettings_SetNewVisualSettings.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    ((Form)m_objVisualSettings).Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    ((Form)m_objVisualSettings).TopMost = true;
                    ((Form)m_objVisualSettings).ShowDialog();
                    // ShowDialog blocks until the dialog closes, so it is disposed only after the
                    // settings have been applied or cancelled.
                    m_objVisualSettings.Dispose();
                    ((Form)m_objVisualSettings).Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 47);
            }
        }

        /// <summary>
        /// It will Fill the Setting Structure.
        /// </summary>
        /// <returns>Returns The Filled Setting Structure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Copies the grid's row, header and font styles and the label's colours and font into
            // a new structure; if a read throws, the partly filled structure is still returned.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_PagingDataGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_PagingDataGridView.m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_PagingDataGridView.m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_PagingDataGridView.m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_PagingDataGridView.m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stLblBackColor = this.m_TextBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = this.m_TextBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = this.m_TextBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = this.m_TextBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = this.m_TextBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 47);
            }
            return l_objVisualSettings;
        }

        /// <summary>
        /// This Function Sorts the ColumnWise Values into Ascending or Desscending Order.
        /// </summary>
        /// <param name="sender">This is the object of the class on which action has been performed.</param>
        /// <param name="e">This is the Event Argument.</param>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with a RowIndex of -1, which is the only case SortByColumnClick
            // acts on.
            SortByColumnClick(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// This Function sort the column on column click.
        /// </summary>
        /// <param name="f_nColumnIndex">Column Index.</param>
        /// <param name="f_nRowIndex">Row Index.</param>
        private void SortByColumnClick(int f_nColumnIndex, int f_nRowIndex)
        {
            string l_strSortColumn = "";
            try
            {
                // Only header cells sort; clicks on data cells and the row header column are
                // ignored.
                if (f_nColumnIndex > -1 && f_nRowIndex == -1)
                {
                    if (m_objCalculatedParameters != null)
                    {
                        // Sorting works on the table's default view, so the table's own row order
                        // is left unchanged.
                        m_objDataView = m_objCalculatedParameters.DefaultView;
                    }
                    else
                        return;
                    // Clicking a different column resets the count, so the first click on any
                    // column sorts ascending.
                    if (m_strSortColName != m_PagingDataGridView.m_dgvGridView.Columns[f_nColumnIndex].Name)
                    {
                        m_nClickCount = 0;
                    }
                    m_strSortColName = m_PagingDataGridView.m_dgvGridView.Columns[f_nColumnIndex].Name;
                    // Odd counts sort ascending and even counts descending; e.g. two clicks on
                    // TotalProfit give ASC then DESC, and a following click on Buy gives ASC.
                    m_nClickCount++;
                    switch (m_PagingDataGridView.m_dgvGridView.Columns[f_nColumnIndex].Name)
                    {

                        case "Buy":
                            // Programmatic sort mode lets the code set the header's sort glyph
                            // while the grid itself does not sort on the click.
                            m_PagingDataGridView.m_dgvGridView.Columns["Buy"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "Buy";
                            break;
                        case "Sell":
                            m_PagingDataGridView.m_dgvGridView.Columns["Sell"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "Sell";
                            break;
                        case "TotalTrades":
                            m_PagingDataGridView.m_dgvGridView.Columns["TotalTrades"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "TotalTrades";
                            break;
                        case "ProfitableTrades":
                            m_PagingDataGridView.m_dgvGridView.Columns["ProfitableTrades"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "ProfitableTrades";
                            break;
                        case "EvenTrades":
                            m_PagingDataGridView.m_dgvGridView.Columns["EvenTrades"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "EvenTrades";
                            break;
                        case "LossTrades":
                            m_PagingDataGridView.m_dgvGridView.Columns["LossTrades"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "LossTrades";
                            break;
                        case "TotalProfit":
                            m_PagingDataGridView.m_dgvGridView.Columns["TotalProfit"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "TotalProfit";
                            break;
                        case "TotalLoss":
                            m_PagingDataGridView.m_dgvGridView.Columns["TotalLoss"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "TotalLoss";
                            break;
                        case "LargestProfit":
                            m_PagingDataGridView.m_dgvGridView.Columns["LargestProfit"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "LargestProfit";
                            break;
                        case "LargestLoss":
                            m_PagingDataGridView.m_dgvGridView.Columns["LargestLoss"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "LargestLoss";
                            break;
                        case "NetProfit/Loss":
                            m_PagingDataGridView.m_dgvGridView.Columns["NetProfit/Loss"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "NetProfit/Loss";
                            break;
                        case "% Net Profit/Loss":
                            m_PagingDataGridView.m_dgvGridView.Columns["% Net Profit/Loss"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "% Net Profit/Loss";
                            break;
                        case "Type":
                            m_PagingDataGridView.m_dgvGridView.Columns["Type"].SortMode = DataGridViewColumnSortMode.Programmatic;
                            l_strSortColumn = "Type";
                            break;
                    }
                    if (m_nClickCount % 2 != 0)
                    {
                        m_objDataView.Sort = l_strSortColumn + " ASC";
                        // ToTable copies the sorted rows into a new table, which becomes the
                        // grid's data source.
                        m_PagingDataGridView.TPDataSource = m_objDataView.ToTable();
                        m_PagingDataGridView.m_dgvGridView.Columns[f_nColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        m_objDataView.Sort = l_strSortColumn + " DESC";
                        m_PagingDataGridView.TPDataSource = m_objDataView.ToTable();
                        m_PagingDataGridView.m_dgvGridView.Columns[f_nColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PagingDataGridView.m_dgvGridView_CellClick()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This Function is use to set filled settings structure for ControlPanel and DataGridviewRow
        /// </summary>
        /// <param name="f_objVisualSettings">VisualSettings structure</param>
        /// <param name="f_bSave">SaveFlag.</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Even rows, alternating rows and the grid background take the chosen colours;
                // both row styles share one fore colour.
                m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_PagingDataGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_PagingDataGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_PagingDataGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_PagingDataGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_PagingDataGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The same font name, size and style build three separate Font objects, for the
                // grid, its default cells and its column headers.
                Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_PagingDataGridView.m_dgvGridView.Font = l_objFont;
                m_PagingDataGridView.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TextBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label panel is resized to the label text box's height, which can change with
                // its new font.
                this.m_PanelLabel.Height = m_TextBoxLabel.Height;
                // The applied settings are kept so they can be saved with the workspace.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from this handler, which ends the ShowDialog call in
                // m_ToolStripMenuItemVisualSettings_Click.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // Settings are written to XML under the form's Name only when the save flag is
                    // set; otherwise they last only for this session.
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 47);
            }
        }

        private void m_StrategyEnterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of entry strategy refreshes the strategy name and condition through
            // GetEnterLongStategyNameAndCondition with the argument 2.
            GetEnterLongStategyNameAndCondition(2); 
        }
        #endregion
    }
}
