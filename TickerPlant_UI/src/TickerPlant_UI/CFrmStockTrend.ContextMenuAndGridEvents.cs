/*
 * Event handlers for a stock-trend grid form. Print and print preview build a filter caption from
 * the current selections and hand it, with the grid, to the printer settings. CreateChartKey fills
 * hidden Key, SymbolForChart and SeriesForChart columns in the first table of m_objDataSet. The
 * chart, quote, time-and-sales and market-watch commands later read those columns from the grid
 * row. Other handlers track column layout, the editable heading box, font zoom and window state.
 * Most handlers catch every exception and log it through CErrorLog under the handler's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_NSECOM;
using TorveZo;
using TickerPlant_MCX_SE;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BFX;
using TickerPlant_DCE;
using TickerPlant_LIFFE;
using TickerPlant_ICE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ACE;
using TickerPlant_DowJonesNews;
using TickerPlant_ICEX;
using TickerPlant_GBOT;
using TickerPlant_INTL_FOREX;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_DerivativePricer;
using TickerPlant_ECOIND;
using TickerPlant_TPContributors;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using System.Linq;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {

        /// <summary>
        /// Builds the caption that is printed above the grid, then opens the print preview. The
        /// caption logic is the same as in m_ToolStripMenuItemPrint_Click, so a change to one
        /// should be made to both.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form so the preview is taken from up-to-date controls; the direct
                // print path skips this step.
                Refresh();
                string strFilterString;
                // The caption always starts with the form's Tag, " >> " and the selected exchange,
                // followed by a line break. If no exchange item is selected, SelectedItem is null
                // and ToString throws, so nothing is previewed and the error is only logged.
                strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                // Index, sector and group are each added only when they are not "ALL", compared
                // without regard to case. Group is added only while its combo is enabled. For
                // example, index NIFTY adds a space, the index label text, ": NIFTY".
                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;

                if (m_TPSectorComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelSector.Text + ": " + m_TPSectorComboBox.Text;
                if (m_TPGroupComboBox.Enabled == true && m_TPGroupComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelGroup.Text + ": " + m_TPGroupComboBox.Text;
                strFilterString = strFilterString + " >> " + m_LabelStockTrend.Text + ": " + m_TPStockTrendCombo.Text;
                // The range part appears only while the range combo is both enabled and visible.
                // "Between" uses the From and To boxes, so From 2 and To 5 gives ": Between 2% and
                // 5%". Any other choice uses the single default box, so a value of 3 gives "3%".
                if (m_ComboBoxRange.Enabled == true && m_ComboBoxRange.Visible == true)
                {
                    if (m_ComboBoxRange.Text != "Between")
                    {
                        strFilterString = strFilterString + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " +
                                     m_TxtBoxDefault.Text + "%";
                    }
                    else
                    {
                        strFilterString = strFilterString + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " +
                                     m_TxtBoxFrom.Text + "% and " + m_TxtBoxTo.Text + "%";
                    }
                }

                // The circuit range is added only when its combo is visible, the trend is one of
                // the two "Near To ... Circuit" choices and a value has been picked.
                if (m_ComboCircuitRangeValue.Visible)
                {
                    if (m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                    {
                        if (m_ComboCircuitRangeValue.Text != "")
                            strFilterString = strFilterString + " >> " + m_lblCircuitRange.Text + ": " + m_ComboCircuitRangeValue.Text;
                    }
                }


                // For the two reversal trends, everything built so far is thrown away and only the
                // exchange header plus the trend formula is kept. For example, X = 3 and reversal
                // 1 give "Low < =3% Open & reversal by 1%". The comparison is exact, so the combo
                // text must include the trailing space.
                if (m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % ")
                {
                    strFilterString = "";
                    strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                    string Low = "Low < =";
                    string reversalby = "% Open & reversal by";
                    string Percentage = "%";
                    strFilterString = strFilterString + " >> " + Low + m_txtBoxX.Text + reversalby + " " +
                                 m_txtboxReversal.Text + Percentage;
                }
                if (m_TPStockTrendCombo.Text == "High >= X % Open & reversal by X % ")
                {
                    strFilterString = "";
                    strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                    string High = "High > =";
                    string reversalby = "% Open & reversal by";
                    string Percentage = "%";
                    strFilterString = strFilterString + " >> " + High + m_txtBoxX.Text + reversalby + " " +
                                 m_txtboxReversal.Text + Percentage;
                }
                // The caption must be set through SetPrinterParameters, together with the grid and
                // title, before PrintPreview runs, because the preview uses these settings.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strFilterString);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Prints straight to the printer with the same caption rules as the preview handler, but
        /// without repainting the form first.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strFilterString;
                strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;

                if (m_TPSectorComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelSector.Text + ": " + m_TPSectorComboBox.Text;
                if (m_TPGroupComboBox.Enabled == true && m_TPGroupComboBox.Text.ToUpper() != "ALL")
                    strFilterString = strFilterString + " " + m_LabelGroup.Text + ": " + m_TPGroupComboBox.Text;
                strFilterString = strFilterString + " >> " + m_LabelStockTrend.Text + ": " + m_TPStockTrendCombo.Text;
                if (m_ComboBoxRange.Enabled == true && m_ComboBoxRange.Visible == true)
                {
                    if (m_ComboBoxRange.Text != "Between")
                    {
                        strFilterString = strFilterString + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " +
                                    m_TxtBoxDefault.Text + "%";
                    }
                    else
                    {
                        strFilterString = strFilterString + " >> " + m_LabelRange.Text + ": " + m_ComboBoxRange.Text + " " +
                                     m_TxtBoxFrom.Text + "% and " + m_TxtBoxTo.Text + "%";
                    }
                }
                if (m_ComboCircuitRangeValue.Visible)
                {
                    if (m_TPStockTrendCombo.Text == "Near To Upper Circuit" || m_TPStockTrendCombo.Text == "Near To Lower Circuit")
                    {
                        if (m_ComboCircuitRangeValue.Text != "")
                            strFilterString = strFilterString + " >> " + m_lblCircuitRange.Text + ": " + m_ComboCircuitRangeValue.Text;
                    }
                }
                // As in the preview, the reversal trends replace the whole caption with the
                // exchange header and the X and reversal percentages.
                if (m_TPStockTrendCombo.Text == "Low <= X % Open & reversal by X % ")
                {
                    strFilterString = "";
                    strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                    string Low = "Low < =";
                    string reversalby = "% Open & reversal by";
                    string Percentage = "%";
                    strFilterString = strFilterString + " >> " + Low + m_txtBoxX.Text + reversalby + " " +
                                 m_txtboxReversal.Text + Percentage;
                }
                if (m_TPStockTrendCombo.Text == "High >= X % Open & reversal by X % ")
                {
                    strFilterString = "";
                    strFilterString = Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString() + "\n";
                    string High = "High > =";
                    string reversalby = "% Open & reversal by";
                    string Percentage = "%";
                    strFilterString = strFilterString + " >> " + High + m_txtBoxX.Text + reversalby + " " +
                                 m_txtboxReversal.Text + Percentage;
                }
                // The printer parameters are set first so that Print uses this caption and the
                // current grid.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strFilterString);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemPrint_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Each of the four scroll-bar handlers passes one ScrollBars value to SetScrollBars and
        /// only logs it if the call fails.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Walks every row of the first table and stores an exchange key, chart symbol and chart
        /// series in each row. Each key comes from the segment-specific CreateKey of the BSE, NSE
        /// or MCX-SX class. The same pass blanks cells whose value is numerically zero. The chart,
        /// quote and market-watch commands depend on the Key column written here.
        /// </summary>
        private void CreateChartKey()
        {
            // Holding the lock on m_objDataSet makes any other code that locks the same data set
            // wait until the pass is finished.
            lock (m_objDataSet)
            {
                try
                {
                    // With no tables there is nothing to key, so the method returns without
                    // touching the key collection.
                    if (m_objDataSet.Tables.Count <= 0)
                        return;
                    string segment = "";
                    int nExc = 0;
                    int nSegment = 0;
                    int nScripCode = 0;
                    string Instrument = "";
                    string n_strKey = "";
                    string m_strChartRecord = "";
                    char recordingMode = 'N';
                    byte market_level = 0;

                    string strScrip = "";
                    string strScripCode = "";
                    string strExchPrefix = "";
                    string strSeries = "";
                    string strGroup = "";

                    // The key collection is emptied on each pass; this method does not refill it.
                    m_objArrayKeyCollection.Clear();

                    // The three helper columns are added only if they are missing. Repeated passes
                    // therefore reuse them, and each pass overwrites the values in them.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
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
                            // SymbolForChart holds the raw Symbol. When a later row has no Symbol
                            // column, strScrip keeps the value from the previous row.
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                strScrip = m_objDataSet.Tables[0].Rows[i]["Symbol"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strScrip;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                            {
                                strExchPrefix = m_objDataSet.Tables[0].Rows[i]["CompanyName"].ToString();
                            }
                            string check_symbol = strScrip;
                            if (strScrip.Equals(check_symbol) || strExchPrefix.Equals(check_symbol))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                                {
                                    segment = m_objDataSet.Tables[0].Rows[i]["Segment"].ToString();
                                    // nExc is declared outside the row loop and is never reset.
                                    // Once a row sets it to 3, 4 or 34, later rows keep that
                                    // exchange even if their Segment differs. The earlier branches
                                    // win, so 3 takes precedence over 4, and 4 over 34.
                                    if (segment == LORVADEX_EXCHANGE_BSE_EQUITY || nExc == 3)
                                    {
                                        nExc = 3;
                                    }
                                    else if (segment == LORVADEX_EXCHANGE_NSE_EQUITY || nExc == 4)
                                    {
                                        nExc = 4;
                                    }
                                    else if (segment == LORVADEX_EXCHANGE_MCXSE_EQUITY || nExc == 34)
                                    {
                                        nExc = 34;
                                    }
                                }
                                if (nExc == 3 || segment == LORVADEX_EXCHANGE_BSE_EQUITY)
                                {
                                    nExc = 3;
                                }
                                else if (nExc == 4 || segment == LORVADEX_EXCHANGE_NSE_EQUITY)
                                {
                                    nExc = 4;
                                }
                                else if (segment == LORVADEX_EXCHANGE_MCXSE_EQUITY || nExc == 34)
                                {
                                    nExc = 34;
                                }
                                // The scrip code comes from the FT code column when it exists, and
                                // otherwise from WELNORIXCode. If neither exists, the code from the
                                // previous row is reused. A row whose code cannot be converted gets
                                // no Key, and the pass goes on with the next row.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                                {
                                    if (!int.TryParse(Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_FTCODE]), out nScripCode))
                                        continue;
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                                {
                                    if (!int.TryParse(Convert.ToString(m_objDataSet.Tables[0].Rows[i]["WELNORIXCode"]), out nScripCode))
                                        continue;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                                {
                                    Instrument = (m_objDataSet.Tables[0].Rows[i]["Instrument"].ToString());
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                                {
                                    strSeries = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES].ToString();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeries;
                                }

                                // The recording mode is always 'N'. It is passed as a byte only to
                                // the NSE key builder.
                                recordingMode = 'N';

                                // market_level becomes 2 for MCX-SX and is not reset afterwards.
                                // It is used only by the MCX-SX key builder.
                                if (nExc == 34 || segment == LORVADEX_EXCHANGE_MCXSE_EQUITY)
                                {
                                    market_level = 2;
                                }
                                // BSE keys use segment 1 and only the scrip code. If CreateKey
                                // returns -1, the whole pass ends at once, and this row and all
                                // later rows are left without a Key.
                                if (nExc == 3)
                                {
                                    nSegment = 1;
                                    if (CBSEEQMarketPictureInfo.CreateKey(nExc, nSegment, nScripCode, ref n_strKey) == -1)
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
                                    // For BSE, SeriesForChart is overwritten with a full chart
                                    // record. For example, symbol ABC, scrip code 500100 and group
                                    // A give "BSE  ABC 500100 A". The chart command passes this
                                    // value on unchanged.
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = n_strKey;
                                    m_strChartRecord = "BSE  " + strScrip.Trim() + " " + strScripCode.Trim() + " " + strGroup.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = m_strChartRecord;
                                }
                                else if (nExc == 4)
                                {
                                    // NSE keys use segment 1 and also take the series as ASCII
                                    // bytes and the recording mode. SeriesForChart keeps the raw
                                    // series, and the chart command builds the "NSE  " record from
                                    // it.
                                    nSegment = 1;
                                    if (CNSEEQTouchlineDetail.CreateKey(nExc, nSegment, nScripCode, System.Text.Encoding.ASCII.GetBytes(strSeries), Convert.ToByte(recordingMode), ref n_strKey) == -1)
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = n_strKey;
                                    m_strChartRecord = "NSE  " + strScrip.Trim() + " " + strSeries;
                                }
                                else if (nExc == 34)
                                {
                                    // MCX-SX keys use segment 3 and take the series bytes and
                                    // market level 2. A return of -1 ends the whole pass, as in
                                    // the other branches.
                                    nSegment = 3;
                                    if (CMCXSEEQTouchlineInfo.CreateKey(nExc, nSegment, nScripCode, System.Text.Encoding.ASCII.GetBytes(strSeries), Convert.ToInt16(market_level), ref n_strKey) == -1)
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = n_strKey;
                                    m_strChartRecord = "MCX-SX  " + strScrip.Trim() + " " + strSeries;
                                }
                            }
                            // Every cell whose value converts to decimal zero, such as 0 or
                            // "0.00", is set to DBNull. Text and DBNull cells throw during the
                            // conversion; the empty catch skips them. Rows skipped by the
                            // scrip-code continue never reach this loop.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == (decimal)0.0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog("CFrmStockTrend", "CreateChartKey()", ex.Message, 1);
                }
            }
        }

        /// <summary>
        /// Raises the chart event for the row of the first selected cell, using the Key and chart
        /// columns filled by CreateChartKey.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // A grid with no rows, or with three or fewer columns, is treated as holding no
                // data, and nothing is charted.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;
                string strSeries = "";
                string m_Key = "";
                string strScrip = "";
                string pstrRecord = "";

                // With no selected cell, the key, symbol and series stay empty, and the event is
                // still raised with those empty values.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int RowIndex;
                    RowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Rows[RowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[RowIndex].Cells["Key"].Value != (object)string.Empty)
                    {
                        m_Key = m_dgvGridView.Rows[RowIndex].Cells["Key"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value != (object)string.Empty)
                    {
                        strScrip = m_dgvGridView.Rows[RowIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[RowIndex].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[RowIndex].Cells["SeriesForChart"].Value != (object)string.Empty)
                    {
                        strSeries = m_dgvGridView.Rows[RowIndex].Cells["SeriesForChart"].Value.ToString();
                    }
                }
                // The chart record depends on the exchange combo. For BSE, SeriesForChart already
                // holds the full record. NSE and MCX-SX build it from the prefix, the trimmed
                // symbol and the series, such as "NSE  ABC EQ". For any other exchange, the record
                // stays empty.
                switch (m_TPExchangeComboBox.Text)
                {
                    case LORVADEX_EXCHANGE_BSE_EQUITY:
                        pstrRecord = strSeries;
                        break;
                    case LORVADEX_EXCHANGE_NSE_EQUITY:
                        pstrRecord = "NSE  " + strScrip.Trim() + " " + strSeries;
                        break;
                    case LORVADEX_EXCHANGE_MCXSE_EQUITY:
                        pstrRecord = "MCX-SX  " + strScrip.Trim() + " " + strSeries;
                        break;
                }

                // The message type and view type of this form are sent with the key and record, so
                // the receiving chart knows where they came from.
                fireApplychartevent(m_nMsgType, m_strViewType, m_Key, pstrRecord);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Sends the Key of every grid row, with duplicates removed, to the market watch.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;

                // The keys are gathered in m_objKeyArrayList, which is emptied before they are
                // gathered and again after the event has been raised.
                m_objKeyArrayList.Clear();

                // Contains keeps only the first occurrence of each key value, so two rows with the
                // same key give one entry. An empty or null Key cell is added once like any other
                // value.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                    }
                }
                // The list is passed by reference to InsertMsgCode before the event is raised, so
                // the event receives the list as that call leaves it.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Opens a quote for the row of the first selected cell. The flag sent with it is always 0.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;
                int m_nFlag = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int RowIndex;
                    RowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        // If the Key cell of that row holds null, ToString throws, and the
                        // exception is only logged.
                        strKey = m_dgvGridView.Rows[RowIndex].Cells["Key"].Value.ToString();
                    }
                }
                // No quote is requested when no key was found, for example when no cell is
                // selected or the grid has no Key column.
                if (strKey == "" || strKey == null)
                    return;
                AttachGetQuoteEvent(this, strKey, m_nFlag);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemGetQuote_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Uses the same row and key selection as the quote command, but raises the time-and-sales
        /// event with flag 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;
                int m_nFlag = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int RowIndex;
                    RowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = m_dgvGridView.Rows[RowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey == "" || strKey == null)
                    return;
                AttachTimeAndSalesEvent(strKey, m_nFlag);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemTimeAndSales_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Pressing Enter in the record-count box sends a new request with the current filters.
        /// </summary>
        private void m_TPTextBoxNoOfRecords_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The last update time is set to -1 before FormAndProcessRequest runs, so the
                    // new request starts from that value.
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TPTextBoxNoOfRecords_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Sets which context menu items are enabled just before the menu is shown.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Select Fields and Save Column Profile are always disabled on this form.
                m_ToolStripMenuItemSelectFields.Enabled = false;
                m_ToolStripMenuItemSaveColumnProfile.Enabled = false;

                // Export to Excel is enabled only when the privilege check for 19 and 21 is
                // nonzero, the grid has rows and more than three columns, and
                // CUIFunctions.ExportToExcel is true. The checks run in that order, and the first
                // one that fails disables the item.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // Records the form's current size each time the menu opens.
                m_DesigntimeSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }

        /// <summary>
        /// On a right click, the menu state is updated and the cell under the pointer is selected.
        /// The row-based menu commands read the first selected cell, so they need a selected row.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Passing null arguments works here, because the Opening handler never reads
                    // sender or e.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo Hit = m_dgvGridView.HitTest(e.X, e.Y);
                    // A hit on a header or empty area gives a negative row or column index, so
                    // nothing is selected.
                    if (Hit.RowIndex >= 0 && Hit.ColumnIndex >= 0)
                    {
                        m_dgvGridView[Hit.ColumnIndex, Hit.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Stops the refresh timer once the form has closed, so no more timed refreshes run for
        /// this form.
        /// </summary>
        public void CFrmStockTrend_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "CFrmStockTrend_FormClosed()", ex.Message, 1);
            }
        }
        /// <summary>
        /// After columns are reordered, the column profile is rebuilt into a new object and then
        /// replaces m_objColumnInfo as a whole.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInformation = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref m_objColumnInformation);
                m_objColumnInfo = m_objColumnInformation;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's display index, which only matches if the
                // profile was rebuilt after the last reorder. An index outside the profile throws,
                // and the exception is only logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_ColumnWidthChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking in the grid brings this form in front of other windows in the workspace.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mouse moves are forwarded only while the left button is held; the bit test
                // allows other buttons to be held as well.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_dgvGridView_MouseMove()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Enter ends editing of the heading by moving focus to the body panel, which makes the
        /// LostFocus handler restore the workspace colours.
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
                    // Any other key clears the placeholder heading first. KeyDown comes before the
                    // character is inserted, so the typed text replaces the placeholder.
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxLabel_KeyDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// A click on the placeholder selects it all, so typing replaces it, and switches the box
        /// to menu colours while it is being edited.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxLabel_MouseDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Keeps m_strLabel equal to the box text, including the empty text left after the
        /// placeholder is cleared.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxLabel_TextChanged()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Restores the label colours from the workspace visual settings once editing ends.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_TxtBoxLabel_LostFocus()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Raises the grid font size by 2 points.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The current size is rounded to a whole number first. For example, 9.75 becomes
                // 10 and then 12.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Sizes up to 20 are raised, so the largest size this reaches is 22. At 21 or
                // more, the size stays the same but is still saved.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_btnZoomIn_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Lowers the grid font size by 2 points. Only sizes of 10 or more are lowered, so 10 goes
        /// to 8, and 9 stays at 9.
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
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                // The size is saved to the workspace settings even when it did not change, so
                // those settings always hold the rounded current value.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_btnZoomOut_Click()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Raises the copy event with this form, so the receiver can copy the object.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Raises the cut event with this form, so the receiver can cut the object.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Closes the form; the FormClosed handler then stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizes the form and updates the state flags: m_bMinimize ends up true and m_bMaximize
        /// false.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }


    }
}
