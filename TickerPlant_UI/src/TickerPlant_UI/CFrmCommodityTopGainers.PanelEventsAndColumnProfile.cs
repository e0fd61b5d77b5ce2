/*
 * Handles the filter controls and the column layout of the commodity top-gainers grid. Combo box
 * and text box handlers copy the chosen instrument type, instrument name, trading type or record
 * count into m_stFilterCriteria. Once the controls a given exchange needs are filled in, they set
 * m_nLastUpdateTime to -1 and call FormAndProcessRequest. FillFilterCriteria turns the same
 * controls into a pipe-delimited key=value string whose keys depend on the selected exchange,
 * keeping record counts within 1..100 and ending with m_nLastUpdateTime. The column profile
 * handlers rebuild the grid's columns from a CUIColumnInfo, swapping the instrument headers by
 * exchange group, and they also open the field selection dialog and save the layout to XML
 * settings.
 */
namespace TickerPlant_UI
{
    #region Using Directives
    using System;
    using System.Text;
    using System.Data;
    using System.Windows.Forms;

    using TickerPlant_Common;
    using FennoRel;
    using TickerPlant_GlobalIndices;

    #endregion

    public partial class CFrmCommodityTopGainers : TickerPlant_UI.frmUIBaseAsync
    {
        #region Event Handler
        /// <summary>
        /// Runs when the instrument type changes. The switch on the exchange text decides which
        /// other controls must already hold a value before a request goes out. For an exchange not
        /// listed here, nothing is stored and no request is made. Every request path first sets
        /// m_nLastUpdateTime to -1, which FillFilterCriteria appends as the last segment of the
        /// filter.
        /// </summary>
        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.m_TPComboBoxExchange.Text)
                {
                    // These exchanges need only the instrument type, so the request is made at
                    // once.
                    case "MCX":
                    case "CBOT":
                    case "NCDEX":
                    case "NMCE":
                        m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;

                    // NYMEX also needs the trading type from the trading panel. If that is still
                    // blank, the instrument type is stored but the request waits until
                    // m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged fires with both
                    // set.
                    case "NYMEX":
                        m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrument.Text;

                        if (this.m_TPcomboBoxTradingTypePanelTrading.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    // For LME, the controls to check depend on the instrument type. Any value
                    // other than METAL, PLASTIC or STEEL stores the type and sends nothing.
                    case "LME":
                        m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                        switch (this.m_TPComboBoxInstrument.Text)
                        {
                            // METAL and PLASTIC wait only for a trading type on the instrument
                            // panel, since the instrument text is already known to be non-blank in
                            // this case.
                            case "METAL":
                                    if (this.m_TPComboBoxInstrument.Text != "" && this.m_TPcomboBoxTradingTypePanelInst.Text != "")
                                    {
                                        m_nLastUpdateTime = -1;
                                        FormAndProcessRequest();
                                    }
                                    break;

                            case "PLASTIC":
                                    if (this.m_TPComboBoxInstrument.Text != "" && this.m_TPcomboBoxTradingTypePanelInst.Text != "")
                                    {
                                        m_nLastUpdateTime = -1;
                                        FormAndProcessRequest();
                                    }
                                    break;

                            // STEEL waits for both the instrument-panel trading type and an
                            // instrument name from m_TPcomboBoxInstrumentpanel.
                            case "STEEL":
                                    if (this.m_TPcomboBoxTradingTypePanelInst.Text != "" && this.m_TPcomboBoxInstrumentpanel.Text != "")
                                    {
                                        m_nLastUpdateTime = -1;
                                        FormAndProcessRequest();
                                    }
                                    break;
                        }
                        break;

                    // COMEX follows the same rule as NYMEX: it requests only once the trading
                    // panel has a trading type.
                    case "COMEX":
                        m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                        if (this.m_TPcomboBoxTradingTypePanelTrading.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    // BSECOM, like MCX and the other exchanges in the first group, requests
                    // without further checks.
                    case "BSECOM":
                        m_stFilterCriteria.m_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;
                }
            }
            catch (Exception objException)
            {
                // As in every handler here, an exception is only logged and swallowed, so the form
                // stays open and no request is retried.
                CErrorLog.WriteLog(this.m_strFormName, "m_TPComboBoxInstrument_SelectedIndexChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Stores the trading type chosen on the trading panel and requests only when both the
        /// instrument type and the exchange are set. Unlike the instrument-panel handler below, it
        /// does not check which exchange is selected.
        /// </summary>
        private void m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strTradingType = this.m_TPcomboBoxTradingTypePanelTrading.Text;

                if (this.m_TPComboBoxInstrument.Text != "" && this.m_TPComboBoxExchange.Text != "")
                {
                    this.m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Applies a typed record count only when Return is pressed; other keys are ignored. Blank
        /// or zero text ("0", "00", "000") falls back to 15, so "25" gives 25 and "" gives 15. Text
        /// that is not a number, or that does not fit an Int16, makes Convert.ToInt16 throw; the
        /// error is logged and no request is made.
        /// </summary>
        private void m_TPtextBoxNoOfRecordsPanelTrading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string strValue = this.m_TPtextBoxNoOfRecordsPanelTrading.Text;

                if (e.KeyCode == Keys.Return)
                {
                    // FillFilterCriteria reads this text box again on its own and overwrites
                    // m_nNoOfRecords with the value it keeps in the 1..100 range.
                    if (strValue != "" && strValue != "0" && strValue != "00" && strValue != "000") m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);
                    else m_stFilterCriteria.m_nNoOfRecords = 15;

                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPtextBoxNoOfRecordsPanelTrading_KeyDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Same Return handling for the count box that FillFilterCriteria reads for MCX, NCDEX,
        /// NMCE, CBOT and BSECOM.
        /// </summary>
        private void m_TPTextBoxNoOfRecordsUpdatePanel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string strValue = this.m_TPTextBoxNoOfRecordsUpdatePanel.Text;

                if (e.KeyCode == Keys.Return)
                {
                    if (strValue != "" && strValue != "0" && strValue != "00" && strValue != "000") m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);
                    else m_stFilterCriteria.m_nNoOfRecords = 15;

                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPTextBoxNoOfRecordsUpdatePanel_KeyDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Same Return handling for the count box on the instrument panel, which FillFilterCriteria
        /// reads for LME.
        /// </summary>
        private void m_TPtextBoxNoOfRecordsPanelInst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string strValue = this.m_TPtextBoxNoOfRecordsPanelInst.Text;

                if (e.KeyCode == Keys.Return)
                {
                    if (strValue != "" && strValue != "0" && strValue != "00" && strValue != "000") m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);
                    else m_stFilterCriteria.m_nNoOfRecords = 15;

                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPtextBoxNoOfRecordsPanelInst_KeyDown()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Stores the instrument name and requests once the instrument type and the
        /// instrument-panel trading type are both set. The exchange is not checked here.
        /// </summary>
        private void m_TPcomboBoxInstrumentpanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strInstrumentName = this.m_TPcomboBoxInstrumentpanel.Text;

                if (this.m_TPComboBoxInstrument.Text != "" && this.m_TPcomboBoxTradingTypePanelInst.Text != "")
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPcomboBoxInstrumentpanel_SelectedIndexChanged()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Stores the instrument-panel trading type for NYMEX, LME and COMEX only. For any other
        /// exchange the selection is ignored and m_strTradingType keeps its earlier value. LME also
        /// waits for an instrument name, matching the STEEL rule in the instrument handler.
        /// </summary>
        private void m_TPcomboBoxTradingTypePanelInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.m_TPComboBoxExchange.Text)
                {
                    case "NYMEX":
                        m_stFilterCriteria.m_strTradingType = this.m_TPcomboBoxTradingTypePanelInst.Text;

                        if (this.m_TPComboBoxInstrument.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    case "LME":
                        m_stFilterCriteria.m_strTradingType = this.m_TPcomboBoxTradingTypePanelInst.Text;

                        if (this.m_TPComboBoxInstrument.Text != "" && this.m_TPcomboBoxInstrumentpanel.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    case "COMEX":
                        m_stFilterCriteria.m_strTradingType = this.m_TPcomboBoxTradingTypePanelInst.Text;
                        if (this.m_TPComboBoxInstrument.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPcomboBoxTradingTypePanelInst_SelectedIndexChanged()", objException.Message, 3);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the request filter from the controls of the selected exchange and returns 0, or
        /// -1 if any step throws. f_strFilter is written only at the end, so on -1 the caller's
        /// string is unchanged. Each segment is written as key=value, with a '|' before the first
        /// segment and after every segment. An exchange not handled below yields an empty filter
        /// with return 0, and in that case the last-update segment is not appended.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            string strFilter;
            string strValue;
            int nTemp;
            int nVolumeType = 0;

            string strInstrumentName;
            string strTradingType;

            try
            {
                strFilter = "";
                strValue = "";
                nVolumeType = 0;

                if (this.m_TPComboBoxExchange.Text == "MCX" || this.m_TPComboBoxExchange.Text == "NCDEX" || this.m_TPComboBoxExchange.Text == "NMCE" || this.m_TPComboBoxExchange.Text == "CBOT"|| this.m_TPComboBoxExchange.Text =="BSECOM")
                {
                    strValue = this.m_TPTextBoxNoOfRecordsUpdatePanel.Text;
                    if (strValue != "")
                    {
                        // A count below 1 or above 100 is written back to the text box as 15, so the
                        // request and the box agree. Non-numeric text makes Convert.ToInt32 throw;
                        // the catch below then returns -1 and no filter is produced.
                        if (Convert.ToInt32(strValue) <= 0 || Convert.ToInt32(strValue) > 100)
                            this.m_TPTextBoxNoOfRecordsUpdatePanel.Text = Convert.ToInt32(15).ToString();
                    }
                    else
                        this.m_TPTextBoxNoOfRecordsUpdatePanel.Text = Convert.ToInt32(15).ToString();

                    // Reading the box again picks up any 15 written above. For example, "250"
                    // becomes "15", so m_nNoOfRecords and the filter always hold a count from 1 to
                    // 100 when this point is reached.
                    strValue = this.m_TPTextBoxNoOfRecordsUpdatePanel.Text;
                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);

                    // With a count of 20 and m_nLastUpdateTime at -1, the finished filter is
                    // "|1003=20|1195=-1|".
                    strFilter = '|'.ToString() + 1003 + "=" + strValue + '|';
                }
                else if (this.m_TPComboBoxExchange.Text == "LME")
                {
                    // LME reads its count from the instrument-panel box, with the same 1..100 rule
                    // and 15 as the fallback.
                    strValue = this.m_TPtextBoxNoOfRecordsPanelInst.Text;
                    if (strValue != "")
                    {
                        if (Convert.ToInt32(strValue) <= 0 || Convert.ToInt32(strValue) > 100)
                            this.m_TPtextBoxNoOfRecordsPanelInst.Text = Convert.ToInt32(15).ToString();
                    }
                    else
                        this.m_TPtextBoxNoOfRecordsPanelInst.Text = Convert.ToInt32(15).ToString();

                    strValue = this.m_TPtextBoxNoOfRecordsPanelInst.Text;
                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);

                    strInstrumentName = this.m_TPcomboBoxInstrumentpanel.Text;
                    strTradingType = this.m_TPcomboBoxTradingTypePanelInst.Text;

                    // The instrument name and trading type are copied as shown, even when blank,
                    // and come before the count, giving the form "|1030=name|1031=type|1003=15|".
                    strFilter = '|'.ToString() + 1030 + "=" + strInstrumentName + '|' +
                        1031 + "=" + strTradingType + '|' +
                        1003 + "=" + strValue + '|';
                }
                else if (this.m_TPComboBoxExchange.Text == "COMEX")
                {
                    strValue = this.m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    if (strValue != "")
                    {
                        if (Convert.ToInt32(strValue) <= 0 || Convert.ToInt32(strValue) > 100)
                            this.m_TPtextBoxNoOfRecordsPanelTrading.Text = Convert.ToInt32(15).ToString();
                    }
                    else
                        this.m_TPtextBoxNoOfRecordsPanelTrading.Text = Convert.ToInt32(15).ToString();

                    strValue = this.m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);

                    // Only "RTH" maps to 1; any other text, including blank, gives 2.
                    if (this.m_TPcomboBoxTradingTypePanelTrading.Text == "RTH") nTemp = 1;
                    else nTemp = 2;

                    // "FUTURE" maps to 1 and any other instrument type to 2; NYMEX below uses the
                    // same rule.
                    if (this.m_TPComboBoxInstrument.Text == "FUTURE") nVolumeType = 1;
                    else nVolumeType = 2;

                    // For COMEX with count 10, "RTH" and "FUTURE", this gives
                    // "|1003=10|1004=1|1041=1|" before the last-update segment is added.
                    strFilter = '|'.ToString() + 1003 + "=" + strValue + '|' +
                        1004 + "=" + nTemp + '|' +
                        1041 + "=" + nVolumeType + '|';
                }
                else if (this.m_TPComboBoxExchange.Text == "NYMEX")
                {
                    strValue = this.m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    if (strValue != "")
                    {
                        if (Convert.ToInt32(strValue) <= 0 || Convert.ToInt32(strValue) > 100)
                            this.m_TPtextBoxNoOfRecordsPanelTrading.Text = Convert.ToInt32(15).ToString();
                    }
                    else
                        this.m_TPtextBoxNoOfRecordsPanelTrading.Text = Convert.ToInt32(15).ToString();

                    strValue = this.m_TPtextBoxNoOfRecordsPanelTrading.Text;
                    m_stFilterCriteria.m_nNoOfRecords = Convert.ToInt16(strValue);

                    // NYMEX maps the other way round: only "ETH" gives 2, and anything else,
                    // including blank, gives 1. A blank trading type therefore sends 1 here but 2
                    // for COMEX.
                    if (this.m_TPcomboBoxTradingTypePanelTrading.Text == "ETH") nTemp = 2;
                    else nTemp = 1;

                    if (this.m_TPComboBoxInstrument.Text == "FUTURE") nVolumeType = 1;
                    else nVolumeType = 2;

                    strFilter = '|'.ToString() + 1003 + "=" + strValue + '|' +
                        1004 + "=" + nTemp + '|' +
                        1041 + "=" + nVolumeType + '|';
                }

                if (strFilter != "")
                {
                    // The string already ends in '|', so this adds one more segment carrying
                    // m_nLastUpdateTime, which is -1 right after any handler above has reset it.
                    strFilter = strFilter + 1195 + "=" + this.m_nLastUpdateTime + '|';
                }

                f_strFilter = strFilter;
            }

            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillFilterCriteria()", objException.Message, 3);
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Hooks the tick handler and sets the interval from LORVADEX_REFRESH_TIMER_FREQUENCY; the
        /// timer is not started here. Each call adds one more subscription, and on every tick the
        /// handler runs once per subscription.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                this.m_objRefreshTimer.Tick += new EventHandler(this.m_objRefreshTimer_Tick);
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "StartRefreshTimer()", objException.Message, 3);
            }
        }

        #endregion

        #region PrIvate Event Handler

        /// <summary>
        /// Stops the timer before requesting, so no further tick fires until the timer is started
        /// again. If FormAndProcessRequest throws, the timer stays stopped and the error is only
        /// logged.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objRefreshTimer_Tick()", objException.Message, 3);
            }
        }

        #endregion

        #region Form Base
        /// <summary>
        /// Rebuilds every grid column from the profile. Each column is keyed and bound by its ASCII
        /// name, and its header comes from the display name, except that the instrument and
        /// instrument-name headers are swapped by exchange group. An exchange in neither group adds
        /// no profile columns. If an exception occurs, the grid keeps whatever columns were added
        /// before it.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();

                // With auto-generation off, binding a table later adds no columns beyond the ones
                // built here.
                this.m_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX"  || m_TPComboBoxExchange.Text == "NMCE" || m_TPComboBoxExchange.Text == "CBOT"|| m_TPComboBoxExchange.Text =="BSECOM")
                    {
                        // For this group, a column whose display name is the instrument header
                        // gets the instrument-name header instead. The LME, NYMEX and COMEX branch
                        // below does the reverse.
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        }
                        
                        // The bound property equals the column name, so cells fill only if the
                        // bound table has a column with exactly that name.
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        if (!m_bIsSortingAllowed)
                        {
                            // Indexing by i works because, after the Clear, each loop pass adds
                            // exactly one column, so column i is the one just added.
                            this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }

                    // The same steps as above, with the reverse header swap for LME, NYMEX and
                    // COMEX.
                    if (m_TPComboBoxExchange.Text == "LME" || m_TPComboBoxExchange.Text == "NYMEX" || m_TPComboBoxExchange.Text == "COMEX")
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                        else
                        {
                            this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        }

                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        if (!m_bIsSortingAllowed)
                        {
                            this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }//End of for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)

                // The exchange-symbol and session-indicator columns are appended when the profile
                // lacks them, so both exist after every full rebuild; the apply handler then hides
                // them.
                if (!this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    this.m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL, TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].DataPropertyName = TERMINAL_COLUMN_SEXCHANGE_SYMBOL;

                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Width = 80;
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                if (!this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    this.m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SESSIONINDICATOR, TERMINAL_COLUMN_SESSIONINDICATOR);
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].DataPropertyName = TERMINAL_COLUMN_SESSIONINDICATOR;

                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Width = 80;
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, 3);
            }
        }

        #region Event Handler

        /// <summary>
        /// Opens the field selection dialog. The current layout is read back from the grid into
        /// m_objColumnInfo, and the default profile for this form's Name is loaded. Both then get
        /// the same instrument header swap used when building the grid. The dialog is modal and
        /// top-most, its apply event calls m_objFrmUISelectFields_m_eventApplySelectFields, and it
        /// is disposed once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

                this.m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objColumnInfo1 = new CUIColumnInfo();

                ReturnDefaultProfile(ref objColumnInfo1, this.Name);

                // Display names are stored as ASCII bytes, so they are decoded for the comparison
                // and re-encoded when swapped.
                for (int i = 0; i < objColumnInfo1.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The same exchanges are swapped here as in the grid build.
                    if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "NMCE" || m_TPComboBoxExchange.Text == "CBOT" || m_TPComboBoxExchange.Text == "BSECOM")
                    {
                        if (Encoding.ASCII.GetString(objColumnInfo1.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            objColumnInfo1.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                    }

                    if (m_TPComboBoxExchange.Text == "LME" || m_TPComboBoxExchange.Text == "NYMEX" || m_TPComboBoxExchange.Text == "COMEX")
                    {
                        if (Encoding.ASCII.GetString(objColumnInfo1.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            objColumnInfo1.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                    }

                }//End of for (int i = 0; i < objColumnInfo1.ColumnProperites.m_nNoOfSelectedColumns; i++)

                for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "NMCE" || m_TPComboBoxExchange.Text == "CBOT" || m_TPComboBoxExchange.Text == "BSECOM")
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                    }

                    if (m_TPComboBoxExchange.Text == "LME" || m_TPComboBoxExchange.Text == "NYMEX" || m_TPComboBoxExchange.Text == "COMEX")
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            m_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                    }

                }//End of for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)

                // The default profile is passed first and the current profile second.
                m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfo1, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Reads the grid's current layout into m_objColumnInfo, writes it to the XML UI settings
        /// under this form's Name, and then confirms with a top-most message box. If the write
        /// throws, no message is shown.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

                this.m_objColumnInfo = objColumnInfo;

                WriteXmlUISettings(this.Name, this.m_objColumnInfo);

                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmCommodityTopGainers()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Applies the profile chosen in the dialog: the columns are rebuilt, the first table of
        /// m_objDataSet, if there is one, is bound again, and the helper columns are hidden.
        /// Binding has to follow the rebuild, because the new columns carry the DataPropertyName
        /// links to the table.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (this.m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                }


                // These columns stay in the grid and are bound like the others, but they are not
                // shown to the user.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;
                }


                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, 3);
            }
        }

        #endregion
        #endregion
    }
}
