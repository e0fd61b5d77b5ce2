/*
 * Handles the mandi spot report's grid key press, its context-menu actions and its window-state
 * menu items, and finishes report data after an asynchronous fetch. ProcessFunctionAsync locks
 * m_objDataSet, fills it through RaiseBaseEvent, then calls CreateChartKey to add Key,
 * SymbolForChart and SeriesForChart columns and to blank zero cells. The Get Quote and Time and
 * Sales handlers read the "Key" cell of the selected grid row. The chart handler builds its own
 * key from the selected row of m_objReportDataSet, a separate dataset. FillFilterCriteria turns
 * the first entry of each checked list into a pipe-delimited filter, and the window handlers keep
 * m_bMinimize and m_bMaximize in step with the form's state.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for CFrmMandiSpotMarketReport.
    /// </summary>
    public partial class CFrmMandiSpotMarketReport : frmUIBaseAsync
    {
        /// <summary>
        /// F6 on the grid runs the same handler as the Chart menu item, and only when that menu
        /// item exists. Any exception is logged and the key press is otherwise ignored.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    if (m_ToolStripMenuItemChart != null)
                    {
                        m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_dgvGridView_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Returns 0 when the filter is built and also when no category is checked, in which case
        /// it shows a warning and leaves f_strFilter unchanged. It returns -1 only when an
        /// exception is caught. Each non-empty list adds "field=value|" using the numeric value of
        /// its ETickerFields member. For example, with category "Rice" and commodity "Paddy"
        /// checked, the result is "|S=2|C='Rice'|T='Paddy'|", where S, C and T are the numeric
        /// values of TF_SEGMENT, TF_CATEGORY and TF_COMMODITYTYPE.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string strCategory;
            string strCommodity;
            string strMandiSource;
            string strMandi;
            string strVariety;
            string strState;
            string strFilters;

            try
            {
                // An empty category list sends control to the warning branch, so a category is the
                // one required criterion.
                if (m_ArrayListCheckCategory.Count > 0)
                {
                    strCategory = string.Empty;
                    strCommodity = string.Empty;
                    strMandiSource = string.Empty;
                    strMandi = string.Empty;
                    strVariety = string.Empty;
                    strState = string.Empty;

                    strFilters = "";
                    // The leading and trailing pipes make every field=value pair enclosed by
                    // pipes, and each later pair appends its own closing pipe.
                    strFilters = '|' + ((int)ETickerFields.TF_SEGMENT).ToString() + "=2" + '|';

                    if (m_ArrayListCheckCategory != null && m_ArrayListCheckCategory.Count > 0)
                    {
                        // Only the first checked entry of each list is used. Embedded null
                        // characters are stripped and the value is wrapped in single quotes.
                        strCategory = "'" + m_ArrayListCheckCategory[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_CATEGORY).ToString() + "=" + strCategory + '|';
                    }
                    if (m_ArrayListCheckCommodity != null && m_ArrayListCheckCommodity.Count > 0)
                    {
                        strCommodity = "'" + m_ArrayListCheckCommodity[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_COMMODITYTYPE).ToString() + "=" + strCommodity + '|';
                    }
                    if (m_ArrayListCheckVariety != null && m_ArrayListCheckVariety.Count > 0)
                    {
                        strVariety = "'" + m_ArrayListCheckVariety[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_GOODCODE).ToString() + "=" + strVariety + '|';
                    }
                    if (m_ArrayListCheckState != null && m_ArrayListCheckState.Count > 0)
                    {
                        strState = strState + "'" + m_ArrayListCheckState[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_CENTERCODE).ToString() + "=" + strState + '|';
                    }
                    if (m_ArrayListCheckMandi != null && m_ArrayListCheckMandi.Count > 0)
                    {
                        strMandi = "'" + m_ArrayListCheckMandi[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_SUBCENTERCODE).ToString() + "=" + strMandi + '|';
                    }
                    if (m_ArrayListCheckMandiSource != null && m_ArrayListCheckMandiSource.Count > 0)
                    {
                        strMandiSource = "'" + m_ArrayListCheckMandiSource[0].ToString().Replace("\0", "") + "'";
                        strFilters += ((int)ETickerFields.TF_SUBCENTERSOURCECODE).ToString() + "=" + strMandiSource + '|';
                    }

                    // The caller's string is assigned only on this successful path.
                    f_strFilter = strFilters;

                    // Records the six combo box texts, each followed by a pipe, alongside the
                    // filter that was just built.
                    m_strComboFilters = m_ComboBoxCategory.Text + "|" + m_ComboBoxCommodity.Text + "|" + m_ComboBoxVariety.Text
                                       + "|" + m_ComboBoxState.Text + "|" + m_ComboBoxMandi.Text + "|" + m_ComboBoxMandiSource.Text + "|";
                }
                else
                {
                    MessageBox.Show("Filter Criteria is required.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "FillFilterCriteria()", ex.Message, 1);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Does nothing on an empty grid. Otherwise it calls FillKeyInArrayList and raises the
        /// export event only when m_objKeyArrayList ends up non-empty.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;

                FillKeyInArrayList();

                if (m_objKeyArrayList.Count > 0)
                {
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Requires at least one row and more than three columns. If no cell is selected, the chart
        /// event still fires, but with an empty key and an empty title.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {

                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                string strkeyForChartAnal = "";
                string strSymbol = "";
                string strDescription = "";
                string strTitleForChart = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Uses the row of the first selected cell. When that grid row is bound to a row
                    // of Tables[0], that data row's index is used, so a sorted grid still points at
                    // the right row.
                    int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    DataRowView drvSelected = m_dgvGridView.Rows[nSelectedRowIndex].DataBoundItem as DataRowView;
                    if (drvSelected != null && drvSelected.Row.Table == m_objReportDataSet.Tables[0])
                        nSelectedRowIndex = m_objReportDataSet.Tables[0].Rows.IndexOf(drvSelected.Row);

                    // When sSymbol is empty, the symbol falls back to the first column of the
                    // first row that GetMandiSourceScripInfo returns for the mandi source combo
                    // text. The result is empty when that lookup gives no rows.
                    if (!string.IsNullOrEmpty(Convert.ToString(m_objReportDataSet.Tables[0].Rows[nSelectedRowIndex]["sSymbol"])))
                    {
                        strSymbol = Convert.ToString(m_objReportDataSet.Tables[0].Rows[nSelectedRowIndex]["sSymbol"]);
                    }
                    else
                    {
                        DataTable dtMandiSourceScrip = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(m_ComboBoxMandiSource.Text);
                        if (dtMandiSourceScrip != null && dtMandiSourceScrip.Rows.Count > 0)
                        {
                            strSymbol = dtMandiSourceScrip.Rows[0][0].ToString();
                        }
                        else
                        {
                            strSymbol = string.Empty;
                        }
                    }
                    // The description uses the same fallback and reads the same first column, so
                    // an empty sSymbol and an empty sDescription both resolve to the same lookup
                    // value.
                    if (!string.IsNullOrEmpty(Convert.ToString(m_objReportDataSet.Tables[0].Rows[nSelectedRowIndex]["sDescription"])))
                    {
                        strDescription = Convert.ToString(m_objReportDataSet.Tables[0].Rows[nSelectedRowIndex]["sDescription"]);
                    }
                    else
                    {
                        DataTable dtMandiSourceScrip = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(m_ComboBoxMandiSource.Text);
                        if (dtMandiSourceScrip != null && dtMandiSourceScrip.Rows.Count > 0)
                        {
                            strDescription = dtMandiSourceScrip.Rows[0][0].ToString();
                        }
                        else
                        {
                            strDescription = string.Empty;
                        }
                    }
                    //for mandi here we are using segment	19,type 19,SEGMENT_INTERNATIONALFEED,ScripCode 99999 and symbol 
                    strkeyForChartAnal = (int)ETickerConstants.SEGMENT_INTERNATIONALFEED + "|" + (int)ETickerConstants.SEGMENT_INTERNATIONALFEED + "|CMDTY|99999|" + strSymbol; ;
                    // The chart title is "Commodity Spot-" followed by the description, which may
                    // be empty.
                    strTitleForChart = "Commodity Spot-" + strDescription;
                }

                // The form's m_nMsgType and m_strViewType are passed along with the key and title.
                fireApplychartevent(m_nMsgType, m_strViewType, strkeyForChartAnal, strTitleForChart);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Holds the lock on m_objDataSet for the whole pass. Returns at once when the dataset has
        /// no tables. The symbol, series, segment and code variables are declared outside the row
        /// loop, so a column that is missing, or a Segment text that is not recognised, leaves the
        /// value from the previous row in place.
        /// </summary>
        private void CreateChartKey()
        {
            lock (m_objDataSet)
            {
                try
                {                  
                    if (m_objDataSet.Tables.Count <= 0)
                        return;

                    string key = "";
                    int nSegment = 0;
                    int nInstrumentCategory = 0;
                    int nFTCode = 0;
                    string strSegment = "";
                    char chEndByte;
                    string strSymbol = "";
                    string strCompanyName = "";
                    string strSeries = "";
                    string strScripCode = "";
                    string strGroup = "";
                    string strInstrument;
                    string strSeriesAndKey = "";
                    string initialLetter = "";


                    // m_objArrayKeyCollection is cleared on each call before the rows are
                    // processed.
                    m_objArrayKeyCollection.Clear();
                    if (m_objDataSet.Tables[0].Rows.Count > 0 )
                    {
                        // Columns are added only when absent, so calling this again after a
                        // refresh neither duplicates them nor fails.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[i]["Symbol"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                            {
                                strCompanyName = m_objDataSet.Tables[0].Rows[i]["CompanyName"].ToString();
                            }
                             initialLetter = strSymbol;

                            if (strSymbol.Equals(initialLetter) || strCompanyName.Equals(initialLetter))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                                {
                                    strSegment = m_objDataSet.Tables[0].Rows[i]["Segment"].ToString();
                                    // The row's Segment text decides the exchange. Unrecognised
                                    // text keeps the value left by the previous row.
                                    if (strSegment == "BSE")
                                    {
                                        nSegment = (int)exchangeType.EXCHANGE_BSESURVINDEX;
                                    }
                                    else if (strSegment == "NSE")
                                    {
                                        nSegment = (int)exchangeType.EXCHANGE_NSESURVINDEX;
                                    }
                                    else if (strSegment == "MCX-SX")
                                    {
                                        nSegment = (int)exchangeType.EXCHANGE_MCX_SXSURVINDEX;
                                    }
                                }

                                #region Segment

                                if (nSegment == (int)exchangeType.EXCHANGE_BSESURVINDEX || strSegment == "BSE")
                                {
                                    nSegment = (int)exchangeType.EXCHANGE_BSESURVINDEX;
                                }
                                else if (nSegment == (int)exchangeType.EXCHANGE_NSESURVINDEX || strSegment == "NSE")
                                {
                                    nSegment = (int)exchangeType.EXCHANGE_NSESURVINDEX;
                                }
                                else if (strSegment == "MCX-SX" || nSegment == (int)exchangeType.EXCHANGE_MCX_SXSURVINDEX)
                                {
                                    nSegment = (int)exchangeType.EXCHANGE_MCX_SXSURVINDEX;
                                }
                                #endregion
                                // The FT code comes from TERMINAL_COLUMN_FTCODE, or otherwise from
                                // TPILCode. A DBNull or non-numeric value makes Convert.ToInt32
                                // throw. That exception reaches the outer catch and ends the pass,
                                // so later rows get no key.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                                {
                                    nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_FTCODE]);
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                                {
                                    nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                                {
                                    strInstrument = m_objDataSet.Tables[0].Rows[i]["Instrument"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                                {
                                    strSeries = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES].ToString();
                                    // SeriesForChart starts as the row's series. For BSE rows it
                                    // is overwritten just below.
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeries;
                                }

                                // 'N' is the end byte passed, as a byte, to the NSE key builder.
                                chEndByte = 'N';

                                if (nSegment == (int)exchangeType.EXCHANGE_BSESURVINDEX)
                                {
                                    nInstrumentCategory = (int)ecBSEInstrumentCategory.INSTRUMENT_BSESURV_EQUITIES;
                                    // A -1 from any CreateKey call returns from the whole method.
                                    // Rows already handled keep their keys, while later rows get
                                    // neither a key nor the zero blanking.
                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(nSegment, nInstrumentCategory, nFTCode, ref key))
                                    {
                                        return;
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_GROUP_NAME))
                                    {
                                        strGroup = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_GROUP_NAME].ToString();
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("ScripCode"))
                                    {
                                        strScripCode = m_objDataSet.Tables[0].Rows[i]["ScripCode"].ToString();
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = key;
                                    // For BSE the chart label is "BSE", two spaces, then the
                                    // trimmed symbol, scrip code and group, separated by single
                                    // spaces.
                                    strSeriesAndKey = "BSE  " + strSymbol.Trim() + " " + strScripCode.Trim() + " " + strGroup.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesAndKey;
                                }
                                else if (nSegment == (int)exchangeType.EXCHANGE_NSESURVINDEX)
                                {
                                    nInstrumentCategory = (int)ecNSEInstrumentCategory.INSTRUMENT_NSESURV_EQUITIES;

                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(nSegment, nInstrumentCategory, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSeries), System.Convert.ToByte(chEndByte), ref key))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = key;
                                    strSeriesAndKey = "NSE  " + strSymbol.Trim() + " " + strSeries;
                                }
                                else if(nSegment == (int)exchangeType.EXCHANGE_MCX_SXSURVINDEX)
                                    {
                                    nInstrumentCategory = (int)ecMCXSXInstrumentCategory.INSTRUMENT_MCXSX_EQUITIES;

                                    // The MCX-SX key builder gets the literal 2 where the NSE
                                    // builder gets the end byte.
                                    if (-1 == CMCXSEEQTouchlineInfo.CreateKey(nSegment, nInstrumentCategory, nFTCode, System.Text.Encoding.ASCII.GetBytes(strSeries), 2, ref key))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = key;
                                    strSeriesAndKey = "MCX-SX  " + strSymbol.Trim() + " " + strSeries;
                                }

                            }
                            // Every cell whose value converts to decimal zero is set to DBNull, so
                            // zeros show as blank cells. For example, 0 or "0.00" becomes DBNull,
                            // while "ABC" or an existing DBNull throws inside Convert.ToDecimal,
                            // and that exception is swallowed so the cell keeps its value.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
                                }
                                catch (Exception) { }
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    // Errors from this method are written to the log under the class name
                    // CFrmTopGainers, so look for them there.
                    CErrorLog.WriteLog("CFrmTopGainers", "CreateChartKey()", ex.Message, 1);
                }
            }
        }
        /// <summary>
        /// Reads the "Key" cell straight from the selected grid row, so grid sorting does not
        /// affect which key is used. Returns silently when there is no Key column, no selection or
        /// an empty key. The second argument passed is always 0.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int strForTL = 0;
                string strkeyForTL = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strkeyForTL = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value);
                    }
                }

                // Convert.ToString turns a null cell value into an empty string, so the
                // empty-string test covers an unset key.
                if (strkeyForTL == "" || strkeyForTL == null)
                    return;

                AttachGetQuoteEvent(this, strkeyForTL, strForTL);
            }
            catch (Exception ex)
            {
                // The log entry for this handler uses the class name CFrmCommodityMarketStatistics
                // and the method name of the chart handler.
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Follows the same selection and key rules as Get Quote, and also passes 0 as the second
        /// argument. Its log entries use the class name CFrmCommodityMarketStatistics.
        /// </summary>
        private void m_ToolStripMenuItemTimeSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int strForTimeSales = 0;
                string strkeyForTimeSales = "";
               
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            strkeyForTimeSales = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value);
                        }
                    }

                if (strkeyForTimeSales == "" || strkeyForTimeSales == null)
                    return;
                   AttachTimeAndSalesEvent(strkeyForTimeSales,strForTimeSales);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemTimeSales_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Raises the copy event with this form as the object to copy. Any failure is only logged.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Raises the cut event with this form as the object to cut. Any failure is only logged.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();

        }
        /// <summary>
        /// After minimizing, m_bMinimize is true and m_bMaximize is false. The Restore handler
        /// reads this pair to return to a maximised window.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// m_bMaximize is reset just above, so each click takes the maximise path. It clears
        /// m_bMinimize, sets m_bMaximize and calls Maximise(this).
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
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
        /// The first Restore after a workspace load applies the default size and location once.
        /// After that, a minimized, non-maximised window is maximised, a normal window is left
        /// alone, and a maximised window returns to m_objRestoreSize at m_objLocation. For example,
        /// clicking Maximize and then Minimize leaves m_bMaximize false and m_bMinimize true, so
        /// Restore calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
                else
                    return;
            }
            else
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Holds the lock on m_objDataSet while RaiseBaseEvent fills the dataset by reference.
        /// CreateChartKey then runs only when the dataset has tables. Its own lock on m_objDataSet
        /// can be taken again by the same thread, because .NET monitors are re-entrant.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
           
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0)
                {
                    CreateChartKey();
                }
            }
        }
    }
}
