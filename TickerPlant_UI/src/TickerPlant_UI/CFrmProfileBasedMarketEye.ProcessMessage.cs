/*
 * Turns one event-tracker broadcast into a row at the top of the market-eye grid, or drops it.
 * ProcessMessage branches on segment, instrument type and message code to mark the event as
 * equity, index, futures-and-options or derivative, which picks the config object and message
 * subclass used. Each branch casts the message, builds its segment's instrument key and derives
 * gap, text, close value, percent change and a secondary key. A shared tail checks two hash
 * tables, gap thresholds and volume and price filters, inserts the row, trims the table near 100
 * rows and refreshes title and hidden columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye : frmUIBase
    {
        /// <summary>
        /// Returns 0 when the message is added, filtered out or ignored, and -1 when a CreateKey
        /// call reports -1 or any exception is caught, so a caller cannot tell an added row from a
        /// dropped one by the result. Each branch casts the message straight to the subclass its
        /// segment and code imply, so the message must really be of that subclass. The method reads
        /// and writes form fields such as m_nSegmentID, m_dOpenGap, m_objKeyArrayList and the first
        /// table of m_objDataSet, and those values carry over from one call to the next.
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Everything below, including the text parsing, date conversions, casts and table
            // writes, runs inside this try. A bad number in a message text, a cast to the wrong
            // subclass or a write to a missing column is therefore logged by the catch and turned
            // into -1 instead of reaching the caller.
            try
            {
                // Contract fields for the derivative branches. They stay 0 or null for cash and
                // index events, whose CreateKey calls take only segment, instrument type, token
                // and, for some segments, series and market type.
                Int32 nExpiryDate = 0;
                Int32 nStrikePrice = 0;
                Int32 nIdentifierOfTheUnderlying = 0;
                Byte[] btInstrument = null;
                Byte[] btOptionType = null;
                Byte[] btSeries = null;
                Byte[] nSymbol = null;
                // Only the NSE cash branch and the NCDEX branch copy a market type out of the
                // message here; both pass it on to their CreateKey call. The MCX-SX cash branch
                // passes a literal instead, and the other branches do not use it.
                Byte btMarketType = 0;

                String strSegment = "";
                // Number format for the close-value and percent cells. It starts as the two-place
                // constant; the MCX-SX capital branch and the currency branch switch it to the
                // four-place constant, and those are also the branches that scale close prices by
                // 10000 instead of 100. It is a local, so the switch lasts only for this call.
                String p_strPrecision = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                // Close or index value in display units: the stored value divided by 100, or by
                // 10000 in the four-place branches, or the number parsed from the message text. It
                // is later formatted into the nClosePrice cell and compared with the LTP limits.
                Double nCloseIndexValue = 0;
                // Percent change computed as (close minus previous close) divided by previous
                // close, times 100. It is left at 0 when the previous close is 0, and is formatted
                // with p_strPrecision in the tail.
                Double m_strPercentageChange = 0;
                // Holds close minus previous close in stored units (hundredths or
                // ten-thousandths), the numerator of the percent change. It is never shown on its
                // own.
                Double nPreviousClosePrice = 0;
                // Cleaned text of the event message, shown in the message column. Some branches
                // cut it down to "At " plus the part after a '/' and then parse the close value
                // out of it, so the text shown and the value shown come from the same string.
                String strMessage = "";
                // Filled by CUIFunctions.GetMsgCode from segment, instrument type and a message
                // type; it becomes the third '|' field of p_strIndex and is not used anywhere
                // else.
                Int32 iMessageCode = 0;
                Int32 iInstrumentType = 0;
                Int32 iToken = 0;
                // Primary instrument key from the branch's CreateKey call. The tail adds a row
                // only when this key is present in m_objEventBCastHash, and the same text goes
                // into the hidden Key column of the row.
                String p_strKeyArray = "";
                // Secondary key: p_strKeyArray with everything through its second '|' replaced by
                // segment, instrument type and iMessageCode. This is the value kept in
                // m_objKeyArrayList, not the primary key.
                String p_strIndex = "";
                // Segment, instrument type and message code of the incoming message joined with
                // '|'. The tail looks it up in m_objHashTable to decide whether this event code is
                // wanted at all.
                String strHashIndex = "";

                // At most one of these four flags is set for a message, by the code switch of its
                // segment. None set means the code is not a tracked event: the branch body is
                // skipped, bAdd stays false and the tail adds nothing.
                Boolean b_isIndex = false;
                Boolean b_isEquity = false;
                Boolean b_isFAO = false;
                Boolean b_isDerivative = false;
                // True for index events. It is written to the hidden index column and decides
                // whether an NSE cash series name gets the " EQ" suffix.
                Boolean bIsIndexRow = false;
                // Becomes true when the config object for the event's class has at least one event
                // type enabled. Without it the tail builds no row, whatever keys and filters say.
                bool bAdd = false;
                // Thresholds from the config and the message's gap split by direction. The tail
                // lets a gapped event through only if its up amount reaches the upside threshold
                // or its down amount reaches the downside threshold.
                double nUpSideGapValue = 0;
                double nDownSideGapValue = 0;
                double nOpenGap = 0;
                double nPrevGap = 0;

                // strSymbol is the grid's symbol text; for contracts it also carries expiry,
                // strike and option type. sSymbolForChart keeps the bare symbol for the hidden
                // SymbolForChart column.
                String strSymbol = "";
                String sSymbolForChart = "";
                String sExpiryDate = "";
                String strStrikePrice = "";
                String p_strOptionType = "";
                // Header timestamp of the message, used both for the row's date-time cell and for
                // the window's last-update text.
                Int32 l_intMsgTimeStamp = 0;
                Int32 btMsgType = 0;
                // Current volume from the message. A value of 0 is stored as DBNull in the Volume
                // cell and read back as 0 by the volume filters.
                Int32 nCurrentVolume = 0;

                // Stored before the stop check, so the field follows the latest message even while
                // processing is stopped. The BSE index branch reads it back when deciding whether
                // to map the index name.
                m_nSegmentID = f_objGeneralMessage.GetSegmentId();
                // While this flag is true every message is ignored and reported as handled with 0;
                // no key is built, no filter runs and the grid is not touched.
                if (m_bStartStopProfileMarketEye)
                    return 0;

                // Only the six listed segments are handled. Any other segment id skips the switch
                // with no flag set, so p_strKeyArray and bAdd keep their initial values and the
                // tail adds nothing before 0 is returned.
                switch (f_objGeneralMessage.GetSegmentId())
                {
                    #region BSE
                    // BSE has no instrument-type switch: the message code alone decides between
                    // the equity handling and the index handling, and strSegment is "BSE" for
                    // both.
                    case ((int)CGlobalVariables.Segments.BSE):
                        {
                            strSegment = "BSE";
                            // Each tracked BSE code only sets a flag; the work is done after the
                            // switch. Codes not listed leave both flags false and the message
                            // reaches the tail with bAdd false.
                            switch (f_objGeneralMessage.GetMsgCode())
                            {
                                // Equity event codes, such as gaps, highs and lows over several
                                // periods and volume cross-overs, all lead to the
                                // CTickerPlantEventTracker handling and the equity config.
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_UPSIDE_GAP):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_DOWNSIDE_GAP):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_WEEK52_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_WEEK52_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_MONTH_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_MONTH_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_VOLUME_CROSS_OVER):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                // Index event codes lead to the
                                // CTickerPlantEventTrackerEquityIndex handling and the separate
                                // index config, m_objEventTrackerConfigEQIDX.
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_UPSIDE_GAP):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_DOWNSIDE_GAP):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_WEEK52_HIGH):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_WEEK52_LOW):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_DAY_HIGH):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_DAY_LOW):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_LIFE_TIME_HIGH):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_LIFE_TIME_LOW):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_NEAR_WEEK52_HIGH):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_INDEX_NEAR_WEEK52_LOW):
                                    {
                                        b_isIndex = true;
                                        break;
                                    }
                                // Week, day, lifetime and near-52-week equity codes come after the
                                // index codes in this switch; the order of cases has no effect on
                                // which flag is set.
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_WEEK_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_WEEK_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_DAY_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_DAY_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_WEEK_VOLUME_CROSS_OVER):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_LIFE_TIME_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_LIFE_TIME_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_NEAR_WEEK52_HIGH):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                                case ((Int32)CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_NEAR_WEEK52_LOW):
                                    {
                                        b_isEquity = true;
                                        break;
                                    }
                            }
                            // Equity path: require a config flag and the Cash filter, then build
                            // key, gap, message text, close value, percent change and secondary
                            // key from the event-tracker message. The same outline repeats for NSE
                            // and MCX-SX cash events.
                            if (b_isEquity)
                            {
                                // bAdd turns true if any equity event type is enabled in the
                                // config, not only the type of this message. With every equity
                                // flag off the row is never added, though the key and values below
                                // are still computed.
                                if (m_objEventTrackerConfigEQ.m_bUpSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bDownSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bDayHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bDayLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bWeek52High)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bWeek52Low)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bWeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bWeekLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bMonthHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bMonthLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bLifetimeHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bLifetimeLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bNear52WeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQ.m_bNear52WeekLow)
                                    bAdd = true;

                                // Equity rows need the Cash market filter in m_ArrReqFilterList.
                                // Without it the message is dropped with 0 before the cast and
                                // before any key is built.
                                if (!m_ArrReqFilterList.Contains(
                                    (int)CUIFunctions.EquityFiltersForMarket.Cash)) return 0;

                                #region Populating Equity Details
                                // Direct cast of the base message. A message of another subclass
                                // throws InvalidCastException here, which the catch turns into -1.
                                CTickerPlantEventTracker l_objEventTracker =
                                    (CTickerPlantEventTracker)f_objGeneralMessage;
                                iInstrumentType = l_objEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                // m_nFTCode is the token passed to CreateKey; in the index
                                // branches it is also the argument of the name-mapping event.
                                iToken = l_objEventTracker.m_nFTCode;
                                nSymbol = l_objEventTracker.m_btSymbol;
                                btSeries = l_objEventTracker.m_btSeries;
                                CCommonFunctions.RemoveTrailingNullChar(btSeries);
                                // The text returned by RemoveTrailingNullChar supplies the symbol,
                                // and the chart column receives the same text unchanged on the
                                // next line.
                                strSymbol = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                sSymbolForChart = strSymbol;
                                // Volume is taken from the message only in the equity, F&O and
                                // derivative paths; index rows keep 0, which the tail stores as
                                // DBNull.
                                nCurrentVolume = l_objEventTracker.m_nCurrentVolume;

                                // The BSE equity key uses segment, instrument type and token only.
                                // A -1 from CreateKey aborts the whole call with -1 before any row
                                // is built or any field below is changed.
                                if (CBSEEQMarketPictureInfo.CreateKey(
                                    (Int32)CGlobalVariables.Segments.BSE, iInstrumentType,
                                    iToken, ref p_strKeyArray) == -1) return -1;

                                // m_dOpenGap is a form field read by the tail's gap check. It is
                                // reset for every message so that a gap left by an earlier message
                                // cannot pass or block this one.
                                m_dOpenGap = 0;
                                if (l_objEventTracker.m_nOpenGap != 0)
                                {
                                    // The stored gap is in hundredths: 250 becomes 2.5. The float
                                    // cast keeps the fraction that integer division would drop
                                    // (250 / 100 in integers would be 2).
                                    m_dOpenGap = (float)l_objEventTracker.m_nOpenGap / 100;
                                }
                                // The same gap value is filed as a down gap when the upper-cased
                                // text contains "GAP LOW" and as an up gap when it contains "UP".
                                // Text with neither leaves nOpenGap and nPrevGap at 0, so a
                                // non-zero m_dOpenGap then has to meet a threshold of 0 or less.
                                if (System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    nPrevGap = m_dOpenGap;
                                }
                                // This test matches "UP" anywhere in the upper-cased text, not
                                // only as a separate word, and it is independent of the "GAP LOW"
                                // test, so one message can set both directions.
                                if (System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    nOpenGap = m_dOpenGap;
                                }
                                // Thresholds come from the equity config whichever equity event
                                // arrived; the tail compares nOpenGap and nPrevGap against them.
                                nUpSideGapValue = m_objEventTrackerConfigEQ.m_nUpSideGapValue;
                                nDownSideGapValue = m_objEventTrackerConfigEQ.m_nDownSideGapValue;
                                // Null padding is trimmed first and whitespace second, so a
                                // fixed-length buffer padded with zero bytes and spaces yields
                                // clean text.
                                strMessage = System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim();

                                // Header codes are compared as literals here, labelled by the
                                // trailing comments. Whether the text is cut depends on which
                                // other period flags are on; a Month High arriving while 52-week
                                // highs are enabled keeps its full text.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 6) // Month High
                                {
                                    if (m_objEventTrackerConfigEQ.m_bMonthHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                    {
                                        // Keeps the text from two characters after the first '/',
                                        // prefixed with "At ". For "Month High 110 / 120.5" the
                                        // '/' is at index 15, the cut starts at 17 and the result
                                        // is "At 120.5". With no '/', IndexOf gives -1, the cut
                                        // starts at 1 and only the first character is dropped.
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));

                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                    {
                                        // This cut uses LastIndexOf, so with several '/'
                                        // separators only the text after the last one remains: "A
                                        // / 1 / 2" becomes "At 2".
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }
                                // A Week High is cut only while month highs are off; with month
                                // highs enabled the full text is kept.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 39)// Week High
                                {
                                    if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }
                                // A Day High is cut only while week highs are off; with week highs
                                // on its text stays untouched.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 37)// Day High
                                {
                                    if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeekHigh))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }

                                // Month Low follows the same rules as Month High above, using the
                                // low flags of the equity config.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 7)//Month Low
                                {
                                    if (m_objEventTrackerConfigEQ.m_bMonthLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));

                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }
                                // Week Low keeps its full text whenever month lows are enabled.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 40)// Week Low
                                {
                                    if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                    else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }
                                // Day Low is cut after the last '/' only while week lows are off.
                                if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 38)// Day Low
                                {
                                    if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeekLow))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                            strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                    }
                                }
                                // For these header codes the price is read from the message text
                                // and written back into the message's m_nClosePrice, so the
                                // percent change below uses the price in the text rather than the
                                // one sent in the field. Codes outside the list use the field
                                // directly.
                                if (f_objGeneralMessage.GetMsgCode() == 4
                                    || f_objGeneralMessage.GetMsgCode() == 5
                                    || f_objGeneralMessage.GetMsgCode() == 39
                                    || f_objGeneralMessage.GetMsgCode() == 40
                                    || f_objGeneralMessage.GetMsgCode() == 37
                                    || f_objGeneralMessage.GetMsgCode() == 38
                                    || f_objGeneralMessage.GetMsgCode() == 46
                                    || f_objGeneralMessage.GetMsgCode() == 47
                                    || f_objGeneralMessage.GetMsgCode() == 42
                                    || f_objGeneralMessage.GetMsgCode() == 43
                                    || f_objGeneralMessage.GetMsgCode() == 6
                                    || f_objGeneralMessage.GetMsgCode() == 7)
                                {
                                    // Splits on every run of characters other than digits and '.',
                                    // leaving the numbers in order. "At 120.5" gives ["", "120.5"]
                                    // (length 2) and "High 110 / 120.5" gives ["", "110", "120.5"]
                                    // (length 3); a leading non-digit always produces the empty
                                    // first element.
                                    string[] sBSESymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                    if (sBSESymbol.Length == 3)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sBSESymbol[2]);
                                        // The parsed value is scaled back to hundredths for the
                                        // field: 120.5 × 100 gives 12050, which Convert.ToInt32
                                        // rounds to the nearest integer before storing.
                                        double nClosePriceTemp = Convert.ToDouble(sBSESymbol[2]) * 100;
                                        l_objEventTracker.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else if (sBSESymbol.Length == 2)
                                    {
                                        // Two pieces mean one number after a leading non-digit, as
                                        // in a text already cut to "At 120.5".
                                        nCloseIndexValue = Convert.ToDouble(sBSESymbol[1]);
                                        double nClosePriceTemp = Convert.ToDouble(sBSESymbol[1]) * 100;
                                        l_objEventTracker.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else
                                    {
                                        // Any other piece count, such as a text with one leading
                                        // number and no prefix or with four numbers, keeps the
                                        // field value: 12050 is shown as 120.5.
                                        nCloseIndexValue = (Convert.ToDouble(l_objEventTracker.m_nClosePrice)) / 100;
                                    }
                                }
                                else
                                {
                                    // Codes outside the list show the close price sent in the
                                    // message; the float division keeps the fraction, so 12050
                                    // becomes 120.5.
                                    nCloseIndexValue = Convert.ToDouble((float)l_objEventTracker.m_nClosePrice / 100);
                                }

                                // Difference in stored hundredths, taken after any write-back
                                // above: a close of 10250 and a previous close of 10000 give 250.
                                nPreviousClosePrice = l_objEventTracker.m_nClosePrice - l_objEventTracker.m_nPreviousClosePrice;
                                // A zero previous close would make the float division give
                                // infinity or NaN, so the change is forced to 0 instead.
                                if (0 != l_objEventTracker.m_nPreviousClosePrice)
                                {
                                    // 250 / 10000 × 100 gives 2.5 percent. The scale cancels in
                                    // the ratio, so the same formula serves the branches that
                                    // store prices in hundredths and those that use
                                    // ten-thousandths.
                                    m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                        (float)l_objEventTracker.m_nPreviousClosePrice * 100);
                                }
                                else
                                {
                                    m_strPercentageChange = 0;
                                }

                                // Timestamp from the message header; the tail converts it twice,
                                // once for the title and once for the row.
                                l_intMsgTimeStamp = l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                // Equity rows look up the segment's touchline message type;
                                // GetMsgCode writes the matching code into iMessageCode, which
                                // then forms part of the secondary key.
                                btMsgType = Convert.ToInt32(
                                    CBSEEQConstants.TerminalBSEMsgTypes.TICKERPLANT_BSE_TOUCHLINE);
                                //to get msgcode
                                CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                    iInstrumentType, btMsgType, ref iMessageCode);

                                //to remove bse segment from secondary key
                                p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                // Two Removes drop everything through the second '|': "a|b|rest"
                                // becomes "rest". If a '|' is missing, IndexOf gives -1 and that
                                // Remove deletes nothing.
                                p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                // The secondary key is rebuilt as segment|instrument type|message
                                // code|rest, so for S, I, C and "rest" the result is "S|I|C|rest".
                                p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|'
                                             + iInstrumentType.ToString() + '|' + iMessageCode.ToString()
                                             + '|' + p_strIndex;
                                // Marks the row as not an index; it matters only for the hidden
                                // index column and the NSE series name.
                                bIsIndexRow = false;
                                #endregion
                            }
                            // Index path: same outline as the equity path but with the index
                            // config, the index message subclass and no market-filter check, so
                            // index events are never gated by m_ArrReqFilterList.
                            if (b_isIndex)
                            {
                                // The index config has no volume, week or month flags; any one of
                                // these ten enabled is enough to set bAdd.
                                if (m_objEventTrackerConfigEQIDX.m_bUpSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bDownSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bDayHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bDayLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bWeek52High)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bWeek52Low)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bLifetimeHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bLifetimeLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigEQIDX.m_bNear52WeekLow)
                                    bAdd = true;

                                #region Populting Index Details
                                // A message arriving with an index code must be a
                                // CTickerPlantEventTrackerEquityIndex; any other type throws here
                                // and ends in -1.
                                CTickerPlantEventTrackerEquityIndex l_objIndexDtl =
                                    (CTickerPlantEventTrackerEquityIndex)f_objGeneralMessage;

                                iInstrumentType = l_objIndexDtl.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                iToken = l_objIndexDtl.m_nFTCode;

                                // The index key comes from CBSEEQIndicesInfo instead of the equity
                                // market-picture class; a -1 aborts the call.
                                if (CBSEEQIndicesInfo.CreateKey((Int32)CGlobalVariables.Segments.BSE,
                                    iInstrumentType, iToken, ref p_strKeyArray) == -1) return -1;

                                // Gap reset and direction split work exactly as in the equity
                                // path, using the index message's own gap and text.
                                m_dOpenGap = 0;
                                if (l_objIndexDtl.m_nOpenGap != 0)
                                {
                                    m_dOpenGap = (float)l_objIndexDtl.m_nOpenGap / 100;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objIndexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    nPrevGap = m_dOpenGap;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objIndexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    nOpenGap = m_dOpenGap;
                                }

                                // Thresholds are taken from the index config, so equity and index
                                // gaps can be gated by different amounts.
                                nUpSideGapValue = m_objEventTrackerConfigEQIDX.m_nUpSideGapValue;
                                nDownSideGapValue = m_objEventTrackerConfigEQIDX.m_nDownSideGapValue;

                                strMessage = System.Text.Encoding.ASCII.GetString(l_objIndexDtl.m_btMessage).Trim('\0').Trim();

                                // Index Day High and Day Low use IndexOf, so the text after the
                                // first '/' remains, and each is cut only while the matching
                                // 52-week flag is off.
                                if (l_objIndexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 23)// Day High
                                {
                                    if (m_objEventTrackerConfigEQIDX.m_bDayHigh && (!m_objEventTrackerConfigEQIDX.m_bWeek52High))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                }

                                // The Day Low cut mirrors the Day High cut with the low flags.
                                if (l_objIndexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 24) //Day Low
                                {
                                    if (m_objEventTrackerConfigEQIDX.m_bDayLow && (!m_objEventTrackerConfigEQIDX.m_bWeek52Low))
                                    {
                                        strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                            strMessage.Length - (strMessage.IndexOf("/") + 2));
                                    }
                                }

                                // Index codes whose text carries the value; the parsed value
                                // replaces m_nCloseIndexValue in the message before the change is
                                // computed.
                                if (f_objGeneralMessage.GetMsgCode() == 21
                                        || f_objGeneralMessage.GetMsgCode() == 22
                                        || f_objGeneralMessage.GetMsgCode() == 48
                                        || f_objGeneralMessage.GetMsgCode() == 49
                                        || f_objGeneralMessage.GetMsgCode() == 44
                                        || f_objGeneralMessage.GetMsgCode() == 45
                                        || f_objGeneralMessage.GetMsgCode() == 23
                                        || f_objGeneralMessage.GetMsgCode() == 24)
                                {
                                    // Same split as in the equity path: numbers only, with an
                                    // empty first piece when the text starts with a non-digit.
                                    string[] sIndexSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                    if (sIndexSymbol.Length == 3)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sIndexSymbol[2]);
                                        double nCloseIndexValueTemp = Convert.ToDouble(sIndexSymbol[2]) * 100;
                                        // Writing back changes the message object itself, so the
                                        // difference below and any later reader of this message
                                        // see the value from the text.
                                        l_objIndexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                    }
                                    else if (sIndexSymbol.Length == 2)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sIndexSymbol[1]);
                                        double nCloseIndexValueTemp = Convert.ToDouble(sIndexSymbol[1]) * 100;
                                        l_objIndexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                    }
                                    else
                                    {
                                        // Any other piece count keeps the index value sent in the
                                        // message, divided by 100 for display.
                                        nCloseIndexValue = (Convert.ToDouble(l_objIndexDtl.m_nCloseIndexValue) / 100);
                                    }
                                }
                                else
                                {
                                    // Dividing by 100f keeps the fraction: 1834567 becomes about
                                    // 18345.67, subject to float precision before formatting.
                                    nCloseIndexValue = Convert.ToDouble(l_objIndexDtl.m_nCloseIndexValue / 100f);
                                }

                                // Difference of the index values in hundredths; it stays in those
                                // units because only the ratio below is shown.
                                nPreviousClosePrice = l_objIndexDtl.m_nCloseIndexValue -
                                    l_objIndexDtl.m_nPreviousCloseIndexValue;
                                if (0 != l_objIndexDtl.m_nPreviousCloseIndexValue)
                                {
                                    m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                        (float)l_objIndexDtl.m_nPreviousCloseIndexValue * 100);
                                }
                                else
                                {
                                    m_strPercentageChange = 0;
                                }

                                // The index name bytes from the message give the default symbol,
                                // trimmed of nulls and spaces.
                                strSymbol = System.Text.Encoding.ASCII.GetString(l_objIndexDtl.m_btIndexName).Trim('\0').Trim();
                                //info indice mapping
                                if (this.m_nSegmentID == (int)CGlobalVariables.Segments.BSE)
                                {
                                    // For BSE the name can be replaced through
                                    // GetGarnoTecNameFromFTCodeEvnt. It is skipped when the token
                                    // is 0 or no handler is attached; m_nSegmentID was set from
                                    // this same message at the start.
                                    if (iToken != 0 && GetGarnoTecNameFromFTCodeEvnt != null)
                                    {
                                        string sIndName = "";
                                        // The handler fills sIndName by reference; it is passed in
                                        // empty.
                                        GetGarnoTecNameFromFTCodeEvnt(iToken, ref sIndName);
                                        // An empty reply keeps the name from the message, so a
                                        // token without a mapping still shows a name.
                                        if (sIndName != "")
                                        {
                                            strSymbol = sIndName;
                                        }
                                    }
                                }
                                // Copied after the mapping so that the chart column and the grid
                                // show the same index name.
                                sSymbolForChart = strSymbol;
                                l_intMsgTimeStamp = l_objIndexDtl.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                // Index rows pass the literal 2 as message type to GetMsgCode,
                                // where equity rows pass the segment's touchline constant.
                                btMsgType = 2;
                                //to get msgcode
                                CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                    btMsgType, ref iMessageCode);
                                //to remove bse segment from secondary key
                                p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|'
                                    + iInstrumentType.ToString() + '|' + iMessageCode.ToString()
                                    + '|' + p_strIndex;
                                // Marks the row as an index: the hidden index column is true, and
                                // for NSE the chart series gets no " EQ" suffix.
                                bIsIndexRow = true;
                                #endregion
                            }
                            // Leaves the BSE case; at most one of the two paths above has run.
                            break;
                        }
                    #endregion
                    #region NSE
                    // NSE is split by instrument type first: Capital carries cash and index
                    // events, Futures carries futures-and-options events, and any other instrument
                    // type sets no flag and adds nothing.
                    case ((int)CGlobalVariables.Segments.NSE):
                        {
                            strSegment = "NSE";
                            switch (f_objGeneralMessage.GetInstrumentType())
                            {
                                // The NSE capital branch holds both cash equity and index codes,
                                // classified by the switch below.
                                case ((int)CGlobalVariables.InstrumentTypes.Capital):
                                    {
                                        #region NSECM
                                        // Same classification as BSE with the NSE constants; the
                                        // index near-52-week and lifetime codes are listed in a
                                        // different order, which has no effect.
                                        switch (f_objGeneralMessage.GetMsgCode())
                                        {
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_UPSIDE_GAP):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_DOWNSIDE_GAP):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_WEEK52_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_WEEK52_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_MONTH_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_MONTH_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_VOLUME_CROSS_OVER):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_UPSIDE_GAP):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_DOWNSIDE_GAP):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_WEEK52_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_WEEK52_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_DAY_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_DAY_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_NEAR_WEEK52_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_LIFE_TIME_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_INDEX_LIFE_TIME_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_WEEK_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_WEEK_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_DAY_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_DAY_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_WEEK_VOLUME_CROSS_OVER):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_LIFE_TIME_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_LIFE_TIME_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_NEAR_WEEK52_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                        }
                                        // NSE equity follows the BSE equity path, but its key also
                                        // takes series and market type from the message, and the
                                        // key class is the NSE touchline detail.
                                        if (b_isEquity)
                                        {
                                            if (m_objEventTrackerConfigEQ.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bMonthHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bMonthLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bNear52WeekLow)
                                                bAdd = true;

                                            // Without the Cash filter the NSE cash event is
                                            // dropped with 0 before the cast.
                                            if (!m_ArrReqFilterList.Contains(
                                                (int)CUIFunctions.EquityFiltersForMarket.Cash
                                                ))
                                            {
                                                return 0;
                                            }
                                            #region Populating Equity Details
                                            // The same event-tracker subclass as BSE equity; a
                                            // different subclass ends in -1.
                                            CTickerPlantEventTracker l_objEventTracker =
                                                (CTickerPlantEventTracker)f_objGeneralMessage;

                                            iInstrumentType = l_objEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_objEventTracker.m_nFTCode;
                                            btSeries = l_objEventTracker.m_btSeries;
                                            // Market type is read here for the key; NCDEX is the
                                            // only other branch that reads it from the message.
                                            btMarketType = l_objEventTracker.m_btMarketType;
                                            nSymbol = l_objEventTracker.m_btSymbol;

                                            strSymbol = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                            btSeries = l_objEventTracker.m_btSeries;
                                            CCommonFunctions.RemoveTrailingNullChar(btSeries);
                                            sSymbolForChart = strSymbol;
                                            nCurrentVolume = l_objEventTracker.m_nCurrentVolume;

                                            // Key from segment, instrument type, token, series
                                            // bytes and market type; a -1 from CreateKey aborts
                                            // the call before any field below is set.
                                            if (CNSEEQTouchlineDetail.CreateKey(
                                                (Int32)
                                                CGlobalVariables.Segments.NSE, iInstrumentType, iToken,
                                               btSeries, btMarketType, ref p_strKeyArray) == -1) return -1;

                                            // Gap reset and split as in the BSE branch; the field
                                            // must be cleared for every message because the tail
                                            // reads it.
                                            m_dOpenGap = 0;
                                            if (l_objEventTracker.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_objEventTracker.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }

                                            nUpSideGapValue = m_objEventTrackerConfigEQ.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigEQ.m_nDownSideGapValue;
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim();
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_objEventTracker.m_btMessage).Trim('\0').Trim();

                                            // The NSE cash cuts match BSE code for code: month,
                                            // week and day highs and lows each check the flag of
                                            // the next longer period before cutting.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 6) // Month High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bMonthHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Week High text is cut only while month highs are
                                            // disabled.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 39)// Week High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Day High text is kept whole whenever week highs are
                                            // enabled.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 37)// Day High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeekHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }

                                            // Month Low uses IndexOf for the month and week flags
                                            // and LastIndexOf for the day flag, as for Month High.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 7)//Month Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bMonthLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Week Low keeps its full text when month lows are
                                            // enabled.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 40)// Week Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Day Low is cut after the last '/' only while week
                                            // lows are off.
                                            if (l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode == 38)// Day Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeekLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Same header-code list as BSE; codes outside it use
                                            // the m_nClosePrice sent in the message.
                                            if (f_objGeneralMessage.GetMsgCode() == 4
                                                || f_objGeneralMessage.GetMsgCode() == 5
                                                || f_objGeneralMessage.GetMsgCode() == 39
                                                || f_objGeneralMessage.GetMsgCode() == 40
                                                || f_objGeneralMessage.GetMsgCode() == 37
                                                || f_objGeneralMessage.GetMsgCode() == 38
                                                || f_objGeneralMessage.GetMsgCode() == 46
                                                || f_objGeneralMessage.GetMsgCode() == 47
                                                || f_objGeneralMessage.GetMsgCode() == 42
                                                || f_objGeneralMessage.GetMsgCode() == 43
                                                || f_objGeneralMessage.GetMsgCode() == 6
                                                || f_objGeneralMessage.GetMsgCode() == 7)
                                            {
                                                // Numbers-only split of the cleaned or cut text,
                                                // read by piece count below.
                                                string[] sNSESymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sNSESymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNSESymbol[2]);
                                                    double nClosePriceTemp = Convert.ToDouble(sNSESymbol[2]) * 100;
                                                    // Writing the parsed price back changes the message
                                                    // object, so the difference below uses the text's
                                                    // price, and any later reader of this message sees
                                                    // it too.
                                                    l_objEventTracker.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else if (sNSESymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNSESymbol[1]);
                                                    double nClosePriceTemp = Convert.ToDouble(sNSESymbol[1]) * 100;
                                                    l_objEventTracker.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_objEventTracker.m_nClosePrice)) / 100;
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble((float)l_objEventTracker.m_nClosePrice / 100);
                                            }

                                            // Close minus previous close in hundredths, after any
                                            // write-back.
                                            nPreviousClosePrice = l_objEventTracker.m_nClosePrice -
                                                l_objEventTracker.m_nPreviousClosePrice;
                                            if (0 != l_objEventTracker.m_nPreviousClosePrice)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)l_objEventTracker.m_nPreviousClosePrice * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }

                                            l_intMsgTimeStamp = l_objEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // NSE equity rows use the NSE touchline message type
                                            // for the secondary key's code.
                                            btMsgType = Convert.ToInt32(
                                                CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_TOUCHLINE);
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                                iInstrumentType, btMsgType, ref iMessageCode);

                                            //to remove NSE segment from secondary key
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            // Second Remove of the pair; together they drop the
                                            // first two '|' fields of the key.
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId())
                                                + '|' + iInstrumentType.ToString() + '|' + iMessageCode.ToString()
                                                + '|' + p_strIndex;

                                            // Not an index row, so the chart series gets the " EQ"
                                            // suffix in the tail.
                                            bIsIndexRow = false;
                                            #endregion
                                        }
                                        // NSE index path; unlike BSE it does no name mapping, so
                                        // the symbol is the index name sent in the message.
                                        if (b_isIndex)
                                        {
                                            if (m_objEventTrackerConfigEQIDX.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bNear52WeekLow)
                                                bAdd = true;

                                            #region Populting Index Details
                                            // The index subclass is required here; another type
                                            // ends in -1.
                                            CTickerPlantEventTrackerEquityIndex l_ntINdexDtl =
                                                (CTickerPlantEventTrackerEquityIndex)f_objGeneralMessage;

                                            iInstrumentType = l_ntINdexDtl.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_ntINdexDtl.m_nFTCode;

                                            // NSE index key from CNSEEQIndicesInfo; a -1 aborts
                                            // the call.
                                            if (CNSEEQIndicesInfo.CreateKey((Int32)CGlobalVariables.Segments.
                                                NSE, iInstrumentType,
                                                iToken, ref p_strKeyArray) == -1)
                                                return -1;

                                            // Gap handling as in the other index path.
                                            m_dOpenGap = 0;
                                            if (l_ntINdexDtl.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_ntINdexDtl.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_ntINdexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_ntINdexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }
                                            // Index thresholds, independent of the equity ones.
                                            nUpSideGapValue = m_objEventTrackerConfigEQIDX.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigEQIDX.m_nDownSideGapValue;

                                            strMessage = System.Text.Encoding.ASCII.GetString(l_ntINdexDtl.m_btMessage).Trim('\0').Trim();

                                            // Day High and Day Low cuts use IndexOf and depend on
                                            // the 52-week flags, as in the BSE index path.
                                            if (l_ntINdexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 23)// Day High
                                            {
                                                if (m_objEventTrackerConfigEQIDX.m_bDayHigh && (!m_objEventTrackerConfigEQIDX.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                            }

                                            if (l_ntINdexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 24)//Day Low
                                            {
                                                if (m_objEventTrackerConfigEQIDX.m_bDayLow && (!m_objEventTrackerConfigEQIDX.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                            }

                                            // Index codes carrying the value in their text, the
                                            // same list as for BSE indices.
                                            if (f_objGeneralMessage.GetMsgCode() == 21 || f_objGeneralMessage.GetMsgCode() == 22
                                                || f_objGeneralMessage.GetMsgCode() == 48 || f_objGeneralMessage.GetMsgCode() == 49
                                                || f_objGeneralMessage.GetMsgCode() == 44 || f_objGeneralMessage.GetMsgCode() == 45
                                                || f_objGeneralMessage.GetMsgCode() == 23 || f_objGeneralMessage.GetMsgCode() == 24)
                                            {
                                                // The parsed value is written back into the
                                                // message's m_nCloseIndexValue below.
                                                string[] sNCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sNCXSymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNCXSymbol[2]);
                                                    double nCloseIndexValueTemp = Convert.ToDouble(sNCXSymbol[2]) * 100;
                                                    l_ntINdexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                                }
                                                else if (sNCXSymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNCXSymbol[1]);
                                                    double nCloseIndexValueTemp = Convert.ToDouble(sNCXSymbol[1]) * 100;
                                                    l_ntINdexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_ntINdexDtl.m_nCloseIndexValue) / 100);
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble(l_ntINdexDtl.m_nCloseIndexValue / 100f);
                                            }
                                            nCloseIndexValue = Convert.ToDouble(l_ntINdexDtl.m_nCloseIndexValue / 100f);

                                            // Difference of index values in hundredths for the
                                            // percent change.
                                            nPreviousClosePrice = l_ntINdexDtl.m_nCloseIndexValue -
                                                l_ntINdexDtl.m_nPreviousCloseIndexValue;
                                            if (0 != l_ntINdexDtl.m_nPreviousCloseIndexValue)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)l_ntINdexDtl.m_nPreviousCloseIndexValue * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }
                                            // The name is taken straight from the message; NSE has
                                            // no mapping event.
                                            strSymbol = System.Text.Encoding.ASCII.GetString(
                                                 l_ntINdexDtl.m_btIndexName).Trim('\0').Trim();

                                            sSymbolForChart = strSymbol;
                                            l_intMsgTimeStamp = l_ntINdexDtl.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // Same literal message type 2 as the BSE index path.
                                            btMsgType = 2;
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                                iInstrumentType, btMsgType, ref iMessageCode);

                                            //to remove NSE segment from secondary key
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|'
                                                + iInstrumentType.ToString() + '|' + iMessageCode.ToString()
                                                + '|' + p_strIndex;
                                            // Index row: hidden index column true and no " EQ"
                                            // suffix in the NSE series name.
                                            bIsIndexRow = true;
                                            #endregion
                                        }
                                        #endregion
                                        break;
                                    }
                                // Futures instrument type carries contracts with and without a
                                // strike; the filters below use a strike of 0 to tell the two
                                // apart.
                                case ((int)CGlobalVariables.InstrumentTypes.Futures):
                                    {
                                        #region NSEFAO
                                        // Every listed NSE F&O code sets b_isFAO; unlisted codes
                                        // leave it false and the message adds nothing.
                                        switch (f_objGeneralMessage.GetMsgCode())
                                        {
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_VOLUME_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_OI_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_WEEK52_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_WEEK52_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_UPSIDE_GAP):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_DOWNSIDE_GAP):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_MONTH_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_MONTH_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_LIFE_TIME_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_LIFE_TIME_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_DAY_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_DAY_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_WEEK_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_WEEK_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_WEEK_VOLUME_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_FO_NEAR_WEEK52_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                        }
                                        // F&O path: config flags, then market filters that depend
                                        // on the strike, then key, gap, text, close value and a
                                        // contract symbol built from symbol, expiry, strike and
                                        // option type.
                                        if (b_isFAO)
                                        {
                                            // The FAO config adds OI cross-over to the flag set;
                                            // any enabled flag sets bAdd, whatever event arrived.
                                            if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                                bAdd = true;

                                            #region Populating FAO Info
                                            // F&O events must arrive as
                                            // CTickerPlantEventTrackerFAO; another type throws and
                                            // ends in -1.
                                            CTickerPlantEventTrackerFAO l_objAoinfo =
                                                (CTickerPlantEventTrackerFAO)
                                                f_objGeneralMessage;
                                            iInstrumentType = l_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_objAoinfo.m_nFTCode;
                                            // Instrument bytes, expiry, strike and option type are
                                            // all CreateKey arguments for this segment.
                                            btInstrument = l_objAoinfo.m_btInstrument;
                                            nExpiryDate = l_objAoinfo.m_nExpiryDate;
                                            nStrikePrice = l_objAoinfo.m_nStrikePrice;
                                            btOptionType = l_objAoinfo.m_btOptionType;
                                            nCurrentVolume = l_objAoinfo.m_nCurrentVolume;

                                            // A contract with a non-zero strike needs the
                                            // FuturesOptions filter; without it the message is
                                            // dropped with 0.
                                            if (!m_ArrReqFilterList.Contains(
                                                (int)CUIFunctions.EquityFiltersForMarket.FuturesOptions
                                                ) && nStrikePrice != 0)
                                            {
                                                return 0;
                                            }
                                            // A zero-strike contract without the Futures filter
                                            // can still pass when the list holds the value
                                            // GetEventExpiryListForNearNextFar returns for its
                                            // symbol, segment and expiry; otherwise it is dropped
                                            // with 0.
                                            if (!m_ArrReqFilterList.Contains(
                                                (int)CUIFunctions.EquityFiltersForMarket.Futures
                                                ) && nStrikePrice == 0)
                                            {
                                                // The symbol is trimmed of nulls and spaces the same
                                                // way as for display, so the lookup sees the same
                                                // text as the grid.
                                                if (!(m_ArrReqFilterList.Contains(
                                                GetEventExpiryListForNearNextFar(
                                                System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btSymbol).Trim('\0').Trim(),
                                                (int)CGlobalVariables.Segments.NSE, nExpiryDate))))
                                                {
                                                    return 0;
                                                }
                                            }
                                            // Key from token, instrument bytes, expiry, strike and
                                            // option type. The filters run before it, so a dropped
                                            // contract never calls CreateKey here.
                                            if (CNSEFAOTouchlineDetail.CreateKey(
                                                (Int32)
                                                CGlobalVariables.Segments.NSE, iInstrumentType,
                                                iToken, btInstrument,
                                                nExpiryDate, nStrikePrice, btOptionType,
                                                ref p_strKeyArray) == -1) return -1;

                                            m_dOpenGap = 0;
                                            if (l_objAoinfo.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_objAoinfo.m_nOpenGap / 100;
                                            }
                                            // F&O messages keep their text in l_btMessage rather
                                            // than m_btMessage; the gap split is otherwise the
                                            // same.
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }

                                            // Thresholds from the FAO config apply to every F&O
                                            // event.
                                            nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim();

                                            // NSE F&O header codes for highs and lows differ from
                                            // the cash codes (50, 56, 54 and 51, 57, 55 by the
                                            // comments), but the cut rules mirror the cash ones.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50) // Month High
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bMonthHigh && (!m_objEventTrackerConfigFAO.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bWeekHigh && (!m_objEventTrackerConfigFAO.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bDayHigh && (!m_objEventTrackerConfigFAO.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Week High text for contracts is kept whole whenever
                                            // month highs are enabled.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56)// Week High
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bWeekHigh && (!m_objEventTrackerConfigFAO.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bDayHigh && (!m_objEventTrackerConfigFAO.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Day High text is cut after the last '/' only while
                                            // week highs are off.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54)// Day High
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bDayHigh && (!m_objEventTrackerConfigFAO.m_bWeekHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }

                                            // Month Low for contracts follows the same flag order
                                            // as Month High.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51)//Month Low
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bMonthLow && (!m_objEventTrackerConfigFAO.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bWeekLow && (!m_objEventTrackerConfigFAO.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bDayLow && (!m_objEventTrackerConfigFAO.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57)// Week Low
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bWeekLow && (!m_objEventTrackerConfigFAO.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigFAO.m_bDayLow && (!m_objEventTrackerConfigFAO.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55)// Day Low
                                            {
                                                if (m_objEventTrackerConfigFAO.m_bDayLow && (!m_objEventTrackerConfigFAO.m_bWeekLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }

                                            // F&O codes whose text holds the price: the six cut
                                            // codes plus 17, 18, 52 and 53. The list is compared
                                            // against the header code of the cast message.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                            {
                                                // Numbers-only split; two or three pieces supply the
                                                // price, any other count keeps the field.
                                                string[] sNSESymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sNSESymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNSESymbol[2]);
                                                    double nClosePriceTemp = Convert.ToDouble(sNSESymbol[2]) * 100;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else if (sNSESymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sNSESymbol[1]);
                                                    double nClosePriceTemp = Convert.ToDouble(sNSESymbol[1]) * 100;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_objAoinfo.m_nClosePrice)) / 100;
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble((float)l_objAoinfo.m_nClosePrice / 100);
                                            }

                                            // Close minus previous close in hundredths for the
                                            // contract.
                                            nPreviousClosePrice = l_objAoinfo.m_nClosePrice -
                                                l_objAoinfo.m_nPreviousClosePrice;
                                            if (0 != l_objAoinfo.m_nPreviousClosePrice)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)l_objAoinfo.m_nPreviousClosePrice * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }
                                            // ConvertToDate turns the numeric expiry into a date
                                            // string, which is parsed again and printed as
                                            // two-digit day, upper-case abbreviated month and
                                            // four-digit year. The parse uses the current culture,
                                            // and an unparseable string throws and ends in -1.
                                            sExpiryDate = ConvertToDate(l_objAoinfo.m_nExpiryDate);
                                            sExpiryDate =
                                                Convert.ToDateTime(sExpiryDate).ToString("ddMMMyyyy").ToUpper();
                                            // The grid symbol starts as symbol plus expiry; strike
                                            // and option type are appended below only when
                                            // present.
                                            strSymbol = System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                            // The chart column gets the symbol alone, without
                                            // expiry, strike or option type.
                                            sSymbolForChart = System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                            // Only a positive strike is shown, so futures with a
                                            // strike of 0 get no strike part.
                                            if (0 < Convert.ToDouble(l_objAoinfo.m_nStrikePrice))
                                            {
                                                // Strike is stored in hundredths: 150000 becomes
                                                // 1500, formatted with the two-place constant; every
                                                // branch formats strikes this way, including the
                                                // four-place ones.
                                                strStrikePrice =
                                                    (Convert.ToDouble(l_objAoinfo.m_nStrikePrice) / 100).ToString(
                                                    TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                                strSymbol = strSymbol + " " + strStrikePrice;
                                            }
                                            // An option type whose trimmed, upper-cased text is
                                            // "XX" is left out; any other value is appended in
                                            // upper case after the strike.
                                            if (System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                            {
                                                p_strOptionType = System.Text.Encoding.ASCII.GetString(
                                                    l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                                strSymbol = strSymbol + " " + p_strOptionType;
                                            }

                                            // Header timestamp of the contract message for the row
                                            // and title.
                                            l_intMsgTimeStamp =
                                                l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // F&O rows use the NSE touchline message type for the
                                            // secondary key's code, like NSE cash rows.
                                            btMsgType = Convert.ToInt32(
                                                CNSEConstants.TerminalNSEMsgTypes.TICKERPLANT_NSE_TOUCHLINE);
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                                iInstrumentType, btMsgType, ref iMessageCode);

                                            //to remove NSE from p_strKeyArray
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|')
                                                + 1);
                                            // Second Remove; everything through the second '|' of
                                            // the key is gone after it.
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|'
                                                + iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                            // Contract rows are not index rows.
                                            bIsIndexRow = false;
                                            #endregion
                                        }
                                        #endregion
                                        break;
                                    }
                            }
                            // Leaves the NSE case; an instrument type other than Capital or
                            // Futures reaches here with no flag set.
                            break;
                        }
                    #endregion
                    #region MCX_SX
                    // MCX-SX is split by instrument type: Options carries the equity and index
                    // codes, CTCL the derivative codes and Capital the F&O codes, each with its
                    // own handling.
                    case ((int)CGlobalVariables.Segments.MCX_SX):
                        {
                            // Set for every MCX-SX instrument type; the Capital branch assigns the
                            // same text again.
                            strSegment = "MCX-SX";
                            switch (f_objGeneralMessage.GetInstrumentType())
                            {
                                // Under MCX-SX the Options instrument type is the one that carries
                                // cash equity and index events.
                                case ((int)CGlobalVariables.InstrumentTypes.Options):
                                    {
                                        // The MCX-SX constants are classified into equity and
                                        // index exactly as on BSE and NSE.
                                        switch (f_objGeneralMessage.GetMsgCode())
                                        {
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_UPSIDE_GAP):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_DOWNSIDE_GAP):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_WEEK52_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_WEEK52_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_MONTH_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_MONTH_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_VOLUME_CROSS_OVER):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_UPSIDE_GAP):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_DOWNSIDE_GAP):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_WEEK52_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_WEEK52_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_DAY_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_DAY_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_NEAR_WEEK52_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_LIFE_TIME_HIGH):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_INDEX_LIFE_TIME_LOW):
                                                {
                                                    b_isIndex = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_WEEK_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_WEEK_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_DAY_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_DAY_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_WEEK_VOLUME_CROSS_OVER):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_LIFE_TIME_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_LIFE_TIME_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_NEAR_WEEK52_LOW):
                                                {
                                                    b_isEquity = true;
                                                    break;
                                                }
                                        }
                                        // MCX-SX equity path, the same as NSE equity except for
                                        // the key call and the market type passed to it.
                                        if (b_isEquity)
                                        {
                                            if (m_objEventTrackerConfigEQ.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bWeekLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bMonthHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bMonthLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQ.m_bNear52WeekLow)
                                                bAdd = true;

                                            // The Cash filter is required here as well; without it
                                            // the message is dropped with 0.
                                            if (!m_ArrReqFilterList.Contains(
                                                (int)CUIFunctions.EquityFiltersForMarket.Cash
                                                ))
                                            {
                                                return 0;
                                            }
                                            #region Populating Equity Details
                                            // Same event-tracker subclass as the other equity
                                            // paths.
                                            CTickerPlantEventTracker l_MCXSEEQTouchline =
                                                (CTickerPlantEventTracker)f_objGeneralMessage;

                                            iInstrumentType = l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_MCXSEEQTouchline.m_nFTCode;
                                            btSeries = l_MCXSEEQTouchline.m_btSeries;
                                            nSymbol = l_MCXSEEQTouchline.m_btSymbol;

                                            strSymbol = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                            btSeries = l_MCXSEEQTouchline.m_btSeries;
                                            CCommonFunctions.RemoveTrailingNullChar(btSeries);
                                            sSymbolForChart = strSymbol;
                                            nCurrentVolume = l_MCXSEEQTouchline.m_nCurrentVolume;

                                            // The key is built with the series bytes and a literal
                                            // 2 in the position where NSE passes the message's
                                            // market type; a -1 aborts the call.
                                            if (CMCXSEEQTouchlineDetail.CreateKey((Int32)CGlobalVariables.Segments.MCX_SX, iInstrumentType,
                                                iToken, btSeries, (Int16)2,
                                                ref p_strKeyArray) == -1) return -1;

                                            // Gap reset and split as in the other equity paths.
                                            m_dOpenGap = 0;
                                            if (l_MCXSEEQTouchline.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_MCXSEEQTouchline.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_MCXSEEQTouchline.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_MCXSEEQTouchline.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }

                                            nUpSideGapValue = m_objEventTrackerConfigEQ.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigEQ.m_nDownSideGapValue;
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_MCXSEEQTouchline.m_btMessage).Trim('\0').Trim();
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_MCXSEEQTouchline.m_btMessage).Trim('\0').Trim();
                                            // The MCX-SX equity cuts repeat the NSE cash rules
                                            // code for code.
                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 6) // Month High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bMonthHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 39)// Week High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bWeekHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bMonthHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 37)// Day High
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bDayHigh && (!m_objEventTrackerConfigEQ.m_bWeekHigh))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }

                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 7)//Month Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bMonthLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));

                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 40)// Week Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bWeekLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                                else if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bMonthLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            if (l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode == 38)// Day Low
                                            {
                                                if (m_objEventTrackerConfigEQ.m_bDayLow && (!m_objEventTrackerConfigEQ.m_bWeekLow))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.LastIndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.LastIndexOf("/") + 2));
                                                }
                                            }
                                            // Same header-code list as the other equity paths;
                                            // other codes show the field value.
                                            if (f_objGeneralMessage.GetMsgCode() == 4
                                                || f_objGeneralMessage.GetMsgCode() == 5
                                                || f_objGeneralMessage.GetMsgCode() == 39
                                                || f_objGeneralMessage.GetMsgCode() == 40
                                                || f_objGeneralMessage.GetMsgCode() == 37
                                                || f_objGeneralMessage.GetMsgCode() == 38
                                                || f_objGeneralMessage.GetMsgCode() == 46
                                                || f_objGeneralMessage.GetMsgCode() == 47
                                                || f_objGeneralMessage.GetMsgCode() == 42
                                                || f_objGeneralMessage.GetMsgCode() == 43
                                                || f_objGeneralMessage.GetMsgCode() == 6
                                                || f_objGeneralMessage.GetMsgCode() == 7)
                                            {
                                                // Numbers-only split of the text, read by piece
                                                // count below.
                                                string[] sMCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sMCXSymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[2]);
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[2]) * 100;
                                                    l_MCXSEEQTouchline.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else if (sMCXSymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[1]);
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[1]) * 100;
                                                    l_MCXSEEQTouchline.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_MCXSEEQTouchline.m_nClosePrice)) / 100;
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble((float)l_MCXSEEQTouchline.m_nClosePrice / 100);
                                            }

                                            // Close minus previous close in hundredths after any
                                            // write-back.
                                            nPreviousClosePrice = l_MCXSEEQTouchline.m_nClosePrice -
                                                l_MCXSEEQTouchline.m_nPreviousClosePrice;
                                            if (0 != l_MCXSEEQTouchline.m_nPreviousClosePrice)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)l_MCXSEEQTouchline.m_nPreviousClosePrice * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }

                                            l_intMsgTimeStamp = l_MCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // MCX-SX equity rows use the MCX-SX touchline message
                                            // type.
                                            btMsgType = Convert.ToInt32(
                                                CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_TOUCHLINE);
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                                iInstrumentType, btMsgType, ref iMessageCode);

                                            //to remove MCXSE segment from secondary key
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                                iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' +
                                                p_strIndex;

                                            // Equity row, not an index row.
                                            bIsIndexRow = false;
                                            #endregion
                                        }
                                        // MCX-SX index path, matching the NSE index path with the
                                        // CMCXSXIndexInfo key and no name mapping.
                                        if (b_isIndex)
                                        {
                                            if (m_objEventTrackerConfigEQIDX.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigEQIDX.m_bNear52WeekLow)
                                                bAdd = true;

                                            #region Populting Index Details
                                            // The index subclass is required; another type ends in
                                            // -1.
                                            CTickerPlantEventTrackerEquityIndex l_MCXSEIndexDtl =
                                                (CTickerPlantEventTrackerEquityIndex)f_objGeneralMessage;

                                            iInstrumentType = l_MCXSEIndexDtl.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_MCXSEIndexDtl.m_nFTCode;

                                            // MCX-SX index key; a -1 aborts the call.
                                            if (CMCXSXIndexInfo.CreateKey((Int32)CGlobalVariables.Segments.MCX_SX, iInstrumentType, iToken,
                                                ref p_strKeyArray) == -1) return -1;

                                            m_dOpenGap = 0;
                                            if (l_MCXSEIndexDtl.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_MCXSEIndexDtl.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_MCXSEIndexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_MCXSEIndexDtl.m_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }
                                            nUpSideGapValue = m_objEventTrackerConfigEQIDX.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigEQIDX.m_nDownSideGapValue;
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_MCXSEIndexDtl.m_btMessage).Trim('\0').Trim();

                                            // Day High and Day Low cuts use IndexOf and the
                                            // 52-week flags, as in the other index paths.
                                            if (l_MCXSEIndexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 23)// Day High
                                            {
                                                if (m_objEventTrackerConfigEQIDX.m_bDayHigh && (!m_objEventTrackerConfigEQIDX.m_bWeek52High))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                            }

                                            if (l_MCXSEIndexDtl.m_objTickerPlantMsgHeader.m_nMsgCode == 24) //Day Low
                                            {
                                                if (m_objEventTrackerConfigEQIDX.m_bDayLow && (!m_objEventTrackerConfigEQIDX.m_bWeek52Low))
                                                {
                                                    strMessage = "At " + strMessage.Substring(strMessage.IndexOf("/") + 2,
                                                        strMessage.Length - (strMessage.IndexOf("/") + 2));
                                                }
                                            }

                                            // The same index code list as BSE and NSE.
                                            if (f_objGeneralMessage.GetMsgCode() == 21 || f_objGeneralMessage.GetMsgCode() == 22
                                                || f_objGeneralMessage.GetMsgCode() == 48 || f_objGeneralMessage.GetMsgCode() == 49
                                                || f_objGeneralMessage.GetMsgCode() == 44 || f_objGeneralMessage.GetMsgCode() == 45
                                                || f_objGeneralMessage.GetMsgCode() == 23 || f_objGeneralMessage.GetMsgCode() == 24)
                                            {
                                                // The parsed value is written back to
                                                // m_nCloseIndexValue when two or three pieces
                                                // result.
                                                string[] sMCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sMCXSymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[2]);
                                                    double nCloseIndexValueTemp = Convert.ToDouble(sMCXSymbol[2]) * 100;
                                                    l_MCXSEIndexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                                }
                                                else if (sMCXSymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[1]);
                                                    double nCloseIndexValueTemp = Convert.ToDouble(sMCXSymbol[1]) * 100;
                                                    l_MCXSEIndexDtl.m_nCloseIndexValue = Convert.ToInt32(nCloseIndexValueTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_MCXSEIndexDtl.m_nCloseIndexValue) / 100);
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble(l_MCXSEIndexDtl.m_nCloseIndexValue / 100f);
                                            }

                                            // Difference of index values in hundredths.
                                            nPreviousClosePrice = l_MCXSEIndexDtl.m_nCloseIndexValue -
                                                l_MCXSEIndexDtl.m_nPreviousCloseIndexValue;
                                            if (0 != l_MCXSEIndexDtl.m_nPreviousCloseIndexValue)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)l_MCXSEIndexDtl.m_nPreviousCloseIndexValue * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }
                                            // Name taken from the message without mapping.
                                            strSymbol = System.Text.Encoding.ASCII.GetString(
                                                 l_MCXSEIndexDtl.m_btIndexName).Trim('\0').Trim();
                                            sSymbolForChart = strSymbol;
                                            l_intMsgTimeStamp = l_MCXSEIndexDtl.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // Literal message type 2, as in the other index paths.
                                            btMsgType = 2;
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                                btMsgType, ref iMessageCode);

                                            //to remove MCXSE segment from secondary key
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                                iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                            // Index row for the hidden index column.
                                            bIsIndexRow = true;
                                            #endregion
                                        }
                                        // Leaves the Options branch of MCX-SX.
                                        break;
                                    }
                                // CTCL instrument type: derivative events, marked with
                                // b_isDerivative but handled with the FAO config and message
                                // subclass.
                                case ((int)CGlobalVariables.InstrumentTypes.CTCL):
                                    {
                                        // Every listed MCX-SX F&O code sets b_isDerivative here;
                                        // the Capital branch below lists the same codes with
                                        // b_isFAO.
                                        switch (f_objGeneralMessage.GetMsgCode())
                                        {
                                            #region MCXSEDERV
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_VOLUME_CROSS_OVER):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_OI_CROSS_OVER):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK52_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK52_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_UPSIDE_GAP):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DOWNSIDE_GAP):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_MONTH_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_MONTH_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_LIFE_TIME_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_LIFE_TIME_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DAY_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DAY_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_VOLUME_CROSS_OVER):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_NEAR_WEEK52_LOW):
                                                {
                                                    b_isDerivative = true;
                                                    break;
                                                }
                                            #endregion
                                        }
                                        // Derivative path: no market-filter checks and no "At" cut
                                        // of the message text; otherwise it follows the F&O path.
                                        if (b_isDerivative)
                                        {
                                            if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                                bAdd = true;

                                            #region Populating Derivative Info
                                            // Derivative events must be
                                            // CTickerPlantEventTrackerFAO; another type ends in
                                            // -1.
                                            CTickerPlantEventTrackerFAO l_objAoinfo =
                                                (CTickerPlantEventTrackerFAO)
                                                f_objGeneralMessage;
                                            iInstrumentType = l_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            // The underlying identifier is one of the CreateKey
                                            // arguments for this segment's derivative key.
                                            nIdentifierOfTheUnderlying = l_objAoinfo.m_nIdentifierOfTheUnderlying;
                                            iToken = l_objAoinfo.m_nFTCode;
                                            nExpiryDate = l_objAoinfo.m_nExpiryDate;
                                            nStrikePrice = l_objAoinfo.m_nStrikePrice;
                                            btOptionType = l_objAoinfo.m_btOptionType;
                                            nCurrentVolume = l_objAoinfo.m_nCurrentVolume;

                                            // Key from token, underlying identifier, option type,
                                            // expiry and strike; a -1 aborts the call.
                                            if (CMCXSEDERVTouchlineDetail.CreateKey((Int32)CGlobalVariables.Segments.MCX_SX,
                                                iInstrumentType,
                                                iToken, nIdentifierOfTheUnderlying, btOptionType,
                                                nExpiryDate, nStrikePrice,
                                                ref p_strKeyArray) == -1) return -1;

                                            // Gap handling as in the other contract paths, reading
                                            // l_btMessage.
                                            m_dOpenGap = 0;
                                            if (l_objAoinfo.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_objAoinfo.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }

                                            nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                            // The cleaned text goes straight to the price split;
                                            // this path never cuts it.
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim();
                                            // Same F&O code list as NSE futures; codes outside it
                                            // show the field value divided by 100.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                            {
                                                // Numbers-only split of the uncut text, so a text
                                                // with several numbers and no leading non-digit may
                                                // give a piece count other than two or three and
                                                // keep the field value.
                                                string[] sMCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sMCXSymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[2]);
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[2]) * 100;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else if (sMCXSymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[1]);
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[1]) * 100;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else
                                                {
                                                    nCloseIndexValue = (Convert.ToDouble(l_objAoinfo.m_nClosePrice)) / 100;
                                                }
                                            }
                                            else
                                            {
                                                nCloseIndexValue = Convert.ToDouble((float)l_objAoinfo.m_nClosePrice / 100);
                                            }

                                            // Close minus previous close in hundredths.
                                            nPreviousClosePrice = l_objAoinfo.m_nClosePrice - l_objAoinfo.m_nPreviousClosePrice;
                                            if (0 != l_objAoinfo.m_nPreviousClosePrice)
                                            {
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                                    (float)
                                                    l_objAoinfo.m_nPreviousClosePrice * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }

                                            // Expiry string parsed again and printed as day,
                                            // upper-case month and year; an unparseable string
                                            // ends in -1.
                                            sExpiryDate = ConvertToDate(l_objAoinfo.m_nExpiryDate);
                                            sExpiryDate = Convert.ToDateTime(sExpiryDate)
                                                .ToString("ddMMMyyyy").ToUpper();
                                            strSymbol = System.Text.Encoding.ASCII.GetString(l_objAoinfo
                                                .m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                            sSymbolForChart = System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                            // Strike shown only when positive, divided by 100.
                                            if (0 < Convert.ToDouble(l_objAoinfo.m_nStrikePrice))
                                            {
                                                strStrikePrice = (Convert.ToDouble(l_objAoinfo.m_nStrikePrice) / 100)
                                                    .ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                                strSymbol = strSymbol + " " + strStrikePrice;
                                            }
                                            // Option type "XX" is omitted; any other type is
                                            // appended.
                                            if (System.Text.Encoding.ASCII.GetString(
                                                l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                            {
                                                p_strOptionType = System.Text.Encoding.ASCII.GetString(
                                                    l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                                strSymbol = strSymbol + " " + p_strOptionType;
                                            }

                                            l_intMsgTimeStamp =
                                                l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // Derivative rows use the MCX-SX touchline message
                                            // type.
                                            btMsgType = Convert.ToInt32(
                                                CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_TOUCHLINE);
                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(),
                                                iInstrumentType, btMsgType,
                                                ref iMessageCode);

                                            //to remove MCXSE from p_strKeyArray
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                                iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                            // Contract rows are not index rows.
                                            bIsIndexRow = false;
                                            #endregion
                                        }
                                        break;
                                    }
                                // Capital under MCX-SX carries the same F&O codes as CTCL, but
                                // with b_isFAO, ten-thousandth scaling and the four-place format.
                                case ((int)CGlobalVariables.InstrumentTypes.Capital):
                                    {
                                        // Same codes as the CTCL branch; only the handling after
                                        // the switch differs.
                                        switch (f_objGeneralMessage.GetMsgCode())
                                        {
                                            #region MCXSEFAO
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_VOLUME_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_OI_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK52_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK52_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_UPSIDE_GAP):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DOWNSIDE_GAP):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_MONTH_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_MONTH_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_LIFE_TIME_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_LIFE_TIME_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DAY_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_DAY_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_WEEK_VOLUME_CROSS_OVER):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_NEAR_WEEK52_HIGH):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            case ((Int32)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_FO_NEAR_WEEK52_LOW):
                                                {
                                                    b_isFAO = true;
                                                    break;
                                                }
                                            #endregion
                                        }
                                        // Same config flags as the other F&O paths; no market
                                        // filters are applied here.
                                        if (b_isFAO)
                                        {
                                            if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bDayLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                                bAdd = true;
                                            if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                                bAdd = true;

                                            // strSegment was already "MCX-SX"; this assignment
                                            // leaves the text unchanged.
                                            strSegment = "MCX-SX";
                                            // Four-place format for close and percent, matching
                                            // the 10000 scaling used below.
                                            p_strPrecision = TERMINAL_QUERY_MODULE_PRECISION_FOUR;

                                            #region Populating FAO Info
                                            // The F&O subclass is required; another type ends in
                                            // -1.
                                            CTickerPlantEventTrackerFAO l_objAoinfo = (CTickerPlantEventTrackerFAO)f_objGeneralMessage;

                                            iInstrumentType = l_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                            iToken = l_objAoinfo.m_nFTCode;
                                            // The underlying identifier is converted to Int32 for
                                            // the key call.
                                            nIdentifierOfTheUnderlying = Convert.ToInt32(l_objAoinfo.m_nIdentifierOfTheUnderlying);
                                            btOptionType = l_objAoinfo.m_btOptionType;
                                            nExpiryDate = l_objAoinfo.m_nExpiryDate;
                                            nStrikePrice = l_objAoinfo.m_nStrikePrice;
                                            nCurrentVolume = l_objAoinfo.m_nCurrentVolume;
                                            // Key from token, underlying identifier, option type,
                                            // expiry and strike; a -1 aborts the call.
                                            if (CMCXSEFAOTouchlineDetail.CreateKey((Int32)CGlobalVariables.Segments.MCX_SX, iInstrumentType,
                                                iToken, nIdentifierOfTheUnderlying, btOptionType,
                                                nExpiryDate, nStrikePrice, ref p_strKeyArray) == -1) return -1;

                                            m_dOpenGap = 0;
                                            if (l_objAoinfo.m_nOpenGap != 0)
                                            {
                                                m_dOpenGap = (float)l_objAoinfo.m_nOpenGap / 100;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                            {
                                                nPrevGap = m_dOpenGap;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                            {
                                                nOpenGap = m_dOpenGap;
                                            }

                                            nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                            nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                            strMessage = System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim();
                                            // Same F&O code list; here the parsed value is scaled
                                            // by 10000 instead of 100.
                                            if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                                || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                            {
                                                string[] sMCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                                if (sMCXSymbol.Length == 3)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[2]);
                                                    // Scaled by 10000 here: 1.2345 is stored as 12345.
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[2]) * 10000;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else if (sMCXSymbol.Length == 2)
                                                {
                                                    nCloseIndexValue = Convert.ToDouble(sMCXSymbol[1]);
                                                    double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[1]) * 10000;
                                                    l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                                }
                                                else
                                                {
                                                    // Other piece counts keep the field value: 12345 /
                                                    // 10000 gives 1.2345.
                                                    nCloseIndexValue = (Convert.ToDouble(l_objAoinfo.m_nClosePrice)) / 10000;
                                                }
                                            }
                                            else
                                            {
                                                // 12345 / 10000 gives 1.2345, shown with the
                                                // four-place format.
                                                nCloseIndexValue = Convert.ToDouble((float)l_objAoinfo.m_nClosePrice / 10000);
                                            }

                                            // Difference in ten-thousandths.
                                            nPreviousClosePrice = l_objAoinfo.m_nClosePrice - l_objAoinfo.m_nPreviousClosePrice;
                                            if (0 != l_objAoinfo.m_nPreviousClosePrice)
                                            {
                                                // The ratio cancels the scale: 12500 against 12000
                                                // gives 500 / 12000 × 100, about 4.17 percent.
                                                m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice / (float)l_objAoinfo.m_nPreviousClosePrice * 100);
                                            }
                                            else
                                            {
                                                m_strPercentageChange = 0;
                                            }

                                            // Expiry string parsed again and printed as day,
                                            // upper-case month and year.
                                            sExpiryDate = ConvertToDate(l_objAoinfo.m_nExpiryDate);
                                            sExpiryDate = Convert.ToDateTime(sExpiryDate).ToString("ddMMMyyyy").ToUpper();
                                            strSymbol = System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                            sSymbolForChart = System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                            if (0 < Convert.ToDouble(l_objAoinfo.m_nStrikePrice))
                                            {
                                                // The strike is still divided by 100 and formatted
                                                // with the two-place constant, unlike the close
                                                // value.
                                                strStrikePrice = (Convert.ToDouble(l_objAoinfo.m_nStrikePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                                strSymbol = strSymbol + " " + strStrikePrice;
                                            }
                                            if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                            {
                                                p_strOptionType = System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                                strSymbol = strSymbol + " " + p_strOptionType;
                                            }

                                            l_intMsgTimeStamp = l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                            // MCX-SX touchline message type for the secondary key.
                                            btMsgType = Convert.ToInt32(CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKERPLANT_MCXSE_TOUCHLINE);

                                            //to get msgcode
                                            CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                                btMsgType, ref iMessageCode);

                                            //to remove MCXSE from p_strKeyArray segment name format
                                            p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                            p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                            p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                                iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                            // Contract rows are not index rows.
                                            bIsIndexRow = false;
                                            #endregion
                                        }
                                        break;
                                    }
                            }
                            // Leaves the MCX-SX case.
                            break;
                        }
                    #endregion MCX_SX
                    #region MCX
                    // MCX has no instrument-type switch; only the F&O codes are tracked, and
                    // strSegment is set inside the F&O block.
                    case (int)CGlobalVariables.Segments.MCX:
                        {
                            // Every listed MCX F&O code sets b_isFAO; other codes add nothing.
                            switch (f_objGeneralMessage.GetMsgCode())
                            {
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_OI_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_UPSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_DOWNSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_MONTH_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_MONTH_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_LIFE_TIME_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_LIFE_TIME_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_DAY_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_DAY_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_WEEK_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_WEEK_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_WEEK_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_NEAR_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_FO_NEAR_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                            }
                            // MCX F&O path, with market filters like NSE futures but checked after
                            // the key is built.
                            if (b_isFAO)
                            {
                                if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                    bAdd = true;

                                #region Populating FAO Info
                                // The F&O subclass is required; another type ends in -1.
                                CTickerPlantEventTrackerFAO l_objAoinfo =
                                    (CTickerPlantEventTrackerFAO)
                                    f_objGeneralMessage;
                                // The segment name is set only once an F&O code is recognised; for
                                // other MCX codes it stays empty, but no row is added then.
                                strSegment = "MCX";
                                // Reset to the two-place constant, the default, matching the 100
                                // scaling below.
                                p_strPrecision = TERMINAL_QUERY_MODULE_PRECISION_TWO;

                                iInstrumentType = l_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                iToken = l_objAoinfo.m_nFTCode;
                                // The underlying identifier is converted to Int32 for the key
                                // call.
                                nIdentifierOfTheUnderlying =
                                    Convert.ToInt32(
                                    l_objAoinfo.m_nIdentifierOfTheUnderlying);
                                nExpiryDate = l_objAoinfo.m_nExpiryDate;
                                nStrikePrice = l_objAoinfo.m_nStrikePrice;
                                btOptionType = l_objAoinfo.m_btOptionType;
                                nCurrentVolume = l_objAoinfo.m_nCurrentVolume;
                                // Unlike NSE futures, the key is built before the filters, so a
                                // CreateKey failure returns -1 even for a contract the filters
                                // would drop.
                                if (CMCXFAOTouchlineDetail.CreateKey((Int32)
                                    CGlobalVariables.Segments.MCX, iInstrumentType,
                                    iToken, nIdentifierOfTheUnderlying, nExpiryDate,
                                    nStrikePrice, btOptionType, ref p_strKeyArray) == -1) return -1;

                                // A contract with a non-zero strike needs the FuturesOptions
                                // filter; without it the message is dropped with 0.
                                if (!m_ArrReqFilterList.Contains(
                                    (int)CUIFunctions.EquityFiltersForMarket.FuturesOptions
                                    ) && nStrikePrice != 0)
                                {
                                    return 0;
                                }
                                // A zero-strike contract without the Futures filter passes only
                                // when the list holds the near, next or far value returned for its
                                // symbol, MCX segment and expiry.
                                if (!m_ArrReqFilterList.Contains(
                                    (int)CUIFunctions.EquityFiltersForMarket.Futures
                                    ) && nStrikePrice == 0)
                                {
                                    // The expiry lookup receives the symbol trimmed the same way
                                    // as for display.
                                    if (!(m_ArrReqFilterList.Contains(
                                        GetEventExpiryListForNearNextFar(
                                        System.Text.Encoding.ASCII.GetString(
                                        l_objAoinfo.m_btSymbol).Trim('\0').Trim(),
                                        (int)CGlobalVariables.Segments.MCX, nExpiryDate))))
                                    {
                                        return 0;
                                    }
                                }
                                // Gap reset and split as in the other contract paths.
                                m_dOpenGap = 0;
                                if (l_objAoinfo.m_nOpenGap != 0)
                                {
                                    m_dOpenGap = (float)l_objAoinfo.m_nOpenGap / 100;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    nPrevGap = m_dOpenGap;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    nOpenGap = m_dOpenGap;
                                }

                                nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                strMessage = System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim();
                                // Same F&O code list; no "At" cut is applied to MCX texts.
                                if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                {
                                    // Numbers-only split of the uncut text.
                                    string[] sMCXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                    if (sMCXSymbol.Length == 3)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sMCXSymbol[2]);
                                        double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[2]) * 100;
                                        l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else if (sMCXSymbol.Length == 2)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sMCXSymbol[1]);
                                        double nClosePriceTemp = Convert.ToDouble(sMCXSymbol[1]) * 100;
                                        l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else
                                    {
                                        nCloseIndexValue = (Convert.ToDouble(l_objAoinfo.m_nClosePrice)) / 100;
                                    }
                                }
                                else
                                {
                                    nCloseIndexValue = Convert.ToDouble((float)l_objAoinfo.m_nClosePrice / 100);
                                }

                                // Close minus previous close in hundredths.
                                nPreviousClosePrice = l_objAoinfo.m_nClosePrice - l_objAoinfo.m_nPreviousClosePrice;
                                if (0 != l_objAoinfo.m_nPreviousClosePrice)
                                {
                                    m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice / (float)
                                       l_objAoinfo.m_nPreviousClosePrice * 100);
                                }
                                else
                                {
                                    m_strPercentageChange = 0;
                                }

                                // Expiry string parsed again and printed as day, upper-case month
                                // and year; an unparseable string ends in -1.
                                sExpiryDate = ConvertToDate(l_objAoinfo.m_nExpiryDate);
                                sExpiryDate = Convert.ToDateTime(sExpiryDate)
                                    .ToString("ddMMMyyyy").ToUpper();
                                // Symbol plus expiry; strike and option type follow when present.
                                strSymbol = System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                sSymbolForChart = System.Text.Encoding.ASCII.GetString(
                                    l_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                // Strike shown only when positive.
                                if (0 < Convert.ToDouble(l_objAoinfo.m_nStrikePrice))
                                {
                                    strStrikePrice = (Convert.ToDouble(l_objAoinfo.m_nStrikePrice) / 100)
                                        .ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    strSymbol = strSymbol + " " + strStrikePrice;
                                }
                                // Option type "XX" is omitted.
                                if (System.Text.Encoding.ASCII.GetString(
                                    l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                {
                                    p_strOptionType = System.Text.Encoding.ASCII.GetString(
                                        l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                    strSymbol = strSymbol + " " + p_strOptionType;
                                }

                                l_intMsgTimeStamp = l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                // MCX rows use the MCX touchline message type.
                                btMsgType = Convert.ToInt32(
                                    CMCXConstants.TerminalMCXMsgTypes.TICKERPLANT_MCX_TOUCHLINE);
                                //to get msgcode
                                CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                    btMsgType, ref iMessageCode);

                                //to remove MCX from p_strKeyArray
                                p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                    iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                // Contract rows are not index rows.
                                bIsIndexRow = false;
                                #endregion
                            }
                            break;
                        }
                    #endregion

                    #region NCDEX
                    // NCDEX, like MCX, has only F&O codes and no instrument-type switch, and it
                    // applies no market filters.
                    case (int)CGlobalVariables.Segments.NCDEX:
                        {
                            // Every listed NCDEX F&O code sets b_isFAO.
                            switch (f_objGeneralMessage.GetMsgCode())
                            {
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_OI_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_UPSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_DOWNSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_MONTH_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_MONTH_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_LIFE_TIME_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_LIFE_TIME_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_DAY_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_DAY_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_WEEK_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_WEEK_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_WEEK_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_NEAR_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCDEXConstants.TerminalNCDEXMsgTypes.TICKERPLANT_NCDEX_FO_NEAR_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                            }
                            // NCDEX F&O path with the FAO config and no market filters.
                            if (b_isFAO)
                            {
                                if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                    bAdd = true;

                                // Segment name and the two-place format are set once an F&O code
                                // is recognised.
                                strSegment = "NCDEX";
                                p_strPrecision = TERMINAL_QUERY_MODULE_PRECISION_TWO;

                                #region Populating FAO Info
                                // The F&O subclass is required; another type ends in -1.
                                CTickerPlantEventTrackerFAO l_objAoinfo =
                                    (CTickerPlantEventTrackerFAO)
                                    f_objGeneralMessage;

                                iInstrumentType = l_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                iToken = l_objAoinfo.m_nFTCode;
                                btInstrument = l_objAoinfo.m_btInstrument;
                                nExpiryDate = l_objAoinfo.m_nExpiryDate;
                                nStrikePrice = l_objAoinfo.m_nStrikePrice;
                                btOptionType = l_objAoinfo.m_btOptionType;
                                // Market type and symbol bytes are read here because this
                                // segment's key takes them.
                                btMarketType = l_objAoinfo.m_btMarketType;
                                nSymbol = l_objAoinfo.m_btSymbol;
                                nCurrentVolume = l_objAoinfo.m_nCurrentVolume;

                                // Key from token, instrument, expiry, strike, option type, market
                                // type and symbol bytes; a -1 aborts the call.
                                if (CNCDEXFAOTouchlineDetail.CreateKey((Int32)
                                    CGlobalVariables.Segments.NCDEX, iInstrumentType,
                                    iToken, btInstrument, nExpiryDate, nStrikePrice,
                                    btOptionType, btMarketType, nSymbol, ref p_strKeyArray) == -1) return -1;

                                // Gap handling as in the other contract paths.
                                m_dOpenGap = 0;
                                if (l_objAoinfo.m_nOpenGap != 0)
                                {
                                    m_dOpenGap = (float)l_objAoinfo.m_nOpenGap / 100;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    nPrevGap = m_dOpenGap;
                                }
                                if (System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    nOpenGap = m_dOpenGap;
                                }

                                nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                // Cleaned text from l_btMessage; it is not cut before parsing.
                                strMessage = System.Text.Encoding.ASCII.GetString(l_objAoinfo.l_btMessage).Trim('\0').Trim();
                                if (l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                    || l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                {
                                    // Numbers-only split; the value is scaled by 100 when written
                                    // back.
                                    string[] sNCDEXSymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                    if (sNCDEXSymbol.Length == 3)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sNCDEXSymbol[2]);
                                        double nClosePriceTemp = Convert.ToDouble(sNCDEXSymbol[2]) * 100;
                                        l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else if (sNCDEXSymbol.Length == 2)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sNCDEXSymbol[1]);
                                        double nClosePriceTemp = Convert.ToDouble(sNCDEXSymbol[1]) * 100;
                                        l_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else
                                    {
                                        nCloseIndexValue = (Convert.ToDouble(l_objAoinfo.m_nClosePrice)) / 100;
                                    }
                                }
                                else
                                {
                                    nCloseIndexValue = Convert.ToDouble((float)l_objAoinfo.m_nClosePrice / 100);
                                }

                                // Close minus previous close in hundredths.
                                nPreviousClosePrice = l_objAoinfo.m_nClosePrice - l_objAoinfo.m_nPreviousClosePrice;
                                if (0 != l_objAoinfo.m_nPreviousClosePrice)
                                {
                                    m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice /
                                        (float)l_objAoinfo.m_nPreviousClosePrice * 100);
                                }
                                else
                                {
                                    m_strPercentageChange = 0;
                                }

                                // Expiry string parsed again and printed as day, upper-case month
                                // and year.
                                sExpiryDate = ConvertToDate(l_objAoinfo.m_nExpiryDate);
                                sExpiryDate = Convert.ToDateTime(sExpiryDate).ToString(
                                    "ddMMMyyyy").ToUpper();
                                // Symbol plus expiry; strike and option type follow when present.
                                strSymbol = System.Text.Encoding.ASCII.GetString(l_objAoinfo.m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                sSymbolForChart = System.Text.Encoding.ASCII.GetString(
                                    l_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                if (0 < Convert.ToDouble(l_objAoinfo.m_nStrikePrice))
                                {
                                    strStrikePrice = (Convert.ToDouble(l_objAoinfo.m_nStrikePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    strSymbol = strSymbol + " " + strStrikePrice;
                                }
                                if (System.Text.Encoding.ASCII.GetString(
                                    l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                {
                                    p_strOptionType = System.Text.Encoding.ASCII.GetString(
                                        l_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                    strSymbol = strSymbol + " " + p_strOptionType;
                                }

                                l_intMsgTimeStamp = l_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                // NCDEX rows use the NCDEX touchline message type.
                                btMsgType = Convert.ToInt32(CNCDEXConstants.TerminalNCDEXMsgTypes
                                        .TICKERPLANT_NCDEX_TOUCHLINE);
                                //to get msgcode
                                CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                    btMsgType, ref iMessageCode);
                                //to remove NCDEX segment from p_strKeyArray
                                p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|' +
                                    iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                // Contract rows are not index rows.
                                bIsIndexRow = false;
                                #endregion
                            }
                            break;
                        }
                    #endregion

                    #region NSECUR
                    // The currency segment uses the CNCXConstants codes for its F&O events and
                    // applies no market filters.
                    case (int)CGlobalVariables.Segments.NSE_CUR:
                        {
                            // Every listed code sets b_isFAO; other codes add nothing.
                            switch (f_objGeneralMessage.GetMsgCode())
                            {
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_OI_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_UPSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_DOWNSIDE_GAP):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_MONTH_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_MONTH_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_LIFE_TIME_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_LIFE_TIME_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_DAY_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_DAY_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_WEEK_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_WEEK_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_WEEK_VOLUME_CROSS_OVER):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_NEAR_WEEK52_HIGH):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                                case ((Int32)CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_FO_NEAR_WEEK52_LOW):
                                    {
                                        b_isFAO = true;
                                        break;
                                    }
                            }
                            // Currency F&O path with the FAO config, ten-thousandth scaling and
                            // the four-place format.
                            if (b_isFAO)
                            {
                                if (m_objEventTrackerConfigFAO.m_bUpSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDownSideGap)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bDayLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bOICrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52High)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeek52Low)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bLifetimeLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bMonthLow)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh)
                                    bAdd = true;
                                if (m_objEventTrackerConfigFAO.m_bNear52WeekLow)
                                    bAdd = true;

                                // Segment text for the exchange column and the chart series
                                // prefix.
                                strSegment = "NSE-CUR";
                                // Four-place format for close and percent, matching the 10000
                                // scaling below.
                                p_strPrecision = TERMINAL_QUERY_MODULE_PRECISION_FOUR;

                                #region Populating Currency FAO Info
                                // The F&O subclass is required; another type ends in -1.
                                CTickerPlantEventTrackerFAO Cur_objAoinfo = (CTickerPlantEventTrackerFAO)f_objGeneralMessage;

                                iInstrumentType = Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                iToken = Cur_objAoinfo.m_nFTCode;
                                btInstrument = Cur_objAoinfo.m_btInstrument;
                                nExpiryDate = Cur_objAoinfo.m_nExpiryDate;
                                nStrikePrice = Cur_objAoinfo.m_nStrikePrice;
                                btOptionType = Cur_objAoinfo.m_btOptionType;
                                nCurrentVolume = Cur_objAoinfo.m_nCurrentVolume;

                                // Key from token, instrument, expiry, strike and option type; a -1
                                // aborts the call.
                                if (CNCXFAOTouchlineDetail.CreateKey((Int32)CGlobalVariables.Segments.NSE_CUR, iInstrumentType,
                                    iToken, btInstrument, nExpiryDate, nStrikePrice, btOptionType,
                                    ref p_strKeyArray) == -1) return -1;

                                // Gap handling as in the other contract paths; the gap is still
                                // divided by 100.
                                m_dOpenGap = 0;
                                if (Cur_objAoinfo.m_nOpenGap != 0)
                                {
                                    m_dOpenGap = (float)Cur_objAoinfo.m_nOpenGap / 100;
                                }
                                if (System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("GAP LOW"))
                                {
                                    nPrevGap = m_dOpenGap;
                                }
                                if (System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.l_btMessage).Trim('\0').Trim().ToUpper().Contains("UP"))
                                {
                                    nOpenGap = m_dOpenGap;
                                }

                                nUpSideGapValue = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                                nDownSideGapValue = m_objEventTrackerConfigFAO.m_nDownSideGapValue;
                                // Cleaned text from l_btMessage, not cut before parsing.
                                strMessage = System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.l_btMessage).Trim('\0').Trim();
                                if (Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 17
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 18
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 54
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 55
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 56
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 57
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 50
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 51
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 52
                                    || Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgCode == 53)
                                {
                                    // Numbers-only split; the parsed value is scaled by 10000 on
                                    // write-back.
                                    string[] sNSESymbol = System.Text.RegularExpressions.Regex.Split(strMessage, "[^0-9\\.]+");
                                    if (sNSESymbol.Length == 3)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sNSESymbol[2]);
                                        // 1.2345 is stored back as 12345.
                                        double nClosePriceTemp = Convert.ToDouble(sNSESymbol[2]) * 10000;
                                        Cur_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else if (sNSESymbol.Length == 2)
                                    {
                                        nCloseIndexValue = Convert.ToDouble(sNSESymbol[1]);
                                        double nClosePriceTemp = Convert.ToDouble(sNSESymbol[1]) * 10000;
                                        Cur_objAoinfo.m_nClosePrice = Convert.ToInt32(nClosePriceTemp);
                                    }
                                    else
                                    {
                                        nCloseIndexValue = (Convert.ToDouble(Cur_objAoinfo.m_nClosePrice)) / 10000;
                                    }
                                }
                                else
                                {
                                    // The field value is divided by 10000: 12345 becomes 1.2345.
                                    nCloseIndexValue = Convert.ToDouble((float)Cur_objAoinfo.m_nClosePrice / 10000);
                                }

                                // Difference in ten-thousandths; the ratio below cancels the
                                // scale.
                                nPreviousClosePrice = Cur_objAoinfo.m_nClosePrice - Cur_objAoinfo.m_nPreviousClosePrice;
                                if (0 != Cur_objAoinfo.m_nPreviousClosePrice)
                                {
                                    m_strPercentageChange = Convert.ToDouble(nPreviousClosePrice / (float)Cur_objAoinfo.m_nPreviousClosePrice * 100);
                                }
                                else
                                {
                                    m_strPercentageChange = 0;
                                }

                                // Expiry string parsed again and printed as day, upper-case month
                                // and year.
                                sExpiryDate = ConvertToDate(Cur_objAoinfo.m_nExpiryDate);
                                sExpiryDate = Convert.ToDateTime(sExpiryDate).ToString("ddMMMyyyy").ToUpper();
                                strSymbol = System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.m_btSymbol).Trim('\0').Trim() + " " + sExpiryDate;
                                sSymbolForChart = System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.m_btSymbol).Trim('\0').Trim();

                                if (0 < Convert.ToDouble(Cur_objAoinfo.m_nStrikePrice))
                                {
                                    // The strike is divided by 100 with the two-place format,
                                    // unlike the close value in this branch.
                                    strStrikePrice = (Convert.ToDouble(Cur_objAoinfo.m_nStrikePrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    strSymbol = strSymbol + " " + strStrikePrice;
                                }
                                // Option type "XX" is omitted.
                                if (System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper() != "XX")
                                {
                                    p_strOptionType = System.Text.Encoding.ASCII.GetString(Cur_objAoinfo.m_btOptionType).Trim('\0').Trim().ToUpper();
                                    strSymbol = strSymbol + " " + p_strOptionType;
                                }

                                l_intMsgTimeStamp = Cur_objAoinfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                // Currency rows use the NCX touchline message type.
                                btMsgType = Convert.ToInt32(CNCXConstants.TerminalNCXMsgTypes.TICKERPLANT_NCX_TOUCHLINE);

                                //to get msgcode
                                CUIFunctions.GetMsgCode(f_objGeneralMessage.GetSegmentId(), iInstrumentType,
                                    btMsgType, ref iMessageCode);

                                //to remove segment from p_strKeyArray segment name format
                                p_strIndex = p_strKeyArray.Remove(0, p_strKeyArray.IndexOf('|') + 1);
                                p_strIndex = p_strIndex.Remove(0, p_strIndex.IndexOf('|') + 1);
                                p_strIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + '|'
                                    + iInstrumentType.ToString() + '|' + iMessageCode.ToString() + '|' + p_strIndex;
                                // Contract rows are not index rows.
                                bIsIndexRow = false;
                                #endregion
                            }
                            break;
                        }
                    #endregion
                }
                // The shared tail runs only for keys present in m_objEventBCastHash. A message
                // whose branch never ran keeps bAdd false and adds nothing even if this lookup
                // passes.
                if (m_objEventBCastHash.ContainsKey(p_strKeyArray))
                {
                    strHashIndex = Convert.ToString(f_objGeneralMessage.GetSegmentId()) + "|"
                        + Convert.ToString(f_objGeneralMessage.GetInstrumentType()) + "|" +
                        Convert.ToString(f_objGeneralMessage.GetMsgCode());

                    // Unknown codes for a subscribed instrument are dropped here with 0.
                    if (m_objHashTable.ContainsKey(strHashIndex))
                    {
                        // bAdd false here means no event type of the message's class is enabled,
                        // or the code was not a tracked one.
                        if (bAdd)
                        {
                            // A message without a gap (m_dOpenGap 0) passes; otherwise the up or
                            // down amount must reach its threshold. A gap of 250 with "UP" in the
                            // text gives nOpenGap 2.5, which passes an upside threshold of 2, and
                            // fails one of 3 unless the downside threshold is 0 or less.
                            if (m_dOpenGap == 0 || nOpenGap >= nUpSideGapValue || nPrevGap >= nDownSideGapValue)
                            {
                                // Keeps the index key list near 100 entries. Once it passes 100,
                                // the oldest entry is removed for each new one.
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    // After trimming, the key is added only if absent, so a
                                    // repeated key leaves the list one entry shorter. The list is
                                    // updated before the volume and price filters, so a
                                    // filtered-out event still records its key.
                                    if (!(m_objKeyArrayList.Contains(p_strIndex)))
                                    {
                                        m_objKeyArrayList.Add(p_strIndex);
                                    }
                                }
                                else if (!(m_objKeyArrayList.Contains(p_strIndex)))
                                {
                                    m_objKeyArrayList.Add(p_strIndex);
                                }

                                // These three columns are added to the first table on the first
                                // accepted row if missing. The other cells written below must
                                // already exist, or the write throws and the call returns -1.
                                if (!(m_objDataSet.Tables[0].Columns.Contains("Key")))
                                {
                                    m_objDataSet.Tables[0].Columns.Add("Key");
                                }
                                if (!(m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                                {
                                    m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                                }
                                if (!(m_objDataSet.Tables[0].Columns.Contains("SeriesForChart")))
                                {
                                    m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                                }
                                if (!(m_objDataSet.Tables[0].Columns.Contains("SeriesForChart")))
                                {
                                    m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                                }

                                // NewRow gives a detached row with the table's schema; it joins
                                // the table only if one of the filters below inserts it.
                                DataRow drowtemp = m_objDataSet.Tables[0].NewRow();

                                // Exchange column: the segment text set in the branch.
                                drowtemp[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = strSegment;
                                drowtemp["sSymbol"] = strSymbol;
                                drowtemp[TERMINAL_COLUMN_SMESSAGE] = strMessage;
                                // Close and percent are stored as text formatted with
                                // p_strPrecision; the filters below parse this text back, so they
                                // compare the rounded value.
                                drowtemp["nClosePrice"] = nCloseIndexValue.ToString(p_strPrecision);
                                drowtemp["PercentChange"] = m_strPercentageChange.ToString(p_strPrecision);
                                // The raw message code of the event, not the touchline code used
                                // in the secondary key.
                                drowtemp[TERMINAL_COLUMN_MESSAGE_CODE] = f_objGeneralMessage.GetMsgCode();
                                // The Key cell holds the primary key p_strKeyArray, while
                                // m_objKeyArrayList holds the rebuilt p_strIndex.
                                drowtemp["Key"] = p_strKeyArray;
                                drowtemp["SymbolForChart"] = sSymbolForChart;
                                // Index flag for the hidden index column.
                                drowtemp[TERMINAL_COLUMN_IS_INDEX_COLUMN] = bIsIndexRow;
                                // Zero volume is stored as DBNull so the cell shows empty, which the
                                // check below treats as volume 0.
                                if (nCurrentVolume != 0)
                                {
                                    drowtemp["Volume"] = nCurrentVolume;
                                }
                                else
                                {
                                    drowtemp["Volume"] = System.DBNull.Value;
                                }

                                // Chart series text is a segment prefix plus the grid symbol; for
                                // contracts the symbol already includes expiry, strike and option
                                // type.
                                string sSeriesForChart = "";
                                switch (f_objGeneralMessage.GetSegmentId())
                                {
                                    case (int)CGlobalVariables.Segments.NSE:
                                        if (f_objGeneralMessage.GetInstrumentType() == ((int)CGlobalVariables.InstrumentTypes.Capital))
                                        {
                                            if (bIsIndexRow)
                                            {
                                                sSeriesForChart = "NSE " + strSymbol.Trim();
                                            }
                                            else
                                            {
                                                // NSE cash equity names get an " EQ" suffix; NSE
                                                // index names do not.
                                                sSeriesForChart = "NSE " + strSymbol.Trim() + " EQ";
                                            }
                                        }
                                        else if (f_objGeneralMessage.GetInstrumentType() == ((int)CGlobalVariables.InstrumentTypes.Futures))
                                        {
                                            // NSE futures and options use the full contract symbol
                                            // with no suffix.
                                            sSeriesForChart = "NSE " + strSymbol.Trim();
                                        }
                                        break;
                                    case (int)CGlobalVariables.Segments.MCX:
                                        sSeriesForChart = "MCX " + strSymbol.Trim();
                                        break;

                                    case (int)CGlobalVariables.Segments.NSE_CUR:
                                        sSeriesForChart = "NSE-CUR " + strSymbol.Trim();
                                        break;

                                    case (int)CGlobalVariables.Segments.MCX_SX:
                                        sSeriesForChart = "MCX-SX " + strSymbol.Trim();
                                        break;

                                    case (int)CGlobalVariables.Segments.NCDEX:
                                        sSeriesForChart = "NCDEX " + strSymbol.Trim();
                                        break;
                                    case (int)CGlobalVariables.Segments.BSE:
                                        // The BSE prefix is written with two spaces; anything that
                                        // compares series names must use the text as written.
                                        sSeriesForChart = "BSE  " + strSymbol.Trim();
                                        break;

                                    // Any other segment leaves the series empty; only the six
                                    // handled segments can reach here with a row.
                                    default:
                                        break;

                                }
                                // Hidden series column for the row.
                                drowtemp["SeriesForChart"] = sSeriesForChart;

                                // The message time becomes the last-update text for the title and
                                // tag, formatted as two-digit day, full month name, year, hours
                                // and minutes.
                                m_strLastUpdateTime = ConvertToDateTime(l_intMsgTimeStamp);
                                m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime)
                                    .ToString("dd-MMMM-yyyy HH:mm");
                                // The same timestamp is formatted with the event-tracker date-time
                                // column format for the row.
                                string sLTT = ConvertToDateTime(l_intMsgTimeStamp);
                                sLTT = Convert.ToDateTime(sLTT)
                                    .ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                                // Date-time cell of the row.
                                drowtemp["dtDateTime"] = sLTT;

                                // Volume is read back from the cell; DBNull counts as 0, so a
                                // zero-volume row fails any positive volume threshold.
                                int nVolume = 0;
                                if (drowtemp["Volume"] != System.DBNull.Value)
                                {
                                    nVolume = Convert.ToInt32(drowtemp["Volume"]);
                                }
                                // The stored grid control is cast to DataGridView for its row
                                // count and columns.
                                DataGridView dgvGridView = (DataGridView)m_dgvGridView;
                                // Once the grid holds 100 rows, the row that was at index 99 is
                                // removed after a row is inserted at the top, so the newest event
                                // is always first and the table stays bounded.
                                if (dgvGridView.Rows.Count >= 100)
                                {
                                    // With m_bAll, a row needs volume at or above the threshold
                                    // and a close between the two LTP limits, both inclusive.
                                    if (m_bAll)
                                    {
                                        if ((nVolume >= m_nFilterVolume) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            // New rows go to index 0 so the newest event is first;
                                            // ColorText is called with the same message after each
                                            // insertion.
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bBothLTP)
                                    {
                                        // Both LTP limits apply; volume is ignored.
                                        if ((Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if ((m_bVolLTPGreater) &&
                                        (nVolume >= m_nFilterVolume) &&
                                        (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan))
                                    {
                                        // Volume threshold together with the lower LTP limit.
                                        m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                        ColorText(f_objGeneralMessage);
                                    }
                                    if (m_bVolLTPLesser)
                                    {
                                        if ((nVolume >= m_nFilterVolume) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyVolGreater)
                                    {
                                        // Volume threshold only.
                                        if (nVolume >= m_nFilterVolume)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyLTPGreater)
                                    {
                                        // Lower LTP limit only: the close must be at least
                                        // m_dFilterLTPMoreThan.
                                        if (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyLTPLesser)
                                    {
                                        // Upper LTP limit only: the close must be at most
                                        // m_dFilterLTPLessThan.
                                        if (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if ((!m_bAll) && (!m_bBothLTP) && (!m_bVolLTPGreater) &&
                                        (!m_bVolLTPLesser) && (!m_bOnlyVolGreater) && (!m_bOnlyLTPGreater) &&
                                        (!m_bOnlyLTPLesser))
                                    {
                                        // With no filter flag set, every row that reached here is
                                        // inserted.
                                        m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                        ColorText(f_objGeneralMessage);
                                    }
                                    // Trimming happens only for an inserted row; a row still
                                    // Detached was rejected by the filters, and removing one would
                                    // shrink the table below 100.
                                    if (drowtemp.RowState != DataRowState.Detached)
                                    {
                                        m_objDataSet.Tables[0].Rows.RemoveAt(100);
                                    }
                                }
                                else
                                {
                                    // Same filter rules as above. Here nothing is removed,
                                    // because the grid has fewer than 100 rows.
                                    if (m_bAll)
                                    {
                                        // Inclusive comparisons throughout: a close exactly equal
                                        // to a limit passes.
                                        if ((nVolume >= m_nFilterVolume) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bBothLTP)
                                    {
                                        if ((Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bVolLTPGreater)
                                    {
                                        // m_bVolLTPGreater pairs the volume threshold with the
                                        // lower price limit.
                                        if ((nVolume >= m_nFilterVolume) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bVolLTPLesser)
                                    {
                                        // m_bVolLTPLesser pairs the volume threshold with the
                                        // upper price limit.
                                        if ((nVolume >= m_nFilterVolume) &&
                                            (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan))
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyVolGreater)
                                    {
                                        if (nVolume >= m_nFilterVolume)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyLTPGreater)
                                    {
                                        if (Convert.ToDouble(drowtemp["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if (m_bOnlyLTPLesser)
                                    {
                                        if (Convert.ToDouble(drowtemp["nClosePrice"]) <= m_dFilterLTPLessThan)
                                        {
                                            m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                            ColorText(f_objGeneralMessage);
                                        }
                                    }
                                    else if ((!m_bAll) && (!m_bBothLTP) && (!m_bVolLTPGreater) && (!m_bVolLTPLesser) &&
                                        (!m_bOnlyVolGreater) && (!m_bOnlyLTPGreater) && (!m_bOnlyLTPLesser))
                                    {
                                        // No filter flag set means the row is inserted
                                        // unconditionally.
                                        m_objDataSet.Tables[0].Rows.InsertAt(drowtemp, 0);
                                        ColorText(f_objGeneralMessage);
                                    }

                                    // Helper columns are hidden on the grid here; the same hiding
                                    // runs again below for every accepted message.
                                    if (dgvGridView.Columns.Contains("Key"))
                                    {
                                        dgvGridView.Columns["Key"].Visible = false;
                                    }
                                    if (dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        dgvGridView.Columns["SymbolForChart"].Visible = false;
                                    }
                                    if (dgvGridView.Columns.Contains("SeriesForChart"))
                                    {
                                        dgvGridView.Columns["SeriesForChart"].Visible = false;
                                    }
                                    if (dgvGridView.Columns.Contains("VASMessageCode"))
                                    {
                                        dgvGridView.Columns["VASMessageCode"].Visible = false;
                                    }
                                    if (dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
                                    {
                                        dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Visible = false;
                                    }
                                }

                                // A column count of -1 skips the cursor reset.
                                if (m_nColumnCount != -1)
                                {
                                    if (m_bAlwaysOnTopFlag)
                                    {
                                        // Guards against an empty grid, where indexing row 0 would
                                        // throw.
                                        if ((dgvGridView.Rows.Count > 0) && (dgvGridView.Columns.Count > 0))
                                        {
                                            // Moves the current cell to the top row in column
                                            // m_nColumnCount, then clears that cell's selection.
                                            dgvGridView.CurrentCell = dgvGridView[m_nColumnCount, 0];
                                            dgvGridView.Rows[0].Cells[m_nColumnCount].Selected = false;
                                        }
                                    }
                                }

                                // The window caption is updated only when the title is visible;
                                // the Tag below gets the same text every time.
                                if (IsTitleVisible)
                                {
                                    // The " IST" suffix is added only when the time-zone offset
                                    // constant is 0.
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        this.Text = m_strTitle + " - " + PortfolioName + "     LUT : " +
                                              m_strLastUpdateTime + " IST";

                                    }
                                    else
                                        this.Text = m_strTitle + " - " + PortfolioName + "     LUT : " +
                                              m_strLastUpdateTime + "";

                                }

                                // Tag text uses six spaces before "LUT" where the caption uses
                                // five.
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    this.Tag = m_strTitle + " - " + PortfolioName + "      LUT : " +
                                        m_strLastUpdateTime + " IST";
                                }
                                else
                                    this.Tag = m_strTitle + " - " + PortfolioName + "      LUT : " +
                                        m_strLastUpdateTime + "";

                                // Runs for every accepted message, including when the grid has 100
                                // or more rows, where the branch above does not hide the columns.
                                if (dgvGridView.Columns.Contains("Key"))
                                {
                                    dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                                if (dgvGridView.Columns.Contains("VASMessageCode"))
                                {
                                    dgvGridView.Columns["VASMessageCode"].Visible = false;
                                }
                                if (dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
                                {
                                    dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Visible = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Logs the form name, the method name and only the exception message, with ERROR
                // type.
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", exp.Message, (short)EErrorType.ERROR);
                // Any exception makes the method return -1; rows already inserted before the fault
                // stay in the table.
                return -1;
            }
            // Reached after a row is added or when any check in the tail fails; filtered-out
            // messages are not told apart from added ones.
            return 0;
        }
    }
}
