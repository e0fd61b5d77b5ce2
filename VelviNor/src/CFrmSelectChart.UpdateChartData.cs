/*
 * Turns one decoded ticker-plant feed message into a row of chart values and pushes that row into
 * the chart on the embedded web page through script calls. UpdateChartData first drops messages
 * that CheckChartTimeSettings rejects. In once-per-second mode it also drops messages whose header
 * timestamp does not move past m_nPreviousMsgTimeStamp. A switch on the header's segment id then
 * builds a pipe-separated instrument key and the price strings, and each segment has its own field
 * layout, scaling and decimal places. If the key is not empty, the method formats date and time,
 * fills the form's shared m_objArg array, applies per-segment filters for empty prices or zero
 * volume, and may rewrite the key for near-month contracts. It then asks the page through
 * isDataLoaded and, with a cached data status of 0, sends the array to UpdateChartdata.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_GlobalIndices;

namespace VelviNor
{
    public partial class CFrmSelectChart : System.Windows.Forms.Form, IGeneralUIWindow, IChartToolbar
    {
        /// <summary>
        /// Takes one feed message and, if it passes the gates and filters, sends it to the chart
        /// page as one update. Every return statement in the method yields 0, so callers learn
        /// nothing from the result; the only effect is in the page and in the form fields
        /// m_nPreviousMsgTimeStamp, m_nUpdatable and m_objArg. Code inside the switch, such as the
        /// getDuration page calls and the CCIL key parsing, runs outside the later try block, so
        /// its exceptions reach the caller; exceptions after the key is built are swallowed.
        /// </summary>
        private short UpdateChartData(CCommonFeedDataInfo f_objCommonFeedDataInfo)
        {
            // Set only in once-per-second mode, where it becomes true when this message's header
            // timestamp is strictly later than the one stored on the previous call; outside that
            // mode it stays false and is never read.
            bool l_bReceivedDataRandomly = false;
            // CheckChartTimeSettings runs before anything else. A result of -1 ends the call
            // before the throttle below records a timestamp, so a rejected message does not move
            // m_nPreviousMsgTimeStamp forward.
            if (-1 == CheckChartTimeSettings(f_objCommonFeedDataInfo)) return 0;

            // With the shared setting ChartUpdatePerSecond equal to 1, messages are thinned by
            // header timestamp. If the stored value is 100, a message stamped 100 is dropped and
            // one stamped 101 passes. Any other setting skips this block entirely and leaves the
            // stored value untouched.
            if (CCommonFunctions.ChartUpdatePerSecond == 1)
            {
                l_bReceivedDataRandomly = (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > m_nPreviousMsgTimeStamp);
                // The stored value is replaced on every throttled call, whether the message passes
                // or is dropped, so an earlier stamp also moves it back: after 101, a message at
                // 95 is dropped but stores 95, and a following 96 then passes. The value stored is
                // the raw header stamp, because the time-zone offset is subtracted from the header
                // only later.
                m_nPreviousMsgTimeStamp = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                if (!l_bReceivedDataRandomly) return 0;
            }

            #region System varibales
            // Open-interest figures for slots 14 to 17 of m_objArg. They stay zero unless a
            // segment branch copies them from the message, as the MCX and ICEX branches do.
            int l_nChangeInOpenInterest = 0;
            int l_nNetChangeInOI = 0;
            long l_nCumOIForAllExp = 0;
            long l_nCumVolForAllExp = 0;
            // Identifies the instrument to the chart page. The switch has no default case, so an
            // unlisted segment, or an instrument type or message code that no branch handles,
            // leaves the key empty, and an empty key after the switch skips all page work.
            string l_strKey = "";
            // Price strings for slots 3 to 7 of m_objArg. A branch that sets a key without filling
            // one of these sends an empty string in that slot, as the ICE branch does when its
            // digit count is out of range.
            string l_strCloseRate = "";
            string l_strOpenRate = "";
            string l_strHighRate = "";
            string l_strLowRate = "";
            string l_strPreviousCloseNetChange = "";
            // Total weighted average, contract OI and cumulative OI start as the text "0", so
            // slots 11 to 13 always carry a number-like string even when no branch sets them.
            double l_nTotalWeightedAvgRate = 0;
            string l_strTotalWeightedAvgRate = "0";
            double l_nContOI = 0;
            string l_strContOI = "0";
            double l_nCummOI = 0;
            string l_strCummOI = "0";
            // Default weighted average: a tiny nonzero value whose default ToString() text,
            // written in exponent form, goes to slots 10 and 18 for every segment whose branch
            // never assigns l_strWeightedAvgTradedRate, for example ICEX, ECOIND or CME.
            double l_nWeightedAverageTradedRate = 0.00000000001;
            string l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString();
            // Decimal places and matching format string, derived from the message's price
            // multiplier by the ICE branch.
            int l_nPriceDigits = 0;
            string l_strPriceFormat;
            // Segment id, instrument type and message code come from the message header and decide
            // both the switch case and each branch's key layout. The FT code from the message body
            // is the fourth field of most keys built below.
            int l_nSegmentId = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
            int l_nMsgCode = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
            int l_nFTCode = f_objCommonFeedDataInfo.m_nFTCode;
            #endregion System varibales
            // Each case sets l_strKey and the rate strings for one segment or group of segments.
            // Most keys start with segment, instrument type, a flag field and the FT code, joined
            // by '|'. The flag is 0 for touchline data and 1 for the open-interest messages in
            // branches that handle both, and the filters after the switch read it back as the
            // third field. Prices arrive as scaled numbers, and a branch divides them either by a
            // fixed divisor such as 100.0 or multiplies them by the message's own price
            // multiplier.
            switch (l_nSegmentId)
            {
                //BSEEQ
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
                    #region BSEEQ
                    // The BSE case keys only cash-type messages. Any other instrument type leaves
                    // the key empty, so the message is computed but never sent.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {

                        // The scrip code appears only in this BSE key. NSE keys carry none, so
                        // keys from the two segments differ in field count as well as in the
                        // segment field.
                        int l_nScripCode = f_objCommonFeedDataInfo.m_nScripCode;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        // The strike is multiplied by 100 before conversion, so a strike of 123.45
                        // enters the key as 12345. Convert.ToInt32 rounds to the nearest integer
                        // and sends halves to the even neighbour, so a leftover fraction from
                        // binary floating point does not change the digits.
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);

                        // BSE cash key, field by field: segment, type, flag 0, FT code, scrip
                        // code, instrument, symbol, expiry, scaled strike and option type.
                        // RemoveTrailingNullChar converts each byte-array field to text before it
                        // is joined.
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nScripCode.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol) + '|' +
                            l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                        // Dividing by 100.0 rather than 100 forces floating-point division, so a
                        // close of 12345 becomes 123.45 and is written "123.45" instead of being
                        // cut to 123. Math.Round to two places and the "0.00" format agree, and
                        // the text uses the current culture's decimal separator, which the filters
                        // below parse back with the same culture.
                        l_strCloseRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nCloseRate / 100.0), 2)).ToString("0.00").Trim();
                        l_strOpenRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nOpenRate / 100.0), 2)).ToString("0.00");
                        l_strHighRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nHighRate / 100.0), 2)).ToString("0.00");
                        l_strLowRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nLowRate / 100.0), 2)).ToString("0.00");
                        l_strPreviousCloseNetChange = (Math.Round((double)(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0), 2)).ToString("0.00");
                        l_nWeightedAverageTradedRate = Math.Round((double)(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0), 2);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");
                    }
                    break;
                #endregion BSEEQ
                //NSEEQ
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
                    #region NSEEQ
                    // The NSE case also keys only cash messages. Unlike BSE it takes m_nExpiryDate
                    // instead of m_nContractExpiry, omits the scrip code and ends the key with a
                    // literal 'N'.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);

                        // With FT code 22, instrument "ABC", symbol "XYZ", expiry 0, strike 0 and
                        // an empty option type, the key reads
                        // "<segment>|<type>|0|22|ABC|XYZ|0|0||N". An empty field still keeps both
                        // of its separators, so the positions of later fields never shift.
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument)
                            + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol) + '|' +
                            l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + 'N';

                        // Like BSE, Bursa Malaysia and CSE, this branch takes the close from
                        // m_nCloseRate with the fixed divisor 100.0. The multiplier-based branches
                        // further down take their close from the last trade rate instead.
                        l_strCloseRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nCloseRate / 100.0), 2)).ToString("0.00").Trim();
                        l_strOpenRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nOpenRate / 100.0), 2)).ToString("0.00");
                        l_strHighRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nHighRate / 100.0), 2)).ToString("0.00");
                        l_strLowRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nLowRate / 100.0), 2)).ToString("0.00");
                        l_strPreviousCloseNetChange = (Math.Round((double)(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0), 2)).ToString("0.00");
                        l_nWeightedAverageTradedRate = Math.Round((double)(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0), 2);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");
                    }
                    break;
                #endregion NSEEQ
                //BSECOM Segment Slow Moving TBT
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM:
                    #region SLOWMOVING_TBT
                    // BSECOM accepts cash and future messages but builds a key only for touchline
                    // records. Any other message code leaves the key empty, even though the rate
                    // strings after this block are still computed.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        byte[] l_btUniqueIdentifier = f_objCommonFeedDataInfo.m_btUniqueIdentifier;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        // Unlike the BSE and NSE branches, the strike enters this key unscaled and
                        // is only rounded to an integer by Convert.ToInt32, so a strike of 123.45
                        // appears as 123.
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC || l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            // Expiry and strike are appended as ints without ToString(); string
                            // concatenation converts them in the same way, so the key text matches
                            // the explicit ToString() form used elsewhere.
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                         '|' + 0 + '|' + l_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_btUniqueIdentifier) + '|' + l_strSymbol +
                                         '|' + l_nExpiryDate + '|' + l_nStrikePrice + '|' + l_strOptionType;
                        }
                    }
                    // These conversions sit outside the instrument-type test and run for every
                    // BSECOM message, keyed or not. With an empty key the strings are discarded
                    // once the switch ends.
                    l_strCloseRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nCloseRate / 100.0), 2)).ToString("0.00").Trim();
                    l_strOpenRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nOpenRate / 100.0), 2)).ToString("0.00");
                    l_strHighRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nHighRate / 100.0), 2)).ToString("0.00");
                    l_strLowRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nLowRate / 100.0), 2)).ToString("0.00");
                    l_strPreviousCloseNetChange = (Math.Round((double)(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0), 2)).ToString("0.00");
                    l_nWeightedAverageTradedRate = Math.Round((double)(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0), 2);
                    l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");
                    break;
                #endregion SLOWMOVING_TBT
                //BSECOM
                // case BSECOM: merged into SLOWMOVING_TBT above: this feed has one BSECOM segment (69), whose touchline (type 1, code 1) that case takes first.
                    #region BSECOM
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString();
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2).ToString("0.00").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2).ToString("0.00");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2).ToString("0.00");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2).ToString("0.00");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2).ToString("0.00");
                        l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 2);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");
                        if (f_objCommonFeedDataInfo.m_nTradedValue != 0)
                        {
                            l_nTotalWeightedAvgRate = Math.Round(f_objCommonFeedDataInfo.m_nTradedValue / 10.0, 4);
                        }
                        l_strTotalWeightedAvgRate = l_nTotalWeightedAvgRate.ToString("0.0000");
                    }
                    break;
                #endregion BSECOM
                //MCX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX:
                    #region MCX
                    // MCX keys cash and future messages, each with its own layout. Open-interest
                    // messages get a short key of segment, type, flag 1 and FT code only, so all
                    // open-interest messages with the same FT code and type map to one key.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nUnderLyingIdentifier = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice;
                        // A nonzero strike is converted to an integer first and multiplied by 100
                        // afterwards, so any fractional part is rounded away before scaling: 250.4
                        // becomes 250 and then 25000. This differs from the BSE branch, where
                        // 123.45 keeps its cents as 12345.
                        if (f_objCommonFeedDataInfo.m_nStrikePrice != 0)
                        {
                            l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice) * 100;
                        }
                        else
                        {
                            l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        }
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            // MCX cash touchline key: segment, type, 0, FT code, underlying
                            // identifier, expiry, scaled strike and option type, in that order.
                            // The chart page receives it unchanged in slot 0 unless the near-month
                            // rewrite below applies.
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() +
                                '|' + l_nUnderLyingIdentifier.ToString() +
                                '|' + l_nExpiryDate.ToString() +
                                '|' + l_nStrikePrice.ToString() +
                                '|' + l_strOptionType;
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            // For this flag-1 key, the filter after the switch tests only whether
                            // open, high and low are all zero and does not look at traded volume.
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                    }
                    else if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        // MCX futures are keyed by the single instrument identifier instead of
                        // underlying, expiry, strike and option type.
                        int l_nInstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nInstrumentIdentifier.ToString();
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                    }

                    // The rate strings are computed for every MCX message, including types other
                    // than cash and future, which reach this point with an empty key.
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2).ToString("0.00").Trim();
                    l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2).ToString("0.00");
                    l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2).ToString("0.00");
                    l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2).ToString("0.00");
                    l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2).ToString("0.00");
                    l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 2);
                    l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");

                    // The chart page is asked for its current duration on every MCX message,
                    // inside the switch and before the try block, so a missing document or "Chart"
                    // element, or a failing script call, throws out of this method. On a "Daily"
                    // chart the change in open interest is sent as 0; any other duration text
                    // sends the message's own value.
                    if (((String)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getDuration")) == "Daily")
                    {
                        l_nChangeInOpenInterest = 0;
                    }
                    else
                    {
                        l_nChangeInOpenInterest = f_objCommonFeedDataInfo.m_nChangeInOI;
                    }
                    // Net change in OI and the all-expiry cumulative OI and volume are copied as
                    // they are, whatever the chart's duration.
                    l_nNetChangeInOI = f_objCommonFeedDataInfo.m_nNetChangeInOI;

                    l_nCumOIForAllExp = f_objCommonFeedDataInfo.m_nCumOIForAllExp;

                    l_nCumVolForAllExp = f_objCommonFeedDataInfo.m_nCumVolForAllExp;
                    #endregion MCX
                    break;
                //ICEX Segment
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX:
                    #region ICEX
                    // ICEX follows the MCX pattern. Its cash key uses instrument, expiry, strike,
                    // option type, a fixed session marker and symbol; its future key uses the
                    // symbol alone; open-interest messages of either type get the short flag-1
                    // key.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice;
                        if (f_objCommonFeedDataInfo.m_nStrikePrice != 0)
                        {
                            l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice) * 100;
                        }
                        else
                        {
                            l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        }
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        // The session field is always the one-character string "N" and sits
                        // between option type and symbol in the ICEX cash key.
                        string l_strSessionOpen = 'N'.ToString();
                        string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strInstrument +
                              '|' + l_nExpiryDate + '|' + l_nStrikePrice + '|' + l_strOptionType + '|' + l_strSessionOpen +
                              '|' + l_strSymbol;
                        }
                        // This is a separate if rather than an else-if, but it cannot match after
                        // the touchline test has, because the message code holds a single value.
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                    }
                    else if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            // ICEX futures touchline key: segment, type, 0, FT code and symbol.
                            // Expiry and strike are not part of it.
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strSymbol;
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                    }
                    // ICEX sets open, high, low, close and previous close but never the weighted
                    // average, so slots 10 and 18 carry the initial default for this segment.
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2).ToString("0.00").Trim();
                    l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2).ToString("0.00");
                    l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2).ToString("0.00");
                    l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2).ToString("0.00");
                    l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2).ToString("0.00");

                    // This is the same duration query as in the MCX branch, and it likewise runs
                    // outside the try block.
                    if (((String)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getDuration")) == "Daily")
                    {
                        l_nChangeInOpenInterest = 0;
                    }
                    else
                    {
                        l_nChangeInOpenInterest = f_objCommonFeedDataInfo.m_nChangeInOI;
                    }
                    l_nNetChangeInOI = f_objCommonFeedDataInfo.m_nNetChangeInOI;

                    l_nCumOIForAllExp = f_objCommonFeedDataInfo.m_nCumOIForAllExp;

                    l_nCumVolForAllExp = f_objCommonFeedDataInfo.m_nCumVolForAllExp;
                    #endregion ICEX
                    break;

                //NSECOM Segment
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM:
                // Two segment ids share this branch. Only cash messages get a key, built from the
                // exchange symbol, and any other instrument type explicitly clears it.
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency:
                    #region NSECM & NSECDS

                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        // The exchange symbol is the only instrument field in this key, so two
                        // instruments get distinct keys only if they differ in symbol or FT code.
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        // Prices here are multiplied by the message's own price multiplier instead
                        // of a fixed divisor: a last trade rate of 745025 with multiplier 0.0001
                        // gives 74.5025, written "74.5025". Only the close is passed through
                        // Math.Round; the other prices rely on the "0.0000" format, which also
                        // rounds to four places as it writes.
                        l_strCloseRate = (Math.Round((double)(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier), 4)).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");

                    }
                    else
                    {
                        // Clearing the key makes the check after the switch skip any non-cash
                        // message of these two segments.
                        l_strKey = "";
                    }
                    break;
                #endregion NSECM & NSECDS

                //NSECM Segment
                // case NSECM: merged into NSEEQ above: this feed's NSE equity and F&O are one segment (4), whose equity touchline (type 1) that case takes first.
                    #region NSECM
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSeries) + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btMarketType);
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                        if (f_objCommonFeedDataInfo.m_nFTCode.ToString() == "8027")
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 10000.0, 4).ToString("0.0000").Trim();
                            l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 10000.0, 4).ToString("0.0000");
                            l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 10000.0, 4).ToString("0.0000");
                            l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 10000.0, 4).ToString("0.0000");
                            l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 10000.0, 4).ToString("0.0000");
                            l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 10000.0, 4);
                            l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");
                        }
                        else
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 4).ToString("0.0000").Trim();
                            l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 4).ToString("0.0000");
                            l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 4).ToString("0.0000");
                            l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 4).ToString("0.0000");
                            l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 4).ToString("0.0000");
                            l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 4);
                            l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");

                            if (f_objCommonFeedDataInfo.m_nTotalTurnover != 0)
                            {
                                l_nTotalWeightedAvgRate = Math.Round((double)(f_objCommonFeedDataInfo.m_nTotalTurnover), 4);
                            }
                            l_strTotalWeightedAvgRate = l_nTotalWeightedAvgRate.ToString("0.0000");
                        }
                    }
                    else if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);

                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                            l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + 'N';

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 4).ToString("0.0000").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 4).ToString("0.0000");
                        l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 4);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");

                        l_nContOI = f_objCommonFeedDataInfo.m_nContOI;
                        l_strContOI = l_nContOI.ToString("0.00");
                        l_nCummOI = f_objCommonFeedDataInfo.m_nCummOI;
                        l_strCummOI = l_nCummOI.ToString("0.00");

                        l_nChangeInOpenInterest = f_objCommonFeedDataInfo.m_nChangeInOI;
                        l_nNetChangeInOI = f_objCommonFeedDataInfo.m_nNetChangeInOI;

                        l_nCumOIForAllExp = f_objCommonFeedDataInfo.m_nCumOIForAllExp;

                        l_nCumVolForAllExp = f_objCommonFeedDataInfo.m_nCumVolForAllExp;
                    }
                    else if (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);

                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                            l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' +
                            f_objCommonFeedDataInfo.m_nFTCode2.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument2) + '|' +
                            f_objCommonFeedDataInfo.m_nExpiryDate2.ToString() + '|' +
                            f_objCommonFeedDataInfo.m_nStrikePrice2.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType2);

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 4).ToString("0.0000").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 4).ToString("0.0000");
                        l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 4);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");
                    }
                    else if (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strSymbol;

                        if (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK)
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4).ToString("0.0000").Trim();
                        }
                        else
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4).ToString("0.0000").Trim();
                        }
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4).ToString("0.0000");
                        l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 4);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");
                    }
                    else if (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTCUR)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                        long l_nMaturityDate = f_objCommonFeedDataInfo.m_nMaturityDate;
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strInstrument + '|' + l_strSymbol +
                            '|' + l_nMaturityDate.ToString();

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4).ToString("0.0000").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4).ToString("0.0000");
                        l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 4);
                        l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.0000");
                    }
                    break;
                #endregion NSECM

                //BSECDS
                // case BSECDS: merged into SLOWMOVING_TBT above: BSE currency derivatives are this feed's BSECOM segment (69), taken there first.
                    #region BSECDS
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 10000);

                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                            l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + 'N';
                    }
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                    l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");

                    if (((String)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getDuration")) == "Daily")
                    {
                        l_nChangeInOpenInterest = 0;
                    }
                    else
                    {
                        l_nChangeInOpenInterest = f_objCommonFeedDataInfo.m_nChangeInOI;
                    }
                    l_nNetChangeInOI = f_objCommonFeedDataInfo.m_nNetChangeInOI;

                    l_nCumOIForAllExp = f_objCommonFeedDataInfo.m_nCumOIForAllExp;

                    l_nCumVolForAllExp = f_objCommonFeedDataInfo.m_nCumVolForAllExp;
                    break;
                #endregion BSECDS

                //ECOIND
                #region ECOIND
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND:
                    // Economic-indicator cash messages are keyed by exchange symbol. Their close
                    // comes from the last trade rate times the multiplier, and the "0.0000" format
                    // does the rounding directly, with no Math.Round step.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = (f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");

                    }
                    break;
                #endregion ECOIND

                //BFX Segment
                #region BFXDLR
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX:
                    // BFX keys cash and future messages by exchange symbol and chooses the number
                    // of decimals from the symbol text.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        // Futures whose symbol does not contain "INR" get five decimal places, so
                        // a multiplied rate of 1.234567 shows as "1.23457". Cash messages and INR
                        // futures keep four places and show "1.2346". Contains compares
                        // case-sensitively, so a lowercase "inr" takes the five-place path.
                        if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE && !l_strExchangeSymbol.Contains("INR"))
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 5).ToString("0.00000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.00000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.00000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.00000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.00000");
                        }
                        else
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        }
                    }
                    break;
                #endregion BFXDLR

                //MONEYMARKET
                #region MONEYMARKET
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET:
                    // Money-market messages are accepted for cash, future and derivative types
                    // alike and are all keyed by exchange symbol, so two types with the same
                    // symbol differ only in the type field of the key.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion MONEYMARKET

                //INDICES
                #region INDICES
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices:
                    // Global indices are keyed for any of the listed instrument types; other types
                    // leave the key empty and are not sent.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        // The composite symbol, not the exchange symbol, names the instrument here
                        // and is the only field after the FT code.
                        string l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strCompositeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion INDICES

                //MCXSX
                #region MCXSX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
                    // MCXSX has three paths. Cash and future touchlines are keyed by underlying,
                    // expiry, strike and option type. Derivative and FUTSTK messages are keyed by
                    // other identifiers. Every other type clears the key.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        int l_nUnderLyingIdentifier = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        // The strike is scaled by 10000 here, not by 100 as in the BSE and NSE
                        // branches, so a strike of 1.2345 becomes 12345 in the key.
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 10000);
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            // Cash and future keys hold the same fields in different orders: cash
                            // puts expiry and strike before the option type, while future puts the
                            // option type first. A non-touchline message leaves the key empty,
                            // although the rates below are still computed.
                            if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nUnderLyingIdentifier +
                                    '|' + l_nExpiryDate + '|' + l_nStrikePrice + '|' + l_strOptionType;
                            }
                            else
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nUnderLyingIdentifier +
                                    '|' + l_strOptionType + '|' + l_nExpiryDate + '|' + l_nStrikePrice;
                            }
                        }
                        // This path also sends a weighted average, multiplied by the same price
                        // multiplier and written with four places.
                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    else if (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        // Derivative touchlines are keyed by market type and series, and
                        // derivative open-interest messages get the short flag-1 key. FUTSTK
                        // touchlines are keyed by the underlying unique identifier, option type,
                        // expiry and the strike exactly as the message holds it.
                        if (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                        {
                            if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 0 + '|' + l_nFTCode.ToString() + '|' + f_objCommonFeedDataInfo.m_nMarketType +
                                    '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSeries);
                            }
                            else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 1 + '|' + l_nFTCode.ToString();
                            }
                        }
                        else if (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK)
                        {
                            if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 0 + '|' + l_nFTCode.ToString() + '|' + f_objCommonFeedDataInfo.m_nUnderlyingUniqueIdentifier +
                                    '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) +
                                    '|' + f_objCommonFeedDataInfo.m_nContractExpiry + '|' + f_objCommonFeedDataInfo.m_nStrikePrice;
                            }
                        }
                        else
                        {
                            if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                            {
                                l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                    '|' + 0 + '|' + l_nFTCode.ToString() + '|' + f_objCommonFeedDataInfo.m_nUniqueIdentifier;
                            }
                        }
                        // These prices are rounded to four places but written with the "0.00"
                        // format, so 1.2345 appears as "1.23". The page therefore sees two
                        // decimals on this path and four on the cash and future path of the same
                        // segment.
                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00");
                        l_strWeightedAvgTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.00");
                    }
                    else
                    {
                        // Any other MCXSX instrument type gets no key and is not sent.
                        l_strKey = "";
                    }
                    break;
                #endregion MCXSX

                //CCIL
                #region CFIXDOMESTIC
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL:
                    // CCIL does not build its key from the message. It takes the form's
                    // m_strKeyInfo, drops its first two '|'-separated fields, and then adds
                    // segment, type and a flag chosen by the rate type in front.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        // Each Remove drops the text up to and including the next '|', so
                        // "a|b|c|d" becomes "b|c|d" and then "c|d". When no '|' is left, IndexOf
                        // returns -1, the count becomes 0, and the string stays as it is.
                        string l_strKeyInfo = m_strKeyInfo.Remove(0, m_strKeyInfo.IndexOf('|') + 1);
                        l_strKey = l_strKeyInfo.Remove(0, l_strKeyInfo.IndexOf('|') + 1);
                        // The rate type is the tenth field of m_strKeyInfo, at index 9. Key info
                        // with fewer fields throws IndexOutOfRangeException here, outside the try
                        // block.
                        string l_strRateType = m_strKeyInfo.Split('|')[9];
                        // Price quotes ("P") use the traded rates and flag 0. Yield quotes ("Y")
                        // use the yield fields and flag 3, so price and yield data for the same
                        // key info produce different keys. Any other rate type leaves the key as
                        // the stripped remainder without the segment prefix, and leaves close,
                        // previous close and average empty.
                        if (l_strRateType == "P")
                        {
                            // CCIL values carry four implied decimals: 1234500 times 0.0001 gives
                            // 123.45, written "123.4500".
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4).ToString("0.0000").Trim();
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001).ToString("0.0000");
                            l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nWeighttedAverageTradePrice * 0.0001).ToString("0.0000");
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + 0 + '|' + l_strKey;
                        }
                        else if (l_strRateType == "Y")
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradedYieldRate * 0.0001, 4).ToString("0.0000").Trim();
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseYieldRate * 0.0001).ToString("0.0000");
                            l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nWeightedAvgYieldRate * 0.0001).ToString("0.0000");
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + 3 + '|' + l_strKey;
                        }
                        // Open, high and low are scaled the same way for both rate types, so for
                        // yield quotes they come from the price fields while close, previous close
                        // and average come from the yield fields.
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * 0.0001).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * 0.0001).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * 0.0001).ToString("0.0000");
                    }
                    else if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)ENInstrumentType.INSTRUMENTTYPEOPTCUR ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        // The non-cash CCIL types reuse the same stripped key info and always take
                        // flag 0, whatever the rate type field says.
                        string l_strKeyInfo = m_strKeyInfo.Remove(0, m_strKeyInfo.IndexOf('|') + 1);
                        l_strKey = l_strKeyInfo.Remove(0, l_strKeyInfo.IndexOf('|') + 1);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() + '|' + 0 + '|' + l_strKey;
                        // For derivatives, the close comes from the traded yield and the previous
                        // close from m_nCloseRate. The other listed types use the last trade rate
                        // and the previous-close rate.
                        if (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradedYieldRate * 0.0001, 4).ToString("0.0000").Trim();
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nCloseRate * 0.0001).ToString("0.0000");
                        }
                        else
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4).ToString("0.0000").Trim();
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001).ToString("0.0000");
                        }
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * 0.0001).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * 0.0001).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * 0.0001).ToString("0.0000");
                        // The non-cash CCIL paths send the average traded price, while the cash
                        // price path sends the weighted average trade price field.
                        l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * 0.0001).ToString("0.0000");
                    }
                    break;
                #endregion CFIXDOMESTIC

                //MMSNSX
                #region MMSNSX
                // case MMSNSX: merged into MCXSX above: this feed has one MCX-SX segment (34), whose touchline that case takes first.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                      '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        }
                        else
                        {
                            l_strKey = "";
                        }
                    }
                    break;
                #endregion MMSNSX

                //USE Segment
                #region USE
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.USE:
                    // USE keys cash and future touchlines by exchange symbol and clears the key
                    // for their other message codes. Derivative and FUTSTK types are keyed only
                    // for open-interest messages, and then with flag 0, the same flag a touchline
                    // gets.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                      '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        }
                        else
                        {
                            l_strKey = "";
                        }
                    }
                    else if ((l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES && l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST) ||
                        (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK && l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST) ||
                        (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES && l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST))
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion USE

                //Chart key segments
                #region TULLETT & GENERALFEED
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed:
                    // Only Tullett futures and GeneralFeed cash messages are considered. Their key
                    // is not built from the message at all but taken from the form's
                    // m_strChartKey, so every accepted touchline of these segments goes out under
                    // that one key.
                    if ((l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett &&
                            l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE) ||
                        (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed &&
                            l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH))
                    {
                        // This inner test amounts to a touchline check for either segment; any
                        // other message code clears the key.
                        if ((l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett && l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC) ||
                            (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed && l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC))
                        {
                            l_strKey = m_strChartKey;
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        }
                        else
                        {
                            l_strKey = "";
                        }
                    }
                    break;
                #endregion TULLETT & GENERALFEED

                //GLOBALINDICES
                #region GLOBALINDICES
                // case GLOBALINDICES: merged into INDICES above: this feed's indices are its global indices segment (42), whose touchline that case takes first.
                    new CTickerPlantGlobalIndicesScripInfo();
                    if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                    {
                        l_strKey = m_strChartKey;
                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 10000.0, 4).ToString("0.0000").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 10000.0, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 10000.0, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 10000.0, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 10000.0, 4).ToString("0.0000");
                    }
                    else
                    {
                        l_strKey = "";
                    }
                    break;
                #endregion GLOBALINDICES

                //PRECIOUSMETAL & FBIL
                #region PRECIOUSMETAL & FBIL
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL:
                    // Both segments key cash messages by exchange symbol. FBIL takes its close
                    // from m_nCloseRate and INTLSPOT from the last trade rate, each multiplied by
                    // the price multiplier.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        if (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL)
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        }
                        else
                        {
                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        }
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    else
                    {
                        l_strKey = "";
                    }
                    break;
                #endregion PRECIOUSMETAL & FBIL

                //NSECUR
                #region NSECUR
                // case NSECUR: merged into NSECDS above: this feed has one NSE currency segment (35), whose touchline (type 1) that case takes first.
                    if (l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strSymbol;

                            l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                            l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                            l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        }
                        else
                        {
                            l_strKey = "";
                        }
                    }
                    else if (l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strSymbol;

                            l_nPriceDigits = -(int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier);
                            double l_nLastTradeRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                            double l_nOpenRate = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            double l_nHighRate = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            double l_nLowRate = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            double l_nPreviousCloseRate = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;

                            l_strPriceFormat = null;
                            if (l_nPriceDigits == 0)
                                l_strPriceFormat = "";
                            else if (l_nPriceDigits > 0 && l_nPriceDigits <= 6)
                                l_strPriceFormat = "0." + new string('0', l_nPriceDigits);
                            if (l_strPriceFormat != null)
                            {
                                l_strCloseRate = l_nLastTradeRate.ToString(l_strPriceFormat);
                                l_strOpenRate = l_nOpenRate.ToString(l_strPriceFormat);
                                l_strHighRate = l_nHighRate.ToString(l_strPriceFormat);
                                l_strLowRate = l_nLowRate.ToString(l_strPriceFormat);
                                l_strPreviousCloseNetChange = l_nPreviousCloseRate.ToString(l_strPriceFormat);
                            }
                        }
                        else
                        {
                            l_strKey = "";
                        }
                    }
                    break;
                #endregion NSECUR

                //LME
                #region LME
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.LME:
                    // LME accepts four instrument types and keys them all by exchange symbol
                    // alone; any other type clears the key.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK)
                    {
                        string l_strExchange = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchange;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    else
                    {
                        l_strKey = "";
                    }
                    break;
                #endregion LME

                //BSEFO
                #region BSEFO
                // case BSEFO: merged into BSEEQ above: this feed's BSE is one segment (3), whose touchline (type 1) that case takes first.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        int l_nInstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                        int l_nUnderLyingIdentifier = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        byte[] l_btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                        byte l_btMarketType = f_objCommonFeedDataInfo.m_btMarketType;

                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                            '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nInstrumentIdentifier.ToString() +
                            '|' + l_nUnderLyingIdentifier.ToString() + '|' + l_strSymbol +
                            '|' + l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() +
                            '|' + CCommonFunctions.RemoveTrailingNullChar(l_btOptionType) +
                            '|' + Convert.ToString(Convert.ToChar(l_btMarketType));

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    else
                    {
                        l_strKey = "";
                    }
                    break;
                #endregion BSEFO

                //SGX
                #region SGX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX:
                    // SGX keys cash and future messages by exchange symbol and, unlike LME and
                    // CME, also sends a multiplier-scaled weighted average.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion SGX

                //ICE
                #region ICE
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE:
                    // ICE keys cash and future messages by exchange symbol and takes the number of
                    // decimals from the price multiplier instead of fixing four.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        // The digit count is minus the integer part of Log10(multiplier), and the
                        // cast truncates toward zero. A multiplier of 0.01 gives 2; 0.05 gives
                        // -(int)(-1.301) = 1; 1 gives 0; 10 gives -1.
                        l_nPriceDigits = -(int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier);
                        double l_nLastTradeRate;
                        double l_nOpenRate;
                        double l_nHighRate;
                        double l_nLowRate;
                        double l_nPreviousCloseRate;
                        double l_nAverageTradedPrice;
                        // Zero digits arise for any multiplier strictly between 0.1 and 10, not
                        // only for 1. In that case the message values are used without
                        // multiplying, so a multiplier of 0.5 is not applied.
                        if (l_nPriceDigits == 0)
                        {
                            l_nLastTradeRate = f_objCommonFeedDataInfo.m_nLastTradeRate;
                            l_nOpenRate = f_objCommonFeedDataInfo.m_nOpenRate;
                            l_nHighRate = f_objCommonFeedDataInfo.m_nHighRate;
                            l_nLowRate = f_objCommonFeedDataInfo.m_nLowRate;
                            l_nPreviousCloseRate = f_objCommonFeedDataInfo.m_nPreviousCloseRate;
                            l_nAverageTradedPrice = f_objCommonFeedDataInfo.m_nAverageTradedPrice;
                        }
                        else
                        {
                            // Only the last trade rate is rounded to the digit count here; the
                            // other prices are rounded by the format string chosen next.
                            l_nLastTradeRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, l_nPriceDigits);
                            l_nOpenRate = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            l_nHighRate = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            l_nLowRate = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            l_nPreviousCloseRate = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                            l_nAverageTradedPrice = f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                        }

                        // The format is "" for zero digits, which writes the general form, and
                        // "0." followed by 1 to 6 zeros for 1 to 6 digits, so 4 digits give
                        // "0.0000". Anything else leaves the format null; then every rate string
                        // keeps its initial empty value while the key is still set, and the
                        // message goes on to the volume filter with empty prices.
                        l_strPriceFormat = null;
                        if (l_nPriceDigits == 0)
                            l_strPriceFormat = "";
                        else if (l_nPriceDigits > 0 && l_nPriceDigits <= 6)
                            l_strPriceFormat = "0." + new string('0', l_nPriceDigits);
                        if (l_strPriceFormat != null)
                        {
                            l_strCloseRate = l_nLastTradeRate.ToString(l_strPriceFormat);
                            l_strOpenRate = l_nOpenRate.ToString(l_strPriceFormat);
                            l_strHighRate = l_nHighRate.ToString(l_strPriceFormat);
                            l_strLowRate = l_nLowRate.ToString(l_strPriceFormat);
                            l_strPreviousCloseNetChange = l_nPreviousCloseRate.ToString(l_strPriceFormat);
                            l_strWeightedAvgTradedRate = l_nAverageTradedPrice.ToString(l_strPriceFormat);
                        }
                    }
                    break;
                #endregion ICE

                //CME
                #region CME
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.CME:
                    // CME keys four instrument types by exchange symbol and sends no weighted
                    // average, so the default goes out in slots 10 and 18.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES ||
                        l_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK)
                    {
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion CME

                //NMCE, DCE, ACE and DGCX
                #region NMCE, DCE, ACE & DGCX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
                    // Four commodity segments share this branch. Cash touchlines are keyed by
                    // underlying, option type, expiry and an integer strike, and DGCX futures
                    // touchlines by unique identifier and symbol. Other combinations leave the key
                    // empty, but the rates below are still computed for all of them.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nUnderLyingIdentifier = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nUnderLyingIdentifier +
                                '|' + l_strOptionType + '|' + l_nExpiryDate + '|' + l_nStrikePrice;
                        }
                    }
                    else if (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX &&
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                    {
                        // The DGCX futures key uses the DGCX-specific unique identifier field, not
                        // the m_btUniqueIdentifier that the BSECOM and Bursa Malaysia branches
                        // read.
                        byte[] l_btSymbol = f_objCommonFeedDataInfo.m_btSymbol;
                        byte[] l_btUniqueIdentifier_DGCX = f_objCommonFeedDataInfo.m_btUniqueIdentifier_DGCX;
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                              CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_btUniqueIdentifier_DGCX) + '|' +
                              CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_btSymbol);
                        }
                    }
                    // These conversions include the weighted average, so all four segments send a
                    // multiplier-scaled value in slots 10 and 18 rather than the default.
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                    l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    break;
                #endregion NMCE, DCE, ACE & DGCX

                //INSURANCE & MUTUALFUND
                #region INSURANCE & MUTUALFUND
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE:
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND:
                    // Insurance messages are keyed by policy code and mutual-fund messages by
                    // scheme code. Both are cash-only and use the message's price multiplier.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        string l_strCode;
                        if (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE)
                            l_strCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btPolicyCode);
                        else
                            l_strCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btTPSchemeCode);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strCode;

                        // The close is written without a Math.Round step; the "0.0000" format
                        // rounds while writing, so 12345 times 0.01 still shows as "123.4500".
                        l_strCloseRate = (f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion INSURANCE & MUTUALFUND

                //BSEINX
                #region BSEINX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX:
                    {
                        // BSEINX has no instrument-type or message-code filter. Every message gets
                        // a key built from the exchange symbol and so always reaches the filters
                        // after the switch.
                        string l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                  '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_strExchangeSymbol;

                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    }
                    break;
                #endregion BSEINX

                //NCDX
                #region NCDX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX:
                    // NCDEX keys cash touchlines by asset token, instrument name, symbol, expiry,
                    // integer strike and option type.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nAssetToken = f_objCommonFeedDataInfo.m_nAssetToken;
                        string l_strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrumentName);
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nAssetToken.ToString() +
                              '|' + l_strInstrumentName + '|' + l_strSymbol + '|' + l_nExpiryDate +
                              '|' + l_nStrikePrice + '|' + l_strOptionType;
                        }
                    }
                    // The rates sit outside the cash test, so a non-cash or non-touchline NCDEX
                    // message computes them and is then dropped for its empty key.
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                    l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    l_strWeightedAvgTradedRate = (f_objCommonFeedDataInfo.m_nAverageTradedPrice * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                    break;
                #endregion NCDX

                //NCDXDX
                #region NCDXDX
                // case NCDXDX: merged into NCDX above: this feed has one NCDEX segment (9), whose touchline (type 1, code 1) that case takes first.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nAssetToken = f_objCommonFeedDataInfo.m_nAssetToken;
                        int l_nContractType = f_objCommonFeedDataInfo.m_nContractType;
                        string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                        int l_nExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                        int l_nStrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                        string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                              '|' + 0 + '|' + l_nContractType.ToString() + '|' + l_nAssetToken.ToString() +
                              '|' + l_nFTCode.ToString() + '|' + l_strSymbol + '|' + l_strInstrument +
                              '|' + l_nExpiryDate + '|' + l_nStrikePrice + '|' + l_strOptionType;
                        }
                    }
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00").Trim();
                    l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00");
                    l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00");
                    l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00");
                    l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00");
                    l_strWeightedAvgTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier), 4).ToString("0.00");
                    break;
                #endregion NCDXDX

                //Economic calendar
                #region ECOCALENDAR
                // case ECOCALENDAR: merged into ECOIND above: this feed's economic data are one segment (38), whose touchline (type 1) that case takes first.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE ||
                        l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE)
                        {
                            int l_nEventHeaderId = f_objCommonFeedDataInfo.m_nEventHeaderId;
                            string l_strCountryName = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btEventCountryName);
                            string l_strFrequencyName = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btEventFrequencyName);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 4 + '|' + l_nFTCode.ToString() + '|' + l_nEventHeaderId +
                                '|' + l_strCountryName + '|' + l_strFrequencyName;
                        }
                        else
                        {
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 4 + '|' + l_nFTCode.ToString() + '|' + l_strSymbol;
                        }
                        l_strCloseRate = (f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000").Trim();
                        l_strOpenRate = (f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strHighRate = (f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strLowRate = (f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        l_strPreviousCloseNetChange = (f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier).ToString("0.0000");
                        f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objCommonFeedDataInfo.m_nEventTime;
                    }
                    break;
                #endregion ECOCALENDAR

                //SMX
                #region SMX
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX:
                    // SMX keys cash touchlines by exchange symbol and cash open-interest messages
                    // by the short flag-1 key, and it rounds every price to four places before
                    // formatting.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                        }
                        else if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 1 + '|' + l_nFTCode.ToString();
                        }
                        l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000").Trim();
                        l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000");
                        l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000");
                        l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000");
                        l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4).ToString("0.0000");
                    }
                    break;
                #endregion SMX

                //BURSAMALAYSIA
                #region BURSAMALAYSIA
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA:
                    // Bursa Malaysia keys cash touchlines by unique identifier and symbol. Like
                    // BSE it uses m_nCloseRate as the close, with the fixed divisor 100.0 and two
                    // decimals.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        byte[] l_btUniqueIdentifier = f_objCommonFeedDataInfo.m_btUniqueIdentifier;
                        byte[] l_btSymbol = f_objCommonFeedDataInfo.m_btSymbol;
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(l_btUniqueIdentifier) + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                        }
                    }
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2).ToString("0.00").Trim();
                    l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2).ToString("0.00");
                    l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2).ToString("0.00");
                    l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2).ToString("0.00");
                    l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2).ToString("0.00");
                    l_nWeightedAverageTradedRate = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100.0, 2);
                    l_strWeightedAvgTradedRate = l_nWeightedAverageTradedRate.ToString("0.00");
                    break;
                #endregion BURSAMALAYSIA

                //CSE
                #region CSE
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE:
                    // CSE keys cash touchlines by instrument identifier and symbol, using the same
                    // fixed divisor of 100.0 with two decimals. It sets no weighted average, so
                    // slots 10 and 18 carry the default.
                    if (l_nInstrumentType == (int)ENUM_MARKET_SEGMENT.CASH)
                    {
                        int l_nInstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                        byte[] l_btSymbol = f_objCommonFeedDataInfo.m_btSymbol;
                        if (l_nMsgCode == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                        {
                            l_strKey = l_nSegmentId.ToString() + '|' + l_nInstrumentType.ToString() +
                                '|' + 0 + '|' + l_nFTCode.ToString() + '|' + l_nInstrumentIdentifier.ToString() + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                        }
                    }
                    l_strCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2).ToString("0.00").Trim();
                    l_strOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2).ToString("0.00");
                    l_strHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2).ToString("0.00");
                    l_strLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2).ToString("0.00");
                    l_strPreviousCloseNetChange = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2).ToString("0.00");
                    break;
                #endregion CSE
            }// Switch Condition ends

            // Everything below runs only for a message that some branch keyed. The try block
            // around it turns any exception, whether from key parsing, number conversion or the
            // page's script calls, into a quiet return of 0.
            if (l_strKey != "")
            {
                try
                {
                    int RetValue = 1;
                    if (RetValue != -1)
                    {
                        #region Object Null Check
                        // The point (m_objArg) is composed first; the page's checks below stand before the calls to it.
                        {
                            {
                                string l_strTime;
                                string l_strDate;
                                string l_strDateNew;


                                // A positive header timestamp is read as a count of seconds after
                                // m_objReference, once the feed's time-zone offset has been
                                // subtracted. The subtraction is written back into the caller's
                                // message object, so the header no longer holds the raw stamp
                                // after this call.
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > 0)
                                {
                                    f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp -= CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
                                    // Time and date come from the same adjusted instant, as a
                                    // six-digit HHmmss string and an eight-digit yyyyMMdd string.
                                    l_strTime = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("HHmmss");
                                    l_strDate = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString("yyyyMMdd");
                                    if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE &&
                                        f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENUM_MARKET_SEGMENT.FUTURE &&
                                        m_bNSEFAODuration)
                                    {
                                        l_strDateNew = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_nBusinessTimeStamp).ToString("yyyyMMdd");
                                        if (!l_strDateNew.Equals(l_strDate))
                                            l_strDate = l_strDateNew;
                                    }
                                }
                                else
                                {
                                    // A zero or negative timestamp sends empty date and time
                                    // strings rather than an instant at the reference point.
                                    l_strTime = "";
                                    l_strDate = "";
                                }

                                // m_objArg is a form field reused on every call, and this block
                                // rewrites slots 0 to 18. The filters below may return early, and
                                // in that case the array still holds this message's values until
                                // the next call overwrites them. The slot order is the argument
                                // order that UpdateChartdata receives.
                                m_objArg[0] = l_strKey;
                                m_objArg[1] = l_strDate;
                                m_objArg[2] = l_strTime;
                                m_objArg[3] = l_strCloseRate;
                                m_objArg[4] = l_strOpenRate;
                                m_objArg[5] = l_strHighRate;
                                m_objArg[6] = l_strLowRate;
                                m_objArg[7] = l_strPreviousCloseNetChange;
                                // Slots 10 and 18 both receive the weighted-average string.
                                m_objArg[10] = l_strWeightedAvgTradedRate;
                                m_objArg[11] = l_strTotalWeightedAvgRate;
                                m_objArg[12] = l_strContOI;
                                m_objArg[13] = l_strCummOI;
                                // The open-interest figures go into slots 14 to 17 as int and long
                                // values, not as strings like the price slots.
                                m_objArg[14] = l_nChangeInOpenInterest;
                                m_objArg[15] = l_nNetChangeInOI;
                                m_objArg[16] = l_nCumOIForAllExp;
                                m_objArg[17] = l_nCumVolForAllExp;
                                m_objArg[18] = l_strWeightedAvgTradedRate;
                                if ((f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE) &&
                                    (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK))
                                {
                                    double l_nTradedValue;
                                    l_nTradedValue = (f_objCommonFeedDataInfo.m_nTradedVolume) * 0.0001;
                                    m_objArg[8] = l_nTradedValue.ToString();
                                }
                                else if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL)
                                {
                                    m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume_CCIL.ToString();
                                }
                                else
                                {
                                    m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume.ToString();
                                }

                                // Open interest goes into slot 9, as text taken from
                                // m_nOpenInterest.
                                m_objArg[9] = f_objCommonFeedDataInfo.m_nOpenInterest.ToString();
                                #region Newly added code
                                // The segment that chooses the filter is read back from the key's
                                // first field, not from the header. So for Tullett and
                                // GeneralFeed, whose key is m_strChartKey, and for a CCIL key left
                                // without its prefix, that key's first field decides. A
                                // non-numeric first field throws here, the outer catch swallows
                                // it, and the call ends with 0.
                                string[] l_strIdentifier_Service = l_strKey.Split('|');
                                int l_nServiceID = Convert.ToInt32(l_strIdentifier_Service[0].ToString());
                                if (l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.USE ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.FIMMDA ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency)
                                {
                                    if (Convert.ToDouble(m_objArg[4]) == 0 && Convert.ToDouble(m_objArg[5]) == 0 && Convert.ToDouble(m_objArg[6]) == 0)
                                    {
                                        return 0;
                                    }
                                }
                                else if (l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA ||
                                        l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM)
                                {
                                    // In this second group the third key field chooses the test.
                                    // Flag 1, the short open-interest key, is dropped when open,
                                    // high and low are all zero. Any other flag is dropped when
                                    // traded volume is zero, unless the FT code is listed in
                                    // CCommonFunctions.m_objMBSymbolsHashTable.
                                    if (Convert.ToInt32(l_strIdentifier_Service[2].ToString()) == 1)
                                    {
                                        if (Convert.ToDouble(m_objArg[4]) == 0 && Convert.ToDouble(m_objArg[5]) == 0 && Convert.ToDouble(m_objArg[6]) == 0)
                                        {
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        // Hashtable.Contains compares the boxed int FT code with
                                        // Equals, so only int keys in the table match it. A
                                        // zero-volume message whose FT code matches still goes on
                                        // to the page.
                                        if (f_objCommonFeedDataInfo.m_nTradedVolume == 0 &&
                                        !CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nFTCode))
                                        {
                                            return 0;
                                        }
                                    }
                                }
                                else if (l_nServiceID == (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL)
                                {
                                    // CCIL is filtered on its own volume field, the same one sent
                                    // in slot 8.
                                    if (f_objCommonFeedDataInfo.m_nTradedVolume_CCIL == 0)
                                    {
                                        return 0;
                                    }
                                }
                                else
                                {
                                    // Every segment not named above, such as BSE, ICE, CME, LME,
                                    // SGX or NSECOM, is dropped when m_nTradedVolume is zero.
                                    // NSECOM and NSECurrency therefore share a switch branch but
                                    // are filtered differently: NSECurrency by the open-high-low
                                    // test, NSECOM by volume.
                                    if (f_objCommonFeedDataInfo.m_nTradedVolume == 0)
                                    {
                                        return 0;
                                    }
                                }
                                #endregion Newly added code
                                // In contract-specific mode, when IsNearMonthContract accepts the
                                // key, the key's third field is replaced by 5 before the page is
                                // called. IsNearMonthContract runs for every message that reaches
                                // this point, even when m_bIscontractSpecificData is false,
                                // because it stands on the left of &&.
                                if (IsNearMonthContract(l_strKey) && m_bIscontractSpecificData)
                                {
                                    String[] l_strSplitKey;
                                    l_strSplitKey = l_strKey.Split('|');
                                    l_strKey = "";
                                    // The loop rebuilds the key one field at a time. Index 0 gets
                                    // its separator, index 2 becomes "5|", the last field is
                                    // appended without a separator, and every other field keeps
                                    // its '|'. So "9|1|0|22|ABC" becomes "9|1|5|22|ABC". Because
                                    // index 2 is tested before the last-index case, a key of
                                    // exactly three fields would end in "5|"; keys built from
                                    // segment, type, flag and FT code have at least four.
                                    for (int i = 0; i < l_strSplitKey.Length; i++)
                                    {
                                        if (i == 0)
                                        {
                                            l_strKey = l_strSplitKey[i] + '|';
                                        }
                                        else if (i == 2)
                                        {
                                            l_strKey += "5" + "|";

                                        }
                                        else if (i == (l_strSplitKey.Length) - 1)
                                        {
                                            l_strKey += l_strSplitKey[i];
                                        }
                                        else { l_strKey += l_strSplitKey[i] + '|'; }
                                    }
                                    // Only slot 0 takes the rewritten key. Both isDataLoaded and
                                    // UpdateChartdata read the key from that slot.
                                    m_objArg[0] = l_strKey;
                                }

                                // These checks guard the script calls that follow. A missing
                                // document or a missing m_HdnSearchKey element ends the call
                                // quietly, after the filters above have already run.
                                if (m_objWebBrowserChart.Document == null || m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") == null)
                                {
                                    return 0;
                                }
                                string l_sCurKey = m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").GetAttribute("value");

                                try
                                {
                                    // The page's data status is fetched once and cached in
                                    // m_nUpdatable. While the cached value is -1 the page is asked
                                    // again on each call. A failing script call or conversion is
                                    // ignored, so the value stays -1 and the next message retries.
                                    if (m_nUpdatable == -1)
                                    {
                                        m_nUpdatable = Convert.ToInt32(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getDataStatus"));
                                    }
                                }
                                catch
                                {
                                }

                                // isDataLoaded receives only the key from slot 0, and the page
                                // decides whether it already holds data for that instrument. The
                                // whole m_objArg array is passed to UpdateChartdata only when that
                                // answer is true and the cached status is 0. Any other status,
                                // including -1 after a failed query, leaves the chart unchanged.
                                bool l_bResult = Convert.ToBoolean(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("isDataLoaded",
                                            new object[] { m_objArg[0] }));
                                if (l_bResult &&
                                    (m_nUpdatable == 0))
                                {
                                    RetValue = Convert.ToInt32(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("UpdateChartdata",
                                            m_objArg));
                                }
                            }
                        }
                        #endregion Object Null Check
                    }
                }
                catch (System.Exception)
                {
                }
                // Reached after an update, after a filter or page check declined the message, or
                // after a swallowed exception; the result is 0 in every case.
                return 0;
            }
            // Reached when no switch branch produced a key, so nothing was formatted or sent.
            return 0;
        }
    }
}
