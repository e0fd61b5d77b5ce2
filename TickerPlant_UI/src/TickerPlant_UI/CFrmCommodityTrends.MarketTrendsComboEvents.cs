/*
 * Keeps the commodity trends window's filter controls and grid in step with the chosen exchange:
 * NYMEX and COMEX use the trading-panel controls, MCX, NCDEX and BSECOM use m_TPComboBoxTrends,
 * and LME uses the instrument-panel controls. FillMarketTrendsComboBox loads the eight trend
 * choices into that exchange's combo and preselects one from SectorCode. The selection and
 * text-box handlers copy their value into m_stFilterCriteria or m_strNoOfRecords, reset
 * m_nLastUpdateTime to -1 and call FormAndProcessRequest. The trend handlers also pick which grid
 * columns show, and StartRefreshTimer hooks the timer's tick and sets its interval.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends : TickerPlant_UI.frmUIBaseAsync
    {
        #region GENERIC_VARIABLES
        // m_dgvGridView: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPtextBoxNoOfRecordsPanelTrading: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPcomboBoxTradingTypePanelTrading: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPtextBoxNoOfRecordsPanelInst: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPcomboBoxTradingTypePanelInst: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPcomboBoxInstrumentpanel: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPComboBoxExchange: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPComboBoxInstrument: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPComboBoxTrendsPnlTrading: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPComboBoxTrendsPnlInst: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPComboBoxTrends: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        // m_TPTextBoxNoOfRecordsUpdatePanel: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
           

        /// <summary>
        /// Name passed to every error log entry from this form.
        /// </summary>
        // m_strFormName: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        /// <summary>
        /// Record count as last read from whichever of the three record text boxes received a key.
        /// </summary>
        // m_strNoOfRecords: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)
        #endregion

        /// <summary>
        /// Set to -1 before each user-triggered request. This file only ever writes the field; it
        /// never reads it.
        /// </summary>
        // m_nLastUpdateTime: declared once, in TickerPlant_UI/CFrmCommodityTrends.cs (this piece repeated it)

        #region FILL_TRADING_TYPE_COMBO
        private Int16 FillMarketTrendsComboBox()
        {
            // Any exception while filling is logged and turns into a return of -1. A normal pass
            // returns 0, and so does an exchange text that matches no case, in which case nothing
            // is filled.
            try
            {
                // The exchange text picks which one of the three trend combos is rebuilt, and the
                // other two are left as they are. An empty text or an exchange not listed here
                // falls out of the switch with no change.
                switch (m_TPComboBoxExchange.Text)
                {
                    // NYMEX and COMEX share the trading-panel trend combo.
                    case "NYMEX":
                    case "COMEX":
                        // Clearing first stops repeated calls from stacking duplicate entries. The
                        // eight items then sit at indexes 0 to 7 in the order added: rise/rise,
                        // rise/fall, fall/rise, fall/fall, then open at high, open at low, gap up
                        // and gap down.
                        m_TPComboBoxTrendsPnlTrading.Items.Clear();
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Rise in Price & Rise in OI");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Rise in Price & Fall in OI");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Fall in Price & Rise in OI"); 
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Fall in Price & Fall in OI");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Open At High");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Open At Low");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Open Gap Up");
                        m_TPComboBoxTrendsPnlTrading.Items.Add("Open Gap Down");

                        // SectorCode picks the preselected trend by its text, not by its index, so
                        // codes 2 and 3 do not follow the item order. Code 2 selects "Fall in
                        // Price & Rise in OI" at index 2, and code 3 selects "Rise in Price & Fall
                        // in OI" at index 1. Setting Text to the exact text of an item makes the
                        // combo select that item, which raises its SelectedIndexChanged event when
                        // the index actually changes.
                        if (SectorCode == 1)//rise price/rise oi
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Rise in Price & Rise in OI";
                        }
                        else if (SectorCode == 2)//fall price/rise oi
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Fall in Price & Rise in OI";
                        }
                        else if (SectorCode == 3)//rise price/fall oi
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Rise in Price & Fall in OI";
                        }
                        else if (SectorCode == 4)//fall price/ fall oi
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Fall in Price & Fall in OI";
                        }
                        else if (SectorCode == 5)//open at high
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Open At High";
                        }
                        else if (SectorCode == 6)//open at low
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Open At Low";
                        }
                        else if (SectorCode == 7)//open gap up
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Open Gap Up";
                        }
                        else if (SectorCode == 8)//open gap down
                        {
                            m_TPComboBoxTrendsPnlTrading.Text = "Open Gap Down";
                        }
                        else
                        {
                            // Any other SectorCode, such as 0, 9 or a negative value, falls back
                            // to index 0, "Rise in Price & Rise in OI". The list was just filled,
                            // so index 0 always exists.
                            m_TPComboBoxTrendsPnlTrading.SelectedIndex = 0;

                        }
                        break;
                    // MCX, NCDEX and BSECOM share m_TPComboBoxTrends, which gets the same eight
                    // items in the same order.
                    case "MCX":
                    case "NCDEX":
                    case "BSECOM":
                        m_TPComboBoxTrends.Items.Clear();
                        m_TPComboBoxTrends.Items.Add("Rise in Price & Rise in OI");
                        m_TPComboBoxTrends.Items.Add("Rise in Price & Fall in OI");
                        m_TPComboBoxTrends.Items.Add("Fall in Price & Rise in OI");
                        m_TPComboBoxTrends.Items.Add("Fall in Price & Fall in OI");
                        m_TPComboBoxTrends.Items.Add("Open At High");
                        m_TPComboBoxTrends.Items.Add("Open At Low");
                        m_TPComboBoxTrends.Items.Add("Open Gap Up");
                        m_TPComboBoxTrends.Items.Add("Open Gap Down");
                        // Same code-to-text mapping as the trading panel: 1 picks index 0, 2 picks
                        // index 2, 3 picks index 1, 4 picks index 3, and 5 to 8 pick indexes 4 to
                        // 7.
                        if (SectorCode == 1)//rise price/rise oi
                        {
                            m_TPComboBoxTrends.Text = "Rise in Price & Rise in OI";
                        }
                        else if (SectorCode == 2)//fall price/ rise oi
                        {
                            m_TPComboBoxTrends.Text = "Fall in Price & Rise in OI";
                        }
                        else if (SectorCode == 3)//rise price/fall oi
                        {
                            m_TPComboBoxTrends.Text = "Rise in Price & Fall in OI";
                        }
                        else if (SectorCode == 4)//fall price/ fall oi
                        {
                            m_TPComboBoxTrends.Text = "Fall in Price & Fall in OI";
                        }
                        else if (SectorCode == 5)//open at high
                        {
                            m_TPComboBoxTrends.Text = "Open At High";
                        }
                        else if (SectorCode == 6)//open at low
                        {
                            m_TPComboBoxTrends.Text = "Open At Low";
                        }
                        else if (SectorCode == 7)//open gap up
                        {
                            m_TPComboBoxTrends.Text = "Open Gap Up";
                        }
                        else if (SectorCode == 8)//open gap down
                        {
                            m_TPComboBoxTrends.Text = "Open Gap Down";
                        }
                        else
                        {
                            // An unmatched SectorCode selects the first trend here too.
                            m_TPComboBoxTrends.SelectedIndex = 0;

                        }
                        break;
                    // LME is the only exchange that uses the instrument-panel trend combo.
                    case "LME":
                        m_TPComboBoxTrendsPnlInst.Items.Clear();
                        m_TPComboBoxTrendsPnlInst.Items.Add("Rise in Price & Rise in OI");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Rise in Price & Fall in OI");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Fall in Price & Rise in OI");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Fall in Price & Fall in OI");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Open At High");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Open At Low");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Open Gap Up");
                        m_TPComboBoxTrendsPnlInst.Items.Add("Open Gap Down");
                        // The mapping from SectorCode to trend text repeats the two branches above
                        // exactly.
                        if (SectorCode == 1)//rise price/rise oi
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Rise in Price & Rise in OI";
                        }
                        else if (SectorCode == 2)//fall price/ rise oi
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Fall in Price & Rise in OI";
                        }
                        else if (SectorCode == 3)//rise price/fall oi
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Rise in Price & Fall in OI";
                        }
                        else if (SectorCode == 4)//fall price/ fall oi
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Fall in Price & Fall in OI";
                        }
                        else if (SectorCode == 5)//open at high
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Open At High";
                        }
                        else if (SectorCode == 6)//open at low
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Open At Low";
                        }
                        else if (SectorCode == 7)//open gap up
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Open Gap Up";
                        }
                        else if (SectorCode == 8)//open gap down
                        {
                            m_TPComboBoxTrendsPnlInst.Text = "Open Gap Down";
                        }
                        else
                        {
                            // The fallback for an unmatched SectorCode is index 0, as in the other
                            // two branches.
                            m_TPComboBoxTrendsPnlInst.SelectedIndex = 0;

                        }
                        break;

                }

            }
            catch (Exception e)
            {
                // The entry is logged under the name FILLTRADINGTYPECOMBO rather than under this
                // method's own name, so that is the text to search for in the error log.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FILLTRADINGTYPECOMBO()", e.Message, 3);
                // A failure can leave the chosen combo cleared or only partly filled, depending on
                // where the exception happened.
                return -1;
            }
            return 0;
        }
        #endregion

        #region TextChanged
        /// <summary>
        /// Stores a newly picked instrument type for every listed exchange. Each exchange asks for
        /// data only when its own panel's other selections are filled in. For example, with MCX and
        /// an empty trend combo the type is stored but no request goes out; once a trend is chosen,
        /// the next instrument change sends one.
        /// </summary>
        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // An exchange outside these five neither stores the instrument type nor sends a
                // request.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "NCDEX":
                    case "MCX":
                    case "BSECOM":
                        // The value is stored before the check, so it is already in the filter
                        // criteria when a later handler sends the request.
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxInstrument.Text;
                        // For MCX, NCDEX and BSECOM the only other requirement is a chosen trend.
                        if (m_TPComboBoxTrends.Text !="")
                        { 
                            // CallBackOnMainThread later replaces this -1 with the second returned
                            // table's MaxTimeStamp. That happens only when both tables have rows
                            // and that cell is non-empty, so after an empty reply the field stays
                            // -1.
                            m_nLastUpdateTime = -1;
                             FormAndProcessRequest();
                        }
                        break;
                    case "NYMEX":
                    case "COMEX":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxInstrument.Text;
                        // NYMEX and COMEX need both a trading type and a trend on the trading
                        // panel.
                        if (m_TPcomboBoxTradingTypePanelTrading.Text != ""  && m_TPComboBoxTrendsPnlTrading.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                             FormAndProcessRequest();
                        }
                        break;
                    case "LME":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxInstrument.Text;
                        // LME needs a trading type, an instrument name and a record count on the
                        // instrument panel. The LME trend combo is not part of this check.
                        if (m_TPcomboBoxTradingTypePanelInst.Text != "" && m_TPcomboBoxInstrumentpanel.Text != "" && m_TPtextBoxNoOfRecordsPanelInst.Text != "")
                        {
                            m_nLastUpdateTime = -1;

                            FormAndProcessRequest();
                        }
                        break;

                }
            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrument_SelectedIndexChanged()", f.Message, 3);
            }
        }
        #endregion

        #region Textbox KeyDown
        /// <summary>
        /// Each of the three record-count boxes copies its text into m_strNoOfRecords on every key
        /// down. KeyDown fires before the pressed key changes the text, so the field trails by one
        /// keystroke. For example, typing "2" then "5" leaves the field at "2" after the second
        /// key, and pressing Return then stores "25" and sends it.
        /// </summary>
        private void m_TPtextBoxNoOfRecordsPanelInst_KeyDown(object sender, KeyEventArgs e)
        {
            m_strNoOfRecords = m_TPtextBoxNoOfRecordsPanelInst.Text;

            // Only Return sends a request. The text is not checked for being a number or for its
            // range, and an empty box is passed on as empty.
            if (e.KeyCode == Keys.Return)
            {
                m_nLastUpdateTime = -1;
                
                FormAndProcessRequest();
            }
        }
        /// <summary>
        /// Same behavior for the trading-panel record box. Whichever of the three boxes last
        /// received a key sets the count used by the next request.
        /// </summary>
        private void m_TPtextBoxNoOfRecordsPanelTrading_KeyDown(object sender, KeyEventArgs e)
        {
            m_strNoOfRecords = m_TPtextBoxNoOfRecordsPanelTrading.Text;
            if (e.KeyCode == Keys.Return)
            {
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
        }
        /// <summary>
        /// Same behavior again for the update-panel record box.
        /// </summary>
        private void m_TPTextBoxNoOfRecordsUpdatePanel_KeyDown(object sender, KeyEventArgs e)
        {
            m_strNoOfRecords = m_TPTextBoxNoOfRecordsUpdatePanel.Text;
            if (e.KeyCode == Keys.Return)
            {
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
        }
        #endregion

        #region SelectedIndexChnaged
        /// <summary>
        /// Stores the instrument name, then sends a request only when the instrument type, the
        /// instrument-panel trading type and the instrument-panel trend are all non-empty.
        /// </summary>
        private void m_TPcomboBoxInstrumentpanel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The exchange is not checked here, so the name is stored whatever exchange is
                // selected.
                m_stFilterCriteria.m_strInstrumentName = m_TPcomboBoxInstrumentpanel.Text;
                if (m_TPComboBoxInstrument.Text != "" && m_TPcomboBoxTradingTypePanelInst.Text != "" && m_TPComboBoxTrendsPnlInst.Text != "")
                {
                    m_nLastUpdateTime = -1;

                    FormAndProcessRequest();
                }
            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPcomboBoxInstrumentpanel_SelectedIndexChanged()", f.Message, 3);
            }
        }
        /// <summary>
        /// Stores the trading type from the instrument panel. The request waits until the
        /// instrument type, the instrument name and the instrument-panel trend are all non-empty.
        /// </summary>
        private void m_TPcomboBoxTradingTypePanelInst_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // This combo and the trading-panel combo both write
                // m_stFilterCriteria.m_strTradingType, so whichever changed last decides the value
                // sent.
                m_stFilterCriteria.m_strTradingType = m_TPcomboBoxTradingTypePanelInst.Text;
                if (m_TPComboBoxInstrument.Text != "" && m_TPcomboBoxInstrumentpanel.Text != "" && m_TPComboBoxTrendsPnlInst.Text !="")
                {
                    m_nLastUpdateTime = -1;


                    FormAndProcessRequest();
                }
            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPcomboBoxTradingTypePanelInst_SelectedIndexChanged()", f.Message, 3);
            }
        }
        /// <summary>
        /// Stores the trading type from the trading panel. The request waits for an instrument
        /// type, an exchange and a trading-panel trend; the exchange check only requires some text,
        /// not NYMEX or COMEX.
        /// </summary>
        private void m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strTradingType = m_TPcomboBoxTradingTypePanelTrading.Text;
                if (m_TPComboBoxInstrument.Text != "" && m_TPComboBoxExchange.Text != "" && m_TPComboBoxTrendsPnlTrading.Text != "")
                {
                    m_nLastUpdateTime = -1;

                    FormAndProcessRequest();
                }
            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged()", f.Message, 3);
            }
        }
        /// <summary>
        /// Shows the grid columns that fit the chosen trend, then sends a request. Gap trends show
        /// open gap, open, high and low prices and hide percent change and both open-interest
        /// columns. Open At High and Open At Low show percent change, high and low, and hide open
        /// interest, open price and gap. The four price-and-OI trends show percent change and both
        /// open-interest columns and hide open, high, low and gap. The symbol description column is
        /// hidden in all three cases.
        /// </summary>
        private void m_TPComboBoxTrends_SelectedIndexChanged(object sender, System.EventArgs e)       
        {
            try
            {
                // Each column is changed only if the grid already has it, so before any data is
                // bound this block changes nothing. CallBackOnMainThread, which binds the data,
                // only hides Key, SymbolForChart and SeriesForChart and does not apply these trend
                // rules again.
                if (m_TPComboBoxTrends.Text == "Open Gap Up" || m_TPComboBoxTrends.Text == "Open Gap Down")
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        // The open gap column is shown only for the two gap trends.
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }
                }
                else if (m_TPComboBoxTrends.Text == "Open At High" || m_TPComboBoxTrends.Text == "Open At Low")
                {
                    // For Open At High and Open At Low, percent change stays visible but open
                    // interest does not.
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }
                }
                else
                {
                    // Any other text lands here, whether it is one of the four price-and-OI trends
                    // or an empty combo.
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = false;
                    }
                }
                // Unlike the filter handlers, this one sends the request without checking that an
                // instrument or a trading type has been chosen.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxTrends_SelectedIndexChanged()", f.Message, 3);
            }
        }
        /// <summary>
        /// Applies the same column rules as m_TPComboBoxTrends_SelectedIndexChanged, driven by the
        /// instrument-panel trend combo.
        /// </summary>
        private void m_TPComboBoxTrendsPnlInst_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The trend texts compared here must match the items FillMarketTrendsComboBox adds
                // exactly, or a selection falls through to the last branch.
                if (m_TPComboBoxTrendsPnlInst.Text == "Open Gap Up" || m_TPComboBoxTrendsPnlInst.Text == "Open Gap Down")
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }
                }
                else if (m_TPComboBoxTrendsPnlInst.Text == "Open At High" || m_TPComboBoxTrendsPnlInst.Text == "Open At Low")
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = false;
                    }
                }
                // This request is also sent whatever the state of the other instrument-panel
                // controls.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
                

            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxTrendsPnlInst_SelectedIndexChanged()", f.Message, 3);
            }
        }
        /// <summary>
        /// Applies the same column rules again, driven by the trading-panel trend combo.
        /// </summary>
        private void m_TPComboBoxTrendsPnlTrading_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                // The text comparison is case-sensitive and exact, so an item added with different
                // wording would be handled by the final branch.
                if (m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Up" || m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Down")
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }
                }
                else if (m_TPComboBoxTrendsPnlTrading.Text == "Open At High" || m_TPComboBoxTrendsPnlTrading.Text == "Open At Low")
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = true;
                    }

                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("PercentChange"))
                    {
                        m_dgvGridView.Columns["PercentChange"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains("nOpenInterest"))
                    {
                        m_dgvGridView.Columns["nOpenInterest"].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHG_OI))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHG_OI].Visible = true;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("OpenPrice"))
                    {
                        m_dgvGridView.Columns["OpenPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                    {
                        m_dgvGridView.Columns["nHighPrice"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                    {
                        m_dgvGridView.Columns["nLowPrice"].Visible = false;
                    }

                }
                // This request, too, is sent without checking the trading-panel filters.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
                

            }
            catch (Exception f)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxTrendsPnlTrading_SelectedIndexChanged()", f.Message, 3);
            }
        }
        #endregion

        #region TIMER
        /// <summary>
        /// Attaches m_objRefreshTimer_Tick and sets the interval, but does not start the timer.
        /// VisibleChanged and CallBackOnMainThread start it. Each call adds another subscription,
        /// so after two calls every tick runs the handler twice.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // The handler is attached before Interval is set, so it stays attached even when
                // the conversion below throws.
                this.m_objRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
                
                // Convert.ToInt32 throws FormatException or OverflowException when
                // LORVADEX_REFRESH_TIMER_FREQUENCY cannot become an int. The catch below logs it
                // and leaves Interval unchanged.
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);

            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", e.Message, 3);
            }
        }
        #endregion
    }
}
