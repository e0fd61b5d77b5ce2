/*
 * Binds the LIBOR report grid, refreshes it on a timer, exports grids as tab-separated text and
 * applies look-and-feel settings. Rows come from the first table of m_objDataSet and the last
 * message timestamp from the second table. The flag m_bIsBinded controls rebinding: the refresh
 * timer tick and an unbound grid set it, and BindGridView clears it after one full bind. The
 * refresh timer stops itself on each tick and then calls FormAndProcessRequest. Visual settings
 * are read from the main grid and label to fill the dialog, and SetVisualSetting applies a chosen
 * set to all four grids and the label.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using FennoRel;
using System.Data.SqlTypes;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {
        /// <summary>
        /// Checking last message time stamp with our nupdatetimestamp time
        /// In historical data case we are setting it to default for which this function is not called.
        /// In case we are getting last update data we are setting dates to that value.
        /// </summary>
        private void GetLastMsgTimeStamp()
        {
            // Every guard below must pass or the method changes nothing: the dataset needs a
            // second table with at least one row and an nMsgTimeStamp column. The timestamp is
            // reformatted as two-digit day, abbreviated month and four-digit year, then
            // upper-cased, with the month name taken from the current culture.
            try
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                // An empty timestamp does not clear m_strDate, so the value from
                                // an earlier call is still copied into the history or daily fields
                                // below.
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    m_strDate = "";
                                    m_strDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("ddMMMyyyy").ToUpper();
                                }
                                // A historical request only records the history date. A live
                                // request records both the daily date and m_strLUT, so the two
                                // stay equal after a live call.
                                if (m_bIsHistoricalData == true)
                                {
                                    m_strLUTHistory = m_strDate;
                                }
                                else
                                {
                                    m_strLUTDaily = m_strDate;
                                    m_strLUT = m_strDate;
                                }

                                // Both strings are parsed back with the current culture. The date
                                // boxes are moved to the daily date only when the history date is
                                // older and the form was opened from a workspace.
                                if (m_strLUTHistory != "" && m_strLUTDaily != "")
                                {
                                    if (Convert.ToDateTime(m_strLUTHistory) < Convert.ToDateTime(m_strLUTDaily))
                                    {
                                        if (m_bIsComingFromWorkSpace == true)
                                        {
                                            m_TPTextBoxFromDate.Text = m_strLUTDaily;
                                            m_TPTextBoxToDate.Text = m_strLUTDaily;
                                        }
                                    }
                                }
                                // m_bIsGetLastUpdateRequest is set true just below, so that branch
                                // always runs. The net result is m_bIsDateChecked false and
                                // m_bIsDateFirstCheck true whenever this block is reached.
                                m_bIsDateChecked = true;
                                if (m_strDate != "")
                                {
                                    // Both calendars are rebuilt on every call that has a date, so
                                    // their starting date follows the latest timestamp.
                                    m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strDate));
                                    m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strDate));
                                }
                                m_bIsGetLastUpdateRequest = true;
                                if (m_bIsGetLastUpdateRequest == true)
                                {
                                    m_bIsDateFirstCheck = true;
                                    m_bIsDateChecked = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure stops the method at that point. Fields that were already
                // assigned keep their new values, and the error is only logged.
                CErrorLog.WriteLog(m_strFormName, "GetLastMsgTimeStamp()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }



        /// <summary>
        /// Will Bind the GridView depending on values if already not binded
        /// </summary>
        private void BindGridView()
        {
            // Locking the dataset object serializes this bind with any other code that locks the
            // same instance while it fills or replaces tables.
            try
            {
                lock (m_objDataSet)
                {
                    // The matrix view is shown in m_dgvGridViewLiborMatrix, so this method returns
                    // before touching the main grid or m_bIsBinded.
                    if (ViewType == (short)(en_FimmdaViewType.FIMMDALibor_Matrix))
                        return;
                    // m_bIsBinded acts as a pending-bind flag. The timer tick and the
                    // null-DataSource check at the end of this method set it. A bind that finishes
                    // clears it, and a bind that throws leaves it set so the next call tries
                    // again.
                    if (m_bIsBinded == true)
                    {
                        if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                        {
                            // The Date column is added only once and holds strings. Each nDate
                            // value is parsed and rewritten as day-month-year text into both Date
                            // and nDate. A row whose nDate cannot be parsed keeps an empty Date
                            // and its original nDate.
                            if (!m_objDataSet.Tables[0].Columns.Contains("Date"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("Date");
                                if (m_objDataSet.Tables[0].Columns.Contains("nDate"))
                                {
                                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                    {
                                        try
                                        {
                                            m_objDataSet.Tables[0].Rows[i]["Date"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nDate"].ToString()).ToString("dd-MMM-yyyy");
                                            m_objDataSet.Tables[0].Rows[i]["nDate"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[i]["nDate"].ToString()).ToString("dd-MMM-yyyy");
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                            // Key is created empty here and filled from the view rows further
                            // down.
                            if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("Key");
                            }
                            // The grid is detached before the view's filter and sort change, so it
                            // does not react to each change on its old source.
                            m_dgvGridView.DataSource = null;
                            if (!m_bIsComingFromWorkSpace)
                            {
                                // The column profile is applied only on the first bind, before the
                                // grid is bound again, so that its columns bind to the view;
                                // m_bRefreshTimer then blocks it so timer-driven rebinds keep the
                                // user's column layout.
                                if (m_bRefreshTimer == false)
                                {
                                    UpdateColumnProfileInGridView(m_objColumnInfo);
                                }
                                m_bRefreshTimer = true;
                            }

                            // The new DataView is replaced at once by the table's DefaultView. As
                            // a result, RowFilter and Sort persist on the table from one bind to
                            // the next.
                            DataView objDataView = new DataView();
                            objDataView = m_objDataSet.Tables[0].DefaultView;

                            String strCurrency = "";
                            if (m_ComboBoxCurrency.Items.Count > 0)
                            {
                                strCurrency = Convert.ToString(m_ComboBoxCurrency.SelectedItem);
                            }
                            // "ALL" and an empty selection both mean no currency filter; any
                            // filter from an earlier bind is cleared from the view in that case.
                            if (strCurrency != "ALL" && strCurrency != "")
                            {
                                // The currency filter is applied only while the view currently has
                                // rows. An empty view, for example one left by an earlier filter
                                // that matched nothing, gets its filter cleared instead. Single
                                // quotes are doubled, so a currency text O'X becomes the literal
                                // 'O''X' in the filter expression.
                                if (objDataView.Count != 0)
                                {
                                    if (objDataView.Table.Columns.Contains("sCurrencyName"))
                                    {
                                        objDataView.RowFilter = "sCurrencyName = '" + strCurrency.Replace("'", "''") + "'";
                                    }
                                }
                                else
                                {
                                    objDataView.RowFilter = "";
                                }
                                // Sorting by index name and fixing type is set only when a
                                // currency is chosen. With ALL, the sort from an earlier bind
                                // stays on the DefaultView.
                                if (objDataView.Table.Columns.Contains("sIndexName") && objDataView.Table.Columns.Contains("sFixingType"))
                                {
                                    objDataView.Sort = "sIndexName ASC,sFixingType ASC";
                                }
                            }
                            else
                            {
                                objDataView.RowFilter = "";
                            }
                            m_dgvGridView.DataSource = objDataView;
                            // Indexing Columns by name throws if the column is missing. The outer
                            // catch then logs the error and m_bIsBinded stays set.
                            m_dgvGridView.Columns["Key"].Visible = false;

                            // Only rows that pass the current filter get a key, because the loop
                            // walks the view. Writing through the view updates the underlying
                            // table row. With segment 1, type 2, code 3 and symbol ABC, the key
                            // becomes 1|2|3|ABC after each part is trimmed.
                            for (int i = 0; i < objDataView.Count; i++)
                            {
                                String strKey = objDataView[i]["nSegmentId"].ToString().Trim() + "|" + objDataView[i]["nInstrumentType"].ToString().Trim() +
                                        "|" + objDataView[i]["nFTCode"].ToString().Trim() + "|" + objDataView[i]["sSymbol"].ToString().Trim();
                                objDataView[i]["Key"] = strKey;

                            }
                            m_dgvGridView.Columns["Key"].Visible = false;

                            // The index-name column is drawn in the workspace font, with underline
                            // added unless the style's enum text already contains Underline. For
                            // example, Bold becomes Bold plus Underline, while Bold plus Underline
                            // stays as it is.
                            m_dgvGridView.Columns["sIndexName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize,
                                (Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline")) ? m_objVisualSettingWorkSpace.m_nFontStyle :
                                m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                            m_dgvGridView.Columns["sLongDescription"].Visible = false;
                        }
                        else
                        {
                            // This branch runs when the dataset has no usable first table. It
                            // clears the grid and footnotes only when there are no tables at all.
                            if (m_objDataSet.Tables.Count <= 0)
                            {
                                m_PanelFootNotes.Visible = false;
                                m_dgvGridView.DataSource = null;
                                m_PanelFootNotes.Visible = false;
                            }
                        }
                        // The pending bind is consumed here, so later calls skip the bind block
                        // until something sets the flag again.
                        m_bIsBinded = false;
                    }
                    // This check runs whether or not a bind happened. A grid left without a source
                    // re-arms m_bIsBinded, so the next call binds again.
                    if (m_dgvGridView.DataSource == null)
                    {
                        m_bIsBinded = true;
                        m_PanelFootNotes.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }

        /// <summary>
        /// Sets up the refresh timer that sends a request
        /// every 90 sec to refresh the screen.
        /// </summary>
        private void StartRefreshTimer()
        {
            // The timer is configured but not started here. Each call adds another Tick
            // subscription, and every subscription runs the handler on each tick. The interval is
            // 90000 milliseconds, which is 90 seconds.
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(90000L);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }

        /// <summary>
        /// Sends request on every refresh timer tick.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first so no further tick fires while the request is being
                // built. It stays stopped until Start is called again.
                m_objRefreshTimer.Stop();
                // Setting m_bIsBinded makes the next BindGridView rebind the grid with the
                // response data. m_bIsReqByRefreshTimer marks the request as timer-driven rather
                // than user-driven.
                m_bIsBinded = true;
                m_bIsReqByRefreshTimer = true;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }

        }

        /// <summary>
        /// Used to set zero values to blank
        /// </summary>
        private void SetZeroToBlank()
        {
            // Every cell value goes through Convert.ToDecimal. Numeric zero, numeric text such as
            // "0.00", null and false all convert to 0 and are replaced with DBNull. Text that is
            // not numeric throws, is skipped and keeps its value. On a bound grid, the change
            // writes through to the data source.
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                        {
                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Event - to call export data function 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strHeader = "";
            try
            {
                // The shared export title is reset before each export.
                frmUIBase.m_strExportToExcelTitle = "";
                // Both branches call the frmUIBase version through base, not the two-grid method
                // in this class. The matrix view exports the matrix grid, and the other view
                // exports the main grid with the selected currency in the header. Header parts are
                // joined with >> markers, and the last-update time is appended.
                if (ViewType == (int)en_FimmdaViewType.FIMMDALibor_Matrix)
                {
                    l_strHeader = m_strTitle + " >> Exchange:LIBOR >> Matrix   >> From:" + m_TPTextBoxFromDate.Text + " >> To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                    base.OpenExcelForCsvvString(m_dgvGridViewLiborMatrix, this, m_strTitle, l_strHeader, "");
                }
                else
                {
                    l_strHeader = m_strTitle + " >>Exchange:LIBOR >>Currency:" + m_ComboBoxCurrency.Text + " >>From:" + m_TPTextBoxFromDate.Text + " >>To:" + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime; 
                    base.OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, l_strHeader, "");
                }
               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }

        /// <summary>
        /// Function to tranfer data for EXcel sheet from grids
        /// </summary>
        /// <param name="l_dgvGridViewAnnualSpreads"></param>
        /// <param name="l_dgvGridViewZeroCouponSpreads"></param>
        /// <param name="f_strExcelTitle"></param>
        /// <param name="f_strHeader"></param>
        /// <param name="f_strFooter"></param>

        public void OpenExcelForCsvvString(DataGridView l_dgvGridViewAnnualSpreads, DataGridView l_dgvGridViewZeroCouponSpreads,string f_strExcelTitle, string f_strHeader, string f_strFooter)
        {
            // l_strCSV stays empty unless the whole text is built. The finally block still hands
            // it on, so a failed build sends empty text.
            string l_strCSV = "";
            // The output is a header line, a blank line, the first grid's headers and rows, two
            // blank lines, then the second grid's headers and rows, followed by an optional footer
            // and two closing lines. Only visible columns are written.
            StringBuilder l_sbCSV = new StringBuilder(10000);
            try
            {
                l_sbCSV.Append(f_strHeader);
                l_sbCSV.Append("\n");
                l_sbCSV.Append("\n");
                try
                {
                    // A tab goes before every visible column except the first. Visible headers A,
                    // B and C therefore give A, tab, B, tab, C.
                    bool l_bFirstCol = false;                   
                    bool l_bNewRow = true;

                    for (int i = 0; i < l_dgvGridViewAnnualSpreads.Columns.Count; i++)
                    {
                        if (l_dgvGridViewAnnualSpreads.Columns[i].Visible == true)
                        {
                            if (l_bFirstCol == true)
                            {
                                l_sbCSV.Append("\t");
                            }
                            l_bFirstCol = true;
                            string l_strColumnHeader = l_dgvGridViewAnnualSpreads.Columns[i].HeaderText.ToString();
                            l_sbCSV.Append(l_strColumnHeader);
                        }
                    }

                    l_bFirstCol = false;

                    frmUIBase.m_nExcelRowIndex = 4;

                    for (int i1 = 0; i1 < l_dgvGridViewAnnualSpreads.Rows.Count; i1++)
                    {
                        l_bFirstCol = false;                       
                        // Each row starts with a newline, which ends the header line or the
                        // previous row, and resets the tab rule for its own columns.
                        l_sbCSV.Append("\n");                       

                        for (int j = 0; j < l_dgvGridViewAnnualSpreads.Columns.Count; j++)
                        {
                            if (l_dgvGridViewAnnualSpreads.Columns[j].Visible == true)
                            {
                                if (l_bFirstCol == true)
                                {
                                    l_sbCSV.Append("\t");
                                }
                                l_bFirstCol = true;
                                // Convert.ToString turns a null value into an empty string. A null
                                // or empty cell therefore writes nothing, but its tab separator is
                                // still written so later columns stay aligned.
                                if (Convert.ToString(l_dgvGridViewAnnualSpreads.Rows[i1].Cells[j].Value) != "")
                                {
                                    string l_strValue = l_dgvGridViewAnnualSpreads.Rows[i1].Cells[j].Value.ToString();
                                    l_sbCSV.Append(l_strValue);
                                }
                            }
                        }
                        frmUIBase.m_nExcelRowIndex++;

                    }
                    // The first newline ends the last row of the first grid, and the next two
                    // leave two blank lines before the second grid's headers.
                    l_sbCSV.Append("\n");
                    l_sbCSV.Append("\n");
                    l_sbCSV.Append("\n");
                    l_bFirstCol = false;

                    // The second grid follows the same visible-column and tab rules as the first.
                    for (int i = 0; i < l_dgvGridViewZeroCouponSpreads.Columns.Count; i++)
                    {
                        if (l_dgvGridViewZeroCouponSpreads.Columns[i].Visible == true)
                        {
                            if (l_bFirstCol == true)
                            {
                                l_sbCSV.Append("\t");
                            }
                            l_bFirstCol = true;
                            string l_strColumnHeader = l_dgvGridViewZeroCouponSpreads.Columns[i].HeaderText.ToString();
                            l_sbCSV.Append(l_strColumnHeader);
                        }
                    }

                    l_bFirstCol = false;

                    // The second grid's rows do not advance m_nExcelRowIndex, so the number passed
                    // on counts only the first grid.
                    for (int i1 = 0; i1 < l_dgvGridViewZeroCouponSpreads.Rows.Count; i1++)
                    {
                        l_bFirstCol = false;
                        l_sbCSV.Append("\n");

                        for (int j = 0; j < l_dgvGridViewZeroCouponSpreads.Columns.Count; j++)
                        {
                            if (l_dgvGridViewZeroCouponSpreads.Columns[j].Visible == true)
                            {
                                if (l_bFirstCol == true)
                                {
                                    l_sbCSV.Append("\t");
                                }
                                l_bFirstCol = true;
                                if (Convert.ToString(l_dgvGridViewZeroCouponSpreads.Rows[i1].Cells[j].Value) != "")
                                {
                                    string l_strValue = l_dgvGridViewZeroCouponSpreads.Rows[i1].Cells[j].Value.ToString();
                                    l_sbCSV.Append(l_strValue);
                                }
                            }
                        }
                    }
                  
                    string l_strVersion = "Version  9.0.1.0";
                    l_sbCSV.Append("\n");
                    l_sbCSV.Append("\n");
                    // The footer and its two newlines are written only when a footer is given, and
                    // callers in this file pass an empty footer.
                    if (f_strFooter != "")
                    {
                        l_sbCSV.Append(f_strFooter);
                        l_sbCSV.Append("\n");
                        l_sbCSV.Append("\n");
                    }
                    // The fixed version line and a closing name line always end the text, after
                    // the optional footer.
                    l_sbCSV.Append(l_strVersion);
                    l_sbCSV.Append("\n");
                    l_sbCSV.Append("LorvaDex Ltd");
                    l_strCSV = Convert.ToString(l_sbCSV);
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("frmUIBase.cs", "OpenExcelForCsvvString()", ex.Message, (short)(en_ErrorLevel.Exception));
            }
            finally
            {
                // This block runs on success and on failure. It passes the text-format constant
                // and the computed row number in that order, with the form's ToString text
                // identifying the form.
                ArrayList objArrayList = new ArrayList();
                objArrayList.Add((int)en_ExportToExcelColumnFormat.TEXT_FORMAT);
                objArrayList.Add(frmUIBase.m_nExcelRowIndex + 3);
                SetExcelDataForProcess(l_strCSV, objArrayList, this.ToString());
            }

        }
        
        /// <summary>
        /// Event - to open visual setting window for Ticker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is created on every click, owned by this form and pre-filled with
                // the look read from the main grid. It is shown modally, so the click handler
                // waits until the dialog closes.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }
        
        /// <summary>
        /// Function to set Visual setting as required. 
        /// It will set colors and fonts of the grids and label
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Convert.ToInt32 on a float rounds to the nearest integer, with ties going to the
                // even integer. For example, 8.25 gives 8, 8.5 gives 8 and 9.5 gives 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                // The even-row color also becomes the grid background, so the area below the last
                // row matches the plain rows. Odd rows use the alternating style, and both row
                // styles share one fore color.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_Font;

                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewAnnualSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewAnnualSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewAnnualSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewAnnualSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                
               
                // Each grid gets its own Font instance built from the same name, size and style.
                l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewAnnualSpreads.Font = l_Font;

                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewZeroCouponSpreads.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewZeroCouponSpreads.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewZeroCouponSpreads.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewZeroCouponSpreads.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                
                l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewZeroCouponSpreads.Font = l_Font;

                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewLiborMatrix.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewLiborMatrix.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewLiborMatrix.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewLiborMatrix.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewLiborMatrix.Font = l_Font;

                // The chosen font name and size are also kept in fields, so code that reads them
                // does not have to query a grid.
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                //Setting label color according as per visual setting values
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else //setting default colors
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
                // A missing label font name or a zero size selects a fixed 12-point bold font.
                // Otherwise the stored style value is cast to FontStyle.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objFont = new Font("Tahoma", 12f, FontStyle.Bold);
                    m_TxtBoxLabel.Font = l_objFont;
                }
                else
                {
                    Font l_objFont = new Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, (FontStyle)f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont;
                }
                //Setting Column back and fore color 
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
                //Setting Label panel hight as per font size
                m_PanelLabel.Height = m_TxtBoxLabel.Height;                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
        }

        /// <summary>
        /// Fill Structure for visual settingsto intialize Visual setting
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // All grid values come from the main grid only, because SetVisualSetting gives all
            // four grids the same look. If any read throws, the remaining fields keep their
            // defaults, and the partly filled structure is still returned.
            CVisualSettingStructure f_objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                f_objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from the default cell style font, while the name and style come
                // from the grid's own Font. A cell-style font that differs from the grid font
                // mixes the two.
                f_objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                // Getting Column color from datagrid view
                f_objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //Getting Label Settings
                f_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)(en_ErrorLevel.ExInfo));
            }
            return f_objVisualSettingStructure;
        }
    }
}
