/*
 * Handles the commodity statistics form's context-menu and filter-combo events. The chart, quote
 * and time-and-sales menu items each read cells from the first selected grid row. They pass that
 * row's key, and for charts a chart title built per exchange, to event methods on the form.
 * Changing the exchange combo hides helper columns and shows or moves the symbol, expiry and
 * instrument filters. It then stores the segment name in m_stFilterCriteria and either fills the
 * instrument combo or calls FormAndProcessRequest. Changing the symbol combo filters the backup
 * dataset m_ObjDataSetBKP into m_objDataSetFilter, rebinds the grid and rebuilds the expiry
 * choices from the rows that remain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common ;

using TickerPlant_Global;
using FennoRel;
using System.Reflection;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        #region EVENTS
        //--------------------------------------------------------------
        //** Event Fire fot Show Chart

        // Add the Chart form
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Builds a chart title from the selected row and the exchange combo, then passes it
            // with the row key to fireApplychartevent. Any exception thrown below, for example by
            // an index or by Substring, is only logged, and then no chart event fires.
            try
            {
                // An empty grid, or one with three or fewer columns, gives nothing to chart, so
                // the click does nothing.
                if ((m_dgvGridView.m_dgvGridView.RowCount <= 0) || (m_dgvGridView.m_dgvGridView.ColumnCount <= 3))
                    return;

                string keyValue = "";
                string strChartName = "";

                string sContractCode = "";
                string sSeriesForChart = "";

                int nSelectedRow = -1;
                // The row is taken from the first selected cell, so when several cells are
                // selected only that cell's row is used.
                nSelectedRow = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;

                // Comex Symbol
                string sComexSymbol = "";
                string sComexExpiryDate = "";

                if ((m_dgvGridView.m_dgvGridView.SelectedCells.Count) > 0)
                {
                    // Each cell is read only when its column exists and holds a value. Otherwise
                    // its string stays empty and the title is built with that part empty.
                    if ((m_dgvGridView.m_dgvGridView.Columns.Contains("Key")) && !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value == null) &&
                        !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value == ""))
                    {
                        keyValue = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value);
                    }

                    if ((m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE)) && !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SCONTRACT_CODE].Value == null) &
                        !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SCONTRACT_CODE].Value == ""))
                    {
                        sContractCode = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SCONTRACT_CODE].Value);
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart") && m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value != null && m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value != "")
                    {
                        sSeriesForChart = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value);
                    }
                    // for comex
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) && m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_].Value != null && m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_].Value != ""
                        )
                    {
                        sComexExpiryDate = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_].Value);
                    }
                }

                // The exchange text picks the title format. MCX, NMCE, SMX and ACE put a space
                // between the trimmed contract code and the expiry, while NCDEX and BSECOM join
                // them directly. An exchange not listed here leaves strChartName empty, and the
                // event below still fires with it.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "MCX":
                        strChartName = "MCX  " + sContractCode.Trim() + " " + sComexExpiryDate;
                        break;
                    case "NCDEX":
                        strChartName = "NCDEX  " + sContractCode.Trim() + "" + sComexExpiryDate;
                        break;
                    case "BSECOM":
                        strChartName = "BSECOM  " + sContractCode.Trim() + "" + sComexExpiryDate;
                        break;
                    case "COMEX":
                        #region COMEX
                        sComexSymbol = sSeriesForChart;
                        // The series text is cut to start at its first colon, keeping the colon,
                        // and backslashes and colons then become spaces. For example, series
                        // "A:B\C" with expiry "C" gives " B C", then " B  " once the expiry is
                        // blanked, and the title ends " B  RTH" when the indicator is not "2". A
                        // series with no colon makes IndexOf return -1, so Substring throws and
                        // the catch logs it.
                        sComexSymbol = sComexSymbol.Substring(sComexSymbol.IndexOf(':'));
                        sComexSymbol = sComexSymbol.Replace(@"\", " ");
                        sComexSymbol = sComexSymbol.Replace(":", " ");
                        // The expiry is blanked out of the series text so it does not appear twice
                        // in the chart name. An empty expiry cell leaves the series text as it is.
                        if (!String.IsNullOrEmpty(sComexExpiryDate))
                            sComexSymbol = sComexSymbol.Replace(sComexExpiryDate, " ");
                        string sIndicator1 = "";

                        if ((m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR) && !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value == null) &
                             !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value == "")))
                        {
                            sIndicator1 = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value);
                        }
                        // Indicator "2" appends ETH. Any other value, including an empty cell or a
                        // missing indicator column, appends RTH.
                        if (sIndicator1 == "2")
                        {
                            sComexSymbol = sComexSymbol + "ETH";
                        }
                        else
                        {
                            sComexSymbol = sComexSymbol + "RTH";
                        }
                        // No separator is added after the trimmed contract code, because the
                        // symbol text already begins with the space left where the colon was.
                        strChartName = "COMEX  " + sContractCode.Trim() + sComexSymbol + "";
                        #endregion COMEX
                        break;
                    case "NYMEX":
                        #region NYMEX
                        // The same series-to-symbol steps as in the COMEX branch, ending with the
                        // NYMEX prefix on the title.
                        sComexSymbol = sSeriesForChart;
                        sComexSymbol = sComexSymbol.Substring(sComexSymbol.IndexOf(':'));
                        sComexSymbol = sComexSymbol.Replace(@"\", " ");
                        sComexSymbol = sComexSymbol.Replace(":", " ");
                        // An empty expiry leaves the series text as it is, just as in the COMEX branch.
                        if (!String.IsNullOrEmpty(sComexExpiryDate))
                            sComexSymbol = sComexSymbol.Replace(sComexExpiryDate, " ");
                        string sIndicator = "";

                        if ((m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR) && !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value == null) &
                             !(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value == "")))
                        {
                            sIndicator = Convert.ToString(m_dgvGridView.m_dgvGridView.Rows[nSelectedRow].Cells[TERMINAL_COLUMN_SINDICATOR].Value);
                        }
                        if (sIndicator == "2")
                        {
                            sComexSymbol = sComexSymbol + "ETH";
                        }
                        else
                        {
                            sComexSymbol = sComexSymbol + "RTH";
                        }
                        strChartName = "NYMEX  " + sContractCode.Trim() + sComexSymbol + "";
                        #endregion NYMEX
                        break;
                    case "NMCE":
                        strChartName = "NMCE  " + sContractCode.Trim() + " " + sComexExpiryDate;
                        break;
                    case "DGCX":
                        // For DGCX futures the series text alone is the title, matched on the
                        // instrument text "FUTURE." or "FUTURES". Other DGCX instruments use the
                        // untrimmed contract code with no expiry.
                        if (m_TPComboBoxInstrument.Text == "FUTURE." || m_TPComboBoxInstrument.Text == "FUTURES")
                            strChartName = sSeriesForChart;
                        else
                            strChartName = "DGCX  " + sContractCode;
                        break;
                    case "SMX":
                        strChartName = "SMX  " + sContractCode.Trim() + " " + sComexExpiryDate;
                        break;
                    case "LIFFE":
                        // LIFFE, like DGCX instruments other than futures, uses the contract code
                        // untrimmed and leaves out the expiry.
                        strChartName = "LIFFE  " + sContractCode;
                        break;
                    case "GBOT":
                        // GBOT and BFX titles are the series text unchanged, so an empty
                        // SeriesForChart cell gives an empty title.
                        strChartName = sSeriesForChart;
                        break;
                    case "BFX":
                        strChartName = sSeriesForChart;
                        break;
                    case "ACE":
                        strChartName = "ACE  " + sContractCode.Trim() + " " + sComexExpiryDate;
                        break;
                }
                // The message type and view type come from form fields. keyValue can still be
                // empty here if the Key cell was blank or the Key column is missing.
                fireApplychartevent(m_nMsgType, m_strViewType, keyValue, strChartName);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemChart_Click()", Ex.Message, 1);
            }
        }

    // Event fire for Quote
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Sends the selected row's Key to AttachGetQuoteEvent along with this form and an
            // instrument value that stays 0. A blank or missing key ends the click without a quote
            // request.
            try
            {
                if ((m_dgvGridView.m_dgvGridView.RowCount <= 0) || (m_dgvGridView.m_dgvGridView.ColumnCount <= 3))
                    return;

                string keyValue = "";
                int InstrumnetName = 0;
                int nSelectedRow = -1;
                nSelectedRow = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
                
                if ((m_dgvGridView.m_dgvGridView.SelectedCells.Count) > 0 && (m_dgvGridView.m_dgvGridView.Columns.Contains("Key")))
                {
                    // The Key cell is read through the grid's column-name and row indexer. A null
                    // cell value converts to an empty string, which the check below rejects.
                    keyValue = Convert.ToString(m_dgvGridView.m_dgvGridView["Key", nSelectedRow].Value);                
                }
                if (keyValue == "" || keyValue == null)
                {
                    return;
                }
                else
                {
                    AttachGetQuoteEvent(this, keyValue, InstrumnetName);
                   

                }            
                       
                
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemGetQuote_Click()", Ex.Message, 1);
            }
        }

        // T and S click
        private void m_ToolStripMenuItemTimeSales_Click(object sender, EventArgs e)
        {
            // Works like the quote handler, but calls AttachTimeAndSalesEvent without passing the
            // form.
            try
            {
                if ((m_dgvGridView.m_dgvGridView.RowCount <= 0) || (m_dgvGridView.m_dgvGridView.ColumnCount <= 3))
                    return;

                string keyValue = "";
                int InstrumnetName = 0;
                // m_objArrayKeyCollection is emptied before the checks below, so it is cleared
                // even when the click ends early on a blank key.
                m_objArrayKeyCollection.Clear();
                int nSelectedRow = -1;
                nSelectedRow = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;

                if ((m_dgvGridView.m_dgvGridView.SelectedCells.Count) > 0 && (m_dgvGridView.m_dgvGridView.Columns.Contains("Key")))
                {
                    keyValue = Convert.ToString(m_dgvGridView.m_dgvGridView["Key", nSelectedRow].Value);
                }
                if (keyValue == "" || keyValue == null)
                {
                    return;
                }                
                else
                {
                    AttachTimeAndSalesEvent(keyValue, InstrumnetName);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemTimeSales_Click()", Ex.Message, 1);
            }
        }
        #endregion

        //--------------------------------------------------------------

        #region "FUNCTIONS"

        //--------------------------------------------------------------
        //  FUNCTION : m_TPComboBoxExchange_SelectedIndexChanged()
        // DESCRIPTION : CAPTURING CHANGE IN COMBOBOX AND PASSING THE UPDATED
        //               MODIFICATION TO PARSE CLASS AND INVOKING TO STARTING 
        //               ASYNC COMMUNICATION PROCESS
        //--------------------------------------------------------------
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // During a workspace load the saved filter criteria are kept. An ordinary exchange
                // change starts from reset criteria.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string sComboBoxValue = "";

                // For MCX the helper columns Key, SymbolForChart and SeriesForChart, the two NLT
                // columns and the indicator column are hidden, and the symbol and expiry filters
                // are shown. This branch leaves the context menu and the first column attribute as
                // they are.
                if (m_TPComboBoxExchange.Text == "MCX")
                {
                    if (m_dgvGridView.m_dgvGridView.Columns["Key"] != null)
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;

                    if (m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"] != null)
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;                    
                    
                    if (m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"] != null)
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH] != null)
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH].Visible = false;

                    if (m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW] != null)
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW].Visible = false;

                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;

                    m_TPComboBoxExpiry.Visible = true;


                    m_TPComboBoxSymbol.Visible = true;


                    m_LabelSymbol.Visible = true;


                    m_LabelExpiry.Visible = true;
                    
                }

    
				else if (m_TPComboBoxExchange.Text == "NCDEX")
                {

                    // Each helper column is checked with Contains before it is hidden, since
                    // indexing a name the grid lacks returns no column.
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;                    
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;

                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;

                    m_TPComboBoxExpiry.Visible = true;


                    m_TPComboBoxSymbol.Visible = true;


                    m_LabelSymbol.Visible = true;


                    m_LabelExpiry.Visible = true;
                    // The first column attribute stores its name as ASCII bytes. If that name is
                    // the symbol code column, it is replaced with the contract code column name.
                    if ((System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[0].m_btName)) == TERMINAL_COLUMN_SSYMBOLCODE)
                    {
                        m_objColumnInfo.m_objColumnAttr[0].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SCONTRACT_CODE);
                    }

                    // Unlike the MCX branch, NCDEX attaches m_ContextMenuStrip to the form.
                    this.ContextMenuStrip = m_ContextMenuStrip;
                }    
                else if (m_TPComboBoxExchange.Text == "BSECOM")
                {

                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;                    
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;

                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;

                    m_TPComboBoxExpiry.Visible = true;


                    m_TPComboBoxSymbol.Visible = true;


                    m_LabelSymbol.Visible = true;


                    m_LabelExpiry.Visible = true;
                    // The same first-column rename as for NCDEX, followed by attaching the same
                    // context menu.
                    if ((System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[0].m_btName)) == TERMINAL_COLUMN_SSYMBOLCODE)
                    {
                        m_objColumnInfo.m_objColumnAttr[0].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SCONTRACT_CODE);
                    }

                    this.ContextMenuStrip = m_ContextMenuStrip;
                }    
                else if ((m_TPComboBoxExchange.Text == "COMEX") || ( m_TPComboBoxExchange.Text == "NYMEX"))
                {
                    // COMEX and NYMEX hide the symbol and expiry filters and their labels, so only
                    // the exchange choice stays visible. Their chart titles come from the hidden
                    // SeriesForChart column instead.
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;                    
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                  
                    m_TPComboBoxExpiry.Visible = false;


                    m_TPComboBoxSymbol.Visible = false;

					
                    m_LabelSymbol.Visible = false;
                    

                    m_LabelExpiry.Visible = false;
                    this.ContextMenuStrip = m_ContextMenuStrip;
                }
                else if ((m_TPComboBoxExchange.Text == "NMCE") || (m_TPComboBoxExchange.Text == "ACE"))
                {
                    // NMCE and ACE only show the symbol and expiry filters. No columns are hidden
                    // and no context menu is set here.
                    m_TPComboBoxExpiry.Visible = true;
                    m_TPComboBoxSymbol.Visible = true;


                    m_LabelSymbol.Visible = true;


                    m_LabelExpiry.Visible = true;
                }
                
                 // This test is separate from the chain above, so every exchange also passes
                 // through one of the two layout branches below.
                 if ((m_TPComboBoxExchange.Text == "SMX") || (m_TPComboBoxExchange.Text == "DGCX") ||
                 (m_TPComboBoxExchange.Text == "LIFFE") || (m_TPComboBoxExchange.Text == "GBOT") ||
                 (m_TPComboBoxExchange.Text == "BFX"))
                {
                    // These exchanges place the instrument filter at x 225, so the symbol and
                    // expiry controls move 165 pixels right of their default spots: 390 against
                    // 225, 432 against 267, 536 against 371 and 599 against 434.
                    m_LabelSymbol.Location = new Point(390, 10);
                    m_TPComboBoxSymbol.Location = new Point(432, 6);

                    m_LabelExpiry.Location = new Point(536, 10);
                    m_TPComboBoxExpiry.Location = new Point(599, 6);

                    m_labelInstrumentName.Visible = true;
                    m_TPComboBoxInstrument.Visible = true;
                    m_TPComboBoxExpiry.Visible = true;

                    m_TPComboBoxSymbol.Visible = true;


                    m_LabelSymbol.Visible = true;


                    m_LabelExpiry.Visible = true;

                    m_labelInstrumentName.Location = new Point(225, 10);
                    m_TPComboBoxInstrument.Location = new Point(287, 6);
                    

                    // The segment name is stored in m_stFilterCriteria before the instrument combo
                    // is filled. This branch does not call FormAndProcessRequest itself.
                    sComboBoxValue = m_TPComboBoxExchange.Text;
                    m_stFilterCriteria.m_strSegmentName = sComboBoxValue;

                       CUIFunctions.GetSegmentIdForString(sComboBoxValue);

                    FillInstrumentCombo();
                }
                else
                {
                    m_labelInstrumentName.Visible = false;
                    m_TPComboBoxInstrument.Visible = false;

                    // These are the default positions, used when the instrument filter is hidden.
                    m_LabelSymbol.Location = new Point(225, 10);
                    m_TPComboBoxSymbol.Location = new Point(267, 6);

                    m_LabelExpiry.Location = new Point(371, 10);
                    m_TPComboBoxExpiry.Location = new Point(434, 6);
                    

                    sComboBoxValue = m_TPComboBoxExchange.Text;
                    m_stFilterCriteria.m_strSegmentName = sComboBoxValue;
                    CUIFunctions.GetSegmentIdForString(sComboBoxValue);

                    // m_nLastUpdateTime is set back to -1 before FormAndProcessRequest is called
                    // for the new segment.
                    m_nLastUpdateTime = -1;

                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", Ex.Message, 3);
            }
        }
        //---------------------------------------------------------------
        // For filling the Instrument combo
        //---------------------------------------------------------------
        private void FillInstrumentCombo()
        {
            // Rebuilds the instrument choices for the chosen exchange and picks the starting one.
            // LIFFE gets only FUTURE and OPTION, and DGCX names its futures item FUTURES. Any
            // other exchange that reaches here gets FUTURE, OPTION, SPREAD and TERMINAL_SPOT.
            m_TPComboBoxInstrument.Items.Clear();

            if (m_TPComboBoxExchange.Text == "LIFFE")
            {
                m_TPComboBoxInstrument.Items.Add("FUTURE");
                m_TPComboBoxInstrument.Items.Add("OPTION");                
            }
            else if (m_TPComboBoxExchange.Text == "DGCX")
            {
                m_TPComboBoxInstrument.Items.Add("FUTURES");
                m_TPComboBoxInstrument.Items.Add("OPTION");
                m_TPComboBoxInstrument.Items.Add("SPREAD");
                m_TPComboBoxInstrument.Items.Add(TERMINAL_SPOT);

            }
            else
            {
                m_TPComboBoxInstrument.Items.Add("FUTURE");
                m_TPComboBoxInstrument.Items.Add("OPTION");
                m_TPComboBoxInstrument.Items.Add("SPREAD");
                m_TPComboBoxInstrument.Items.Add(TERMINAL_SPOT);
            }
            // During a workspace load the starting instrument comes from SectorCode. A SectorCode
            // of 0 or -1 counts as unset and falls back to the futures item.
            if (CheckWorkSpaceLoad)
            {
                if((SectorCode != 0) && (SectorCode != -1))
                {
                    // Codes 1 to 4 map to futures, option, spread and spot, and any other code
                    // falls back to futures. For example, SectorCode 3 selects SPREAD. Only this
                    // path copies SectorCode into m_stFilterCriteria.m_nSectorCode.
                    switch (SectorCode)
                    {
                        case 1:
                            if (m_TPComboBoxExchange.Text == "DGCX")
                            {
                                m_TPComboBoxInstrument.Text = "FUTURES";

                            }
                            else
                            {
                                m_TPComboBoxInstrument.Text = "FUTURE";
                            }
                            break;
                        case 2:
                            m_TPComboBoxInstrument.Text = "OPTION";
                            break;
                        case 3:
                            m_TPComboBoxInstrument.Text = "SPREAD";
                            break;
                        case 4:
                            m_TPComboBoxInstrument.Text = TERMINAL_SPOT;
                            break;
                        default:
                            if (m_TPComboBoxExchange.Text == "DGCX")
                            {
                                m_TPComboBoxInstrument.Text = "FUTURES";
                            }
                            else
                            {
                                m_TPComboBoxInstrument.Text = "FUTURE";
                            }
                            break;

                    }
                    m_stFilterCriteria.m_nSectorCode = SectorCode;
                }                
                else 
                {
                    if (m_TPComboBoxExchange.Text == "DGCX")
                    {
                        m_TPComboBoxInstrument.Text = "FUTURES";
                    }
                    else
                    {
                        
                        m_TPComboBoxInstrument.Text = "FUTURE";
                    }
                }
            }
            else
            {
                // Outside a workspace load the futures item, spelled FUTURES for DGCX, is always
                // the starting choice.
                if (m_TPComboBoxExchange.Text == "DGCX")
                {
                    m_TPComboBoxInstrument.Text = "FUTURES";
                }
                else
                {
                    m_TPComboBoxInstrument.Text = "FUTURE";
                }
            }
        }
        private void m_dgvGridView_Move(object sender, EventArgs e)
        {
        }
        #endregion

      
        /// <summary>
        /// Filters the backup data by the chosen symbol, rebinds the grid and rebuilds the expiry
        /// list. Choosing "ALL" shows the full backup instead.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxSymbol.Text == "ALL")
                {
                    
                    // With ALL chosen, the expiry combo is reduced to a single ALL entry and
                    // disabled.
                    m_TPComboBoxExpiry.Items.Clear();
                    m_TPComboBoxExpiry.Items.Add("ALL");
                    m_TPComboBoxExpiry.SelectedIndex = 0;
                    m_TPComboBoxExpiry.Enabled = false;

                    DataSet dsTemp = new DataSet();
                    // Two copies of the backup are made. One goes into m_objDataSetFilter and the
                    // other becomes the grid source, so later changes to either leave
                    // m_ObjDataSetBKP as it was.
                    dsTemp = m_ObjDataSetBKP.Copy();
                    
                    m_objDataSetFilter.Tables.Clear();
                    m_objDataSetFilter = m_ObjDataSetBKP.Copy();
                    
                    // An empty backup ends the method here, after the expiry combo has been reset
                    // but before m_strSymbolSelected is updated.
                    if (dsTemp.Tables.Count <= 0)
                        return;

                    // The grid is bound through TPDataSource with TPNoOfRecords set to 50, and
                    // FillKeyInArrayList runs after the binding.
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.TPDataSource = dsTemp.Tables[0];
                    FillKeyInArrayList();
                    m_strSymbolSelected = "";
                }
                else
                {
                    if (m_ObjDataSetBKP.Tables.Count <= 0)
                        return;                   

                    m_TPComboBoxExpiry.Enabled = true;
                    m_TPComboBoxExpiry.Text = "ALL";

                    DataView dvFilterdTable = new DataView();
                    // DefaultView belongs to the backup table, so its RowFilter is cleared before
                    // the new filter is set. The filter set below stays on that view after this
                    // method returns.
                    dvFilterdTable = m_ObjDataSetBKP.Tables[0].DefaultView;
                    dvFilterdTable.RowFilter = "";

                    // Clone copies only the schema. The NYMEX branch fills this table row by row,
                    // while the other branches replace it with the output of ToTable.
                    DataTable resulttable = m_ObjDataSetBKP.Tables[0].Clone();

                    if ((m_TPComboBoxExchange.Text == "DGCX") || (m_TPComboBoxExchange.Text == "SMX") ||
                        (m_TPComboBoxExchange.Text == "LIFFE") || (m_TPComboBoxExchange.Text == "GBOT") ||
                        (m_TPComboBoxExchange.Text == "BFX"))
                    {
                        // Single quotes in the symbol are doubled for the RowFilter string
                        // literal, so O'X becomes [sSymbolName] = 'O''X'. The filter column
                        // depends on the exchange: sSymbolName for these five, sSymbolCode for
                        // NYMEX and COMEX, and sContractCode for all others.
                        dvFilterdTable.RowFilter = "[sSymbolName] = '" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                        resulttable = dvFilterdTable.ToTable();
                    }
                    else if ((m_TPComboBoxExchange.Text == "NYMEX"))
                    
                    {
                        dvFilterdTable.RowFilter = "[sSymbolCode] = '" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                        // ImportRow copies each row visible through the filtered view into the
                        // cloned table, keeping its values and row state.
                        for (int i = 0; i < dvFilterdTable.Count; i++)
                        {                
                            resulttable.ImportRow(dvFilterdTable[i].Row);                        
                        }
                          
                    }
                    else if ((m_TPComboBoxExchange.Text == "COMEX"))
                       
                    {
                       dvFilterdTable.RowFilter = "[sSymbolCode] = '" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                       resulttable = dvFilterdTable.ToTable();
                    }
                    else
                    {
                        dvFilterdTable.RowFilter = "[sContractCode] = '" + m_TPComboBoxSymbol.Text.Trim().Replace("'", "''") + "'";
                        resulttable = dvFilterdTable.ToTable();                       
                        
                    }
                    
                    m_dgvGridView.TPNoOfRecords = 50;
                    // The filtered table becomes the only table in m_objDataSetFilter. It is bound
                    // straight to the inner grid's DataSource rather than through TPDataSource.
                    m_objDataSetFilter.Tables.Clear();
                    m_objDataSetFilter.Tables.Add(resulttable);
                    m_dgvGridView.m_dgvGridView.DataSource = m_objDataSetFilter.Tables[0];
                    FillKeyInArrayList();

                    m_TPComboBoxExpiry.Items.Clear();
                    m_TPComboBoxExpiry.Items.Add("ALL");
                    // The expiry choices are ALL followed by each distinct expiry text in the
                    // order first seen. Rows with expiries E1, E2, E1 give ALL, E1, E2.
                    for (int intR = 0; intR < resulttable.Rows.Count; intR++)
                    {
                        if (!m_TPComboBoxExpiry.Items.Contains(Convert.ToString(resulttable.Rows[intR][TERMINAL_COLUMN_SEXPIRY_DATE_])))
                            m_TPComboBoxExpiry.Items.Add(Convert.ToString(resulttable.Rows[intR][TERMINAL_COLUMN_SEXPIRY_DATE_]));

                    }
                }
            
                // m_strSymbolSelected takes the symbol text in both paths, ALL included.
                m_strSymbolSelected = m_TPComboBoxSymbol.Text;
                if (m_strSymbolSelected != "")
                {
                    // A previously chosen expiry is restored if it is still in the rebuilt list.
                    // Otherwise the first item, ALL, is selected.
                    if (m_TPComboBoxExpiry.Items.Contains(m_strSelectedExpiry))
                    {
                        m_TPComboBoxExpiry.Text = m_strSelectedExpiry;
                    }
                    else
                    {
                        m_dgvGridView.TPNoOfRecords = 50;
                        m_TPComboBoxExpiry.SelectedIndex = 0;
                    }
                }

                // For SMX, GBOT and BFX the expiry filter is disabled when the instrument is spot
                // or the symbol is ALL, and enabled otherwise. This overrides the enabled state
                // set earlier in this method.
                if ((m_TPComboBoxExchange.Text == "SMX") || (m_TPComboBoxExchange.Text == "GBOT") ||
                    (m_TPComboBoxExchange.Text == "BFX") )
                {
                    if ((m_TPComboBoxInstrument.Text == TERMINAL_SPOT) || (m_TPComboBoxSymbol.Text == "ALL"))
                    {
                        m_TPComboBoxExpiry.Enabled = false;
                    }
                    else
                    {
                        m_TPComboBoxExpiry.Enabled = true;
                    }
                }
                
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSymbol_SelectedIndexChanged()", Ex.Message, 3);
            }
        }
 
       
        
    }

   
}
