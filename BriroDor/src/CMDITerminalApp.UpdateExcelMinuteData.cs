/*
 * Turns one market-watch update into bar rows and tick snapshots for Excel RTD subscribers, and
 * pushes the changed values to them. UpdateExcelMinuteData rebuilds the instrument key with the
 * instrument type from GetMsgCode. It scales prices by a per-segment multiplier and decimal count,
 * then walks each subscription string listed for the incoming key in m_objDailyMinuteHashTable.
 * Interval subscriptions fold the update into a DataRow bar kept in
 * m_objExcelTickDataCollectionHash. Tick subscriptions compare the update with the previous
 * CMarketWatchDataInfo stored in that same table. The fields to send come from
 * m_objDailyMinuteColumnHashTable, and a message goes out only to the handles listed in
 * m_objExcelRequestCollection for that subscription.
 */
using System;
using System.Text;
using System.Data;
using System.Media;
using System.Net.Sockets;
using System.Configuration.Install;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works only through side effects: it changes the shared Hashtables and sends messages.
        /// f_strKeyInfo is used two ways. As given, it looks up subscriptions, open interest,
        /// column lists and request handles. Rebuilt into l_strMsgCode, it is the suffix of the
        /// keys under which bars and snapshots are stored.
        /// </summary>
        private void UpdateExcelMinuteData(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag)
        {
            // Any exception raised before the per-subscription try is swallowed here and ends the
            // call with nothing sent. Examples are a null update object or a decimal count that
            // Math.Round rejects.
            try
            {
                // Both CUIFunctions switches must be on; otherwise nothing is computed, stored or
                // sent.
                if (!CUIFunctions.UseTPExcelRTDUtil)
                    return;
                if (!CUIFunctions.ExportToExcelRTD)
                    return;
                // A zero header timestamp ends the call before any table is touched. Every bar
                // time and tick date below is m_objReference plus this value in seconds.
                if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp == 0)
                    return;
                int l_nContractType = f_objMarketWatchDataInfo.m_nContractType;
                int l_nMsgType = 0;
                string l_strMsgCode = "";

                // The message type is used only as an input to GetMsgCode.
                l_nMsgType = (int)f_objMarketWatchDataInfo.m_nMsgType;
                string l_strKeyInfo = f_strKeyInfo;
                // The key is split on '|'. Part 0 and part 1 are kept apart, and every later part
                // is re-joined with a leading '|'. For "S|E|C1|C2" this gives "S", "E" and
                // "|C1|C2". A key with a single part leaves the expiry empty, so the rebuilt key
                // then reads "S||n".
                string[] l_strArrSplit = l_strKeyInfo.Split('|');

                string l_strSegmentStockInfo = "";
                string l_strExpiryDateInfo = "";
                string l_strCommodityInfo = "";

                for (int i = 0; i < l_strArrSplit.Length; i++)
                {
                    if (i == 0)
                    {
                        l_strSegmentStockInfo = l_strArrSplit[i];
                    }
                    else if (i == 1)
                    {
                        l_strExpiryDateInfo = l_strArrSplit[i];
                    }
                    else
                    {
                        l_strCommodityInfo = l_strCommodityInfo + "|" + l_strArrSplit[i];
                    }
                }

                int l_nInstrumentType = 0;
                // GetMsgCode fills l_nInstrumentType through ref from the header segment, the
                // header instrument type and the message type. The value becomes the third key
                // part, and the volume skip tests below check it for types 2 and 3.
                GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nMsgType, ref l_nInstrumentType);
                // Continuing the example, an instrument type of 7 yields "S|E|7|C1|C2". This
                // l_strMsgCode, not f_strKeyInfo, is appended to each subscription string to key
                // m_objExcelTickDataCollectionHash.
                l_strMsgCode = l_strSegmentStockInfo + "|" + l_strExpiryDateInfo + "|" + Convert.ToString(l_nInstrumentType) + l_strCommodityInfo;
                string l_strKeyInfoTSV = l_strMsgCode;
                // The '#'-joined copy goes into message headers, where '|' already separates the
                // header from the field entries.
                l_strKeyInfoTSV = l_strKeyInfoTSV.Replace("|", "#");
                double l_diCurOpen = 0, l_diCurHigh = 0, l_diCurLow = 0, l_diCurClose = 0;
                // Without a segment override, raw rates are multiplied by 0.01 and rounded to
                // l_nPriceUpto = 2 decimals, so a raw rate of 12345 becomes 123.45.
                double l_diBidRate = 0, l_diCurPriceMultiplier = 0.01, l_diAskRate = 0;
                double l_diBidQty = 0, l_diAskQty = 0, l_diTickVolume = 0;
                string l_strOpenInterest = "";
                double l_diCTT_LTT = 0;
                double l_diCurLTP = 0, l_diCurClosingPrice = 0;
                int l_nPriceUpto = 2;
                // l_nInstrumentType1 is the header's instrument type and drives only the decimal
                // rule for segment 34. It is separate from l_nInstrumentType returned by
                // GetMsgCode.
                int l_nSegmentId = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
                int l_nInstrumentType1 = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;

                // Session start for minute bars, as six digits HHmmss. It stays 00:00:00 when
                // m_objHashTableChartStartTime has no entry for the segment.
                string l_strBackToDate = "000000";
                if (CUIFunctions.m_objHashTableChartStartTime.Contains(l_nSegmentId))
                {
                    l_strBackToDate = (string)CUIFunctions.m_objHashTableChartStartTime[l_nSegmentId];
                    // Remove(2, 1) drops the third character and "00" appends seconds, so a stored
                    // "09:15" becomes "091500". The stored text needs at least three characters.
                    // The result needs six for the Substring calls in the minute-bar branch, or
                    // that subscription fails.
                    l_strBackToDate = l_strBackToDate.Remove(2, 1) + "00";
                }
                double l_diTickOI = 0;

                // For the listed segments, and for segment 4 with header instrument type 4, rates
                // are scaled by the update's own m_nPriceMultiplier instead of 0.01.
                if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 4 && f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 4)
                    || (l_nSegmentId == 35 || l_nSegmentId == 34 || l_nSegmentId == 24 || l_nSegmentId == 8 || l_nSegmentId == 5 || l_nSegmentId == 8 || l_nSegmentId == 12 || l_nSegmentId == 17
                    || l_nSegmentId == 49 || l_nSegmentId == 50 || l_nSegmentId == 7
                    || l_nSegmentId == 48))
                {
                    l_diCurPriceMultiplier = f_objMarketWatchDataInfo.m_nPriceMultiplier;
                }
                if (l_nSegmentId == 49)
                {
                    // For segment 49 the decimal count follows the multiplier: 0.0001 gives Log10
                    // = -4, hence 4 decimals. A multiplier above 1 gives a negative count, which
                    // Math.Round rejects, so the outer catch ends the call. Segment 49 is absent
                    // from the next test, so this count is kept.
                    l_nPriceUpto = -(int)Math.Log10((double)f_objMarketWatchDataInfo.m_nPriceMultiplier);
                }
                // These segments round to 4 decimals whatever multiplier they use. Segment 34 does
                // so only when the header instrument type is 1.
                if ((f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == 4 && f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == 4)
                    || (l_nSegmentId == 35 || (l_nSegmentId == 34 && l_nInstrumentType1 == 1)
                    || (l_nSegmentId == 8
                    || l_nSegmentId == 5 || l_nSegmentId == 50 || l_nSegmentId == 7 || l_nSegmentId == 17
                    || l_nSegmentId == 12
                    || l_nSegmentId == 48)))
                {
                    l_nPriceUpto = 4;
                }
                // Bid and ask quantities and rates are read from level [0] of a per-segment
                // structure, together with l_diTickVolume. The bar code below treats
                // l_diTickVolume as a running total and subtracts the stored total to get per-bar
                // volume.
                switch (l_nSegmentId)
                {
                    // Segments 5 and 8 read m_objInfofeedCOMEXNYMEXBestBidAsk and also set
                    // l_diCurLTP from m_nAverageTradedPrice. l_diCurLTP is emitted only as nATP in
                    // tick messages.
                    case 5:
                    case 8:
                        l_diBidQty = f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume;
                        l_diAskQty = f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume;
                        l_diTickVolume = f_objMarketWatchDataInfo.m_nTradedVolume;
                        l_diBidRate = Math.Round(f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * l_diCurPriceMultiplier, l_nPriceUpto);
                        l_diCurLTP = Math.Round(f_objMarketWatchDataInfo.m_nAverageTradedPrice * l_diCurPriceMultiplier, l_nPriceUpto);
                        l_diAskRate = Math.Round(((double)f_objMarketWatchDataInfo.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate) * l_diCurPriceMultiplier, l_nPriceUpto);
                        break;
                    // Segment 10 scales by the update's m_nPriceMultiplier at a fixed 4 decimals,
                    // ignoring l_diCurPriceMultiplier and l_nPriceUpto. It sets no l_diCurLTP.
                    case 10:
                        l_diBidQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty;
                        l_diAskQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty;
                        l_diTickVolume = f_objMarketWatchDataInfo.m_nTradedVolume;
                        l_diBidRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                        l_diAskRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                        break;
                    // Segment 24 reads the _CCIL quantity fields and takes its running volume from
                    // m_nTotalTradeQuantity rather than m_nTradedVolume.
                    case 24:
                        l_diBidQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty_CCIL;
                        l_diAskQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty_CCIL;
                        l_diTickVolume = f_objMarketWatchDataInfo.m_nTotalTradeQuantity;
                        l_diBidRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * l_diCurPriceMultiplier, l_nPriceUpto);
                        l_diAskRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * l_diCurPriceMultiplier, l_nPriceUpto);
                        break;
                    default:
                        l_diBidQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty;
                        l_diAskQty = f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty;
                        l_diTickVolume = f_objMarketWatchDataInfo.m_nTradedVolume;
                        l_diBidRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * l_diCurPriceMultiplier, l_nPriceUpto);
                        l_diAskRate = Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * l_diCurPriceMultiplier, l_nPriceUpto);

                        // Among the segments that reach the default case, 2 and 7 also get
                        // l_diCurLTP from m_nAverageTradedPrice.
                        switch (l_nSegmentId)
                        {
                            case 2:
                            case 8:
                            case 5:
                            case 7:
                                l_diCurLTP = Math.Round(f_objMarketWatchDataInfo.m_nAverageTradedPrice * l_diCurPriceMultiplier, l_nPriceUpto);
                                break;
                        }
                        break;
                }
                // Turnover for segments 3 and 4 is running volume times m_nAverageTradedPrice /
                // 100, without l_diCurPriceMultiplier. For example, 200 × 12345 / 100 = 24690.
                // Every other segment gets 0, so its bars carry zero turnover and an ATP that is
                // clamped into the price range.
                switch (l_nSegmentId)
                {
                    case 4:
                        l_diCTT_LTT = Math.Round(l_diTickVolume * f_objMarketWatchDataInfo.m_nAverageTradedPrice / 100, l_nPriceUpto);
                        break;
                    case 3:
                        l_diCTT_LTT = Math.Round(l_diTickVolume * f_objMarketWatchDataInfo.m_nAverageTradedPrice / 100, l_nPriceUpto);
                        break;
                    default:
                        l_diCTT_LTT = 0;
                        break;

                }
                // l_diCurClosingPrice comes from m_nCloseRate and serves as the latest price: bar
                // close and the nLTP field. l_diCurClose comes from m_nPreviousCloseRate and is
                // what tick messages send as nClosingPrice. Segment 10 again uses its own
                // multiplier at 4 decimals.
                if (l_nSegmentId == 10)
                {
                    l_diCurClosingPrice = Math.Round(f_objMarketWatchDataInfo.m_nCloseRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                    l_diCurOpen = Math.Round(f_objMarketWatchDataInfo.m_nOpenRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                    l_diCurHigh = Math.Round(f_objMarketWatchDataInfo.m_nHighRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                    l_diCurLow = Math.Round(f_objMarketWatchDataInfo.m_nLowRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                    l_diCurClose = Math.Round(f_objMarketWatchDataInfo.m_nPreviousCloseRate * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                }
                else
                {
                    l_diCurClosingPrice = Math.Round(f_objMarketWatchDataInfo.m_nCloseRate * l_diCurPriceMultiplier, l_nPriceUpto);
                    l_diCurOpen = Math.Round(f_objMarketWatchDataInfo.m_nOpenRate * l_diCurPriceMultiplier, l_nPriceUpto);
                    l_diCurHigh = Math.Round(f_objMarketWatchDataInfo.m_nHighRate * l_diCurPriceMultiplier, l_nPriceUpto);
                    l_diCurLow = Math.Round(f_objMarketWatchDataInfo.m_nLowRate * l_diCurPriceMultiplier, l_nPriceUpto);
                    l_diCurClose = Math.Round(f_objMarketWatchDataInfo.m_nPreviousCloseRate * l_diCurPriceMultiplier, l_nPriceUpto);
                }
                // Update time is m_objReference plus the header timestamp in seconds. Tick
                // messages send it as dtDateTime and compare its date with the previous
                // snapshot's.
                DateTime l_objUpdateStmp = m_objReference.AddSeconds(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                // An entry in m_objTickDataOpenInterestHashTable, keyed by the raw f_strKeyInfo,
                // takes precedence over the update's own m_nOpenInterest. Either way open interest
                // is carried as text.
                if (m_objTickDataOpenInterestHashTable.ContainsKey(f_strKeyInfo))
                {
                    l_strOpenInterest = Convert.ToString(m_objTickDataOpenInterestHashTable[f_strKeyInfo]);
                }
                else
                {
                    l_strOpenInterest = Convert.ToString(f_objMarketWatchDataInfo.m_nOpenInterest);
                }
                int l_iInterval = 0;
                // With no subscription list for the key, nothing further happens. Each ArrayList
                // entry is one subscription string and is handled on its own, in list order.
                if (m_objDailyMinuteHashTable.ContainsKey(f_strKeyInfo))
                {
                    ArrayList l_objArrDailyMinute = (ArrayList)m_objDailyMinuteHashTable[f_strKeyInfo];
                    for (int l_iIndex = 0; l_iIndex < l_objArrDailyMinute.Count; l_iIndex++)
                    {
                        // This catch swallows any failure in one subscription, so later entries
                        // are still processed. Cells already written to a stored row before the
                        // failure stay written.
                        try
                        {
                        string l_strInfo = Convert.ToString(l_objArrDailyMinute[l_iIndex]);
                        // Subscription info is '|'-separated. Field [4] is the interval kind (0
                        // tick, 1 minute, 2 day/week/month). Field [6] is the bar length in
                        // minutes for kind 1, or 1001, 1002 or 1003 for daily, weekly or monthly
                        // under kind 2. Fewer than seven fields throws, and only this subscription
                        // is then skipped.
                        l_iInterval = Convert.ToInt32(l_strInfo.Split('|')[4]);
                        int l_nIntervalMint = Convert.ToInt32(l_strInfo.Split('|')[6]);
                        // Positive interval kinds build bars; kind 0 takes the tick path at the
                        // end, and negative kinds do nothing.
                        if (l_iInterval > 0)
                        {
                            // The subscription string in '#' form for the message header.
                            string l_strInfoTSV = l_strInfo.Replace("|", "#");
                            StringBuilder l_objExcelData = new StringBuilder();
                            DateTime l_objUpdateServerTimeStamp = m_objReference.AddSeconds(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                            // Formatting and parsing back with the current culture drops any
                            // fraction of a second, and DateTime.Parse accepts the leading space.
                            // Interval kind 2 with a length other than 1001 to 1003, and any kind
                            // above 2, keep this full timestamp text unaligned as the bar time.
                            string l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp.ToString(" dd MMM yyyy HH:mm:ss");
                            DateTime l_objUpdateServerTimeStamp1 = DateTime.Parse(l_strUpdateServerTimeStamp);
                            DateTime l_objUpdateServerTimeStamp2 = new DateTime();
                            if (l_iInterval == 1)
                            {
                                // Minute bars are anchored at the session start on the tick's own
                                // date, built from l_strBackToDate.
                                l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp1.ToString("dd MMM yyyy") + " " + l_strBackToDate.Substring(0, 2) + ":" + l_strBackToDate.Substring(2, 2) + ":" + l_strBackToDate.Substring(4, 2);
                                l_objUpdateServerTimeStamp2 = DateTime.Parse(l_strUpdateServerTimeStamp);
                                // A tick earlier than that session start belongs to the session
                                // that began the day before, so the anchor moves back one day.
                                // With a 09:15 start, a tick at 02:00 is measured from 09:15 of
                                // the previous date.
                                if (DateTime.Compare(l_objUpdateServerTimeStamp1, l_objUpdateServerTimeStamp2) < 0)
                                {
                                    l_objUpdateServerTimeStamp2 = l_objUpdateServerTimeStamp2.AddDays(-1);
                                }
                                TimeSpan l_objTimeSpan = l_objUpdateServerTimeStamp1.Subtract(l_objUpdateServerTimeStamp2);
                                long l_nTotalSecond = Convert.ToInt64(l_objTimeSpan.TotalSeconds);
                                // Integer division counts whole bars since the anchor, and the
                                // anchor moves forward by that many bars to the bar start. With
                                // start 09:15:00, a tick at 09:47:30 and 15-minute bars, 1950 s /
                                // 900 = 2, so the bar starts at 09:45:00. A bar length of 0 throws
                                // DivideByZeroException, which skips this subscription.
                                long l_nInternalCount = l_nTotalSecond / (l_nIntervalMint * 60);
                                l_objUpdateServerTimeStamp2 = l_objUpdateServerTimeStamp2.AddSeconds((double)(l_nInternalCount * l_nIntervalMint * 60));
                                l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy HH:mm:ss");
                            }
                            else if (l_iInterval == 2)
                            {
                                if (l_nIntervalMint == 1001)
                                {// daily
                                    // Daily bars take the date after subtracting
                                    // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET seconds from the
                                    // tick time, and start at midnight of that date.
                                    l_objUpdateServerTimeStamp1 = l_objUpdateServerTimeStamp1.AddSeconds(-1 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    l_objUpdateServerTimeStamp2 = l_objUpdateServerTimeStamp1.Date;
                                    l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy HH:mm:ss");
                                }
                                else if (l_nIntervalMint == 1002)
                                {//weekly
                                    // The weekly case applies the same offset shift before moving
                                    // back to Monday.
                                    l_objUpdateServerTimeStamp1 = l_objUpdateServerTimeStamp1.AddSeconds(-1 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    long l_nDayOfWeekInNum = ((long)l_objUpdateServerTimeStamp1.DayOfWeek + 6) % 7 + 1;
                                    // The week is counted back to Monday using DayOfWeek, where
                                    // Sunday counts as 7. For example, Wednesday (3) moves back 2 days.
                                    l_objUpdateServerTimeStamp2 = l_objUpdateServerTimeStamp1.AddDays(0 - l_nDayOfWeekInNum + 1);
                                    string l_strWeekStartDate = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy");
                                    // Formatting only the date and parsing it again sets the time
                                    // to 00:00:00 on that Monday.
                                    l_objUpdateServerTimeStamp2 = DateTime.Parse(l_strWeekStartDate);
                                    l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy HH:mm:ss");
                                }
                                else if (l_nIntervalMint == 1003)
                                {//monthly
                                    l_objUpdateServerTimeStamp1 = l_objUpdateServerTimeStamp1.AddSeconds(-1 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                                    long l_nDayOfMonthInNum = l_objUpdateServerTimeStamp1.Day;
                                    // Moving back Day - 1 days reaches the 1st of the month; on
                                    // the 17th it moves back 16 days. The format-and-parse step
                                    // that follows sets the time to midnight.
                                    l_objUpdateServerTimeStamp2 = l_objUpdateServerTimeStamp1.AddDays(0 - l_nDayOfMonthInNum + 1);
                                    string l_strMonthStartDate = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy");
                                    l_objUpdateServerTimeStamp2 = DateTime.Parse(l_strMonthStartDate);
                                    l_strUpdateServerTimeStamp = l_objUpdateServerTimeStamp2.ToString("dd MMM yyyy HH:mm:ss");
                                }
                            }
                            DataRow l_dataMinute;
                            // The key is the subscription string plus '|' plus l_strMsgCode and
                            // holds no bar time. Only the latest bar is kept per subscription, and
                            // a new bar overwrites the stored row in place. Tick snapshots share
                            // this Hashtable, but a tick subscription's field [4] converts to 0
                            // and a bar subscription's to a positive number, so their strings and
                            // keys differ.
                            if (m_objExcelTickDataCollectionHash.Contains(l_strInfo + "|" + l_strMsgCode))
                            {
                                l_dataMinute = (DataRow)m_objExcelTickDataCollectionHash[l_strInfo + "|" + l_strMsgCode];
                                // Columns created here are untyped DataColumn objects, which hold
                                // strings, so every value is read back through Convert.
                                string l_strOldDateTime = Convert.ToString(l_dataMinute["dtDateTime"]);
                                DateTime l_objOldDateTime = DateTime.Parse(l_strOldDateTime);
                                // The bar start computed above replaces the tick time, so the
                                // comparison below sets bar start against bar start.
                                l_objUpdateServerTimeStamp1 = DateTime.Parse(l_strUpdateServerTimeStamp);
                                double l_diOldTotalVolume = 0, l_diOldVolume = 0;
                                double l_diOldTotalTurnover = 0, l_diOldTurnover = 0;
                                double l_diOldHigh = 0, l_diOldLow = 0, l_diOldOpen = 0;
                                double l_diOldOpenInterest = 0, l_diOldClose = 0;
                                double l_diOldBidRate = 0, l_diOldAskRate = 0;
                                string l_strOldTotalTurnover = Convert.ToString(l_dataMinute["nTotalTurnover"]);
                                string l_strOldTurnover = Convert.ToString(l_dataMinute["nTurnover"]);
                                string l_strOldTotalVolume = Convert.ToString(l_dataMinute["TotalVolume"]);
                                string l_strOldVolume = Convert.ToString(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]);
                                string l_strOldHigh = Convert.ToString(l_dataMinute["nHighPrice"]);
                                string l_strOldLow = Convert.ToString(l_dataMinute["nLowPrice"]);
                                string l_strOldOpen = Convert.ToString(l_dataMinute["nOpeningPrice"]);
                                string l_strOldOpenInterest = Convert.ToString(l_dataMinute["nOpenInterest"]);
                                string l_strOldClose = Convert.ToString(l_dataMinute["nClosingPrice"]);
                                Convert.ToString(l_dataMinute["nBidRate"]);
                                Convert.ToString(l_dataMinute["nAskRate"]);
                                // Each old value falls back to 0 when its cell holds empty text.
                                if (l_strOldTotalVolume != "")
                                    l_diOldTotalVolume = Convert.ToDouble(l_strOldTotalVolume);
                                if (l_strOldVolume != "")
                                    l_diOldVolume = Convert.ToDouble(l_strOldVolume);
                                if (l_strOldTotalTurnover != "")
                                    l_diOldTotalTurnover = Convert.ToDouble(l_strOldTotalTurnover);
                                if (l_strOldTurnover != "")
                                    l_diOldTurnover = Convert.ToDouble(l_strOldTurnover);
                                if (l_strOldHigh != "")
                                    l_diOldHigh = Convert.ToDouble(l_strOldHigh);
                                if (l_strOldLow != "")
                                    l_diOldLow = Convert.ToDouble(l_strOldLow);
                                if (l_strOldOpen != "")
                                    l_diOldOpen = Convert.ToDouble(l_strOldOpen);
                                if (l_strOldOpenInterest != "")
                                    l_diOldOpenInterest = Convert.ToDouble(l_strOldOpenInterest);
                                if (l_strOldClose != "")
                                    l_diOldClose = Convert.ToDouble(l_strOldClose);

                                // Same bar, or a tick whose computed bar is earlier than the
                                // stored one: the tick is folded into the stored bar. The bar's
                                // volume grows by the rise in the running total. With old Volume
                                // 300, old TotalVolume 5000 and new total 5200, the result is 300
                                // + 5200 - 5000 = 500.
                                if (DateTime.Compare(l_objOldDateTime, l_objUpdateServerTimeStamp1) >= 0)
                                {
                                    // TotalVolume is written before the skip test, on the same
                                    // DataRow object the Hashtable holds. A skipped tick therefore
                                    // still moves the stored running total forward.
                                    l_dataMinute["TotalVolume"] = l_diTickVolume;
                                    double l_diVolume = l_diOldVolume + l_diTickVolume - l_diOldTotalVolume;
                                    // A non-positive volume change skips this subscription and
                                    // sends nothing. The exceptions are segments 3, 4, 12 and 17
                                    // and GetMsgCode instrument types 2 and 3; for those, a tick
                                    // with no new volume still updates prices.
                                    if (l_diVolume <= 0 && l_nSegmentId != 3 && l_nInstrumentType != 3 && l_nSegmentId != 4 && l_nInstrumentType != 2 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                        continue;
                                    l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = l_diVolume;
                                    // High and low only widen against the stored bar. Close, open
                                    // interest and, where the column exists, bid and ask take the
                                    // latest values; open is left as first set.
                                    if (l_diCurClosingPrice > l_diOldHigh)
                                        l_dataMinute["nHighPrice"] = l_diCurClosingPrice;
                                    if (l_diCurClosingPrice < l_diOldLow)
                                        l_dataMinute["nLowPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nClosingPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nOpenInterest"] = l_strOpenInterest;
                                    // For segments 3 and 4, turnover is folded in the same way as
                                    // volume. ATP is bar turnover over bar volume, rounded to 2
                                    // decimals, with a volume of 0 treated as 1; 24690 over 200
                                    // gives 123.45. The result is clamped into the row's high and
                                    // low, and set to 0 when both it and the bar volume are 0.
                                    if (l_nSegmentId == 4 || l_nSegmentId == 3)
                                    {
                                        l_dataMinute["nTotalTurnover"] = l_diCTT_LTT;
                                        double l_diTurnover = l_diOldTurnover + l_diCTT_LTT - l_diOldTotalTurnover;
                                        if (l_diTurnover <= 0 && l_nSegmentId != 3 && l_nInstrumentType != 3 && l_nSegmentId != 4 && l_nInstrumentType != 2 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                            continue;
                                        l_dataMinute["nTurnover"] = l_diTurnover;
                                        if (l_diVolume == 0)
                                            l_diVolume = 1;
                                        string l_strATP = Math.Round(l_diTurnover / l_diVolume, 2).ToString("0.00");
                                        if (Convert.ToDouble(l_strATP) == 0 && Convert.ToDouble(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) == 0)
                                        {
                                            l_dataMinute["nATP"] = 0;
                                        }
                                        else if (l_strATP.Trim().Equals(""))
                                        {
                                            l_dataMinute["nATP"] = System.DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strATP) > Convert.ToDouble(l_dataMinute["nHighPrice"]))
                                        {
                                            l_dataMinute["nATP"] = Convert.ToDouble(l_dataMinute["nHighPrice"]);
                                        }
                                        else if (Convert.ToDouble(l_strATP) < Convert.ToDouble(l_dataMinute["nLowPrice"]))
                                        {
                                            l_dataMinute["nATP"] = Convert.ToDouble(l_dataMinute["nLowPrice"]);
                                        }
                                        else
                                        {
                                            l_dataMinute["nATP"] = l_strATP;
                                        }
                                    }
                                    // Bid and ask are written only when the row's table has an
                                    // nBidRate column; nAskRate is written alongside it.
                                    if (l_dataMinute.Table.Columns.Contains("nBidRate"))
                                    {
                                        l_dataMinute["nBidRate"] = l_diBidRate;
                                        l_dataMinute["nAskRate"] = l_diAskRate;
                                    }
                                    // "2@" heads the message in this same-bar branch, while the
                                    // roll-over and new-row branches use "1@". The header
                                    // continues MINUTE_DATA#subscription#key# followed by '|'.
                                    l_objExcelData.Append("2@");
                                    l_objExcelData.Append("MINUTE_DATA#" + l_strInfoTSV + "#" + l_strKeyInfoTSV + "#" + '|');
                                }
                                else if (l_iInterval == 1)
                                {
                                    // A new minute bar begins. Its volume is the rise in the
                                    // running total since the stored bar. If the total fell below
                                    // the stored TotalVolume, as after a reset, the whole total
                                    // becomes the bar's volume.
                                    double l_diVolume = l_diTickVolume;
                                    if (l_diTickVolume >= l_diOldTotalVolume)
                                        l_diVolume = l_diTickVolume - l_diOldTotalVolume;
                                    // The same exemptions apply as in the same-bar branch.
                                    if (l_diVolume <= 0 && l_nSegmentId != 3 && l_nInstrumentType != 3 && l_nSegmentId != 4 && l_nInstrumentType != 2 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                        continue;
                                    // The stored row is reused for the new bar: time, both
                                    // volumes, prices, open interest and turnover are all replaced
                                    // on the object kept in the Hashtable.
                                    l_dataMinute["dtDateTime"] = l_strUpdateServerTimeStamp;
                                    l_dataMinute["TotalVolume"] = l_diTickVolume.ToString();
                                    l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = l_diVolume.ToString();
                                    if (l_nSegmentId == 4 || l_nSegmentId == 3)
                                    {
                                        // Turnover follows the volume rule: the rise since the
                                        // stored total, or the whole running turnover if it fell.
                                        double l_diTurnover = l_diCTT_LTT;
                                        if (l_diCTT_LTT >= l_diOldTotalTurnover)
                                            l_diTurnover = l_diCTT_LTT - l_diOldTotalTurnover;
                                        if (l_diTurnover <= 0 && l_nSegmentId != 3 && l_nInstrumentType != 3 && l_nSegmentId != 4 && l_nInstrumentType != 2)
                                            continue;
                                        l_dataMinute["nTotalTurnover"] = l_diCTT_LTT.ToString();
                                        l_dataMinute["nTurnover"] = l_diTurnover.ToString();
                                        if (l_diVolume == 0)
                                            l_diVolume = 1;
                                        // ATP is clamped to the update's session high and low
                                        // (l_diCurHigh, l_diCurLow), not to the row's, whose
                                        // prices are reset to the latest price just below.
                                        string l_strATP = Math.Round(l_diTurnover / l_diVolume, 2).ToString("0.00");
                                        if (Convert.ToDouble(l_strATP) == 0 && Convert.ToDouble(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) == 0)
                                        {
                                            l_dataMinute["nATP"] = 0;
                                        }
                                        else if (l_strATP.Trim().Equals(""))
                                        {
                                            l_dataMinute["nATP"] = System.DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strATP) > l_diCurHigh)
                                        {
                                            l_dataMinute["nATP"] = l_diCurHigh;
                                        }
                                        else if (Convert.ToDouble(l_strATP) < l_diCurLow)
                                        {
                                            l_dataMinute["nATP"] = l_diCurLow;
                                        }
                                        else
                                        {
                                            l_dataMinute["nATP"] = l_strATP;
                                        }
                                    }
                                    // Open, high, low and close of the new bar all start at the
                                    // latest price.
                                    l_dataMinute["nOpeningPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nHighPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nLowPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nClosingPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nOpenInterest"] = l_strOpenInterest;
                                    if (l_dataMinute.Table.Columns.Contains("nBidRate"))
                                    {
                                        l_dataMinute["nBidRate"] = l_diBidRate;
                                        l_dataMinute["nAskRate"] = l_diAskRate;
                                    }
                                    l_objExcelData.Append("1@");
                                    l_objExcelData.Append("MINUTE_DATA#" + l_strInfoTSV + "#" + l_strKeyInfoTSV + "#" + '|');
                                }
                                else if (l_diOldTotalVolume > l_diTickVolume)
                                {
                                    // Reached for a later period of interval kind 2 or above when
                                    // the running volume is below the stored TotalVolume. The new
                                    // bar's volume is the whole running total. A zero or negative
                                    // total skips unless the segment is 12 or 17.
                                    if (l_diTickVolume <= 0 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                        continue;
                                    l_dataMinute["dtDateTime"] = l_strUpdateServerTimeStamp;
                                    l_dataMinute["TotalVolume"] = l_diTickVolume.ToString();
                                    l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = l_diTickVolume.ToString();
                                    if (l_nSegmentId == 4 || l_nSegmentId == 3)
                                    {
                                        l_dataMinute["nTotalTurnover"] = l_diCTT_LTT.ToString();
                                        l_dataMinute["nTurnover"] = l_diCTT_LTT.ToString();
                                        // ATP here divides the whole running turnover by the whole
                                        // running volume, with 0 treated as 1, and clamps to the
                                        // update's session high and low.
                                        if (l_diTickVolume == 0)
                                            l_diTickVolume = 1;
                                        string l_strATP = Math.Round(l_diCTT_LTT / l_diTickVolume, 2).ToString("0.00");
                                        if (Convert.ToDouble(l_strATP) == 0 && Convert.ToDouble(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) == 0)
                                        {
                                            l_dataMinute["nATP"] = 0;
                                        }
                                        else if (l_strATP.Trim().Equals(""))
                                        {
                                            l_dataMinute["nATP"] = System.DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strATP) > l_diCurHigh)
                                        {
                                            l_dataMinute["nATP"] = l_diCurHigh;
                                        }
                                        else if (Convert.ToDouble(l_strATP) < l_diCurLow)
                                        {
                                            l_dataMinute["nATP"] = l_diCurLow;
                                        }
                                        else
                                        {
                                            l_dataMinute["nATP"] = l_strATP;
                                        }
                                    }
                                    // As with a new minute bar, every price cell restarts at the
                                    // latest price.
                                    l_dataMinute["nOpeningPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nHighPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nLowPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nClosingPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nOpenInterest"] = l_strOpenInterest;
                                    if (l_dataMinute.Table.Columns.Contains("nBidRate"))
                                    {
                                        l_dataMinute["nBidRate"] = l_diBidRate;
                                        l_dataMinute["nAskRate"] = l_diAskRate;
                                    }
                                    l_objExcelData.Append("1@");
                                    l_objExcelData.Append("MINUTE_DATA#" + l_strInfoTSV + "#" + l_strKeyInfoTSV + "#" + '|');
                                }
                                else
                                {
                                    // Remaining case: a later period of interval kind 2 or above,
                                    // with the running volume at or above the stored total. The
                                    // bar's volume is the rise, for example 5200 - 5000 = 200.
                                    // TotalVolume is written before the skip test, as in the
                                    // same-bar branch.
                                    l_dataMinute["TotalVolume"] = l_diTickVolume.ToString();
                                    double l_diVolume = l_diTickVolume - l_diOldTotalVolume;
                                    // Only segments 12 and 17 may go on with no rise in volume;
                                    // their bar then stores a zero or negative volume.
                                    if (l_diVolume <= 0 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                        continue;
                                    // Time and the opening, high and low prices are replaced
                                    // before the turnover test below, so they stay written even if
                                    // that test skips.
                                    l_dataMinute["dtDateTime"] = l_strUpdateServerTimeStamp;
                                    l_dataMinute["nOpeningPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nHighPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nLowPrice"] = l_diCurClosingPrice;
                                    l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = l_diVolume.ToString();
                                    if (l_nSegmentId == 4 || l_nSegmentId == 3)
                                    {
                                        l_dataMinute["nTotalTurnover"] = l_diCTT_LTT.ToString();
                                        double l_diTurnover = l_diCTT_LTT - l_diOldTotalTurnover;
                                        // Unlike the other branches, a non-positive turnover
                                        // change here skips for every segment.
                                        if (l_diTurnover <= 0)
                                            continue;
                                        l_dataMinute["nTurnover"] = l_diTurnover.ToString();
                                        if (l_diTickVolume == 0)
                                            l_diTickVolume = 1;
                                        // Inside this block the segment is 3 or 4, so the volume
                                        // test above has already ensured that l_diVolume is
                                        // positive before it is used as the divisor.
                                        string l_strATP = Math.Round(l_diTurnover / l_diVolume, 2).ToString("0.00");
                                        if (Convert.ToDouble(l_strATP) == 0 && Convert.ToDouble(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) == 0)
                                        {
                                            l_dataMinute["nATP"] = 0;
                                        }
                                        else if (l_strATP.Trim().Equals(""))
                                        {
                                            l_dataMinute["nATP"] = System.DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strATP) > l_diCurHigh)
                                        {
                                            l_dataMinute["nATP"] = l_diCurHigh;
                                        }
                                        else if (Convert.ToDouble(l_strATP) < l_diCurLow)
                                        {
                                            l_dataMinute["nATP"] = l_diCurLow;
                                        }
                                        else
                                        {
                                            l_dataMinute["nATP"] = l_strATP;
                                        }
                                    }
                                    if (l_diCurClosingPrice > l_diOldHigh)
                                        l_dataMinute["nHighPrice"] = l_diCurClosingPrice;
                                    if (l_diCurClosingPrice < l_diOldLow)
                                        l_dataMinute["nLowPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nClosingPrice"] = l_diCurClosingPrice;
                                    l_dataMinute["nOpenInterest"] = l_strOpenInterest;
                                    if (l_dataMinute.Table.Columns.Contains("nBidRate"))
                                    {
                                        l_dataMinute["nBidRate"] = l_diBidRate;
                                        l_dataMinute["nAskRate"] = l_diAskRate;
                                    }
                                    l_objExcelData.Append("1@");
                                    l_objExcelData.Append("MINUTE_DATA#" + l_strInfoTSV + "#" + l_strKeyInfoTSV + "#" + '|');
                                }
                                // Writing back stores the same DataRow reference that was changed
                                // above.
                                m_objExcelTickDataCollectionHash[l_strInfo + "|" + l_strMsgCode] = l_dataMinute;
                                // When the bar time and each listed field equal the l_diOld values
                                // captured before the update, the subscription is skipped and
                                // nothing is sent. Changes already made to the row stay in place
                                // either way.
                                if (Convert.ToString(l_dataMinute["dtDateTime"]) == l_strOldDateTime
                                    && Convert.ToDouble(l_dataMinute["nOpeningPrice"]) == l_diOldOpen
                                    && Convert.ToDouble(l_dataMinute["nHighPrice"]) == l_diOldHigh
                                    && Convert.ToDouble(l_dataMinute["nLowPrice"]) == l_diOldLow
                                    && Convert.ToDouble(l_dataMinute["nClosingPrice"]) == l_diOldClose
                                    && Convert.ToDouble(l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) == l_diOldVolume
                                    && Convert.ToDouble(l_dataMinute["nOpenInterest"]) == l_diOldOpenInterest
                                    && Convert.ToDouble(l_dataMinute["nBidRate"]) == l_diOldBidRate
                                    && Convert.ToDouble(l_dataMinute["nAskRate"]) == l_diOldAskRate)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // First tick for this subscription: a bar row is created only if
                                // the running volume is positive, unless the segment is 12 or 17.
                                if (l_diTickVolume <= 0 && l_nSegmentId != 17 && l_nSegmentId != 12)
                                    continue;
                                // Each new bar gets its own DataTable with these 13 string
                                // columns. NewRow only creates the row, and this method keeps it
                                // in m_objExcelTickDataCollectionHash.
                                DataTable l_dtMinuteData = new DataTable();
                                l_dtMinuteData.Columns.AddRange(new DataColumn[] {
                                    new DataColumn("dtDateTime"),
                                    new DataColumn("nOpeningPrice"),
                                    new DataColumn("nHighPrice"),
                                    new DataColumn("nLowPrice"),
                                    new DataColumn("nClosingPrice"),
                                    new DataColumn("nBidRate"),
                                    new DataColumn("nAskRate"),
                                    new DataColumn(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE),
                                    new DataColumn("TotalVolume"),
                                    new DataColumn("nTurnover"),
                                    new DataColumn("nTotalTurnover"),
                                    new DataColumn("nOpenInterest"),
                                    new DataColumn("nATP")});
                                l_dataMinute = l_dtMinuteData.NewRow();
                                // The first bar takes the whole running volume and turnover as its
                                // own.
                                l_dataMinute["dtDateTime"] = l_strUpdateServerTimeStamp;
                                l_dataMinute["TotalVolume"] = Convert.ToString(l_diTickVolume);
                                l_dataMinute[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = Convert.ToString(l_diTickVolume);
                                l_dataMinute["nTurnover"] = Convert.ToString(l_diCTT_LTT);
                                l_dataMinute["nTotalTurnover"] = Convert.ToString(l_diCTT_LTT);
                                // This division has no zero guard. For segments 12 or 17 with zero
                                // volume it yields NaN or an infinity: infinity is clamped to the
                                // session high or low, and NaN is stored as its text. Where
                                // turnover is 0, ATP 0 is raised to l_diCurLow when that is
                                // positive.
                                string l_strATP = Convert.ToString(Math.Round(l_diCTT_LTT / l_diTickVolume, 2));
                                if (l_strATP.Trim().Equals(""))
                                {
                                    l_dataMinute["nATP"] = System.DBNull.Value;
                                }
                                else if (Convert.ToDouble(l_strATP) > l_diCurHigh)
                                {
                                    l_dataMinute["nATP"] = l_diCurHigh;
                                }
                                else if (Convert.ToDouble(l_strATP) < l_diCurLow)
                                {
                                    l_dataMinute["nATP"] = l_diCurLow;
                                }
                                else
                                {
                                    l_dataMinute["nATP"] = l_strATP;
                                }
                                // Open, high, low and close in new rows are stored as text at the
                                // precision given by l_nPriceUpto.
                                l_dataMinute["nOpeningPrice"] = Convert.ToString(l_diCurClosingPrice);
                                l_dataMinute["nHighPrice"] = Convert.ToString(l_diCurClosingPrice);
                                l_dataMinute["nLowPrice"] = Convert.ToString(l_diCurClosingPrice);
                                l_dataMinute["nClosingPrice"] = Convert.ToString(l_diCurClosingPrice);
                                l_dataMinute["nOpenInterest"] = l_strOpenInterest;
                                if (l_dataMinute.Table.Columns.Contains("nBidRate"))
                                {
                                    l_dataMinute["nBidRate"] = l_diBidRate;
                                    l_dataMinute["nAskRate"] = l_diAskRate;
                                }
                                // The key was found absent above, so Add meets no duplicate here.
                                m_objExcelTickDataCollectionHash.Add(l_strInfo + "|" + l_strMsgCode, l_dataMinute);
                                // A newly created bar is sent with the "1@" header.
                                l_objExcelData.Append("1@");
                                l_objExcelData.Append("MINUTE_DATA#" + l_strInfoTSV + "#" + l_strKeyInfoTSV + "#" + '|');
                            }
                            // The requested fields are the first '|'-part of the column entry,
                            // separated by '^'. Each name must be a column of the row. An unknown
                            // name throws, and only this subscription is then skipped.
                            if (m_objDailyMinuteColumnHashTable.ContainsKey("MINUTE_DATA|" + l_strInfo + "|" + f_strKeyInfo))
                            {
                                // Only the part before the first '|' of the stored column entry
                                // lists field names.
                                string l_strDailyMinuteInfo = Convert.ToString(m_objDailyMinuteColumnHashTable["MINUTE_DATA|" + l_strInfo + "|" + f_strKeyInfo]);
                                string[] l_strArrFirstSplit = l_strDailyMinuteInfo.Split('|');
                                string l_strRequiredFieldInfo = l_strArrFirstSplit[0];
                                string[] l_strArrReqFieldSplit = l_strRequiredFieldInfo.Split('^');
                                foreach (string l_strReqFields in l_strArrReqFieldSplit)
                                {
                                    // Each requested field becomes S#name=value|, with the value
                                    // read from the row as text.
                                    l_objExcelData.Append("S#" + l_strReqFields + "=" + Convert.ToString(l_dataMinute[l_strReqFields]) + '|');
                                }
                            }
                            // Only handles registered in m_objExcelRequestCollection under
                            // MINUTE_DATA, the subscription and the raw key receive the message.
                            // Without them the row is still updated, but nothing is sent.
                            if (m_objExcelRequestCollection.ContainsKey("MINUTE_DATA" + "|" + l_strInfo + "|" + f_strKeyInfo))
                            {
                                List<IntPtr> l_objIPList = (List<IntPtr>)m_objExcelRequestCollection["MINUTE_DATA" + "|" + l_strInfo + "|" + f_strKeyInfo];
                                // The last character, a '|', is removed before sending. A message
                                // might read
                                // 1@MINUTE_DATA#subscription#key#|S#nClosingPrice=123.45, or end
                                // in "#" when no fields were listed.
                                l_objExcelData.Replace("|", "", l_objExcelData.Length - 1, 1);
                                // The text and the handle list are passed to Send on the
                                // "MyDataStream" channel of m_objMasterPumpForExcel.
                                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_objExcelData), l_objIPList);
                            }
                        }
                        else if (l_iInterval == 0)
                        {
                            // Tick subscription: the previous CMarketWatchDataInfo stored for this
                            // subscription and l_strMsgCode is fetched. On the first tick a
                            // freshly constructed object is compared instead.
                            CMarketWatchDataInfo l_objMarketWatchDataInfoOld = new CMarketWatchDataInfo();
                            if (m_objExcelTickDataCollectionHash.Contains(l_strInfo + "|" + l_strMsgCode))
                            {
                                l_objMarketWatchDataInfoOld = (CMarketWatchDataInfo)m_objExcelTickDataCollectionHash[l_strInfo + "|" + l_strMsgCode];
                            }
                            // The current update then replaces the stored one, so the next tick is
                            // compared against this update.
                            if (m_objExcelTickDataCollectionHash.Contains(l_strInfo + "|" + l_strMsgCode))
                            {
                                m_objExcelTickDataCollectionHash[l_strInfo + "|" + l_strMsgCode] = f_objMarketWatchDataInfo;
                            }
                            else
                            {
                                m_objExcelTickDataCollectionHash.Add(l_strInfo + "|" + l_strMsgCode, f_objMarketWatchDataInfo);
                            }
                            double l_diOldHigh = 0;
                            double l_diOldLow = 0, l_diOldOpen = 0;
                            double l_diOldClose = 0, l_diOldCloseActual = 0;
                            double l_diOldBidRate = 0;
                            double l_diOldAskRate = 0, l_diOldBidQty = 0, l_dblOldAskQty = 0;
                            double l_diTickVolumeOld = 0;

                            // Old bid, ask, quantities and running volume are read with the same
                            // per-segment layout, multiplier and decimal count as the current
                            // update.
                            switch (l_nSegmentId)
                            {
                                case 5:
                                case 8:
                                    l_diOldBidQty = l_objMarketWatchDataInfoOld.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidVolume;
                                    l_dblOldAskQty = l_objMarketWatchDataInfoOld.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskVolume;
                                    l_diTickVolumeOld = l_objMarketWatchDataInfoOld.m_nTradedVolume;
                                    l_diOldBidRate = Math.Round(l_objMarketWatchDataInfoOld.m_objInfofeedCOMEXNYMEXBestBidAsk[0].BidRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                    l_diOldAskRate = Math.Round(((double)l_objMarketWatchDataInfoOld.m_objInfofeedCOMEXNYMEXBestBidAsk[0].AskRate) * l_diCurPriceMultiplier, l_nPriceUpto);
                                    break;
                                case 24:
                                    l_diOldBidQty = l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nBuyQty_CCIL;
                                    l_dblOldAskQty = l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nSellQty_CCIL;
                                    l_diTickVolumeOld = l_objMarketWatchDataInfoOld.m_nTotalTradeQuantity;
                                    l_diOldBidRate = Math.Round(l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nBuyRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                    l_diOldAskRate = Math.Round(l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nSellRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                    break;
                                default:
                                    l_diOldBidQty = l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nBuyQty;
                                    l_dblOldAskQty = l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nSellQty;
                                    l_diTickVolumeOld = l_objMarketWatchDataInfoOld.m_nTradedVolume;
                                    l_diOldBidRate = Math.Round(l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nBuyRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                    l_diOldAskRate = Math.Round(l_objMarketWatchDataInfoOld.m_objBestBuySell[0].m_nSellRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                    break;
                            }
                            // For segment 10 the old prices use the old snapshot's
                            // m_nAdditionalPriceMultiplier at 4 decimals. Other segments use
                            // l_diCurPriceMultiplier and l_nPriceUpto, as for the current prices.
                            if (l_nSegmentId == 10)
                            {
                                l_diOldClose = Math.Round(l_objMarketWatchDataInfoOld.m_nCloseRate * l_objMarketWatchDataInfoOld.m_nAdditionalPriceMultiplier, 4);
                                l_diOldOpen = Math.Round(l_objMarketWatchDataInfoOld.m_nOpenRate * l_objMarketWatchDataInfoOld.m_nAdditionalPriceMultiplier, 4);
                                l_diOldHigh = Math.Round(l_objMarketWatchDataInfoOld.m_nHighRate * l_objMarketWatchDataInfoOld.m_nAdditionalPriceMultiplier, 4);
                                l_diOldLow = Math.Round(l_objMarketWatchDataInfoOld.m_nLowRate * l_objMarketWatchDataInfoOld.m_nAdditionalPriceMultiplier, 4);
                                l_diOldCloseActual = Math.Round(l_objMarketWatchDataInfoOld.m_nPreviousCloseRate * l_objMarketWatchDataInfoOld.m_nAdditionalPriceMultiplier, 4);
                            }
                            else
                            {
                                l_diOldClose = Math.Round(l_objMarketWatchDataInfoOld.m_nCloseRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                l_diOldOpen = Math.Round(l_objMarketWatchDataInfoOld.m_nOpenRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                l_diOldHigh = Math.Round(l_objMarketWatchDataInfoOld.m_nHighRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                l_diOldLow = Math.Round(l_objMarketWatchDataInfoOld.m_nLowRate * l_diCurPriceMultiplier, l_nPriceUpto);
                                l_diOldCloseActual = Math.Round(l_objMarketWatchDataInfoOld.m_nPreviousCloseRate * l_diCurPriceMultiplier, l_nPriceUpto);
                            }

                            // A message is built only if at least one of these ten values differs
                            // from the previous snapshot; an update that repeats all ten sends
                            // nothing.
                            if (l_diCurClosingPrice != l_diOldClose || l_diCurOpen != l_diOldOpen || l_diCurHigh != l_diOldHigh || l_diCurLow != l_diOldLow || l_diCurClose != l_diOldCloseActual || l_diBidRate != l_diOldBidRate || l_diAskRate != l_diOldAskRate || l_diBidQty != l_diOldBidQty || l_diAskQty != l_dblOldAskQty || l_diTickVolume != l_diTickVolumeOld)
                            {
                                DateTime l_objUpdateDate = l_objUpdateStmp.Date;
                                // Time of the previous snapshot, counted from m_objReference like
                                // the current one.
                                DateTime l_objUpdateServerTimeStamp = m_objReference.AddSeconds(l_objMarketWatchDataInfoOld.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);
                                l_diTickOI = 0;
                                // Volume since the previous tick is reported only when both
                                // updates fall on the same calendar date. Across a date change, or
                                // if the running total fell, it is 0. For example, 5200 after 5000
                                // on the same date gives 200.
                                if (DateTime.Compare(l_objUpdateDate, l_objUpdateServerTimeStamp.Date) == 0)
                                {
                                    // This subtracts the old snapshot's volume, read from the same
                                    // field as l_diTickVolume for this segment.
                                    l_diTickOI = l_diTickVolume - l_diTickVolumeOld;
                                    if (l_diTickOI < 0)
                                        l_diTickOI = 0;
                                }
                                // The header names the subscription in '#' form and the rebuilt
                                // instrument key, and always uses "1@".
                                string l_strKeyInfoTSV1 = l_strInfo.Replace("|", "#");
                                StringBuilder l_objExcelData = new StringBuilder();
                                l_objExcelData.Append("1@");
                                l_objExcelData.Append("MINUTE_DATA#" + l_strKeyInfoTSV1 + "#" + l_strKeyInfoTSV + "#" + '|');
                                // With a column list, each named field is appended in list order.
                                // Names that match no case add nothing, unlike the bar path, where
                                // they throw.
                                if (m_objDailyMinuteColumnHashTable.ContainsKey("MINUTE_DATA|" + l_strInfo + "|" + f_strKeyInfo))
                                {
                                    string l_strDailyMinuteInfo = Convert.ToString(m_objDailyMinuteColumnHashTable["MINUTE_DATA|" + l_strInfo + "|" + f_strKeyInfo]);
                                    string[] l_strArrFirstSplit = l_strDailyMinuteInfo.Split('|');
                                    string l_strRequiredFieldInfo = l_strArrFirstSplit[0];
                                    string[] l_strArrReqFieldSplit = l_strRequiredFieldInfo.Split('^');
                                    foreach (string l_strReqFields in l_strArrReqFieldSplit)
                                    {
                                        switch (l_strReqFields)
                                        {
                                            case "dtDateTime":
                                                l_objExcelData.Append("S#" + "dtDateTime" + "=" + l_objUpdateStmp.ToString("dd MMM yyyy HH:mm:ss") + '|');
                                                break;
                                            case "nBestBuyQty":
                                                l_objExcelData.Append("S#" + "nBestBuyQty" + "=" + l_diBidQty + '|');
                                                break;
                                            case "nBestBuyPrice":
                                                l_objExcelData.Append("S#" + "nBestBuyPrice" + "=" + l_diBidRate + '|');
                                                break;
                                            case "nLTP":
                                                // nLTP carries the latest price taken from
                                                // m_nCloseRate.
                                                l_objExcelData.Append("S#" + "nLTP" + "=" + l_diCurClosingPrice + '|');
                                                break;
                                            case "nBestSellPrice":
                                                l_objExcelData.Append("S#" + "nBestSellPrice" + "=" + l_diAskRate + '|');
                                                break;
                                            case "nBestSellQty":
                                                l_objExcelData.Append("S#" + "nBestSellQty" + "=" + l_diAskQty + '|');
                                                break;
                                            case "nOpeningPrice":
                                                l_objExcelData.Append("S#" + "nOpeningPrice" + "=" + Convert.ToString(l_diCurOpen) + '|');
                                                break;
                                            case "nHighPrice":
                                                l_objExcelData.Append("S#" + "nHighPrice" + "=" + Convert.ToString(l_diCurHigh) + '|');
                                                break;
                                            case "nLowPrice":
                                                l_objExcelData.Append("S#" + "nLowPrice" + "=" + Convert.ToString(l_diCurLow) + '|');
                                                break;
                                            case "nClosingPrice":
                                                // nClosingPrice carries l_diCurClose, which comes
                                                // from m_nPreviousCloseRate.
                                                l_objExcelData.Append("S#" + "nClosingPrice" + "=" + Convert.ToString(l_diCurClose) + '|');
                                                break;
                                            // TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE
                                            // must be a compile-time constant to serve as a case
                                            // label. It sends the running volume under the label
                                            // Volume.
                                            case TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE:
                                                l_objExcelData.Append("S#" + "Volume" + "=" + Convert.ToString(l_diTickVolume) + '|');
                                                break;
                                            case "TickVolume":
                                                // TickVolume is also sent under the label Volume,
                                                // but carries the same-date change l_diTickOI.
                                                l_objExcelData.Append("S#" + "Volume" + "=" + Convert.ToString(l_diTickOI) + '|');
                                                break;
                                            case "nOpenInterest":
                                                l_objExcelData.Append("S#" + "nOpenInterest" + "=" + l_strOpenInterest + '|');
                                                break;
                                            case "nATP":
                                                // nATP is produced only for segments 2, 5, 7 and 8,
                                                // the ones where l_diCurLTP was set from
                                                // m_nAverageTradedPrice. For other segments the name
                                                // adds nothing.
                                                if (l_nSegmentId == 2 || l_nSegmentId == 8
                                                     || l_nSegmentId == 5 || l_nSegmentId == 7)
                                                {
                                                    l_objExcelData.Append("S#" + "nATP" + "=" + l_diCurLTP + '|');
                                                }
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // With no column list, a fixed set of twelve fields is sent in
                                    // this order, with no TickVolume or nATP. Volume is the
                                    // running total, and numbers are turned to text with the
                                    // current culture.
                                    l_objExcelData.Append("S#" + "dtDateTime" + "=" + l_objUpdateStmp.ToString("dd MMM yyyy HH:mm:ss") + '|');
                                    l_objExcelData.Append("S#" + "nBestBuyQty" + "=" + l_diBidQty + '|');
                                    l_objExcelData.Append("S#" + "nBestBuyPrice" + "=" + l_diBidRate + '|');
                                    l_objExcelData.Append("S#" + "nLTP" + "=" + l_diCurClosingPrice + '|');
                                    l_objExcelData.Append("S#" + "nBestSellPrice" + "=" + l_diAskRate + '|');
                                    l_objExcelData.Append("S#" + "nBestSellQty" + "=" + l_diAskQty + '|');
                                    l_objExcelData.Append("S#" + "Volume" + "=" + Convert.ToString(l_diTickVolume) + '|');
                                    l_objExcelData.Append("S#" + "nOpenInterest" + "=" + l_strOpenInterest + '|');
                                    l_objExcelData.Append("S#" + "nOpeningPrice" + "=" + Convert.ToString(l_diCurOpen) + '|');
                                    l_objExcelData.Append("S#" + "nHighPrice" + "=" + Convert.ToString(l_diCurHigh) + '|');
                                    l_objExcelData.Append("S#" + "nLowPrice" + "=" + Convert.ToString(l_diCurLow) + '|');
                                    l_objExcelData.Append("S#" + "nClosingPrice" + "=" + Convert.ToString(l_diCurClose) + '|');
                                }


                                // As in the bar path, only registered handles receive the message,
                                // once the trailing '|' has been removed.
                                if (m_objExcelRequestCollection.ContainsKey("MINUTE_DATA" + "|" + l_strInfo + "|" + f_strKeyInfo))
                                {
                                    List<IntPtr> l_objIPList = (List<IntPtr>)m_objExcelRequestCollection["MINUTE_DATA" + "|" + l_strInfo + "|" + f_strKeyInfo];
                                    l_objExcelData.Replace("|", "", l_objExcelData.Length - 1, 1);
                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_objExcelData), l_objIPList);
                                }
                            }
                        }
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
