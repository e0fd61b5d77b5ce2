/*
 * Turns incoming block-deal messages from the BSE, NSE and MCX-SX equity segments into rows at the
 * top of the form's deal grid, and colours those rows when the grid paints. ProcessMessage drops a
 * message if its segment was not requested, if its type is not exactly the block-deal info, if its
 * instrument type does not match the segment, or if that segment is delayed. It then builds a
 * chart key and checks the deal against quantity and turnover thresholds read from two text boxes
 * and against the active tab. If the filter flags allow it, a formatted row goes in at index 0 of
 * the first table of m_objDataSet. The same method keeps a capped key list, caps the table near
 * 100 rows and refreshes the form's title and Tag from the message time.
 * m_dgvGridView_CellPainting uses the stored buy/sell indicator to pick up or down colours, and
 * records the first fully visible column index that ProcessMessage later uses to select a cell in
 * the newest row.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using System.Data;
using TorveZo;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// Processes the message based on instrument type and segment id Segment Id
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <returns>indicator of success,failure or warning</returns>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Any exception not caught by an inner block lands in the outer catch, which logs it
            // and returns -1. This includes text in the threshold boxes that Convert.ToInt32
            // cannot parse.
            try
            {
                // This instance is only used for its runtime type in the comparison below, and is
                // then replaced by the cast.
                CTickerPlantBlockDealInfo objBlockDeal = new CTickerPlantBlockDealInfo();
                // The numeric segment id is mapped to its string form and looked up in
                // m_ArrayListRequest. A segment that was not requested returns 0, so it is treated
                // as ignored rather than as a failure.
                string strSegmentID = CCommonFunctions.GetStringForSegment(f_objGeneralMessage.GetSegmentId());
                if (!m_ArrayListRequest.Contains(strSegmentID))
                {
                    return 0;
                }

                // This compares exact runtime types, so any other message class returns 0 here,
                // even one derived from the block-deal class.
                if (f_objGeneralMessage.GetType() != objBlockDeal.GetType())
                {

                    return 0;
                }

                objBlockDeal = (CTickerPlantBlockDealInfo)f_objGeneralMessage;

                string strExchangeType = "";

                // With no table loaded, or while m_bStartStopTracker is true, no row is built and
                // control goes straight to the column hiding at the end.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (!m_bStartStopTracker)
                    {
                        // Both thresholds are cleared here and recomputed from the text boxes
                        // after the switch, before the deal is tested against them.
                        m_nVolume = 0;
                        m_nValue = 0;
                        int nSegmentID = f_objGeneralMessage.GetSegmentId();
                        int nInstrumentType = 0;
                        int nInstrumentId = 0;
                        nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                        string symbol1= "";
                        string series1="";
                        string chartKey = "";
                        // A segment other than the three handled cases runs no case, so the
                        // exchange, key, symbol and series stay empty strings and processing
                        // continues with them.
                        switch (nSegmentID)
                        {
                            case (int)SegmentId.BSEEQ:
                                {
                                    // A non-equity instrument in the BSE segment is ignored with
                                    // 0, and so is an equity feed that IsDelayExists reports as
                                    // delayed (result 1).
                                    if (nInstrumentType != (int)InstrumentType.EQUITY)
                                    {
                                        return 0;
                                    }
                                    if (1 == CCommonFunctions.IsDelayExists((int)SegmentId.BSEEQ, (int)InstrumentType.EQUITY))
                                    {
                                        return 0;
                                    }
                                    strExchangeType = "BSE";
                                    // The key is built from the instrument type in the message
                                    // header and the FT code, not from the value returned by
                                    // GetInstrumentType above.
                                    nInstrumentType = (Int32)objBlockDeal.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nInstrumentId = (Int32)objBlockDeal.m_nFTCode;
                                    byte[] bytSymbol=objBlockDeal.m_btSymbol;
                                    byte[] bytSeries = objBlockDeal.m_btSeries;
                                    // The null-trimmed symbol and series are kept for the hidden
                                    // chart columns. The visible sSymbol cell is decoded
                                    // separately when the row is filled.
                                    series1 = CCommonFunctions.RemoveTrailingNullChar(bytSeries);
                                    symbol1 = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                                    // The BSE key uses only segment, instrument type and id. If
                                    // CreateKey returns -1, the method returns -1 before any row
                                    // is built.
                                    if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nSegmentID, nInstrumentType, nInstrumentId, ref chartKey))
                                    {
                                        return -1;
                                    }
                                    try
                                    {
                                        // The key list holds at most about a hundred entries. Once
                                        // it has more than 100, the oldest entry is removed
                                        // before the new key is added. A key already in the list
                                        // is not added a second time.
                                        if (m_objKeyArrayList.Count > 100)
                                        {
                                            // The oldest entry is dropped even when chartKey is
                                            // already present. For example, a list of 101 keys
                                            // that gets a repeated key shrinks to 100.
                                            m_objKeyArrayList.RemoveAt(0);
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }

                                        }
                                        else
                                        {
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The numbered suffix in the log text tells which block
                                        // failed; the NSE and MCX-SX blocks below share suffix 3.
                                        CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  2()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                        return -1;
                                    }
                                    break;
                                }
                            case (int)SegmentId.NSEEQ:
                                {
                                    // Same gate as the BSE case: only equity instruments pass, and
                                    // a delayed NSE equity feed returns 0.
                                    if (nInstrumentType != (int)InstrumentType.EQUITY)
                                    {
                                        return 0;
                                    }
                                    if (1 == CCommonFunctions.IsDelayExists((int)SegmentId.NSEEQ, (int)InstrumentType.EQUITY))
                                    {
                                        return 0;
                                    }
                                    strExchangeType = "NSE";
                                    nInstrumentType = (Int32)objBlockDeal.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nInstrumentId = (Int32)objBlockDeal.m_nFTCode;
                                    byte[] bytSeries = objBlockDeal.m_btSeries;
                                    // The market type byte is part of the NSE key, so the same
                                    // symbol in two market types gets two keys.
                                    byte bytMarketId = objBlockDeal.m_btMarketType;
                                    byte[] bytSymbol = objBlockDeal.m_btSymbol;
                                

                                    symbol1 = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                                    bytSeries = objBlockDeal.m_btSeries;

                                    series1 = CCommonFunctions.RemoveTrailingNullChar(bytSeries);
                                    // The NSE key includes the raw series bytes and the market
                                    // type from the message. A -1 from CreateKey ends the call
                                    // with -1.
                                    if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nInstrumentId, bytSeries, bytMarketId, ref chartKey))
                                    {
                                        return -1;
                                    }
                                    try
                                    {
                                        // Same capped, duplicate-free update of the shared key
                                        // list as in the BSE case, here with the NSE key.
                                        if (m_objKeyArrayList.Count > 100)
                                        {
                                            m_objKeyArrayList.RemoveAt(0);
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }

                                        }
                                        else
                                        {
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  3()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                        return -1;
                                    }
                                    break;
                                }
                            case (int)SegmentId.MCX_SX:
                                {
                                    // MCX-SX messages must carry the MCX-SX equity instrument
                                    // type, and a delayed MCX-SX equity feed returns 0.
                                    if (nInstrumentType != (int)InstrumentType.MCX_SX_EQUITY)
                                    {
                                        return 0;
                                    }
                                    if (1 == CCommonFunctions.IsDelayExists((int)SegmentId.MCX_SX, (int)InstrumentType.MCX_SX_EQUITY))
                                    {
                                        return 0;
                                    }
                                    strExchangeType = "MCX-SX";
                                    nInstrumentType = (Int32)objBlockDeal.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nInstrumentId = (Int32)objBlockDeal.m_nFTCode;
                                    byte[] bytSeries = objBlockDeal.m_btSeries;
                                    byte[] bytSymbol = objBlockDeal.m_btSymbol;
                                 
                                 
                                    symbol1 = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                                    bytSeries = objBlockDeal.m_btSeries;

                                    series1 = CCommonFunctions.RemoveTrailingNullChar(bytSeries);
                                    // Unlike NSE, the market type in the MCX-SX key is always
                                    // CASH, not a value taken from the message.
                                    if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nInstrumentId, bytSeries, (Int16)TickerPlant_MCX_SE.MCX_Market_Type.CASH, ref chartKey))
                                    {
                                        return -1;
                                    }
                                    try
                                    {
                                        // Same capped update of the key list as the other two
                                        // segments.
                                        if (m_objKeyArrayList.Count > 100)
                                        {
                                            m_objKeyArrayList.RemoveAt(0);
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }

                                        }
                                        else
                                        {
                                            if (!m_objKeyArrayList.Contains(chartKey))
                                            {
                                                m_objKeyArrayList.Add(chartKey);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  3()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                        return -1;
                                    }
                                    break;

                                }


                        }

                        // The minimum quantity comes from the volume box. A blank entry or any
                        // value below 1 becomes 1, so every deal with a positive quantity meets
                        // it.
                        if (m_TPTextBoxVolume.Text.Trim() == "")
                        {

                            m_nVolume = 1;
                        }
                        else if (Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
                        {
                            m_nVolume = 1;
                        }
                        else
                        {
                            m_nVolume = Convert.ToInt32(m_TPTextBoxVolume.Text);

                        }
                        // The minimum turnover has a floor of 500000. For example, a blank box or
                        // "250000" gives 500000, while "750000" gives 750000.
                        if (m_TPTextBoxValue.Text.Trim() == "")
                        {
                            m_nValue = 500000;
                        }
                        else if (Convert.ToInt32(m_TPTextBoxValue.Text) < 500000)
                        {
                            m_nValue = 500000;
                        }
                        else
                        {
                            m_nValue = Convert.ToInt32(m_TPTextBoxValue.Text);
                        }
                        // Because && binds tighter than ||, m_nFlag 0 needs both quantity and
                        // turnover to meet their minimums, and m_nFlag 1 needs either one. Any
                        // other flag value rejects every deal. Turnover is price / 100 times
                        // quantity, since prices are held in hundredths. For example, price 25000
                        // (250.00) and quantity 3000 give 750000. This meets the 500000 default,
                        // and meets the quantity minimum unless the volume box asks for more than
                        // 3000.
                        if (Convert.ToInt32(objBlockDeal.m_nLastBlockDealQty) >= m_nVolume && Convert.ToDouble((objBlockDeal.m_nLastTradedPrice / 100) * (objBlockDeal.m_nLastBlockDealQty)) >= m_nValue && m_nFlag == 0 || (Convert.ToInt32(objBlockDeal.m_nLastBlockDealQty) >= m_nVolume || Convert.ToDouble((objBlockDeal.m_nLastTradedPrice / 100) * (objBlockDeal.m_nLastBlockDealQty)) >= m_nValue) && m_nFlag == 1)
                        {
                            // The tab picks which prices count. Tab 1 keeps deals traded at the
                            // high, tab 2 keeps deals at the low, and tab 3 keeps either. Any
                            // other tab index applies no price check.
                            switch (m_nTabIndex)
                            {
                                //Let Trade
                                case 1:
                                    {
                                        // Both sides of the comparison are raw hundredths values,
                                        // so the prices must match exactly.
                                        if (Convert.ToInt32(objBlockDeal.m_nLastTradedPrice) != objBlockDeal.m_nHighPrice)
                                        {
                                            return 0;
                                        }
                                        break;
                                    }
                                // Hit Trade
                                case 2:
                                    {
                                        if (Convert.ToInt32(objBlockDeal.m_nLastTradedPrice) != objBlockDeal.m_nLowPrice)
                                        {
                                            return 0;
                                        }
                                        break;
                                    }
                                // Both
                                case 3:
                                    {
                                        if (Convert.ToInt32(objBlockDeal.m_nLastTradedPrice) != objBlockDeal.m_nHighPrice && Convert.ToInt32(objBlockDeal.m_nLastTradedPrice) != objBlockDeal.m_nLowPrice)
                                        {
                                            return 0;
                                        }
                                        break;
                                    }
                            }

                            try
                            {
                                try
                                {
                                    // The three chart columns are added to the table if missing.
                                    // This must happen before NewRow, because a row gets its
                                    // columns when it is created.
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
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  16()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                    return -1;
                                }
                                // The new row belongs to no table yet. It is only added when one
                                // of the filter branches below inserts it; otherwise it is
                                // dropped.
                                DataRow objRow = m_objDataSet.Tables[0].NewRow();
                                objRow[TERMINAL_COLUMN_SEXCHANGE] = strExchangeType;
                                // The visible symbol is decoded as ASCII, then stripped of padding
                                // nulls and whitespace.
                                objRow["sSymbol"] = Encoding.ASCII.GetString(objBlockDeal.m_btSymbol).Trim('\0').Trim();
                                objRow[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(objBlockDeal.BuySellIndicator).ToString().Trim();
                                // Prices are shown in units after dividing the hundredths value by
                                // 100. For example, 12345 is shown as 123.45.
                                objRow["nLastTradedPrice"] = (Convert.ToDouble(objBlockDeal.m_nLastTradedPrice) / 100.00).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);

                                // The change is measured against PreviousBDLTP. For example, a
                                // last price of 11000 and a previous price of 10000 give 1000 /
                                // 10000 * 100 = 10.00. A previous price of zero gives "0.00"
                                // instead of dividing.
                                double nChange = objBlockDeal.m_nLastTradedPrice - objBlockDeal.PreviousBDLTP;
                                try
                                {
                                    if (0 != objBlockDeal.PreviousBDLTP)
                                    {
                                        objRow["%Change"] = Convert.ToDouble((nChange / (float)objBlockDeal.PreviousBDLTP) * 100).ToString("0.00");
                                    }
                                    else
                                    {
                                        objRow["%Change"] = "0.00";
                                    }
                                    objRow[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(objBlockDeal.m_nLastBlockDealQty);
                                    // Traded value is shown in units of ten million. For example,
                                    // price 25000 (250.00) times quantity 400000 is 100000000,
                                    // which divided by 10000000 shows as 10.00.
                                    objRow[TERMINAL_COLUMN_NTRADED_VALUE] = (Convert.ToDouble((objBlockDeal.m_nLastTradedPrice / 100.00) * (objBlockDeal.m_nLastBlockDealQty) / 10000000)).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    objRow["nAverage"] = (Convert.ToDouble(objBlockDeal.m_nAvgPrice) / 100.00).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);

                                    // The seconds timestamp is turned into a current-culture date
                                    // string, kept in m_strLastUpdateTime for the title, and
                                    // parsed back to format the row's date column.
                                    m_strLastUpdateTime = ConvertToDate(objBlockDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    string strDateTime = ConvertToDate(objBlockDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    strDateTime = Convert.ToDateTime(strDateTime).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                                    objRow["dtDateTime"] = strDateTime;
                                    objRow["nHighPrice"] = (Convert.ToDouble(objBlockDeal.m_nHighPrice) / 100.00).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    objRow["nLowPrice"] = (Convert.ToDouble(objBlockDeal.m_nLowPrice) / 100.00).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    Int32 nTotalVoluem = (objBlockDeal.m_nTotalVolume);
                                    // A zero total volume is stored as DBNull, so the cell shows
                                    // blank and the volume filters below read it as 0.
                                    if (objBlockDeal.m_nTotalVolume != 0)
                                    {
                                        objRow["Volume"] = nTotalVoluem;
                                    }
                                    else
                                    {
                                        objRow["Volume"] = System.DBNull.Value;
                                    }

                                    // The caption is updated only while the title is visible, but
                                    // Tag is refreshed on every accepted deal. The " IST" suffix
                                    // is added only when the time zone offset constant is 0.
                                    if (IsTitleVisible == true)
                                    {
                                        if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            this.Text = "Equity - Bulk Deals      LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                        }
                                        else
                                        {
                                            this.Text = "Equity - Bulk Deals      LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                                        }
                                    }

                                    if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                    {
                                        this.Tag = "Equity - Bulk Deals       LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                    }
                                    else
                                    {
                                        this.Tag = "Equity - Bulk Deals      LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                                    }

                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  17()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                    return -1;
                                }
                                try
                                {
                                    // These hidden fields carry the chart key, the plain symbol
                                    // and a per-exchange label for the chart.
                                    objRow["Key"] = chartKey.ToString();
                                    objRow["SymbolForChart"] = symbol1.ToString();
                                    // For NSE the series is stored as is. BSE stores "BSE  " plus
                                    // the symbol, and MCX-SX stores "MCX-SX  symbol  series".
                                    if (nSegmentID == (int)SegmentId.NSEEQ)
                                        objRow["SeriesForChart"] = series1;
                                    else if (nSegmentID == (int)SegmentId.BSEEQ)
                                    {
                                        objRow["SeriesForChart"] = "BSE  " + symbol1.Trim();
                                    }
                                    else if (nSegmentID == (int)SegmentId.MCX_SX)
                                    {
                                        objRow["SeriesForChart"] = "MCX-SX" + "  " + symbol1.Trim() +"  "+series1;
                                    }
                                    // Columns added to the table after binding show up in the
                                    // grid, so the three chart columns are hidden again on every
                                    // accepted deal.
                                    if (m_dgvGridView.Columns.Contains("Key"))
                                        m_dgvGridView.Columns["Key"].Visible = false;
                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  18()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                    return -1;
                                }

                                try
                                {
                                    // A DBNull volume leaves nVolume at 0, so such a deal passes a
                                    // volume filter only when m_nFilterVolume is 0 or less.
                                    int nVolume = 0;
                                    if (objRow["Volume"] != System.DBNull.Value)
                                    {
                                        nVolume = Convert.ToInt32(objRow["Volume"]);
                                    }
                                    // When the grid already shows 100 or more rows, the oldest
                                    // row is removed once the new deal has been inserted. A deal
                                    // that fails the filter removes nothing.
                                    if (m_dgvGridView.Rows.Count >= 100)
                                    {

                                        // The table's row count before insertion is saved, so a
                                        // later growth in that count shows that a filter branch
                                        // added the row.
                                        int nRowCount = m_objDataSet.Tables[0].Rows.Count;
                                        // m_bAll needs the minimum volume and a price inside both
                                        // bounds. The bounds are compared with the formatted
                                        // price, which was already divided by 100.
                                        if (m_bAll)
                                        {
                                            {
                                                if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                                }
                                            }
                                        }
                                        else if (m_bBothLTP)
                                        {
                                            // m_bBothLTP checks only that the price lies within
                                            // both bounds, and ignores volume.
                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }

                                        else if (m_bVolLTPGreater)
                                        {
                                            // m_bVolLTPGreater needs the minimum volume and a
                                            // price at or above the lower bound.
                                            if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }

                                        // This if is not joined to the chain above, so it is
                                        // tested whatever the earlier flags were. The else-if
                                        // cases that follow belong to it.
                                        if (m_bVolLTPLesser)
                                        {
                                            if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }

                                        else if (m_bOnlyVolGreater)
                                        {
                                            // Only the volume minimum applies here; price is
                                            // ignored.
                                            if (nVolume >= m_nFilterVolume)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }
                                        else if (m_bOnlyLTPGreater)
                                        {

                                            // Only the lower price bound applies here.
                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }

                                        else if (m_bOnlyLTPLesser)
                                        {
                                            // Only the upper price bound applies here.
                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }


                                        }
                                        else if (!m_bAll && !m_bBothLTP && !m_bVolLTPGreater && !m_bVolLTPLesser && !m_bOnlyVolGreater && !m_bOnlyLTPGreater && !m_bOnlyLTPLesser)
                                        {

                                            // When no filter flag is set, every deal that passed
                                            // the thresholds and the tab check is inserted.
                                            m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                        }
                                        // If a row was inserted, the table now has 101 rows, and
                                        // RemoveAt(100) drops the row that was last before the
                                        // insert. For example, rows 0 to 99 plus one new row at
                                        // index 0 pushes the old row 99 to index 100, and that row
                                        // is removed.
                                        if (m_objDataSet.Tables[0].Rows.Count > nRowCount)
                                            m_objDataSet.Tables[0].Rows.RemoveAt(100);
                                        // A zero change in the newest grid row is blanked to
                                        // DBNull, so the cell shows empty instead of "0.00".
                                        if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                            if (m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == "0.00")
                                                m_dgvGridView.Rows[0].Cells["%Change"].Value = DBNull.Value;
                                    }
                                    else
                                    {
                                        // These are the same filter rules as the full-grid branch
                                        // above, but no row is removed.
                                        if (m_bAll)
                                        {
                                            {
                                                if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                                {

                                                    m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                                }

                                            }
                                        }
                                        else if (m_bBothLTP)
                                        {
                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {

                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }

                                        }

                                        else if (m_bVolLTPGreater)
                                        {
                                            if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                            {

                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }

                                        }

                                        if (m_bVolLTPLesser)
                                        {
                                            if (nVolume >= m_nFilterVolume && Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }
                                        }

                                        else if (m_bOnlyVolGreater)
                                        {

                                            if (nVolume >= m_nFilterVolume)
                                            {


                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }

                                        }
                                        else if (m_bOnlyLTPGreater)
                                        {

                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                            {


                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }

                                        }

                                        else if (m_bOnlyLTPLesser)
                                        {
                                            if (Convert.ToDouble(objRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                            {


                                                m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                            }


                                        }
                                        else if (!m_bAll && !m_bBothLTP && !m_bVolLTPGreater && !m_bVolLTPLesser && !m_bOnlyVolGreater && !m_bOnlyLTPGreater && !m_bOnlyLTPLesser)
                                        {

                                            m_objDataSet.Tables[0].Rows.InsertAt(objRow, 0);
                                        }
                                        // Same blanking of a zero change in the top row as in the
                                        // full-grid branch.
                                        if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                            if (m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == "0.00")
                                                m_dgvGridView.Rows[0].Cells["%Change"].Value = DBNull.Value;
                                    }

                                    // ColorText runs after every deal that reaches this point,
                                    // whether or not a filter branch inserted the row.
                                    ColorText();
                                }

                                catch (Exception ex)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  6()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                    return -1;
                                }
                                // When always-on-top is set and a column index has been recorded
                                // by the paint handler, the current cell moves to that column in
                                // row 0. The newest deal stays selected and in view.
                                if (m_nColumnIndex != -1 && m_bAlwaysOnTopFlag == true && m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                                {
                                    m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                                    m_dgvGridView.Rows[0].Cells[m_nColumnIndex].Selected = true;
                                }

                                // The zero-change check is repeated after the selection change,
                                // for the row now at the top.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                    if (m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == "0.00")
                                        m_dgvGridView.Rows[0].Cells["%Change"].Value = DBNull.Value;
                            }

                            catch (Exception ex)
                            {
                                // Failures while building or inserting the row are logged with
                                // suffix 1 and return -1.
                                CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  1()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                                return -1;
                            }
                        }
                    }
                }

                try
                {
                    // This hiding runs for every message that got past the segment and type
                    // checks, including paused ones and deals that failed the filters.
                    if (m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.Columns["Key"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(m_strFormName, "ProcessMessage  ---  4()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)LogLevel.PROGRAM_ERROR);
                return -1;
            }
            // 0 means the message was handled without error, whether or not a row was added.
            return 0;
        }

        private string ConvertToDate(double f_dblSeconds)
        {
            // If parsing or adding fails, strDate stays empty and the caller gets "". The caller's
            // Convert.ToDateTime then throws, and ProcessMessage returns -1.
            string strDate = "";
            try
            {
                // The base time is midnight on 1 January 1980. Day and month are both 01, so the
                // text reads the same in day-first and month-first cultures.
                string strLocalDateTime = "01/01/1980 00:00:00";

                DateTime objDateTime = System.DateTime.Parse(strLocalDateTime);
                double dSecs = Convert.ToDouble(f_dblSeconds);
                // The seconds are added to the base and the result is formatted with the current
                // culture. For example, 86400 gives midnight on 2 January 1980.
                strDate = objDateTime.AddSeconds(dSecs).ToString();
            }
            catch (Exception ex)
            {
                // The failure is logged as a warning, not an error, and the empty string is
                // returned.
                CErrorLog.WriteLog(m_strFormName, "ConvertToDate()", ex.Message, (short)LogLevel.PROGRAM_WARNING);
            }
            return strDate.Trim();
        }
        /// <summary>
        /// to set the fore color for first row at time of data addtion to grid
        /// </summary>
        /// 

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // This runs once for each painted cell. It only sets styles and lets the default
            // painting go ahead. Any exception is logged as a warning, so a bad cell does not stop
            // the grid from painting.
            try
            {
                // Header cells have RowIndex -1 and are skipped for colouring, but can still
                // update the column index at the end.
                if (e.RowIndex != -1)
                {
                    // When the fore colour box is checked, every known column of grid row 0 is
                    // recoloured on each cell paint, based on the indicator in row 0 of the first
                    // table.
                    if (m_chkSetForeColor.Checked == true)
                    {
                        // The indicator is read from the data table's first row, but the colours
                        // go to the grid's first row.
                        if (m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString() == "B")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("sSymbol"))
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("%Change"))
                                m_dgvGridView["%Change", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("nAverage"))
                                m_dgvGridView["nAverage", 0].Style.ForeColor = m_UpTickColor;
                            // The hidden Key, SymbolForChart and SeriesForChart columns get the
                            // same colour, so their style matches if they are shown.
                            if (m_dgvGridView.Columns.Contains("Key"))
                                m_dgvGridView["Key", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                m_dgvGridView["SymbolForChart", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                m_dgvGridView["SeriesForChart", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                m_dgvGridView["nHighPrice", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                m_dgvGridView["nLowPrice", 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("Volume"))
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_UpTickColor;

                        }
                        else if (m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_BUY_SELL_INDICATOR].ToString() == "S")
                        {
                            // "S" gives the down colour. An indicator that is neither "B" nor "S"
                            // leaves row 0's colours as they were.
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("sSymbol"))
                                m_dgvGridView["sSymbol", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("%Change"))
                                m_dgvGridView["%Change", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("nAverage"))
                                m_dgvGridView["nAverage", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("Key"))
                                m_dgvGridView["Key", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                m_dgvGridView["SymbolForChart", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                m_dgvGridView["SeriesForChart", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                m_dgvGridView["nHighPrice", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                m_dgvGridView["nLowPrice", 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("Volume"))
                                m_dgvGridView["Volume", 0].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    else
                    {
                        // When the box is unchecked, only the painted cell is styled. The
                        // indicator cell gets the up colour for "B" and the down colour for any
                        // other value, including an empty one.
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                        {
                            if (m_dgvGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "B")
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                            }
                            else
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                            }
                        }
                        // The last-price cell follows the indicator of its own row whenever the
                        // indicator column is in the grid.
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedPrice")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, e.RowIndex].Value.ToString() == "B")
                                {
                                    m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                                }
                                else
                                {
                                    m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                                }
                            }
                            else if (m_objDataSet.Tables.Count > 0)
                            {
                                // Without an indicator column, the value at position 7 of the
                                // table row's item array is read instead. The first such paint
                                // colours every row and sets m_bInitializeFlag; later paints
                                // recolour only row 0.
                                if (!m_bInitializeFlag)
                                {
                                    for (int nRowIndex = 0; nRowIndex < m_objDataSet.Tables[0].Rows.Count; nRowIndex++)
                                    {
                                        // The table row index is used as the grid row index, so
                                        // the two are read in the same order.
                                        if (m_objDataSet.Tables[0].Rows[nRowIndex].ItemArray[7].ToString() == "B")
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                m_dgvGridView["nLastTradedPrice", nRowIndex].Style.ForeColor = m_UpTickColor;
                                        }
                                        else
                                        {
                                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                                m_dgvGridView["nLastTradedPrice", nRowIndex].Style.ForeColor = m_DownTickColor;
                                        }
                                    }
                                    // After this flag is set, only the top row is recoloured,
                                    // because new deals are always inserted at index 0.
                                    m_bInitializeFlag = true;
                                }
                                else
                                {
                                    if (m_objDataSet.Tables[0].Rows[0].ItemArray[7].ToString() == "B")
                                    {
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                    }
                                    else
                                    {
                                        // Any value other than "B" gives the down colour here, as
                                        // in the per-cell rule above.
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                    }
                                }
                            }
                        }


                    }
                }
                // Every painted cell with a real column index refreshes m_nColumnIndex.
                // ProcessMessage uses that value to pick the column it selects in row 0.
                if (e.ColumnIndex != -1)
                {
                    m_nColumnIndex = FirstCompletelyVisibleColumnIndex;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as warnings and painting continues.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)LogLevel.PROGRAM_WARNING);
            }
        }
    }
}
