/*
 * Filters incoming block-deal messages for the market-watch bulk-deal form and adds the ones that
 * pass to the top of a bound grid. The form's key string names one segment, instrument type and
 * code, and ProcessEquityData drops any message whose header or code differs from it. For two
 * segment values it builds a row key, then compares the deal's quantity and price-times-quantity
 * against thresholds read from the bulk-deal config. A passing deal becomes a new DataRow at index
 * 0 of the first table of m_objDataSet, the table is kept at 100 rows at most, and the grid is
 * rebound, coloured and retitled. Errors are logged with a step tag and reported as -1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_DGCX;
using TickerPlant_ECOIND;
using TickerPlant_GBOT;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CMOTSNews;
using TickerPlant_DCE;
using TickerPlant_DerivativePricer;
using TickerPlant_DowJonesNews;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_NCX;
using TickerPlant_NSEL;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_USE;

namespace TickerPlant_UI
{
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        /// <summary>
        /// Returns 0 when the message is handled, ignored or filtered out, and -1 when key creation
        /// fails or any step throws. Each catch logs through CErrorLog with its own tag, so the
        /// failing step can be told apart in the log. The method writes the form fields m_nVolume,
        /// m_nValue and m_strLastUpdateTime as well as the dataset and the grid.
        /// </summary>
        private short ProcessEquityData(CTickerPlantBlockDealInfo f_objLorvaDexBlockDealInfo)
        {
           // Any exception not caught by an inner block lands in the outer catch and gives -1.
           // This includes a malformed key string or a bad column index in the selection step at
           // the end.
           try
           {
                int lnSegmentID = 0;
                int lnInstrumentType = 0;
                int lnFTCode = 0;
                // m_strKeyInfo is read as three '|'-separated integers: segment, instrument type
                // and code, e.g. "4|1|123". Fewer parts or a non-numeric part throws and is
                // handled by the outer catch.
                String[] m_arrKeyInfo = m_strKeyInfo.Split('|');
                lnSegmentID = Convert.ToInt32(m_arrKeyInfo[0]);
                lnInstrumentType = Convert.ToInt32(m_arrKeyInfo[1]);
                lnFTCode = Convert.ToInt32(m_arrKeyInfo[2]);

                // Only messages whose header segment, header instrument type and code all equal
                // the parsed key are processed. Anything else falls through and returns 0 without
                // touching the grid.
                if (lnSegmentID == f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId && lnInstrumentType == f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType && lnFTCode == f_objLorvaDexBlockDealInfo.m_nFTCode)
                {
                    // Requires the dataset to already hold a table and the form's own m_nSegmentID
                    // to match the message. Otherwise no row is added, although the cell-selection
                    // step below still runs.
                    if (m_objDataSet.Tables.Count > 0 && m_nSegmentID == f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
                    {
                        // The thresholds are reset on every call. A null config, or a segment and
                        // instrument pair with no config entry, therefore accepts any deal whose
                        // quantity and value are not negative.
                        m_nVolume = 0;
                        m_nValue = 0;
                        byte[] lbySymbol;
                        byte[] lbySeries;
                        byte lbyMarketType;
                        String lstrKey = "";
                        String lstrSymbol = "";
                        String lstrSeries = "";
                        // Only segments 3 and 4 build a row key and decode symbol and series. For
                        // any other segment the switch does nothing, so key, symbol and series
                        // stay empty while the rest of the flow continues.
                        switch (m_nSegmentID)
                        {
                            case 3:
                                // When IsDelayExists(3, 1) returns 1, the message is dropped with
                                // 0 before any key is built or row added.
                                if (1 == CCommonFunctions.IsDelayExists(3, 1))
                                {
                                    return 0;
                                }
                                lnInstrumentType = f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                lnFTCode = f_objLorvaDexBlockDealInfo.m_nFTCode;
                                lbySymbol = f_objLorvaDexBlockDealInfo.m_btSymbol;
                                lbySeries = f_objLorvaDexBlockDealInfo.m_btSeries;
                                // Symbol and series bytes become strings with trailing nulls
                                // removed. They feed the hidden chart columns, not the visible
                                // symbol column.
                                lstrSeries = CCommonFunctions.RemoveTrailingNullChar(lbySeries);
                                lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lbySymbol);
                                // A -1 from CreateKey stops processing with -1. Otherwise the key
                                // goes into the hidden Key column.
                                if (-1 == CBSEEQMarketPictureInfo.CreateKey(m_nSegmentID, lnInstrumentType, lnFTCode, ref lstrKey))
                                {
                                    return -1;
                                }
                                break;

                            // Same flow as case 3, except that the key is also built from the
                            // series bytes and the market type byte.
                            case 4:
                                // A 1 from IsDelayExists(4, 1) drops the message with 0.
                                if (1 == CCommonFunctions.IsDelayExists(4, 1))
                                {
                                    return 0;
                                }
                                lnInstrumentType = f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                lnFTCode = f_objLorvaDexBlockDealInfo.m_nFTCode;
                                lbySeries = f_objLorvaDexBlockDealInfo.m_btSeries;
                                lbyMarketType = f_objLorvaDexBlockDealInfo.m_btMarketType;
                                lbySymbol = f_objLorvaDexBlockDealInfo.m_btSymbol;
                                lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lbySymbol);
                                lbySeries = f_objLorvaDexBlockDealInfo.m_btSeries;
                                lstrSeries = CCommonFunctions.RemoveTrailingNullChar(lbySeries);
                                // Unlike case 3, the series is passed to CreateKey as raw bytes
                                // rather than as the trimmed string.
                                if (-1 == CNSEEQTouchlineDetail.CreateKey(m_nSegmentID, lnInstrumentType, lnFTCode, lbySeries, lbyMarketType, ref lstrKey))
                                {
                                    return -1;
                                }
                                break;
                        }

                       

                        // Picks the volume and value thresholds from the config by segment and
                        // instrument type. The first matching pair wins, and unmatched pairs keep
                        // the zero thresholds set above.
                        if (m_objBulkDealConfig != null)
                        {
                            if (m_nSegmentID == 4 && lnInstrumentType == 2)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSEFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSEFAOVolume;
                            }
                            else if (m_nSegmentID == 9 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNCDEXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNCDEXFAOVolume;
                            }
                            else if (m_nSegmentID == 35 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSECURFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSECURFAOVolume;
                            }
                            else if (m_nSegmentID == 4 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSEEQValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSEEQVolume;
                            }
                            else if (m_nSegmentID == 3 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dBSEEQValue;
                                m_nVolume = m_objBulkDealConfig.m_nBSEEQVolume;
                            }
                            else if (m_nSegmentID == 2 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dMCXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nMCXFAOVolume;
                            }
                            else if (m_nSegmentID == 34 && lnInstrumentType == 1)
                            {
                                m_nValue = m_objBulkDealConfig.m_dMCXSXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nMCXSXFAOVolume;
                            }
                        }
                      

                        // A deal passes only when its quantity reaches m_nVolume and its price
                        // times quantity reaches m_nValue. The price is held times 100, so it is
                        // divided by 100 first. For example, price 25000 and quantity 1000 give
                        // 250 * 1000 = 250000, which passes a value threshold of 250000 but not
                        // one of 250001.
                        if (Convert.ToInt32(f_objLorvaDexBlockDealInfo.m_nLastBlockDealQty) >= m_nVolume && Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nLastTradedPrice/100 * f_objLorvaDexBlockDealInfo.m_nLastBlockDealQty) >= m_nValue)
                        {
                            try
                            {
                                try
                                {
                                    // The three helper columns are added to the first table only
                                    // when missing, so later calls find them and skip the add. A
                                    // failure here logs tag 16 and returns -1 before any row is
                                    // built.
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
                                }
                                catch (Exception ee)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  16()", ee.Message, 1);
                                    return -1;
                                }

                                // NewRow only creates a row with the table's schema. It is not in
                                // the table until InsertAt below, so an exception while filling it
                                // leaves the table unchanged.
                                DataRow drNewRow = m_objDataSet.Tables[0].NewRow();

                                // The visible symbol is decoded straight from the message bytes as
                                // ASCII, with nulls and surrounding whitespace trimmed.
                                drNewRow["sSymbol"] = System.Text.Encoding.ASCII.GetString(f_objLorvaDexBlockDealInfo.m_btSymbol).Trim('\0').Trim();
                                // The indicator becomes a one-character string; the colouring step
                                // later compares this cell with "B".
                                drNewRow[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(f_objLorvaDexBlockDealInfo.BuySellIndicator).ToString().Trim();
                                // Prices arrive in hundredths and are shown with two decimals,
                                // e.g. 25050 becomes "250.50".
                                drNewRow["nLastTradedPrice"] = (Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nLastTradedPrice) / 100).ToString("0.00");

                                // The difference is in the same hundredths units as both prices,
                                // so the ratio below needs no rescaling.
                                double difference = f_objLorvaDexBlockDealInfo.m_nLastTradedPrice - f_objLorvaDexBlockDealInfo.PreviousBDLTP;
                                try
                                {
                                    // Percentage change is measured against the previous
                                    // block-deal price. For example, 25500 against 25000 gives 500
                                    // / 25000 * 100 = 2, shown as "2.00". A zero previous price is
                                    // shown as "0.00" instead of dividing by zero.
                                    if (0 != f_objLorvaDexBlockDealInfo.PreviousBDLTP)
                                        drNewRow["%Change"] = Convert.ToDouble(difference / (float)f_objLorvaDexBlockDealInfo.PreviousBDLTP * 100).ToString("0.00");
                                    else
                                        drNewRow["%Change"] = "0.00";
                                        
                                    drNewRow[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(f_objLorvaDexBlockDealInfo.m_nLastBlockDealQty);
                                    // Traded value is price divided by 100, times quantity, then
                                    // divided by 10,000,000 and shown with two decimals. For
                                    // example, price 25000 and quantity 40000 give 250 * 40000 =
                                    // 10,000,000, shown as "1.00".
                                    drNewRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nLastTradedPrice / 100 * f_objLorvaDexBlockDealInfo.m_nLastBlockDealQty / 10000000f).ToString("0.00");
                                    drNewRow["nAverage"] = (Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nAvgPrice) / 100).ToString("0.00");
                                    // The last-update text comes from the message timestamp:
                                    // converted by ConvertToDate, reparsed, reformatted as day,
                                    // full month, year and 24-hour time, then prefixed with "
                                    // LUT : ". It is set on the form even if a later step fails
                                    // and the row is never inserted.
                                    m_strLastUpdateTime = ConvertToDate(f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    // The " IST" suffix is added only when
                                    // LORVADEX_TIME_ZONE_OFFSET is 0.
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                    }
                                    // The row's own time comes from the same timestamp but uses
                                    // the grid's event-tracker date-time format.
                                    String lszDateTime = ConvertToDate(f_objLorvaDexBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    lszDateTime = Convert.ToDateTime(lszDateTime).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                                    drNewRow["dtDateTime"] = lszDateTime;
                                    drNewRow["nHighPrice"] = (Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nHighPrice) / 100).ToString("0.00");
                                    drNewRow["nLowPrice"] = (Convert.ToDouble(f_objLorvaDexBlockDealInfo.m_nLowPrice) / 100).ToString("0.00");
                                }
                                catch (Exception ee)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  17()", ee.Message, 1);
                                    return -1;
                                }


                                try
                                {
                                    // For segments other than 3 and 4, Key and SymbolForChart
                                    // receive empty strings and SeriesForChart is left unset.
                                    drNewRow["Key"] = lstrKey.ToString();
                                    drNewRow["SymbolForChart"] = lstrSymbol.ToString();

                                    if (m_nSegmentID == 4)
                                    {
                                        // The segment 4 label joins a prefix, the symbol and the
                                        // series with spaces. Segment 3 uses only the trimmed
                                        // symbol.
                                        drNewRow["SeriesForChart"] = "NSE  " + lstrSymbol + " " + lstrSeries;
                                    }
                                    else if (m_nSegmentID == 3)
                                    {
                                        drNewRow["SeriesForChart"] = "BSE  " + lstrSymbol.Trim();
                                    }

                                    // The helper columns stay in the table but are hidden in the
                                    // grid. Hiding is repeated on every passing deal and is
                                    // skipped while the grid lacks the column.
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
                                }
                                catch (Exception ee)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  18()", ee.Message, 1);
                                    return -1;
                                }

                                // Caps the table at 100 rows with the newest on top. At 100 rows,
                                // the row at index 99 is removed and the new one inserted at 0, so
                                // the count stays at 100. The check uses the grid's row count, not
                                // the table's.
                                try //Only 100 rows
                                {
                                    if (m_dgvGridView.Rows.Count >= 100)
                                    {
                                        m_objDataSet.Tables[0].Rows.RemoveAt(99);
                                        m_objDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);

                                        // After the insert, grid row 0 is read back. "B" colours
                                        // the indicator and price cells with m_UpTickColor, and
                                        // any other value uses m_DownTickColor. A null cell value
                                        // throws here and is logged with tag 6.
                                        if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        {
                                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                            {
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                                {
                                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                                                }
                                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                {
                                                    m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                                }
                                            }
                                            else
                                            {
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                                {
                                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                                                }
                                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                {
                                                    m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Below 100 rows the new row is simply inserted at the
                                        // top, with the same colouring as the full-table branch.
                                        m_objDataSet.Tables[0].Rows.InsertAt(drNewRow, 0);
                                        if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        {
                                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                            {
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                                {
                                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                                                }
                                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                {
                                                    m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                                }
                                            }
                                            else
                                            {
                                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                                {
                                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                                                }
                                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                {
                                                    m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                                }
                                            }
                                        }
                                    }

                                    // After every insert the grid is rebound to the first table
                                    // and the title is refreshed with the segment, instrument type
                                    // and m_nOprationCode.
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    ShowTitle(m_nSegmentID, lnInstrumentType, "", m_nOprationCode);

                                }
                                catch (Exception ee)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  6()", ee.Message, 1);
                                    return -1;
                                }
                            }
                            catch (Exception ee)
                            {
                                CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  1()", ee.Message, 1);
                                return -1;
                            }
                        }
                    }

                    // Runs for every message that matched the key, whether or not a row was added.
                    // When a column index is stored and m_bAlwaysOnTopFlag is set, the current
                    // cell moves to that column in the top row. An index beyond the grid's columns
                    // throws and reaches the outer catch.
                    if (m_nColumnIndex != -1)
                    {
                        if (m_bAlwaysOnTopFlag)
                        {
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                            {
                                m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                                m_dgvGridView.Rows[0].Cells[m_nColumnIndex].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessEQData  ---  1()", ee.Message, 1);
                return -1;
            }
           // 0 covers a handled deal as well as every case that was skipped without error.
           return 0;
        }
    }
}
