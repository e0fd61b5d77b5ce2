/*
 * Handles the strategy report form's menu commands and header controls. These cover exporting
 * result keys to market watch, opening quote or time-and-sales for the selected row, printing with
 * a title built from the current filters, sorting by header click, visual settings, and the
 * condition and relation builder dialogs. Export and sort both read m_objDataSetBkp, the backing
 * copy of the result, and each sort replaces it with a freshly sorted copy, so later exports and
 * sorts start from that order. The builder and relation dialogs are held in fields that their
 * FormClosing handlers set to null, which is how the click handlers know whether to create a new
 * dialog or reopen the old one. Printing depends on SetTitle and SetPrinterParameters running
 * before Print or PrintPreview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_UI;
using System.IO;
using System.Drawing.Printing;
using System.Linq;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        #region GetFrequencyFromCondition

        /// <summary>
        /// This function is used to get the frequency value "Daily, Weekly, Monthly etc" from the DataBase field value.
        /// </summary>
        /// <param name="f_nFrequencyValue">This is the database field value which is Condition Frequency.</param>
        /// <returns>Frequency value in string Ex. Daily, Weekly Monthly etc.</returns>
        public string GetFrequencyFromCondition(int f_nFrequencyValue)
        {
            // The empty string is the result for any value outside 0 to 5, so a caller gets ""
            // rather than an exception for an unknown frequency code, for example 6 or -1.
            string strFrequencyInString = "";
            try
            {
                // Direct code-to-text mapping: 0 gives "Daily", 2 gives "Monthly", 5 gives
                // "Yearly".
                switch (f_nFrequencyValue)
                {
                    case 0:
                        strFrequencyInString = "Daily";
                        break;
                    case 1:
                        strFrequencyInString = "Weekly";
                        break;
                    case 2:
                        strFrequencyInString = "Monthly";
                        break;
                    case 3:
                        strFrequencyInString = "Quarterly";
                        break;
                    case 4:
                        strFrequencyInString = "Half Yearly";
                        break;
                    case 5:
                        strFrequencyInString = "Yearly";
                        break;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFrequencyFromCondition ", exp.Message, CErrorLog.m_nHandledException);
            }
            // The catch only logs the error, so the method always returns a string and never
            // throws to its caller.
            return strFrequencyInString;
        }
        #endregion

        #region ToolStripMenuItem Events

        #region Export to Market Watch

        /// <summary>
        /// Exports the symbols to Market watch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Binds the hidden market-watch grid to the first table of the backup data set, so
                // the export covers every row of the current result in its current sorted order,
                // not just the selected rows. If the backup is null or has no tables, this line
                // throws and the catch logs it.
                m_dataGridViewMktWatch.DataSource = m_objDataSetBkp.Tables[0];
                // An empty result exports nothing and leaves the shared key list untouched.
                if (m_dataGridViewMktWatch.RowCount <= 0)
                {
                    return;
                }

                // Collects each distinct non-null Key value once; for example, rows with keys A,
                // B, A give the list [A, B]. Contains is a linear scan, so the check costs grow
                // with the square of the row count.
                for (int nRowCount = 0; nRowCount < m_dataGridViewMktWatch.Rows.Count; nRowCount++)
                {
                    if (m_dataGridViewMktWatch.Rows[nRowCount].Cells["Key"].Value != null)
                    {
                        if (!m_objKeyArrayList.Contains(m_dataGridViewMktWatch.Rows[nRowCount].Cells["Key"].Value))
                        {
                            m_objKeyArrayList.Add(m_dataGridViewMktWatch.Rows[nRowCount].Cells["Key"].Value);
                        }
                    }
                }
                // The list is passed by reference to InsertMsgCode and then raised through
                // fireEventExportToMarketWatch, in that order, so the event receives the list as
                // InsertMsgCode left it.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                // m_objKeyArrayList is a shared field reused on every click, so it is emptied
                // after the event. If an earlier step throws, control jumps to the catch and the
                // list is not cleared here.
                m_objKeyArrayList.Clear();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()",
                                                             exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Get Quote

        /// <summary>
        /// Exports the selected symbol to Get Quote
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns silently when the grid has no rows or has four or fewer columns; for
                // example, a grid with exactly four columns does nothing.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    return;
                }
                // The token is never set from the grid and is always sent as 0, so the key string
                // is the only identifier the receiver gets.
                int nToken = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the row of the first entry in SelectedCells is used, so with several
                    // rows selected, just one of them is sent.
                    int nRowSelected = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        // The Key column is hidden by SetDataGridViewColumnsVisibility, but its
                        // cell value is still readable here. Convert.ToString turns a null or
                        // DBNull cell into an empty string.
                        strKey = Convert.ToString(m_dgvGridView.Rows[nRowSelected].Cells["Key"].Value);
                    }
                }
                // A missing Key column, no selection and an empty key all end here without raising
                // anything.
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                // This form is passed as the source, along with the key and the zero token.
                AttachGetQuoteEvent(this, strKey, nToken);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()",
                                                                     exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Time and Sales

        /// <summary>
        /// Exports the selected symbol to Time and Sales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same guard and key lookup as Get Quote; only the final call differs,
                // and it passes no source form.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    return;
                }
                int nToken = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowSelected = m_dgvGridView.SelectedCells[0].RowIndex;

                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = Convert.ToString(m_dgvGridView.Rows[nRowSelected].Cells["Key"].Value);
                    }
                }
                if (strKey == "" || strKey == null)
                {
                    return;
                }
                // Raised only when a non-empty key was found in the first selected row.
                AttachTimeAndSalesEvent(strKey, nToken);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()",
                                                                     exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region ConvertToDateTime

        /// <summary>
        /// Convert Seconds into Date and Time
        /// </summary>
        /// <param name="f_dblSeconds">Seconds to convert into Date and Time</param>
        /// <returns>Returns the DateTime</returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // Seconds are counted from 1 January 1980 00:00:00. Because day and month are both 01,
            // the parsed date does not depend on day-month order; for example, 86400 seconds gives
            // 2 January 1980 00:00:00, shown in the TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6
            // format.
            string strDate = "01/01/1980 00:00:00";
            string strReturn = Convert.ToDateTime(strDate).AddSeconds(f_dblSeconds).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_6);
            // Surrounding whitespace is removed from the formatted result before it is returned.
            return strReturn.Trim();
        }
        #endregion

        #region Builder for Condition

        /// <summary>
        /// New Button to invoke the the Condition Building window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnBuilder_Click(object sender, EventArgs e)
        {
            // Records the condition selected at the moment the builder is opened, before the modal
            // dialog takes over.
            m_strTempConditionName = m_TPComboBoxCondition.Text;
            // At most one builder dialog is kept in m_objFrmStrategyBuilder; a second click reuses
            // it while the field is still set.
            if (m_objFrmStrategyBuilder == null)
            {
                m_objFrmStrategyBuilder = new CFrmStrategyBuilder(m_strUserId, "", m_bIsStrategyTrackerAllowed, m_bIsStrategyReportAllowed, true);
                m_objFrmStrategyBuilder.StartPosition = FormStartPosition.CenterScreen;
                m_objFrmStrategyBuilder.FormClosing += new FormClosingEventHandler(m_objFrmStrategyBuilder_FormClosing);
                m_objFrmStrategyBuilder.TopMost = true;
                // A local reference is kept because the FormClosing handler sets the field to null
                // while ShowDialog is still running; the local is then the only way left to reach
                // the dialog for Dispose.
                CFrmStrategyBuilder objFrmBuilder = m_objFrmStrategyBuilder;
                // ShowDialog blocks this handler until the builder closes, and closing runs
                // m_objFrmStrategyBuilder_FormClosing before control returns here.
                objFrmBuilder.ShowDialog();
                if (m_objFrmStrategyBuilder == null)
                {
                    // Disposal happens only when the closing handler has cleared the field; if the
                    // field is still set, the dialog is kept for the next click.
                    objFrmBuilder.Dispose();
                }
            }
            else
            {
                // Reopens the kept dialog modally again instead of building a new one.
                m_objFrmStrategyBuilder.TopMost = true;
                m_objFrmStrategyBuilder.ShowDialog();
            }
        }

        /// <summary>
        /// Event raised when Condition Building window is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objFrmStrategyBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the field to null lets m_BtnBuilder_Click dispose this dialog and create a
            // fresh one next time. ReadReportFromFile then runs on every close of the builder,
            // whatever the user did in it.
            m_objFrmStrategyBuilder = null;
            ReadReportFromFile();
        }
        #endregion

        #region Datagridview DragEnter Event

        /// <summary>
        /// Event raised to set the Drag and Drop effect of DataGridView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the grid is shown with the Move effect, whatever data it carries.
            e.Effect = DragDropEffects.Move;
        }
        #endregion
        #region Print Event
        /// <summary>
        /// The title is rebuilt from the current filter state on every print, then passed with the
        /// grid and the form's Tag to the printer setup before Print runs. A null Tag makes
        /// ToString throw, and the catch logs it without printing.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {

                string strTitle = "";
                SetTitle(ref strTitle);
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTitle);
                Print();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Print Preview Event
        /// <summary>
        /// Runs the same title and printer-parameter steps as printing, in the same order, but ends
        /// in PrintPreview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string strTitle = "";
                SetTitle(ref strTitle);
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTitle);
                PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Maximise/ Minimise Event of the header panel
        /// <summary>
        /// Toggles the header panel between 55 pixels high (expanded) and 30 pixels (collapsed),
        /// switching the button image to match. m_bIsFilterCollapsed records which state is
        /// current; for example, true means the next click expands to 55.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsFilterCollapsed == true)
                {
                    m_BtnMultipleSource.BackgroundImage = Properties.Resources.toggle;
                    m_PanelHeader.Height = 55;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = Properties.Resources.toggle_expand;
                    m_PanelHeader.Height = 30;
                    m_bIsFilterCollapsed = true;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMultipleSource_Click()", exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Sort
        /// <summary>
        /// This event is to sort on the click of cell headers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string strlDataColumnName = "";
            try
            {
                // Only header clicks sort: RowIndex -1 is the header row, and ColumnIndex > -1
                // excludes the top-left corner cell. Clicks in body cells are ignored.
                if ((e.ColumnIndex > -1) && (e.RowIndex == -1))
                {
                    if (m_objDataSetBkp != null)
                    {
                        if (m_objDataSetBkp.Tables.Count != 0)
                        {
                            // The view is taken from the current backup table on every header
                            // click, so each sort starts from the order the previous sort left.
                            m_objDataView = m_objDataSetBkp.Tables[0].DefaultView;
                        }
                    }
                    
                    // Clicking a different column resets the counter, so the first click on a new
                    // column always sorts ascending.
                    if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                        m_nClickCount = 0;
                    m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;

                    // An odd count sorts ascending and an even count sorts descending. For
                    // example, clicking nLTP three times gives ASC, DESC, ASC; clicking
                    // sDescription next resets the count to 1, which gives ASC.
                    m_nClickCount = m_nClickCount + 1;
                        // Maps the grid column name to the data column name used in the sort
                        // expression, and sets Programmatic sort mode so the grid does not sort
                        // itself and shows only the glyph set below. For a column not listed here,
                        // the data column name stays empty.
                        switch (m_dgvGridView.Columns[e.ColumnIndex].Name)
                        {
                            case "sScripName":
                                m_dgvGridView.Columns["sScripName"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = "sScripName";
                                break;
                            case "sDescription":
                                m_dgvGridView.Columns["sDescription"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = "sDescription";
                                break;
                            case "nLTP":
                                m_dgvGridView.Columns["nLTP"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_LTP_NAME;
                                break;
                            case "Volume":
                                m_dgvGridView.Columns["Volume"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_VOLUME_NAME;
                                break;
                            case  TERMINAL_COLUMN_MOV_AVG:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_MOV_AVG].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_MOVAVG_NAME;
                                break;
                            case  "nPrevClose":
                                m_dgvGridView.Columns["nPrevClose"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_PREV_CLOSE_NAME;
                                break;
                            case  "nPrevTradedVolume":
                                m_dgvGridView.Columns["nPrevTradedVolume"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_PREV_VOL_NAME;
                                break;
                           case "nPercentChange":
                                m_dgvGridView.Columns["nPercentChange"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_PERCENT_NET_CHANGE_NAME;
                                break;
                           case "nPercentMovAvg":
                                m_dgvGridView.Columns["nPercentMovAvg"].SortMode = DataGridViewColumnSortMode.Programmatic;
                                strlDataColumnName = TERMINAL_COLUMN_PERCENT_MOV_AVG_NAME;
                                break;
                        }
                    
                    // Once the sort is set, the backup data set is replaced with a new one that
                    // holds only the sorted copy of the table. The next header click reads its
                    // default view, so later sorts start from this sorted copy.
                    // The view must already be set from the backup table before this point. If the
                    // backup had no tables, m_objDataView keeps whatever view it last held.
                    if (m_nClickCount % 2 != 0)
                    {
                        // Builds the expression, for example "sScripName ASC" after a first click
                        // on the script-name header.
                        m_objDataView.Sort = strlDataColumnName + " ASC";
                        m_objDataSetBkp = new DataSet();
                        // ToTable copies the rows in the view's sorted order, so the new backup
                        // table is physically sorted rather than just viewed that way.
                        m_objDataSetBkp.Tables.Add(m_objDataView.ToTable().Copy());
                        // The grid is refilled from the new backup before the glyph is set, so the
                        // glyph goes on the rebound column.
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        // Same steps as the ascending branch, with DESC in the sort expression and
                        // a descending glyph.
                        m_objDataView.Sort = strlDataColumnName + " DESC";
                        m_objDataSetBkp = new DataSet();
                        m_objDataSetBkp.Tables.Add(m_objDataView.ToTable().Copy());
                        FillGridViewFromDataSet(m_objDataSetBkp);
                        m_dgvGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()",
                                                             exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region SetDataGridViewColumnsVisibility
        /// <summary>
        /// This function is used to hide the columns of the grid view.
        /// </summary>
        public void SetDataGridViewColumnsVisibility()
        {
            try
            {
                // Each helper column is hidden only if it exists, so a grid without some of them
                // is left as it is and nothing throws. Hidden columns keep their values, which is
                // how Get Quote and Time and Sales can still read Key.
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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_MOV_AVG))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_MOV_AVG].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                {
                    m_dgvGridView.Columns["nPrevTradedVolume"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("nPercentMovAvg"))
                {
                    m_dgvGridView.Columns["nPercentMovAvg"].Visible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDataGridViewColumnsVisibility()", exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region SetTitle
        /// <summary>
        /// This Function is used to Set the Title of the report which is get printed.
        /// </summary>
        /// <param name="f_strTitleString">This is the String variable with the default value.</param>
        private void SetTitle(ref string f_strTitleString)
        {
            try
            {
                // When m_strExchangeName is empty, no parts are added and the caller receives an
                // empty title.
                string strTitle = "";
                if (m_strExchangeName != "")
                {
                    if (m_nScreenerReportType != CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_NONE)
                    {
                        // strTitle is still empty at this point, so the result is just the
                        // screener prefix, added only when a screener report type is set.
                        strTitle = strTitle + strTitle + QUERY_MODULE_EQUITY_SCRENER;
                    }
                    
                    
                    strTitle = strTitle + m_strReportTitle + " >> " + m_strExchangeName + " >> " + m_TPComboBoxInstrument.Text;

                    if (m_strConditionDesc != "")
                    {
                        strTitle = strTitle + " >> " + m_LabelCondition.Text + " : " + m_strConditionDesc;
                    }

                    if (m_nScreenerReportTypeValue != CCommonConstants.QUERY_MODULE_EQUITYSCREENER_NONE)
                    {
                        // Appends the number-of-days label and the stored screener value whenever
                        // that value is not the NONE constant.
                        strTitle = strTitle + " >> " + m_LabelNoOfDays.Text + " : " + m_nScreenerReportTypeValue;
                    }

                    // Appends the last update time after " >> LUT : " when one has been stored.
                    if (m_strLastUpdateTimeTitle != "")
                    {
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET != 0)
                            strTitle += " >> LUT : " + m_strLastUpdateTimeTitle;
                        else
                            strTitle += " >> LUT : " + m_strLastUpdateTimeTitle;
                    }

                    // Price and volume filters are left out when they are empty or "0"; the
                    // percent filters below are left out only when empty.
                    if (m_strPriceFilter != "" && m_strPriceFilter != "0")
                    {
                        // Filter parts start with ">> " and end with a space, so each one is
                        // joined to whatever came before; the double spaces this produces are
                        // collapsed below.
                        strTitle = strTitle + ">> " + m_LabelPriceFilter.Text + "  " + m_strPriceFilter + " ";
                    }

                    if (m_strVolumeFilter != "" && m_strVolumeFilter != "0")
                    {
                        strTitle = strTitle + ">> " + m_LabelVolumeFilter.Text + "  " + m_strVolumeFilter + " ";
                    }

                    if (m_strPercentChangeFilter != "")
                    {
                        strTitle = strTitle + ">> " + m_LabelPercentChange.Text + "  " + m_strPercentChangeFilter + " ";
                    }

                    if (m_strPercentMovAvgFilter != "")
                    {
                        strTitle = strTitle + ">> " + m_LabelPercentMovAvg.Text + "  " + m_strPercentMovAvgFilter + " ";
                    }
                    // An empty part, such as blank instrument text, leaves " >>  >> ", which is
                    // collapsed to one separator; for example, "R >> X >>  >> C" becomes "R >> X
                    // >> C". The second Replace is a single pass, so four spaces become two, not
                    // one.
                    strTitle = strTitle.Replace(" >>  >> ", " >> ");
                    strTitle = strTitle.Replace("  ", " ");
                }
                // The caller's string is assigned only when no exception occurs; otherwise it
                // keeps the value it was passed.
                f_strTitleString = strTitle;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetTitle()", exp.Message, CErrorLog.m_nHandledException);
            }
        }
        #endregion

        #region Visual setting
        /// <summary>
        /// This Function is used to Set the visual setting of the columns of the report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on each click, filled with a snapshot of the current
                    // settings, subscribed to m_objVisualSettings_SetNewVisualSettings, and
                    // disposed once ShowDialog returns.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, CErrorLog.m_nHandledException);
            }
        }

        /// <summary>
        /// Get all the settng values.
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Copies the grid's row colours, font, borders, grid colour and header colours, along
            // with the label text box's colours and font, into a new structure. If reading any of
            // them throws, the structure is returned with only the fields filled before the
            // failure.
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objVisualSettingStructure.m_stLblBackColor = m_TextBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TextBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TextBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TextBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TextBoxLabel.Font.Style;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", exp.Message, CErrorLog.m_nHandledException);
            }
            return objVisualSettingStructure;
        }

        #endregion

        #region Portfolio Generation
        /// <summary>
        /// This event sets the report type and the related controls when the selected condition changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxCondition_SelectedIndexChanged(object sender, EventArgs e)
        {

            //Logic for Instaneous Triggers
            switch (m_nScreenerReportType)
            {
                // Applies only while the report type is one of the two instantaneous values; for
                // any other report type, changing the condition has no effect here. The condition
                // text then chooses one of two layouts, and text that matches none of the four
                // cases changes nothing.
                case CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_BUY:
                case CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_SELL:
                    switch(m_TPComboBoxCondition.Text)
                    {
                        case QUERY_MODULE_CROSS_OVER:
                            // Cross over and cross under both set the BUY type, a 21-day default,
                            // show the percent moving-average filter, and move the portfolio
                            // button, label and combo to the NEW positions.
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_BUY;
                            // The number of days is written as text into the text box; the
                            // crossing conditions use 21 and the trending conditions use 3.
                            m_TextBoxNoOfDays.Text = "21";
                            // The percent moving-average filter is cleared in every case, so a
                            // value typed for one condition does not carry over to the next.
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = true;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = true;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_NEW;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_NEW;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_NEW;
                            break;
                        case QUERY_MODULE_CROSS_UNDER:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_BUY;
                            m_TextBoxNoOfDays.Text = "21";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = true;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = true;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_NEW;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_NEW;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_NEW;
                            break;
                        case QUERY_MODULE_TRENDING_UP:
                            // Trending up and trending down both set the SELL type, a 3-day
                            // default, hide the percent moving-average filter, and put the
                            // portfolio controls back at the DEFAULT positions.
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_SELL;
                            m_TextBoxNoOfDays.Text = "3";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = false;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = false;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_DEFAULT;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_DEFAULT;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_DEFAULT;
                            break;
                        case QUERY_MODULE_TRENDING_DOWN:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_INSTANTAENEOUS_SELL;
                            m_TextBoxNoOfDays.Text = "3";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = false;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = false;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_DEFAULT;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_DEFAULT;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_DEFAULT;
                            break;
                    }
                    break;
                

                //Logic for Volatile Triggers
                case CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_BUY:
                // Applies the same condition-to-layout rules as the instantaneous pair, using the
                // volatile BUY and SELL constants. The type is reassigned only within the same
                // pair, so later changes to the condition keep going through this branch.
                case CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_SELL:
                    switch (m_TPComboBoxCondition.Text)
                    {
                        case QUERY_MODULE_CROSS_OVER:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_BUY;
                            m_TextBoxNoOfDays.Text = "21";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = true;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = true;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_NEW;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_NEW;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_NEW;
                            break;
                        case QUERY_MODULE_CROSS_UNDER:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_BUY;
                            m_TextBoxNoOfDays.Text = "21";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = true;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = true;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_NEW;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_NEW;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_NEW;
                            break;
                        case QUERY_MODULE_TRENDING_UP:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_SELL;
                            m_TextBoxNoOfDays.Text = "3";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = false;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = false;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_DEFAULT;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_DEFAULT;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_DEFAULT;
                            break;
                        case QUERY_MODULE_TRENDING_DOWN:
                            m_nScreenerReportType = CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_VOLATILE_SELL;
                            m_TextBoxNoOfDays.Text = "3";
                            m_TextBoxPercentMovAvg.Text = "";
                            ((Label)m_LabelPercentMovAvg).Visible = false;
                            ((TextBox)m_TextBoxPercentMovAvg).Visible = false;
                            m_BtnPortfolio.Location = QUERY_MODULE_BTN_DEFAULT;
                            ((Label)m_LabelPortfolio).Location = QUERY_MODULE_LBL_DEFAULT;
                            ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).Location = QUERY_MODULE_CMB_DEFAULT;
                            break;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// This event updates the value of ConditionIndexChanged from Update report from File.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxCondition_MouseEnter(object sender, EventArgs e)
        {
            //this code is to make trigger work is condition is none due to Serialization.
            //It needs to call the method ReadReportFromFile() when condition is none.
            if (m_nScreenerReportType == CCommonConstants.QUERY_MODULE_EQUITYSCREENER_SCREENER_NONE)
            {
                // Runs on every mouse hover over the condition combo while the report type is
                // NONE: it stores the combo text first and then re-reads the report.
                m_strTempConditionName = m_TPComboBoxCondition.Text;
                ReadReportFromFile();
            }
        }
        #endregion

        #region Relations

        /// <summary>
        /// New Button to invoke the the Relations Building window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnRelation_Click(object sender, EventArgs e)
        {
            // At most one relation dialog is kept in m_objFrmStrategyRelation; while that field is
            // set, a click reopens the same dialog.
            if (m_objFrmStrategyRelation == null)
            {
                // The currently selected condition text is stored and passed to the relation
                // dialog as its name.
                m_strTempRelationName = m_TPComboBoxCondition.Text;
                m_objFrmStrategyRelation = new CFrmStrategyRelation(m_strUserId, m_strTempRelationName);
                m_objFrmStrategyRelation.StartPosition = FormStartPosition.CenterScreen;
                m_objFrmStrategyRelation.FormClosing += new FormClosingEventHandler(m_objFrmStrategyRelation_FormClosing);
                m_objFrmStrategyRelation.TopMost = true;
                m_objFrmStrategyRelation.ShowDialog();
            }
            else
            {
                m_objFrmStrategyRelation.TopMost = true;
                m_objFrmStrategyRelation.ShowDialog();
            }
        }

        /// <summary>
        /// This is the Event raised when an Relations String is created in the Relations Builder Window.
        /// </summary>
        /// <param name="f_strRelation">This is the Relation String created. This needs to be passed to Get Report from File to pass the Changed relation
        /// to the SP to get data on the Report</param>
        private void m_objFrmStrategyRelation_m_EventRelationString(string f_strRelation)
        {
            // Each raised relation string overwrites the previous one; only the latest is kept in
            // m_strRelationString.
            m_strRelationString = f_strRelation;
        }

        /// <summary>
        /// Event raised when Relations Building window is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objFrmStrategyRelation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only clears the field, so the next click creates a new relation dialog; unlike the
            // builder's close handler, this one does not re-read the report.
            m_objFrmStrategyRelation = null;
        }

        #endregion
        #region Report Preview Mode and Link to Preview mode

        /// <summary>
        /// The user-defined and pre-defined items behave as a pair where only one can be checked:
        /// checking one unchecks the other and resets the portfolio combo to its first entry.
        /// Unchecking the other item raises its CheckedChanged, but that handler returns at once
        /// because its item is no longer checked, so the two handlers do not loop.
        /// </summary>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
                ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).SelectedIndex = 0;
            }
        }

        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
                ((FennoRel.CTickerPlantComboBox)m_TPComboBoxPortfolio).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// AutoClose is restored before Close, since the menu was opened with AutoClose off. The
        /// portfolio combo's click handler is then called with null sender and arguments.
        /// </summary>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);
        }

        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the menu; other mouse buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // AutoClose is turned off so the menu stays open while items are toggled; it is
                // turned back on when the mouse leaves the menu. The menu is shown at the click
                // point, measured relative to the button.
                m_ContextMenuStripPortfolio.AutoClose = false;
                Point pnt = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, pnt);
            }
        }

        #endregion

        #endregion
    }
}
