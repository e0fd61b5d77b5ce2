/*
 * Turns each incoming market-data message into updates for the forward-rate calculator window. It
 * reads the segment and instrument type from the message, casts the message to the matching
 * touchline type, and builds a subscription key; the message is dropped unless m_arrKeys holds
 * that key. Integer prices are scaled to decimals, by 10000 for segment 17 and by ten to the
 * message's price multiplier for segments 41 and 12, and a quote with a zero bid or ask is
 * ignored. In most branches the first accepted quote, recognised by empty bid and ask cells in
 * grid row 0, is written straight into that row and stamps the caption; it then adds the forward
 * keys to m_arrKeys and raises a broadcast request for them. Later quotes go to the live-update
 * routines. ConvertToDate turns the header's seconds count into a date string, which the branches
 * parse back and reformat.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;


using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;


namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Returns 0 when the message is handled, filtered out or of an unhandled segment or
        /// instrument type, and -1 when anything inside throws. Casts, key lookups, grid cell
        /// access and date parsing all run inside one try block, so any of them failing ends the
        /// message with a logged error rather than an exception to the caller.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // strKey is filled by each branch's CreateKey call and then looked up in m_arrKeys. It
            // decides whether the message belongs to this window at all.
            string strKey;
            int nBidRate;
            int nAskRate;
            int nOpenRate;
            int nHighRate;
            int nLowRate;
            int nCloseRate;
            string strTimeStamp;
            // Segment 17 instrument 2 uses dOpen..dClose for its OHLC values. Segments 41 and 12
            // use dOpenRate..dCloseRate, declared below. The other branches declare their own
            // locals.
            double dBidRate, dAskRate, dOpen, dHigh, dLow,
                dClose, dMid;
            string strSourceName;

            double dOpenRate;
            double dHighRate;
            double dLowRate;
            double dCloseRate;

            string strExchangeSymbol;
            int nFTCode;
            double dPriceMultiplier;

            string strExchangeTimeStamp;

            try
            {
                // strKey must be definitely assigned before it can be passed by ref to CreateKey,
                // so it starts as an empty string and each branch overwrites it.
                strKey = "";
                // Segment and instrument type are read once here. They drive both switches and
                // feed key creation in the segment 17 and 12 branches.
                int _nSegmentId = f_objGeneralMessage.GetSegmentId();
                int _nInstrumentType = f_objGeneralMessage.GetInstrumentType();

                int _nMsgCode = f_objGeneralMessage.GetMsgCode();
                Convert.ToString(_nSegmentId);

                // With no columns selected in the window, every message is ignored before any
                // casting or parsing is done.
                if (m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns < 1)
                {
                    return (short)0;
                }

                // Segments not listed here fall through to the final return 0 without touching the
                // window.
                switch (_nSegmentId)
                {
                    case 17:
                        // The cast assumes every segment 17 message is this touchline type. If it
                        // is not, the InvalidCastException is caught below and the method returns
                        // -1.
                        CLorvaDexTPContributorsFOREXTouchline objTickerTPContributorsFOREXTouchLine =
                        (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;

                        // The header timestamp is a seconds count. ConvertToDate returns it as a
                        // string, which is parsed back with Convert.ToDateTime and reformatted in
                        // a long day-month-year form for the caption. If ConvertToDate fails it
                        // returns an empty string, and the parse then throws into the outer catch.
                        m_strLastUpdateTime = ConvertToDate((double)objTickerTPContributorsFOREXTouchLine.
                            m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).
                            ToString("dd-MMMM-yyyy HH:mm:ss");
                        // The same header timestamp is formatted a second time, with the grid's
                        // date-time column format, for the timestamp cell and the live-update
                        // calls.
                        strTimeStamp = ConvertToDate((double)objTickerTPContributorsFOREXTouchLine.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                        strTimeStamp = Convert.ToDateTime(strTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                        // Symbol and source arrive as byte arrays. Trailing nulls are removed so
                        // that the strings can be displayed, compared and re-encoded for the key.
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerTPContributorsFOREXTouchLine.m_btCompositeSymbol);
                        strSourceName = CCommonFunctions.RemoveTrailingNullChar(objTickerTPContributorsFOREXTouchLine.m_btSource);

                        nFTCode = objTickerTPContributorsFOREXTouchLine.m_nFTCode;
                        // Within segment 17, instrument types 2, 1 and 3 each build their key with
                        // a different detail class. Any other instrument type is ignored.
                        switch (_nInstrumentType)
                        {
                            case 2:
                                // The key combines segment, instrument type, FT code and the ASCII
                                // bytes of the stripped symbol. It must match the form used when
                                // m_arrKeys was filled, or every quote for this instrument is
                                // dropped.
                                CTPContributorFWDTouchlineDetail.CreateKey(
                                    _nSegmentId,
                                    _nInstrumentType,
                                    nFTCode,
                                    System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
                                    ref strKey);

                                // Messages for keys this window did not request are discarded with
                                // a normal 0 result.
                                if (!m_arrKeys.Contains(strKey))
                                {
                                    return (short)0;
                                }

                                nBidRate = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestBuyOrderPrice;

                                nAskRate = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestSellOrderPrice;

                                nOpenRate = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;

                                nHighRate = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;

                                nLowRate = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;

                                nCloseRate = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;


                                // Prices arrive as integers with four implied decimals. For
                                // example, 835612 becomes 835612 / 10000 = 83.5612.
                                dBidRate = Convert.ToDouble(nBidRate);
                                dBidRate = Convert.ToDouble(dBidRate / 10000);

                                dAskRate = Convert.ToDouble(nAskRate);
                                dAskRate = Convert.ToDouble(dAskRate / 10000);


                                // The mid is the plain average of the scaled bid and ask. For a
                                // bid of 83.5600 and an ask of 83.5700 it is 83.5650.
                                dMid = (dBidRate + dAskRate) / 2;

                                dOpen = Convert.ToDouble(nOpenRate);
                                dHigh = Convert.ToDouble(nHighRate);
                                dLow = Convert.ToDouble(nLowRate);
                                dClose = Convert.ToDouble(nCloseRate);

                                dOpen = Convert.ToDouble(dOpen / 10000);
                                dHigh = Convert.ToDouble(dHigh / 10000);
                                dLow = Convert.ToDouble(dLow / 10000);
                                dClose = Convert.ToDouble(dClose / 10000);

                                // A quote with a zero bid or ask updates nothing, not even the
                                // OHLC values. This branch never seeds the grid; every accepted
                                // quote goes straight to a live-update routine.
                                if ((dBidRate != 0) && (dAskRate != 0))
                                {
                                    // The currency combo is checked before the month-rates combo.
                                    // A USDINR selection always uses TPContributerLiveDataUpdate,
                                    // whatever the month-rates combo shows.
                                    if (m_TPComboBoxCurrencyName.Text == "USDINR")
                                    {
                                        TPContributerLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpen, dHigh, dLow, dClose, strSourceName, strTimeStamp);
                                    }
                                    else if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                    {
                                        IntlForexMonthEndLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpen, dHigh, dLow, dClose, strSourceName, strTimeStamp);
                                    }
                                    else
                                    {
                                        IntlForexLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpen, dHigh, dLow, dClose, strSourceName, strTimeStamp);
                                    }
                                }
                                break;

                            case 1:
                                // Instrument type 1 builds its key with the spot detail class and
                                // is otherwise filtered the same way as type 2.
                                CTPContributorSpotTouchlineDetail.CreateKey(
                                _nSegmentId,
                                _nInstrumentType,
                                nFTCode,
                                System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
                                ref strKey);

                                if (!m_arrKeys.Contains(strKey))
                                {
                                    return (short)0;
                                }

                                int nBestBuyOrderPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestBuyOrderPrice;

                                int nBestSellOrderPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestSellOrderPrice;

                                int nnOpenPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;

                                int nnHighPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;

                                int nnLowPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;

                                int nnClosePrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;

                                // Here the zero test runs on the raw integers, before any scaling.
                                // The result is the same, because a non-zero integer stays
                                // non-zero after division by 10000.
                                if ((nBestBuyOrderPrice != 0) && (nBestSellOrderPrice != 0))
                                {
                                    double nnNBIDRate = Convert.ToDouble(nBestBuyOrderPrice);
                                    nnNBIDRate = Convert.ToDouble(nnNBIDRate / 10000);

                                    double nnNASKRate = Convert.ToDouble(nBestSellOrderPrice);
                                    nnNASKRate = Convert.ToDouble(nnNASKRate / 10000);

                                    double nnNMIDRate = (nnNBIDRate + nnNASKRate) / 2;

                                    double nnNOpenPrice = Convert.ToDouble(nnOpenPrice);
                                    double nnNHighPrice = Convert.ToDouble(nnHighPrice);
                                    double nnNLowPrice = Convert.ToDouble(nnLowPrice);
                                    double nnNClosePrice = Convert.ToDouble(nnClosePrice);

                                    nnNOpenPrice = Convert.ToDouble(nnNOpenPrice / 10000);
                                    nnNHighPrice = Convert.ToDouble(nnNHighPrice / 10000);
                                    nnNLowPrice = Convert.ToDouble(nnNLowPrice / 10000);
                                    nnNClosePrice = Convert.ToDouble(nnNClosePrice / 10000);

                                    // This path needs at least one grid row and at least one row
                                    // in m_dtUSDINRCOMPmonthEndDataTable. If either is empty, the
                                    // quote is silently ignored.
                                    if (m_dgvGridView.Rows.Count > 0)
                                    {
                                        if (m_dtUSDINRCOMPmonthEndDataTable.Rows.Count > 0)
                                        {
                                            // Empty bid and ask cells in row 0 mark the first
                                            // quote since the grid was set up, and that quote
                                            // seeds the row. If either cell's Value is null,
                                            // ToString throws and the method returns -1.
                                            if ((m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "")
                                             && (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == ""))
                                            {
                                                // m_strTempLUT keeps the bare time before
                                                // m_strLastUpdateTime is decorated with the LUT
                                                // prefix and IST suffix for the caption.
                                                m_strTempLUT = m_strLastUpdateTime;
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime + " IST";
                                                if (IsTitleVisible == true)
                                                {
                                                    // The visible Text changes only when IsTitleVisible
                                                    // is set. Tag is always given the same caption, so
                                                    // the caption is kept even while the title is
                                                    // hidden.
                                                    Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                                }
                                                Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;

                                                // Rates are stored as strings with exactly four
                                                // decimals. For example, 83.5 is shown as "83.5000"
                                                // and 83.5612 as "83.5612".
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = nnNBIDRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = nnNASKRate.ToString("0.0000");

                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = nnNMIDRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = nnNOpenPrice.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = nnNHighPrice.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = nnNLowPrice.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = nnNClosePrice.ToString("0.0000");

                                                // In this branch the forward bid and ask cells are
                                                // written only when the grid has those columns, and
                                                // they are seeded with the same bid and ask.
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FORWARD_BID) == true)
                                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = nnNBIDRate.ToString("0.0000");
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FORWARD_ASK) == true)
                                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = nnNASKRate.ToString("0.0000");

                                                m_dgvGridView.Rows[0].Cells["Source"].Value = strSourceName;
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = strTimeStamp;

                                                // Row 0 of the month-end data table gets the same
                                                // formatted strings as the grid, so the two hold
                                                // identical values after seeding.
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NBID_RATE] = nnNBIDRate.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NASK_RATE] = nnNASKRate.ToString("0.0000");

                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_MID] = nnNMIDRate.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NOPEN] = nnNOpenPrice.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NHIGH_RATE] = nnNHighPrice.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NLOW_RATE] = nnNLowPrice.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_NCLOSERATE] = nnNClosePrice.ToString("0.0000");
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0]["Source"] = strSourceName;
                                                m_dtUSDINRCOMPmonthEndDataTable.Rows[0][TERMINAL_COLUMN_TIMESTAMP] = strTimeStamp;

                                                // The forward keys are added to m_arrKeys before SendEventBCastRequestEvnt
                                                // is called, so forward quotes that arrive
                                                // afterwards pass the m_arrKeys filter. Because this
                                                // runs only while both rate cells are empty, the
                                                // keys are added once per empty-grid state. If it
                                                // ran again, the duplicates would be added again,
                                                // because List-style Add does not check for
                                                // duplicates.
                                                for (int i = 0; i < m_arrFwdKey.Count; i++)
                                                {
                                                    m_arrKeys.Add(m_arrFwdKey[i]);
                                                }

                                                // Sending the request after the keys were added lets
                                                // any forward quote that arrives in reply pass the
                                                // m_arrKeys check above.
                                                SendEventBCastRequestEvnt(this, m_arrFwdKey);
                                            }
                                            else
                                            {
                                                // Once row 0 holds rates, later spot quotes in this
                                                // branch always go to TPContributerLiveDataUpdate,
                                                // regardless of either combo box.
                                                TPContributerLiveDataUpdate(strExchangeSymbol, nnNBIDRate, nnNASKRate, nnNOpenPrice, nnNHighPrice, nnNLowPrice, nnNClosePrice, strSourceName, strTimeStamp);
                                            }
                                        }
                                    }
                                }
                                break;

                            case 3:
                                // Instrument type 3 builds its key with the cross-currency detail
                                // class.
                                CTPContributorCrossCurrencyTouchlineDetail.CreateKey(
                                                    _nSegmentId,
                                                    _nInstrumentType,
                                                    nFTCode,
                                                    System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
                                                    ref strKey);

                                if (!m_arrKeys.Contains(strKey))
                                {
                                    return (short)0;
                                }

                                int nBidsRate = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestBuyOrderPrice;

                                int nAsksRate = objTickerTPContributorsFOREXTouchLine.
                                    m_nBestSellOrderPrice;

                                int nnnOpenPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;

                                int nnnHighPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;

                                int nnnLowPrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;

                                int nnnClosePrice = objTickerTPContributorsFOREXTouchLine.
                                    m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;


                                // As in the other branches, a zero bid or ask skips the quote.
                                // Every value is scaled by 10000; for example, 112345 becomes
                                // 11.2345.
                                if ((nBidsRate != 0) && (nAsksRate != 0))
                                {
                                    double nnnNBIDRate = Convert.ToDouble(nBidsRate);
                                    nnnNBIDRate = Convert.ToDouble(nnnNBIDRate / 10000);

                                    double nnnNASKRate = Convert.ToDouble(nAsksRate);
                                    nnnNASKRate = Convert.ToDouble(nnnNASKRate / 10000);

                                    double nNdbOpenPrice = Convert.ToDouble(nnnOpenPrice);
                                    nNdbOpenPrice = Convert.ToDouble(nNdbOpenPrice / 10000);

                                    double nnnNHighPrice = Convert.ToDouble(nnnHighPrice);
                                    nnnNHighPrice = Convert.ToDouble(nnnNHighPrice / 10000);

                                    double nnnNLowPrice = Convert.ToDouble(nnnLowPrice);
                                    nnnNLowPrice = Convert.ToDouble(nnnNLowPrice / 10000);

                                    double nnnNClosePrice = Convert.ToDouble(nnnClosePrice);
                                    nnnNClosePrice = Convert.ToDouble(nnnNClosePrice / 10000);

                                    double nnnNMIDrate = (nnnNBIDRate + nnnNASKRate) / 2;


                                    // Unlike instrument type 1, this branch needs only a grid row.
                                    // It does not check or write the month-end data table.
                                    if (m_dgvGridView.Rows.Count > 0)
                                    {
                                        if ((m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "")
                                        && (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == ""))
                                        {
                                            m_strTempLUT = m_strLastUpdateTime;
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime + " IST";
                                            if (IsTitleVisible == true)
                                            {
                                                Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                            }
                                            Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;

                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = nnnNBIDRate.ToString("0.0000");
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = nnnNASKRate.ToString("0.0000");

                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = nnnNMIDrate.ToString("0.0000");
                                            // Here the forward bid and ask cells are written
                                            // without first checking that the columns exist. If a
                                            // column is missing, the lookup throws and the method
                                            // returns -1.
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = nnnNBIDRate.ToString("0.0000");
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = nnnNASKRate.ToString("0.0000");

                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = nNdbOpenPrice.ToString("0.0000");
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = nnnNHighPrice.ToString("0.0000");
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = nnnNLowPrice.ToString("0.0000");
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = nnnNClosePrice.ToString("0.0000");

                                            m_dgvGridView.Rows[0].Cells["Source"].Value = strSourceName;
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = strTimeStamp;

                                            // This is the same key registration and broadcast
                                            // request as in the spot branch, so forward quotes for
                                            // this cross currency pass the filter afterwards.
                                            for (int i = 0; i < m_arrFwdKey.Count; i++)
                                            {
                                                m_arrKeys.Add(m_arrFwdKey[i]);
                                            }

                                            SendEventBCastRequestEvnt(this, m_arrFwdKey);
                                        }
                                        else if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                                        {
                                            IntlForexMonthEndLiveDataUpdate(strExchangeSymbol, nnnNBIDRate, nnnNASKRate, nNdbOpenPrice, nnnNHighPrice, nnnNLowPrice, nnnNClosePrice, strSourceName, strTimeStamp);
                                        }
                                        else
                                        {
                                            IntlForexLiveDataUpdate(strExchangeSymbol, nnnNBIDRate, nnnNASKRate, nNdbOpenPrice, nnnNHighPrice, nnnNLowPrice, nnnNClosePrice, strSourceName, strTimeStamp);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // Segment 41 has no instrument-type switch, so every accepted message here is
                    // treated as a forward touchline.
                    case 41:
                        // A message of a different type here fails the cast and ends with -1
                        // through the outer catch.
                        CTickerPlantTullettFOREXTouchline objTullettFwdTouchline =
                        (CTickerPlantTullettFOREXTouchline)f_objGeneralMessage;

                        m_strLastUpdateTime = ConvertToDate((double)objTullettFwdTouchline.
                            m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).
                            ToString("dd-MMMM-yyyy HH:mm:ss");

                        // As in segment 17, the seconds timestamp becomes a long caption string in
                        // m_strLastUpdateTime and a grid-formatted string in strTimeStamp.
                        strTimeStamp = ConvertToDate((double)objTullettFwdTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        strTimeStamp = Convert.ToDateTime(strTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTullettFwdTouchline.m_btExchangeSymbol);
                        strSourceName = CCommonFunctions.RemoveTrailingNullChar(objTullettFwdTouchline.m_btSourceName);

                        nFTCode = objTullettFwdTouchline.m_nFTCode;

                        // The key uses the segment and instrument type stored in the message
                        // header, and the symbol's raw byte array, rather than re-encoding
                        // strExchangeSymbol as the other branches do.
                        CTulletFOREXFwdTouchlineDetail.CreateKey(
                            objTullettFwdTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                            objTullettFwdTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                            nFTCode,
                            objTullettFwdTouchline.m_btExchangeSymbol,
                            ref strKey);

                        if (!m_arrKeys.Contains(strKey))
                        {
                            return (short)0;
                        }

                        nBidRate = objTullettFwdTouchline.m_nBidRate;
                        nAskRate = objTullettFwdTouchline.m_nAskRate;

                        // The price multiplier is the number of implied decimals in this message's
                        // integer prices. Every price below is divided by ten to that power.
                        dPriceMultiplier = objTullettFwdTouchline.m_nPriceMultiplier;

                        nOpenRate = objTullettFwdTouchline.
                            m_objTickerPlantTullettOHLC.m_nOpenRate;

                        nHighRate = objTullettFwdTouchline.
                             m_objTickerPlantTullettOHLC.m_nHighRate;

                        nLowRate = objTullettFwdTouchline.
                             m_objTickerPlantTullettOHLC.m_nLowRate;

                        nCloseRate = objTullettFwdTouchline.
                             m_objTickerPlantTullettOHLC.m_nCloseRate;

                        // A zero bid or ask ends processing for this message, leaving the grid and
                        // caption untouched.
                        if ((nBidRate != 0) && (nAskRate != 0))
                        {
                            dBidRate = Convert.ToDouble(nBidRate);
                            // For example, a bid of 835612 with a multiplier of 4 becomes 835612 /
                            // 10^4 = 83.5612. The same bid with a multiplier of 3 becomes 835.612.
                            dBidRate = Convert.ToDouble(dBidRate / Math.Pow(10, dPriceMultiplier));

                            dAskRate = Convert.ToDouble(nAskRate);
                            dAskRate = Convert.ToDouble(dAskRate / Math.Pow(10, dPriceMultiplier));

                            dMid = (dBidRate + dAskRate) / 2;

                            dOpenRate = Convert.ToDouble(nOpenRate);
                            dOpenRate = Convert.ToDouble(dOpenRate / Math.Pow(10, dPriceMultiplier));

                            dHighRate = Convert.ToDouble(nHighRate);
                            dHighRate = Convert.ToDouble(dHighRate / Math.Pow(10, dPriceMultiplier));

                            dLowRate = Convert.ToDouble(nLowRate);
                            dLowRate = Convert.ToDouble(dLowRate / Math.Pow(10, dPriceMultiplier));

                            dCloseRate = Convert.ToDouble(nCloseRate);
                            dCloseRate = Convert.ToDouble(dCloseRate / Math.Pow(10, dPriceMultiplier));

                            // A grid with no rows causes the quote to be ignored. There is no data
                            // table check in this branch.
                            if (m_dgvGridView.Rows.Count > 0)
                            {

                                // The first quote seeds row 0, stamps the caption and registers
                                // the forward keys. Later quotes are handed to
                                // TulletLiveDataUpdate.
                                if ((m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "")
                                && (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == ""))
                                {
                                    m_strTempLUT = m_strLastUpdateTime;
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime + " IST";
                                    if (IsTitleVisible == true)
                                    {
                                        Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                    }
                                    Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;

                                    // Four-decimal formatting rounds the scaled value. For
                                    // example, 1.123456 is shown as "1.1235".
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = dBidRate.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = dAskRate.ToString("0.0000");

                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = dMid.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dBidRate.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dAskRate.ToString("0.0000");

                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = dOpenRate.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = dHighRate.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = dLowRate.ToString("0.0000");
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = dCloseRate.ToString("0.0000");

                                    m_dgvGridView.Rows[0].Cells["Source"].Value = strSourceName;
                                    m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = strTimeStamp;

                                    for (int i = 0; i < m_arrFwdKey.Count; i++)
                                    {
                                        m_arrKeys.Add(m_arrFwdKey[i]);
                                    }

                                    // The broadcast request is raised only on the seeding path, so
                                    // it happens once for each time row 0 is found empty.
                                    SendEventBCastRequestEvnt(this, m_arrFwdKey);
                                }
                                else
                                {
                                    TulletLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpenRate, dHighRate, dLowRate, dCloseRate, strSourceName, strTimeStamp);
                                }
                            }
                        }
                        break;

                    case 12:
                        // Segment 12 messages are cast to the international FOREX touchline type,
                        // and the instrument-type switch below picks how they are keyed and shown.
                        CTickerPlantIntlFOREXTouchline objInternationalForexTouchline =
                            (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;

                        m_strLastUpdateTime = ConvertToDate((double)objInternationalForexTouchline.
                             m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).
                            ToString("dd-MMMM-yyyy HH:mm:ss");

                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objInternationalForexTouchline.m_btExchangeSymbol);

                        nFTCode = objInternationalForexTouchline.m_nFTCode;

                        // The exchange timestamp comes from the same header seconds as
                        // m_strLastUpdateTime, formatted for the grid's timestamp column.
                        strExchangeTimeStamp = ConvertToDate((double)objInternationalForexTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        strExchangeTimeStamp = Convert.ToDateTime(strExchangeTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                        strSourceName = CCommonFunctions.RemoveTrailingNullChar(objInternationalForexTouchline.m_btSourceName);

                        switch (_nInstrumentType)
                        {
                            case 2:

                                // Instrument type 2 in this segment builds its key with
                                // CINTL_FOREXSpotTouchlineDetail and, unlike type 1, can seed the
                                // grid.
                                CINTL_FOREXSpotTouchlineDetail.CreateKey(
                                    _nSegmentId,
                                    _nInstrumentType,
                                    nFTCode,
                                    System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
                                    ref strKey);

                                if (!m_arrKeys.Contains(strKey))
                                {
                                    return (short)0;
                                }

                                nBidRate = objInternationalForexTouchline.m_nBidRate;
                                nAskRate = objInternationalForexTouchline.m_nAskRate;
                                dPriceMultiplier = objInternationalForexTouchline.m_nPriceMultiplier;
                                nOpenRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
                                nHighRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
                                nLowRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
                                nCloseRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;


                                // The zero test runs on the raw integers before scaling. A
                                // one-sided quote leaves the window unchanged.
                                if ((nBidRate != 0) && (nAskRate != 0))
                                {
                                    dBidRate = Convert.ToDouble(nBidRate);
                                    // Each price is divided by ten to the message's multiplier.
                                    // For example, 112345 with a multiplier of 5 gives 1.12345.
                                    dBidRate = Convert.ToDouble(dBidRate / Math.Pow(10, dPriceMultiplier));

                                    dAskRate = Convert.ToDouble(nAskRate);
                                    dAskRate = Convert.ToDouble(dAskRate / Math.Pow(10, dPriceMultiplier));


                                    dMid = (dBidRate + dAskRate) / 2;

                                    dOpenRate = Convert.ToDouble(nOpenRate);
                                    dOpenRate = Convert.ToDouble(dOpenRate / Math.Pow(10, dPriceMultiplier));

                                    dHighRate = Convert.ToDouble(nHighRate);
                                    dHighRate = Convert.ToDouble(dHighRate / Math.Pow(10, dPriceMultiplier));

                                    dLowRate = Convert.ToDouble(nLowRate);
                                    dLowRate = Convert.ToDouble(dLowRate / Math.Pow(10, dPriceMultiplier));

                                    dCloseRate = Convert.ToDouble(nCloseRate);
                                    dCloseRate = Convert.ToDouble(dCloseRate / Math.Pow(10, dPriceMultiplier));

                                    if (m_dgvGridView.Rows.Count > 0)
                                    {
                                        // An empty row 0 triggers seeding; otherwise the quote
                                        // goes to IntlForexLiveDataUpdate.
                                        if ((m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value.ToString() == "")
                                        && (m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value.ToString() == ""))
                                        {
                                            m_strTempLUT = m_strLastUpdateTime;
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime + " IST";
                                            if (IsTitleVisible == true)
                                            {
                                                Text = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;
                                            }
                                            Tag = "FWD-Rate Calc - " + m_strFWDCalcCurrencyName + " " + m_strLastUpdateTime;

                                            // Currency names without "INR" are shown with five
                                            // decimals and names containing "INR" with four. For
                                            // example, 1.123456 appears as "1.12346" for the first
                                            // group and as "1.1235" for the second.
                                            if (!m_strFWDCalcCurrencyName.Contains("INR"))
                                            {
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = dBidRate.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = dAskRate.ToString("0.00000");

                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = dMid.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dBidRate.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dAskRate.ToString("0.00000");

                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = dOpenRate.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = dHighRate.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = dLowRate.ToString("0.00000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = dCloseRate.ToString("0.00000");
                                            }
                                            else
                                            {
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NBID_RATE].Value = dBidRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NASK_RATE].Value = dAskRate.ToString("0.0000");

                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_MID].Value = dMid.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_BID].Value = dBidRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_FORWARD_ASK].Value = dAskRate.ToString("0.0000");

                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NOPEN].Value = dOpenRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NHIGH_RATE].Value = dHighRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NLOW_RATE].Value = dLowRate.ToString("0.0000");
                                                m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_NCLOSERATE].Value = dCloseRate.ToString("0.0000");
                                            }
                                            m_dgvGridView.Rows[0].Cells["Source"].Value = strSourceName;
                                            // The timestamp cell gets strExchangeTimeStamp, which
                                            // has the same format as strTimeStamp in the other
                                            // branches.
                                            m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_TIMESTAMP].Value = strExchangeTimeStamp;

                                            for (int i = 0; i < m_arrFwdKey.Count; i++)
                                            {
                                                m_arrKeys.Add(m_arrFwdKey[i]);
                                            }

                                            // The forward keys were added to m_arrKeys just above,
                                            // so forward quotes that answer this request are
                                            // accepted.
                                            SendEventBCastRequestEvnt(this, m_arrFwdKey);

                                        }
                                        else
                                        {
                                            IntlForexLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpenRate, dHighRate, dLowRate, dCloseRate, strSourceName, strExchangeTimeStamp);
                                        }
                                    }
                                }
                                break;

                            case 1:

                                // Instrument type 1 in segment 12 is keyed with the forward detail
                                // class. It never seeds the grid and never sends a broadcast
                                // request.
                                CINTL_FOREXFwdTouchlineDetail.CreateKey(
                                    _nSegmentId,
                                    _nInstrumentType,
                                    nFTCode,
                                    System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
                                    ref strKey);

                                if (!m_arrKeys.Contains(strKey))
                                {
                                    return (short)0;
                                }

                                int nbBidRate = objInternationalForexTouchline.m_nBidRate;
                                int nbAskRate = objInternationalForexTouchline.m_nAskRate;
                                dPriceMultiplier = objInternationalForexTouchline.m_nPriceMultiplier;
                                int nbOpenRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
                                int nbHighRate = objInternationalForexTouchline.
                                    m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
                                int nbLowRate = objInternationalForexTouchline.
                                     m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
                                int nbCloseRate = objInternationalForexTouchline.
                                     m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;

                                dBidRate = Convert.ToDouble(nbBidRate);
                                dBidRate = Convert.ToDouble(dBidRate / Math.Pow(10, dPriceMultiplier));

                                dAskRate = Convert.ToDouble(nbAskRate);
                                dAskRate = Convert.ToDouble(dAskRate / Math.Pow(10, dPriceMultiplier));

                                dOpenRate = Convert.ToDouble(nbOpenRate);
                                dOpenRate = Convert.ToDouble(dOpenRate / Math.Pow(10, dPriceMultiplier));

                                dHighRate = Convert.ToDouble(nbHighRate);
                                dHighRate = Convert.ToDouble(dHighRate / Math.Pow(10, dPriceMultiplier));

                                dLowRate = Convert.ToDouble(nbLowRate);
                                dLowRate = Convert.ToDouble(dLowRate / Math.Pow(10, dPriceMultiplier));

                                dCloseRate = Convert.ToDouble(nbCloseRate);
                                dCloseRate = Convert.ToDouble(dCloseRate / Math.Pow(10, dPriceMultiplier));

                                // Here the zero check runs after scaling. Division by a power of
                                // ten keeps non-zero values non-zero, so this accepts the same
                                // quotes as a check on the raw integers.
                                if ((dBidRate != 0) && (dAskRate != 0))
                                {
                                    IntlForexLiveDataUpdate(strExchangeSymbol, dBidRate, dAskRate, dOpenRate, dHighRate, dLowRate, dCloseRate, strSourceName, strExchangeTimeStamp);
                                }
                                break;
                        }
                        break;
                }
                // Reached for handled messages and for segments or instrument types that no case
                // matches. The caller sees 0 in both situations.
                return 0;
            }
            catch (Exception e)
            {
                // Any exception from casting, parsing or grid access is logged with its message,
                // and -1 tells the caller the message was not processed.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "CFrmFWDRateCalculator()", e.Message, 3);
                return -1;
            }
        }
        /// <summary>
        /// Converts a count of seconds since midnight on 01/01/1980 into a date-time string. For
        /// example, 86400 gives midnight on 2 January 1980, formatted with the current culture's
        /// default pattern.
        /// </summary>
        private string ConvertToDate(double f_dblSeconds)
        {
            string strDateTime = "";
            try
            {
                // The base date string is parsed with DateTime.Parse under the current culture.
                // The callers read the result back with Convert.ToDateTime under the same culture.
                string strConstDateStartBulkData = "01/01/1980 00:00:00";
                DateTime objConstDateStartBulkData = DateTime.Parse(strConstDateStartBulkData);

                double dblSeconds = Convert.ToDouble(f_dblSeconds);
                // AddSeconds accepts fractional seconds. A count so large that the date passes
                // DateTime's range throws, and the catch below then leaves the result empty.
                strDateTime = objConstDateStartBulkData.AddSeconds(dblSeconds).ToString();
            }
            catch (Exception e)
            {
                // On failure the error is logged and an empty string is returned. The callers'
                // Convert.ToDateTime then throws on that empty string, so the message ends with
                // -1.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME,
                                    "ConvertToDate()",
                                    e.Message,
                                    3);
            }
            // Trim removes any leading or trailing whitespace from the culture-formatted date
            // before the callers parse it again.
            return strDateTime.Trim();
        }



    }
}
