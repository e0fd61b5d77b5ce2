/*
 * Turns an incoming event-tracker message for futures and options into a row at the top of the
 * form's alert grid. ProcessMessage first drops messages while m_bStartStopTrackerFAO is set, or
 * when the segment, instrument type and message code combination is not registered in
 * m_objHashTable. For the rest it applies per-segment strike and expiry filters, builds an
 * instrument key with that segment's CreateKey helper and records the key in a capped list. When
 * at least one event type is enabled in the configuration, it fills a DataRow with symbol, expiry,
 * strike, option type, event text, close price, percent change, volume and time, applies the
 * volume and price filters, inserts the row at index 0 of the dataset's first table and trims that
 * table to 100 rows. It also refreshes the form's Text and Tag with the last update time, returns
 * 0 when a message is ignored or shown, and returns -1 when a key cannot be built or an exception
 * is caught and logged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        //**************************for Messaging********************
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Everything runs inside one try block. Any exception, whether from the cast, a
            // CreateKey helper, string slicing or number parsing, is logged by the catch at the
            // end and the method returns -1. Work already done stays in place, such as a key
            // already added to m_objKeyArrayList.
            try
            {
                // upsidegap and downsidegap stay 0 unless the message text names that side, so the
                // gap threshold test further down only compares the side that was set.
                double upsidegap = 0;
                double downsidegap = 0;

                // strMessage first receives the instrument key from CreateKey. After the key has
                // been copied into the row's Key column, it is reused to hold the event's display
                // text.
                string strMessage = "";
                string strexpDate = "";
                string strstrikeprice = "";
                string FinalString = "";
                string callput = "";

                int nInstrumentType = 0;
                int nFTCode = 0;
                int nExpiryDate = 0;
                int nStrikePrice = 0;
                byte[] btInstrument;
                byte[] btOptionType;
                int nIdentifierOfTheUnderlying = 0;
                // nIII is the position of the expiry field inside the '|'-separated key. Each
                // segment case sets it, and it stays 0 for a segment that has no case in the
                // switch.
                int nIII = 0;

                // While m_bStartStopTrackerFAO is set, every message is ignored with a return of 0
                // before any state is touched.
                if (m_bStartStopTrackerFAO)
                    return 0;

                string sKeyForHashTable;
                // Only messages whose segment, instrument type and message code, joined with '|',
                // form a key in m_objHashTable are handled; all others fall through to the final
                // return 0. For example, segment 1, instrument type 2 and code 3 give the key
                // "1|2|3".
                sKeyForHashTable = f_objGeneralMessage.GetSegmentId() + "|" + f_objGeneralMessage.GetInstrumentType() + "|" + f_objGeneralMessage.GetMsgCode();
                if (m_objHashTable.ContainsKey(sKeyForHashTable))
                {
                    // The general message is cast to the FAO event type, so a message of any other
                    // type throws here and ends in the catch with -1. The segment id is then read
                    // from the cast message's header into the m_nSegmentID field, which the second
                    // switch and the close-price scaling further down read again.
                    CTickerPlantEventTrackerFAO objTickerPlantEventTrackerFAO = new CTickerPlantEventTrackerFAO();
                    objTickerPlantEventTrackerFAO = (CTickerPlantEventTrackerFAO)f_objGeneralMessage;
                    m_nSegmentID = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nSegmentId;

                    // Each case copies the instrument fields, applies the strike and expiry
                    // filters for its segment and builds the instrument key. A return inside a
                    // case drops the message without adding a row. A segment with no case skips
                    // these steps, so strMessage stays empty and nIII stays 0.
                    switch (m_nSegmentID)
                    {
                        case ((int)ESegment.NSECM):
                            {
                                // For NSECM only, a delay reported by IsDelayExists (a result of
                                // 1) drops the message with 0 before any field is read.
                                if (1 == TickerPlant_Common.CCommonFunctions.IsDelayExists(m_nSegmentID, (int)ENSECMEXPIRIES.INT_DELAY_PERIOD))
                                    return 0;
                                nIII = (int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX;

                                // Instrument bytes, expiry, strike and option type go to CreateKey
                                // unchanged. The raw strike is also compared with 0 by the filters
                                // that follow.
                                nInstrumentType = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objTickerPlantEventTrackerFAO.m_nFTCode;
                                btInstrument = objTickerPlantEventTrackerFAO.m_btInstrument;
                                nExpiryDate = objTickerPlantEventTrackerFAO.m_nExpiryDate;
                                nStrikePrice = objTickerPlantEventTrackerFAO.m_nStrikePrice;
                                btOptionType = objTickerPlantEventTrackerFAO.m_btOptionType;

                                // A message with a non-zero strike is dropped unless the
                                // symbol/index filter value is present in m_ArrReqFilterList.
                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) && (nStrikePrice != 0))
                                    return 0;

                                // Given the return just above, this block is entered only when the
                                // strike is zero.
                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) || (nStrikePrice == 0))
                                {
                                    // The expiry-list lookup runs only when at least one of the
                                    // current-day, near-month or next-month filters is selected
                                    // and the complete-series filter is not.
                                    if (m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_CURRENTDAYSEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEARMONTHEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEXTMONTHEXPIRY))
                                    {
                                        if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                        {
                                            // The symbol is decoded as ASCII and stripped of NUL
                                            // padding and spaces. GetEventExpiryListForNearNextFar
                                            // then maps it, together with the segment and expiry,
                                            // to a value that must be present in the filter list,
                                            // or the message is dropped with 0.
                                            if (!(m_ArrReqFilterList.Contains(GetEventExpiryListForNearNextFar(System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim(), (int)ESegment.NSECM, nExpiryDate))))
                                                return 0;
                                        }
                                    }

                                    // Zero-strike messages are dropped here whenever the complete
                                    // expiry series filter is not selected.
                                    if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                    {
                                        return 0;
                                    }
                                }
                                // CreateKey writes the instrument key into strMessage through the
                                // ref parameter. A result of -1 aborts with -1 before the key list
                                // or the grid is touched.
                                if (-1 == CNSEFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strMessage))
                                {
                                    return -1;
                                }
                                // m_objKeyArrayList holds each key at most once: Contains is
                                // checked before Add, and a repeated key is not moved to the end.
                                // When the list is over 100 and the key is already present, the
                                // oldest entry is still removed, so the list shrinks by one.
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    // When the list already holds more than 100 keys, the oldest
                                    // entry is dropped before the new key is appended to the
                                    // end, so the list stays near 100 entries instead of growing
                                    // without limit.
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                break;
                            }

                        // MCXCOMM applies the same strike and expiry filter pattern as NSECM but
                        // reads the expiry filter values from MCXEXPIRIES. It has no delay check,
                        // and it keys the instrument by its underlying identifier, converted to
                        // int, instead of the instrument bytes.
                        case ((int)ESegment.MCXCOMM):
                            {
                                nIII = (int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX;
                                nInstrumentType = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objTickerPlantEventTrackerFAO.m_nFTCode;
                                nIdentifierOfTheUnderlying = Convert.ToInt32(objTickerPlantEventTrackerFAO.m_nIdentifierOfTheUnderlying);
                                nExpiryDate = objTickerPlantEventTrackerFAO.m_nExpiryDate;
                                nStrikePrice = objTickerPlantEventTrackerFAO.m_nStrikePrice;
                                btOptionType = objTickerPlantEventTrackerFAO.m_btOptionType;

                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) && (nStrikePrice != 0))
                                    return 0;

                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) || (nStrikePrice == 0))
                                {
                                    if (m_ArrReqFilterList.Contains((int)MCXEXPIRIES.ENSECM_CURRENTDAYSEXPIRY) || m_ArrReqFilterList.Contains((int)MCXEXPIRIES.MCX_NEARMONTHEXPIRY) || m_ArrReqFilterList.Contains((int)MCXEXPIRIES.MCX_NEXTMONTHEXPIRY))
                                    {
                                        if ((!m_ArrReqFilterList.Contains((int)MCXEXPIRIES.MCX_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                        {
                                            if (!(m_ArrReqFilterList.Contains(GetEventExpiryListForNearNextFar(System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim(), (int)ESegment.MCXCOMM, nExpiryDate))))
                                                return 0;
                                        }
                                    }

                                    if ((!m_ArrReqFilterList.Contains((int)MCXEXPIRIES.MCX_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                    {
                                        return 0;
                                    }
                                }
                                // The MCX key helper takes the underlying identifier where the NSE
                                // helper takes instrument bytes; the other arguments keep the same
                                // order.
                                if (-1 == CMCXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, nExpiryDate, nStrikePrice, btOptionType, ref strMessage))
                                {
                                    return -1;
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                break;
                            }

                        // NCDEXCOMM uses the NSE-style filter values. The extra inner block only
                        // scopes its two extra locals, and the break inside it still leaves the
                        // switch.
                        case ((int)ESegment.NCDEXCOMM):
                            {
                                {
                                    nIII = (int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX;
                                    nInstrumentType = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nFTCode = objTickerPlantEventTrackerFAO.m_nFTCode;
                                    btInstrument = objTickerPlantEventTrackerFAO.m_btInstrument;
                                    nExpiryDate = objTickerPlantEventTrackerFAO.m_nExpiryDate;
                                    nStrikePrice = objTickerPlantEventTrackerFAO.m_nStrikePrice;
                                    btOptionType = objTickerPlantEventTrackerFAO.m_btOptionType;
                                    // Unlike the other segments, NCDEX also passes the market type
                                    // byte and the undecoded symbol bytes into its key, while the
                                    // expiry lookup uses the trimmed ASCII symbol.
                                    byte chMarketType = objTickerPlantEventTrackerFAO.m_btMarketType;
                                    byte[] btSymID = objTickerPlantEventTrackerFAO.m_btSymbol;
                                    if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) && (nStrikePrice != 0))
                                        return 0;

                                    if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) || (nStrikePrice == 0))
                                    {
                                        if (m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_CURRENTDAYSEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEARMONTHEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEXTMONTHEXPIRY))
                                        {
                                            if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                            {
                                                if (!(m_ArrReqFilterList.Contains(GetEventExpiryListForNearNextFar(System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim(), (int)ESegment.NCDEXCOMM, nExpiryDate))))
                                                    return 0;
                                            }
                                        }

                                        if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                        {
                                            return 0;
                                        }
                                    }
                                    if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, chMarketType, btSymID, ref strMessage))
                                    {
                                        return -1;
                                    }
                                    if (m_objKeyArrayList.Count > 100)
                                    {
                                        m_objKeyArrayList.RemoveAt(0);
                                        if (!m_objKeyArrayList.Contains(strMessage))
                                            m_objKeyArrayList.Add(strMessage);
                                    }
                                    else
                                    {
                                        if (!m_objKeyArrayList.Contains(strMessage))
                                            m_objKeyArrayList.Add(strMessage);
                                    }
                                    break;
                                }
                            }

                        // MCXSXOPT applies no strike or expiry filters, so every registered
                        // message in this segment reaches the key step. It is the only case that
                        // sets nIII to the MCX_SX_WEBOMNCREGEXPIRIES position.
                        case ((int)ESegment.MCXSXOPT):
                            {
                                nIII = (int)ENSECMEXPIRIES.MCX_SX_WEBOMNCREGEXPIRIES;

                                nInstrumentType = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objTickerPlantEventTrackerFAO.m_nFTCode;
                                nIdentifierOfTheUnderlying = Convert.ToInt32(objTickerPlantEventTrackerFAO.m_nIdentifierOfTheUnderlying);
                                btOptionType = objTickerPlantEventTrackerFAO.m_btOptionType;
                                nExpiryDate = objTickerPlantEventTrackerFAO.m_nExpiryDate;
                                nStrikePrice = objTickerPlantEventTrackerFAO.m_nStrikePrice;
                                // ITF instruments are keyed with the derivatives helper and all
                                // others with the FAO helper. Both take the option type before the
                                // expiry and strike, an order that differs from the other
                                // segments' helpers.
                                if (nInstrumentType == (int)EInstrumentType.ITF)
                                {
                                    if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, btOptionType, nExpiryDate, nStrikePrice, ref strMessage))
                                    {
                                        return -1;
                                    }
                                }
                                else
                                {
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, btOptionType, nExpiryDate, nStrikePrice, ref strMessage))
                                    {
                                        return -1;
                                    }
                                }

                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                break;
                            }

                        // MCXSXCUR uses the NSE-style filter values and builds its key with the
                        // NCX FAO helper from the instrument bytes.
                        case ((int)ESegment.MCXSXCUR):
                            {
                                nIII = (int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX;
                                nInstrumentType = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objTickerPlantEventTrackerFAO.m_nFTCode;
                                btInstrument = objTickerPlantEventTrackerFAO.m_btInstrument;
                                nExpiryDate = objTickerPlantEventTrackerFAO.m_nExpiryDate;
                                nStrikePrice = objTickerPlantEventTrackerFAO.m_nStrikePrice;
                                btOptionType = objTickerPlantEventTrackerFAO.m_btOptionType;
                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) && (nStrikePrice != 0))
                                    return 0;

                                if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_FAONSECMSYMBOLINDEX)) || (nStrikePrice == 0))
                                {
                                    if (m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_CURRENTDAYSEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEARMONTHEXPIRY) || m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_NEXTMONTHEXPIRY))
                                    {
                                        if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                        {
                                            if (!(m_ArrReqFilterList.Contains(GetEventExpiryListForNearNextFar(System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim(), (int)ESegment.MCXSXCUR, nExpiryDate))))
                                                return 0;
                                        }
                                    }

                                    if ((!m_ArrReqFilterList.Contains((int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES)) && (nStrikePrice == 0))
                                    {
                                        return 0;
                                    }
                                }
                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strMessage))
                                {
                                    return -1;
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strMessage))
                                        m_objKeyArrayList.Add(strMessage);
                                }
                                break;
                            }
                    }

                    // Nothing is shown unless at least one event type is enabled in
                    // m_objEventTrackerConfig. When all are off, the message has still been
                    // filtered and its key recorded, but the method returns 0 without building a
                    // row.
                    if ((m_objEventTrackerConfig.m_bUpSideGap == true) || (m_objEventTrackerConfig.m_bDownSideGap == true) || (m_objEventTrackerConfig.m_bDayHigh == true) || (m_objEventTrackerConfig.m_bDayLow == true)
                        || (m_objEventTrackerConfig.m_bVolumeCrossOver == true) || (m_objEventTrackerConfig.m_bOICrossOver == true) || (m_objEventTrackerConfig.m_bWeek52High == true) || (m_objEventTrackerConfig.m_bWeek52Low == true)
                        || (m_objEventTrackerConfig.m_bLifetimeHigh == true) || (m_objEventTrackerConfig.m_bLifetimeLow == true) || (m_objEventTrackerConfig.m_bMonthHigh == true) || (m_objEventTrackerConfig.m_bMonthLow == true)
                        || (m_objEventTrackerConfig.m_bWeekHigh == true) || (m_objEventTrackerConfig.m_bWeekLow == true) || (m_objEventTrackerConfig.m_bNear52WeekHigh == true) || (m_objEventTrackerConfig.m_bNear52WeekLow == true)
                        || (m_objEventTrackerConfig.m_bWeekVolumeCrossOver == true))
                    {
                        string sKeyForUpside;
                        // The same segment|instrument|code key is rebuilt from the cast message's
                        // header fields and checked again against m_objHashTable.
                        sKeyForUpside = objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nSegmentId + "|" +
                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" +
                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode;
                        if (m_objHashTable.ContainsKey(sKeyForUpside))
                        {
                            {
                                // m_dOpenGap is reset for each message. The raw gap is in
                                // hundredths and is divided by 100 as a float, so 250 becomes 2.5.
                                // A zero raw gap leaves it at 0, which lets the row through the
                                // gap test below.
                                m_dOpenGap = 0;
                                if (objTickerPlantEventTrackerFAO.m_nOpenGap != 0)
                                {
                                    m_dOpenGap = objTickerPlantEventTrackerFAO.m_nOpenGap / 100f;
                                }
                                // The message text is decoded as ASCII, trimmed and upper-cased,
                                // so the side test ignores case. Text containing "GAP LOW" sets
                                // the downside gap, and text containing "UP" sets the upside gap.
                                if (System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    downsidegap = m_dOpenGap;
                                }

                                // Worked example: a raw gap of 350 in text containing "UP" gives
                                // upsidegap 3.5, which passes an upside threshold of 3 but not one
                                // of 4. The same gap in a "GAP LOW" message is compared with the
                                // downside threshold instead.
                                if (System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    upsidegap = m_dOpenGap;
                                }
                                // A row is built when there is no gap at all, or when the gap on
                                // the side named in the message reaches its configured threshold;
                                // the unset side is not compared.
                                if (m_dOpenGap == 0 || ((upsidegap != 0 && upsidegap >= m_objEventTrackerConfig.m_nUpSideGapValue) || (downsidegap != 0 && downsidegap >= m_objEventTrackerConfig.m_nDownSideGapValue)))
                                {
                                    // The hidden Key, SymbolForChart and SeriesForChart columns
                                    // are added to the first table on first use, so the table does
                                    // not need to be created with them. The grid hides them
                                    // further down.
                                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                                        m_objDataSet.Tables[0].Columns.Add("Key");

                                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");

                                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");

                                    // NewRow creates a detached row with the table's schema. It
                                    // joins the table only if it later passes the volume and price
                                    // filters, and its RowState is used afterwards to tell whether
                                    // that happened.
                                    DataRow objDataRow = m_objDataSet.Tables[0].NewRow();

                                    // ConvertToDate returns a string that Convert.ToDateTime
                                    // parses back. The result is reformatted as a two-digit day,
                                    // three-letter month and four-digit year, upper-cased, with no
                                    // separators.
                                    strexpDate = ConvertToDate(objTickerPlantEventTrackerFAO.m_nExpiryDate);
                                    strexpDate = Convert.ToDateTime(strexpDate).ToString("ddMMMyyyy").ToUpper();
                                    // The display symbol is built up as symbol and expiry, then
                                    // the strike when it is positive and the option type when it
                                    // is not "XX", each separated by a space.
                                    FinalString = System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim() + " " + strexpDate;

                                    string sTitle = System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btSymbol).Trim('\0').Trim();
                                    objDataRow["SymbolForChart"] = sTitle.ToString();
                                    // The strike is stored in hundredths, so a raw 1550000 is
                                    // shown as 15500 formatted with the two-decimal precision
                                    // string. A zero strike adds nothing.
                                    if (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nStrikePrice) > 0)
                                    {
                                        strstrikeprice = (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nStrikePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                        FinalString = FinalString + " " + strstrikeprice;
                                    }
                                    if (System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                    {
                                        callput = System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.m_btOptionType).Trim('\0').Trim().ToUpper();
                                        FinalString = FinalString + " " + callput;
                                    }
                                    // sSymbol gets the full display string, while SymbolForChart
                                    // keeps only the bare symbol unless the NSECM case below
                                    // replaces it.
                                    objDataRow["sSymbol"] = (object)FinalString;

                                    //Stores the key in a hidden column
                                    objDataRow["Key"] = strMessage.ToString();

                                    // The expiry shown in SeriesForChart comes from the key, not
                                    // from the message. Field nIII of the '|'-split key is read as
                                    // a count of seconds and added to the base date in the
                                    // literal. A key with too few fields, or a non-numeric value
                                    // in that field, throws and ends in the catch with -1.
                                    string[] sSymbolKeys = strMessage.Split('|');
                                    int expDate = Convert.ToInt32(sSymbolKeys[nIII]); 
                                    // Each base-date literal has the same day and month number, so
                                    // it parses the same under day-first and month-first cultures.
                                    DateTime dExp = Convert.ToDateTime("01/01/1980");
                                    dExp = dExp.AddSeconds(expDate);
                                    string strExpiryDate = dExp.Date.ToString("ddMMMyyyy").ToUpper(); ;
                                    string sExch = "";
                                    // Each segment writes its exchange label and a SeriesForChart
                                    // text made of label, bare symbol and expiry. MCXCOMM and
                                    // MCXSXOPT recompute the expiry from the other base-date
                                    // literal. NSECM leaves SeriesForChart empty and puts the full
                                    // display string in SymbolForChart instead.
                                    switch (m_nSegmentID)
                                    { 
                                        case ((int)ESegment.NSECM):
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = "NSE";
                                            objDataRow["SymbolForChart"] = FinalString;
                                            break;

                                        case ((int)ESegment.MCXCOMM):
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = "MCX";
                                            dExp = Convert.ToDateTime("01/01/1970");
                                            dExp = dExp.AddSeconds(expDate);
                                            strExpiryDate = dExp.Date.ToString("ddMMMyyyy").ToUpper(); ;
                                            sExch = "MCX" + " " + sTitle.Trim() +" "+ strExpiryDate.Trim();
                                            break;

                                        case ((int)ESegment.MCXSXCUR):
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = "NSE-CUR";
                                            sExch = "NSE-CUR" + " " + sTitle.Trim() + " " + strExpiryDate.Trim();
                                            break;

                                        case ((int)ESegment.MCXSXOPT):
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = "MCX-SX";
                                            dExp = Convert.ToDateTime("01/01/1970");
                                            dExp = dExp.AddSeconds(expDate);
                                            strExpiryDate = dExp.Date.ToString("ddMMMyyyy").ToUpper(); ;
                                            sExch = "MCX-SX" + " " + sTitle.Trim() + " " + strExpiryDate.Trim();
                                            break;

                                        case ((int)ESegment.NCDEXCOMM):
                                            objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = "NCDEX";
                                            sExch = "NCDEX" + " " + sTitle.Trim() + " " + strExpiryDate.Trim();
                                            break;
                                    }

                                    objDataRow["SeriesForChart"] = sExch.ToString();

                                    // From here on, strMessage holds the event text from the
                                    // message rather than the key; the key was already saved in
                                    // the Key column above.
                                    strMessage = System.Text.Encoding.ASCII.GetString(objTickerPlantEventTrackerFAO.l_btMessage).Trim('\0').Trim();
                                    // For day-high events, the text is cut to what follows a "/"
                                    // plus one more character and is prefixed with "At ". For text
                                    // "a / 12.5", IndexOf("/") is 2, the cut starts at 4 and the
                                    // result is "At 12.5". The first matching config flag picks
                                    // the branch, and none applies while the 52-week high flag is
                                    // on.
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_DAY_HIGH)
                                    {
                                        if (m_objEventTrackerConfig.m_bMonthHigh == true && m_objEventTrackerConfig.m_bWeek52High == false)
                                        {
                                            // When the text has no "/", IndexOf gives -1 and the
                                            // cut starts at index 1. When "/" is the last
                                            // character, the start lies past the end, Substring
                                            // throws, and processing ends in the catch.
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                    strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bWeekHigh == true && m_objEventTrackerConfig.m_bWeek52High == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bDayHigh == true && m_objEventTrackerConfig.m_bWeek52High == false)
                                        {
                                            // The day-high branch cuts at the last "/" instead.
                                            // For "a / b / 9", IndexOf would keep "b / 9" while
                                            // LastIndexOf keeps "9".
                                            strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                        }

                                    }
                                    // Open-high events use the week-high or day-high cut only
                                    // while the month-high flag is off; the week-high rule is
                                    // checked first.
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_OPEN_HIGH)
                                    {
                                        if (m_objEventTrackerConfig.m_bWeekHigh == true && m_objEventTrackerConfig.m_bMonthHigh == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bDayHigh == true && m_objEventTrackerConfig.m_bMonthHigh == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                        }
                                    }
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_CLOSE_HIGH && m_objEventTrackerConfig.m_bDayHigh == true && m_objEventTrackerConfig.m_bWeekHigh == false)
                                    {
                                        // Both the start index and the length are taken from the
                                        // last "/".
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }

                                    // Low events mirror the high events with the low flags. The
                                    // 52-week low flag blocks all three day-low cuts, the
                                    // month-low flag blocks the open-low cuts, and the week-low
                                    // flag blocks the close-low cut.
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_DAY_LOW)
                                    {
                                        if (m_objEventTrackerConfig.m_bMonthLow == true && m_objEventTrackerConfig.m_bWeek52Low == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bWeekLow == true && m_objEventTrackerConfig.m_bWeek52Low == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bDayLow == true && m_objEventTrackerConfig.m_bWeek52Low == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                        }

                                    }
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_OPEN_LOW)
                                    {
                                        if (m_objEventTrackerConfig.m_bWeekLow == true && m_objEventTrackerConfig.m_bMonthLow == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                strMessage.Length - (strMessage.IndexOf("/") + 2));
                                        }
                                        else if (m_objEventTrackerConfig.m_bDayLow == true && m_objEventTrackerConfig.m_bMonthLow == false)
                                        {
                                            strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                        }
                                    }
                                    if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_CLOSE_LOW && m_objEventTrackerConfig.m_bDayLow == true && m_objEventTrackerConfig.m_bWeekLow == false)
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }

                                    // The message column shows the possibly shortened text, and
                                    // the price parsing below reads the same text for the listed
                                    // event codes.
                                    objDataRow[TERMINAL_COLUMN_SMESSAGE] = strMessage;

                                    // Close price scaling depends on the segment. ITF instruments
                                    // in MCXSXOPT are in hundredths and shown with two decimals.
                                    // Other MCXSXOPT prices and all MCXSXCUR prices are in
                                    // ten-thousandths and shown with four decimals, so a raw
                                    // 745000 becomes 74.5.
                                    if ((m_nSegmentID == (ushort)ESegment.MCXSXOPT) && nInstrumentType == (int)EInstrumentType.ITF)
                                    {
                                        objDataRow["nClosePrice"] = (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nClosePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else if ((m_nSegmentID == (ushort)ESegment.MCXSXOPT || m_nSegmentID == (ushort)ESegment.MCXSXCUR))
                                    {
                                        objDataRow["nClosePrice"] = (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nClosePrice) / 10000).ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);

                                    }
                                    else if (objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMCC_NEW_SHARE_ALERT ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMCC_CODE_CHANGE_BONUS_DIVIDEND ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_DAY_HIGH ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_DAY_LOW ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_OPEN_HIGH ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_OPEN_LOW ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_CLOSE_HIGH ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_CLOSE_LOW ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_WEEK_HIGH ||
                                        objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode == (ushort)ENUM_MsgCodes.EMC_WEEK_LOW)
                                    {
                                        // For the listed alert codes, the price is taken from the
                                        // text. Splitting on runs of characters other than digits
                                        // and '.' leaves the numbers, with an empty first element
                                        // when the text starts with a non-digit. "At 123.45"
                                        // splits into "" and "123.45" (two parts, price in element
                                        // 1), while "Vol 10 at 123.45" gives three parts with the
                                        // price last.
                                        string[] strSplittedMessage = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                        if (strSplittedMessage.Length == 3)
                                        {
                                            // The parsed price also replaces m_nClosePrice in
                                            // hundredths, so 123.45 becomes 12345 after
                                            // Convert.ToInt32 rounds it. The percent change and
                                            // ColorText below therefore use the price taken from
                                            // the text.
                                            objDataRow["nClosePrice"] = Convert.ToDouble(strSplittedMessage[2]).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);

                                            double dClosePrice = Convert.ToDouble(strSplittedMessage[2]) * (double)100;
                                            objTickerPlantEventTrackerFAO.m_nClosePrice = Convert.ToInt32(dClosePrice);
                                        }
                                        else if (strSplittedMessage.Length == 2)
                                        {
                                            objDataRow["nClosePrice"] = Convert.ToDouble(strSplittedMessage[1]).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);

                                            double dClosePrice = Convert.ToDouble(strSplittedMessage[1]) * (double)100;
                                            objTickerPlantEventTrackerFAO.m_nClosePrice = Convert.ToInt32(dClosePrice);
                                        }
                                        else
                                        {
                                            // Any other number of parts falls back to the
                                            // message's own close price in hundredths.
                                            objDataRow["nClosePrice"] = (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nClosePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                        }
                                    }
                                    else
                                    {
                                        // Codes outside the list, in segments other than the two
                                        // MCX-SX ones, use the message's close price in
                                        // hundredths, so 12345 is shown as 123.45.
                                        objDataRow["nClosePrice"] = (Convert.ToDouble(objTickerPlantEventTrackerFAO.m_nClosePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }

                                    // The change is taken in raw integer units, so the percentage
                                    // does not depend on the display scale. A close of 10500
                                    // against a previous close of 10000 gives 500 / 10000 * 100 =
                                    // 5. A zero previous close skips the division.
                                    Double dChange = objTickerPlantEventTrackerFAO.m_nClosePrice - objTickerPlantEventTrackerFAO.m_nPreviousClosePrice;
                                    if (0 != objTickerPlantEventTrackerFAO.m_nPreviousClosePrice)
                                    {
                                        objDataRow["PercentChange"] = Convert.ToDouble(dChange / objTickerPlantEventTrackerFAO.m_nPreviousClosePrice * 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                        objDataRow["PercentChange"] = TERMINAL_QUERY_MODULE_PRECISION_TWO;


                                    int nVolume = objTickerPlantEventTrackerFAO.m_nCurrentVolume;
                                    // Zero volume is stored as DBNull; the check below then treats
                                    // it as volume 0 for the filters.
                                    if (objTickerPlantEventTrackerFAO.m_nCurrentVolume != 0)
                                        objDataRow["Volume"] = nVolume;
                                    else
                                        objDataRow["Volume"] = System.DBNull.Value;

                                    // The header timestamp is converted twice. One copy goes into
                                    // m_strLastUpdateTime, with a full month name and 24-hour
                                    // time, for the title and Tag. The other is formatted for the
                                    // grid's date-time column.
                                    m_strLastUpdateTime = ConvertToDateTime(objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");

                                    string strDateTime = ConvertToDateTime(objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                    strDateTime = Convert.ToDateTime(strDateTime).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);

                                    // The window title is rewritten only while IsTitleVisible is
                                    // set. A zero time zone offset adds an " IST" suffix, and the
                                    // exchange-name branches differ only in the spacing before
                                    // "LUT".
                                    if (IsTitleVisible == true)
                                    {
                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            if (m_strComboExchangeName == "MCX-SX CDS" ||
                                                m_strComboExchangeName == "MCX-SX F&O")
                                            {
                                                Text = m_strTitle + "     LUT : " + m_strLastUpdateTime +
                                                    " IST";
                                            }
                                            else
                                            {
                                                Text = m_strTitle + "   LUT : " + m_strLastUpdateTime +
                                                " IST";
                                            }
                                        }
                                        else
                                        {
                                            if (m_strComboExchangeName == "MCX-SX CDS" ||
                                             m_strComboExchangeName == "MCX-SX F&O")
                                                Text = m_strTitle + "    LUT : " + m_strLastUpdateTime;
                                            else
                                                Text = m_strTitle + "    LUT : " + m_strLastUpdateTime;

                                        }
                                    }

                                    //For publishing the last update time in the status bar
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        // Tag is updated on every shown message, whether or not
                                        // the title is visible, with the same suffix rule as the
                                        // title.
                                        if (m_strComboExchangeName == "MCX-SX CDS" || m_strComboExchangeName == "MCX-SX F&O")
                                        {
                                            Tag = m_strTitle + "      LUT : " + m_strLastUpdateTime + " IST";
                                        }
                                        else
                                        {
                                            Tag = m_strTitle + "     LUT : " + m_strLastUpdateTime + " IST";
                                        }
                                    }
                                    else
                                    {
                                        if (m_strComboExchangeName == "MCX-SX CDS" || m_strComboExchangeName == "MCX-SX F&O")
                                            Tag = m_strTitle + "     LUT : " + m_strLastUpdateTime;
                                        else
                                            Tag = m_strTitle + "     LUT : " + m_strLastUpdateTime;
                                    }
                                    // The message code is stored as an int, so the row keeps the
                                    // event type next to its text and time.
                                    objDataRow[TERMINAL_COLUMN_MESSAGE_CODE] = Convert.ToInt32(objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode);
                                    objDataRow["dtDateTime"] = strDateTime;
                                    // check for volume in message
                                    int sVolume = 0;
                                    // A DBNull volume leaves sVolume at 0, so a message without
                                    // volume fails any filter that needs a minimum volume above 0.
                                    if (objDataRow["Volume"] != System.DBNull.Value)
                                    {
                                        sVolume = Convert.ToInt32(objDataRow["Volume"]);

                                    }

                                    // Once the grid holds 100 rows, the row that was at index 99 is
                                    // removed after filtering, and only when the new alert passed
                                    // the filters. New alerts are inserted at the top.
                                    if (m_dgvGridView.Rows.Count >= 100)
                                    {
                                        //Code Modified for Price and Volume Filters
                                        if (m_bAll == true)
                                        {
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                // Each passing row is inserted at index 0, so the
                                                // newest alert comes first. ColorText receives the
                                                // message object, whose close price may have been
                                                // replaced from the text above.
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bBothLTP == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bVolLTPGreater == true)
                                        {
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }

                                        if (m_bVolLTPLesser == true)
                                        {
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyVolGreater == true)
                                        {
                                            if (sVolume >= m_nFilterVolume)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyLTPGreater == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyLTPLesser == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bAll == false && m_bBothLTP == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false
                                            && m_bOnlyVolGreater == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                            ColorText(objTickerPlantEventTrackerFAO);
                                        }
                                        // A row still Detached was rejected by the filters, so
                                        // nothing is trimmed. An inserted row takes the count to
                                        // 101, and the last row, now at index 100, is removed. The
                                        // size test above reads the grid's row count, while this
                                        // trim reads the table's.
                                        if (objDataRow.RowState != DataRowState.Detached && m_objDataSet.Tables[0].Rows.Count > 100)
                                        {
                                            m_objDataSet.Tables[0].Rows.RemoveAt(100);
                                        }
                                    }
                                    else
                                    {
                                        //Code Modified for Price and Volume Filters
                                        if (m_bAll == true)
                                        {
                                            // The filter modes are checked in order and the first
                                            // one set decides. m_bAll needs a volume of at least
                                            // m_nFilterVolume and a close price between
                                            // m_dFilterLTPMoreThan and m_dFilterLTPLessThan
                                            // inclusive; the other modes test only volume, only
                                            // one price bound, or volume with one bound. The price
                                            // is read back from the formatted nClosePrice column.
                                            // When no mode is set, the row is inserted without
                                            // filtering.
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bBothLTP == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bVolLTPGreater == true)
                                        {
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bVolLTPLesser == true)
                                        {
                                            if (sVolume >= m_nFilterVolume && Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyVolGreater == true)
                                        {
                                            if (sVolume >= m_nFilterVolume)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyLTPGreater == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bOnlyLTPLesser == true)
                                        {
                                            if (Convert.ToDouble(objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                                ColorText(objTickerPlantEventTrackerFAO);
                                            }
                                        }
                                        else if (m_bAll == false && m_bBothLTP == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false
                                            && m_bOnlyVolGreater == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, 0);
                                            ColorText(objTickerPlantEventTrackerFAO);
                                        }
                                        // While the grid holds fewer than 100 rows, the helper
                                        // columns Key, SymbolForChart, SeriesForChart and
                                        // VASMessageCode are hidden again after each message,
                                        // whenever they exist.
                                        if (m_dgvGridView.Columns.Contains("Key"))
                                            m_dgvGridView.Columns["Key"].Visible = false;

                                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                                        if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                                            m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                                    }
                                    //Setting focus to the first element
                                    if (m_bAlwaysOnTopFlag && -1 != m_nColumnCount && m_dgvGridView.Rows.Count > 0)
                                    {
                                        // With the always-on-top flag set, a valid column index
                                        // and at least one row, the current cell moves to the
                                        // newest row at index 0, which brings the top of the grid
                                        // into view. That cell is then deselected so no highlight
                                        // remains.
                                        m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, 0];
                                        m_dgvGridView.Rows[0].Cells[m_nColumnCount].Selected = false;
                                    }
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception objException)
            {
                // Errors are logged under this form and method name with major severity. The
                // caller sees -1, and the message is not shown.
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "ProcessMessage()",
                    objException.Message, (short)ESeverity.ES_MAJOR);
                return -1;
            }
            // Ignored messages and shown messages both end with 0, so the return value does not
            // tell a filtered message from a displayed one.
            return 0;
        }

    }
}
