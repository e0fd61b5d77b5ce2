/*
 * Builds and sends the commodity trends request for this form, either on a refresh tick or when
 * FormAndProcessRequest is called directly. FormAndProcessRequest reads the exchange, trends,
 * instrument and record-count controls and picks a segment id and instrument type. It then asks
 * FillFilterCriteria for a pipe-delimited tag=value filter string, which it ASCII-encodes into the
 * shared m_stRequestStructure. ProcessWebRequest hides helper grid columns and starts the base
 * form's asynchronous process, and the open-gap column header is then relabelled to match the
 * selected trend. The refresh timer is stopped before each attempt, and within this file it is
 * restarted only when filter building fails.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends : frmUIBaseAsync
    {
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first keeps the timer from firing again while this request is being
                // built and dispatched.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", f_objException.Message, 3);
            }
        }

        public void FormAndProcessRequest()
        {
            try
            {
                String strSegmentText = "";
                String strConInstCode = "";
                int nSegmentId = 0;
                int nInstType = 0;
                string strTrendsText = "";

                strSegmentText = m_TPComboBoxExchange.Text;
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentText);

                // Each known segment id decides which trends combo supplies the trend text, and
                // every branch except segment 7 fixes instrument type 1. An unlisted id leaves
                // instrument type 0 and empty trend text, which FillFilterCriteria turns into
                // sector code 0.
                if (nSegmentId == 2)
                {
                    nInstType = 1;
                    strTrendsText = m_TPComboBoxTrends.Text;
                }
                else if (nSegmentId == 9)
                {
                    nInstType = 1;
                    strTrendsText = m_TPComboBoxTrends.Text;
                }
                else if (nSegmentId == 69)
                {
                    nInstType = 1;
                    strTrendsText = m_TPComboBoxTrends.Text;
                }

                else if (nSegmentId == 5)
                {
                    nInstType = 1;
                    strTrendsText = m_TPComboBoxTrendsPnlTrading.Text;
                }
                else if (nSegmentId == 7)
                {
                    // Segment 7 takes its instrument type from the instrument combo: METAL gives
                    // 1, PLASTIC 2 and STEEL 3. Any other text leaves it at 0.
                    strTrendsText = m_TPComboBoxTrendsPnlInst.Text;
                    if (m_TPComboBoxInstrument.Text == "METAL")
                        nInstType = 1;
                    else if (m_TPComboBoxInstrument.Text == "PLASTIC")
                        nInstType = 2;
                    else if (m_TPComboBoxInstrument.Text == "STEEL")
                        nInstType = 3;
                }
                else if (nSegmentId == 8)
                {
                    nInstType = 1;
                    strTrendsText = m_TPComboBoxTrendsPnlTrading.Text;
                }

                // A new request structure is built on every call and replaces the previous one
                // held in the field. User id and key are left null, and the message code is the
                // commodities trends code converted to Int16.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITIES_TRENDS);
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstType;

                Int32 nRetValue = -1;
                // If filter building fails the request is not sent; the refresh timer, which a
                // reply would restart, is started again so a later tick tries once more.
                nRetValue = FillFilterCriteria(strTrendsText, ref strConInstCode);
                if (nRetValue != 0)
                {
                    m_objRefreshTimer.Start();
                    return;
                }
                // The filter goes out as ASCII bytes, one per character. Any non-ASCII characters
                // in combo text copied into the filter, such as the LME instrument name, are
                // encoded as '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strConInstCode);

                ProcessWebRequest(this, m_stRequestStructure);

                // After the request is started, the open-gap column header is switched to the up
                // or down label. Each exchange group reads the same trends combo that
                // FormAndProcessRequest used for it. Any other trend, or a grid without that
                // column, leaves the header as it was.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "NCDEX":
                    case "MCX":
                        case "BSECOM":
                        {
                            if ( (m_TPComboBoxTrends.Text == "Open Gap Up" || m_TPComboBoxTrends.Text == "Open Gap Down")
                                && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                            {
                                if (m_TPComboBoxTrends.Text == "Open Gap Up")
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_UP;
                                else if (m_TPComboBoxTrends.Text == "Open Gap Down")
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_DOWN;
                            }
                        } break;
                    case "NYMEX":
                    case "COMEX":
                        {
                            if ((m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Up" || m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Down")
                                && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                            {
                                if (m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Up")
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_UP;
                                else if (m_TPComboBoxTrendsPnlTrading.Text == "Open Gap Down")
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_DOWN;
                            }

                        } break;
                    case "LME":
                        {
                            if ((m_TPComboBoxTrendsPnlInst.Text == "Open Gap Up" || m_TPComboBoxTrendsPnlInst.Text == "Open Gap Down"))
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                                {
                                    if (m_TPComboBoxTrendsPnlInst.Text == "Open Gap Up")
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_UP;
                                    else if (m_TPComboBoxTrendsPnlInst.Text == "Open Gap Down")
                                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP_DOWN;

                                }
                            }
                        }break;
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", f_objException.Message, 3);
            }

        }     
        
         /// <summary>
         /// Clears the stored last-update text and hides the Key, SymbolForChart and SeriesForChart
         /// columns before handing off to StartAsyncProcess from the base form.
         /// </summary>
         private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";

                // Each Contains check lets the method run against a grid that lacks some or all of
                // these columns without throwing.
                if (m_dgvGridView.Columns.Contains("Key"))
                    m_dgvGridView.Columns["Key"].Visible = false;

                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                
                StartAsyncProcess();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Maps the trend text to a sector code, checks the record count for the selected exchange
        /// and builds the tag=value filter. It returns 0 on success and -1 after logging any
        /// exception. f_strFilter is assigned only once the whole string has been built.
        /// </summary>
        private Int16 FillFilterCriteria(string f_strTrendsText, ref string f_strFilter)
        {
            string l_strFilter = "";
            string strNoOfRecords = "";
            int nSessionType = 0;
            int nInstrumentType = 0;
            int nSectorCode = 0;
            string strInstrument = "";
            string strTradingType = "";

            try
            {
                // Only the eight exact, case-sensitive trend labels map to sector codes 1 to 8.
                // Any other text, including empty, leaves code 0, which is still sent as 1115=0.
                if(f_strTrendsText == "Rise in Price & Rise in OI")
                {
                    nSectorCode = 1;
                }
                else if(f_strTrendsText == "Fall in Price & Rise in OI")
                {
                    nSectorCode = 2;
                }
                else if (f_strTrendsText == "Rise in Price & Fall in OI")
                {
                    nSectorCode = 3;
                }
                else if (f_strTrendsText == "Fall in Price & Fall in OI")
                {
                    nSectorCode = 4;
                }
                else if (f_strTrendsText == "Open At High")
                {
                    nSectorCode = 5;
                }
                else if (f_strTrendsText == "Open At Low")
                {
                    nSectorCode = 6;
                }
                else if (f_strTrendsText == "Open Gap Up")
                {
                    nSectorCode = 7;
                }
                else if (f_strTrendsText == "Open Gap Down")
                {
                    nSectorCode = 8;
                }

                // The sector code is kept in m_stFilterCriteria as well as being written into the
                // filter string.
                m_stFilterCriteria.m_nSectorCode = nSectorCode;

                // The record count is reset to 15 when the box is empty, below 1, or over 100, and
                // the reset value is written back to the text box so the user sees the count actually
                // requested. Non-numeric text throws, which logs the error and returns -1.
                if (m_TPComboBoxExchange.Text == "MCX" ||
                     m_TPComboBoxExchange.Text == "NCDEX" ||
                    m_TPComboBoxExchange.Text == "BSECOM")
                {
                    strNoOfRecords = m_TPTextBoxNoOfRecordsUpdatePanel.Text;
                    if (strNoOfRecords != "")
                    {
                        // For example, "250", "0" and "-3" are all replaced by "15", while "40"
                        // passes unchanged and is sent as 1003=40.
                        if (Convert.ToInt32(strNoOfRecords) <= 0 || Convert.ToInt32(strNoOfRecords) > 100)
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = 15.ToString();
                    }
                    else
                        m_TPTextBoxNoOfRecordsUpdatePanel.Text = 15.ToString();

                    strNoOfRecords = m_TPTextBoxNoOfRecordsUpdatePanel.Text;

                    // At this point the text holds either "15" or a value already checked to be in
                    // 1..100, so the Int16 conversion cannot overflow.
                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strNoOfRecords);

                    // MCX, NCDEX and BSECOM send only the count and sector. For example, 20
                    // records of Open Gap Up gives "|1003=20|1115=7|".
                    l_strFilter = "|1003=" + strNoOfRecords + "|1115="
                                    + Convert.ToString(nSectorCode) + "|";
                }
                else if (m_TPComboBoxExchange.Text == "LME")
                {
                    // LME takes its record count from the instrument panel's text box instead of
                    // the update panel's.
                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelInst.Text;
                    if (strNoOfRecords != "")
                    {
                        if (Convert.ToInt32(strNoOfRecords) <= 0 || Convert.ToInt32(strNoOfRecords) > 100)
                            m_TPtextBoxNoOfRecordsPanelInst.Text = 15.ToString();
                    }
                    else
                        m_TPtextBoxNoOfRecordsPanelInst.Text = 15.ToString();

                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelInst.Text;

                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strNoOfRecords);

                    strInstrument = m_TPcomboBoxInstrumentpanel.Text;
                    strTradingType = m_TPcomboBoxTradingTypePanelInst.Text;

                    // LME also sends the instrument and trading-type combo text exactly as shown,
                    // as tags 1030 and 1031, ahead of the count and sector tags.
                    l_strFilter = "|1030=" + strInstrument + "|1031="
                                + strTradingType + "|1003=" + strNoOfRecords + "|"
                                + "1115=" + Convert.ToString(nSectorCode) + "|";
                }
                else if (m_TPComboBoxExchange.Text == "COMEX")
                {
                    // COMEX and NYMEX share the trading panel's record-count text box, so a reset
                    // to 15 here is visible on both exchanges.
                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    if (strNoOfRecords != "")
                    {
                        if (Convert.ToInt32(strNoOfRecords) <= 0 || Convert.ToInt32(strNoOfRecords) > 100)
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = 15.ToString();
                    }
                    else
                        m_TPtextBoxNoOfRecordsPanelTrading.Text = 15.ToString();

                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelTrading.Text;

                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strNoOfRecords);

                    // COMEX maps RTH to session 1, and anything else, including empty text, to
                    // session 2.
                    if (m_TPcomboBoxTradingTypePanelTrading.Text == "RTH")
                        nSessionType = 1;
                    else
                        nSessionType = 2;

                    // FUTURE maps to instrument type 1 and any other instrument text to 2. For
                    // example, RTH with FUTURE and 15 records of Open At High gives
                    // "|1003=15|1004=1|1041=1|1115=5|".
                    if (m_TPComboBoxInstrument.Text == "FUTURE")
                        nInstrumentType = 1;
                    else
                        nInstrumentType = 2;                    

                    l_strFilter = "|1003=" + strNoOfRecords + "|1004="
                                    + nSessionType + "|1041=" + nInstrumentType + "|"
                                    + "1115=" + Convert.ToString(nSectorCode) + "|";
                }
                else if (m_TPComboBoxExchange.Text == "NYMEX")
                {
                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    if (strNoOfRecords != "")
                    {
                        if (Convert.ToInt32(strNoOfRecords) <= 0 || Convert.ToInt32(strNoOfRecords) > 100)
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = 15.ToString();
                    }
                    else
                        m_TPtextBoxNoOfRecordsPanelTrading.Text = 15.ToString();

                    strNoOfRecords = m_TPtextBoxNoOfRecordsPanelTrading.Text;

                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strNoOfRecords);

                    // NYMEX tests for ETH instead, so its default for other or empty text is
                    // session 1, the opposite of COMEX.
                    if (m_TPcomboBoxTradingTypePanelTrading.Text == "ETH")
                        nSessionType = 2;
                    else
                        nSessionType = 1;

                    if (m_TPComboBoxInstrument.Text == "FUTURE")
                        nInstrumentType = 1;
                    else
                        nInstrumentType = 2;


                    l_strFilter = "|1003=" + strNoOfRecords + "|1004="
                                    + nSessionType + "|1041=" + nInstrumentType + "|"
                                    + "1115=" + Convert.ToString(nSectorCode) + "|";
                }

                // If the exchange matches none of the branches, l_strFilter stays empty and the
                // filter becomes just the 1195 tag, without a leading pipe.
                f_strFilter = l_strFilter;
                // Every filter ends with m_nLastUpdateTime as tag 1195. Each branch's string
                // already ends in '|', so this tag stays separated from the one before it.
                f_strFilter += "1195=" + m_nLastUpdateTime + '|';
                return 0;

            }

            catch (Exception f_objException)
            {
                // Any conversion failure lands here, such as non-numeric record-count text, and
                // returns -1. The caller does not send the request in that case and restarts the
                // timer.
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", f_objException.Message, 3);
                return -1;
            }

        }
    }
}
