/*
 * Turns one feed tick into a row of the first table of m_objDataSet, which backs m_dgvGridView.
 * Raw integer prices are scaled and rounded by segment, then either folded into time-bucketed bars
 * or added as one new quote row. When m_nFormType is 1, the tick time is snapped to the start of
 * its minute, day, week or month bucket. Row 0, which is always the newest row because every
 * insert goes to index 0 and trimming removes the last row, is then updated in place or gets a new
 * row placed above it; bar volume comes from the growth in the feed's cumulative traded volume
 * over the total stored on row 0. Any other form type adds one quote row per changed tick and
 * measures tick volume against the previous tick kept in m_objPrevCommonFeedDataInfo. Segment and
 * instrument numbers pick the multiplier, rounding and display format throughout, rows are capped
 * at DEFAULT_NO_OF_RECORDS, and the method's catch logs any failure and drops the tick.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;


using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;

using TickerPlant_CCIL;
using ZedGraph; 
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;

using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;





namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "process tick data"


        /// <summary>
        /// This function is used to convert the tick data object to the scriptwatch datastructure
        /// </summary>
        /// <param name="f_objCommonFeedDataInfo"></param>
        private void ProcessTickWatchData(CCommonFeedDataInfo f_objCommonFeedDataInfo)
        {
            // Everything runs inside one try block. A blank cell that fails to parse, a missing
            // row 0 or an out-of-range index all end in the catch at the bottom, which logs the
            // error. That tick is then lost, and any table cells already changed before the
            // failure stay changed.
            try
            {
                // Variables for displaying the first data
                string l_strDateTime = "";
                // Zero is the "absent" marker for every value below. Later steps write DBNull,
                // skip a cell or skip a quote update whenever one of these values is still 0.
                double l_nCurrentBidRate = 0;
                // Quantities are Int64 and are copied unscaled from the first best buy/sell entry.
                // Prices are doubles because they are scaled and rounded.
                Int64 l_nCurrentBidQty = 0;
                double l_nCurrentAskRate = 0;
                Int64 l_nCurrentAskQty = 0;
                double l_nLTP = 0;
                double l_nOpenRate = 0;
                double l_nHighRate = 0;
                double l_nLowRate = 0;
                double l_nPreviousCloseRate = 0;
                // Traded volume is a double so it can be subtracted directly from the totals read
                // back from grid cells, which are parsed as doubles.
                double l_nTradedVolume = 0;
                // Open interest is taken from the tick unscaled. A value of 0 is shown as an empty
                // cell or is not written at all.
                double l_nOpenInterest = 0;
                double l_nAverageTradedPrice = 0;
                // This stays 0 for every segment except 4 and 3, and the bar branch treats 0 as
                // "no turnover".
                double l_nTotalTurnOver = 0;
                // The default 0.01 applies to every segment outside the list below, so a raw 12345
                // becomes 123.45. It also matches the division by 100 used for turnover.
                double l_nPriceMultiplier = 0.01; // This multiplier is used for converting the price as per the price multiplier.
                // Holds the change in traded volume between this quote tick and the previous one.
                // It is set only in the quote branch, is written as TickVolume, and stays 0 in bar
                // mode.
                double l_nLTPChange = 0d;
                // Only segment 49 changes this count. The quote branch then uses it to choose
                // among seven display formats for that segment.
                int l_nRoundDigits = 4;

                // The tick time is m_objReference plus the header timestamp in seconds. The
                // leading space in the format does not matter, because DateTime.Parse skips
                // leading white space and the quote branch trims the string.
                l_strDateTime = (m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp)).ToString(" dd MMM yyyy HH:mm:ss");


                // Only these thirteen segments take the multiplier carried on the tick. All other
                // segments keep the default 0.01.
                if (m_nSegmentId == 35 || m_nSegmentId == 34 || m_nSegmentId == 24 ||
                    m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 17 ||
                    m_nSegmentId == 12 || m_nSegmentId == 49 || m_nSegmentId == 50 ||
                    m_nSegmentId == 48 || m_nSegmentId == 10 || m_nSegmentId == 7
                    || m_nSegmentId == 28)
                {
                    // Example: a tick multiplier of 0.0001 turns a raw rate of 825000 into 82.5.
                    l_nPriceMultiplier = f_objCommonFeedDataInfo.m_nPriceMultiplier;
                }


                if (m_nSegmentId == 24)
                {
                    // The tick object itself is changed here. Its traded volume becomes the total
                    // trade quantity, so the unchanged-tick check and the stored previous tick in
                    // quote mode both see the replaced value. A quantity outside Int32 range makes
                    // Convert.ToInt32 throw OverflowException, which ends in the catch.
                    f_objCommonFeedDataInfo.m_nTradedVolume = Convert.ToInt32(f_objCommonFeedDataInfo.m_nTotalTradeQuantity);
                }
                // Segments outside these eight take the first branch. The eight listed ones go to
                // the else branch, which rounds to four places except for segment 34 with
                // instrument type 3 or 4. The display formats in the quote branch repeat the same
                // list, so both places must change together.
                if (m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                    m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                    m_nSegmentId != 48)
                {
                    if (m_nSegmentId == 49)
                    {
                        // The rounding digits follow the multiplier's power of ten: 0.001 gives
                        // -(-3) = 3 places, and 1 gives 0. A multiplier above 1 gives a negative
                        // count, which Math.Round rejects with an exception that ends in the
                        // catch.
                        l_nRoundDigits = -(int)Math.Log10(f_objCommonFeedDataInfo.m_nPriceMultiplier);

                        // Bid, ask, open, high, low, previous close and LTP are all scaled and
                        // rounded to l_nRoundDigits. As in most branches, LTP comes from the close
                        // rate.
                        l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, l_nRoundDigits);
                        l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, l_nRoundDigits);
                    }
                    // Segment 10 keeps four decimals on every price.
                    if (m_nSegmentId == 10)
                    {
                        l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 4);
                        l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 4);
                        l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 4);
                        l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 4);
                        l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 4);
                        l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 4);
                        l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 4);
                    }
                    else if (m_nSegmentId == 28)
                    {
                        // Segment 28 takes LTP, open, high and low all from the last trade rate,
                        // so all four equal the current trade price. Only the previous close comes
                        // from the close rate.
                        l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * l_nPriceMultiplier, 4);
                        l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * l_nPriceMultiplier, 4);
                        l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * l_nPriceMultiplier, 4);
                        l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * l_nPriceMultiplier, 4);
                        // For this segment the previous-close value is read from the close rate,
                        // not from the previous-close field the other branches use.
                        l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 4);
                        l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 4);
                        l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 4);
                    }
                    else
                    {
                        // Every other segment of this group lands here, 49 included, with
                        // two-decimal rounding and LTP from the close rate. Example: a raw close
                        // of 12345 at the default 0.01 gives 123.45.
                        l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 2);
                        l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 2);
                        l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 2);
                        l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 2);
                        l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 2);
                        // Bid and ask use the first best buy/sell entry. An empty m_objBestBuySell
                        // would throw here, as it would in every branch.
                        l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 2);
                        l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 2);
                        // Only segments 2 and 7 can reach this check, because the list above
                        // already sends 8 and 5 to the else branch.
                        if (m_nSegmentId == 2 || m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 7)
                        {
                            if (m_nSegmentId != 7)
                            {
                                // Segment 2 takes its average traded price from the tick, scaled
                                // and rounded like the other prices.
                                l_nAverageTradedPrice = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice * l_nPriceMultiplier, 2);
                            }
                            else
                            {
                                // Segment 7 ignores the tick's average. When the tick size is 0
                                // and rows exist, it reuses the ATP cell of the table's last row,
                                // which is the oldest retained row.
                                if (f_objCommonFeedDataInfo.m_nTickSize == 0)
                                {
                                    if (m_objDataSet != null && m_objDataSet.Tables[0].Rows.Count > 0)
                                    {

                                        l_nAverageTradedPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_FOREX_ATP].ToString());
                                    }
                                }
                            }
                        }
                    }


                }
                else
                {

                    // Segment 34 splits on instrument type: types 3 and 4 round to two places and
                    // all others to four. The same split comes back for traded volume, for the bar
                    // grouping and for the display formats.
                    if (m_nSegmentId == 34)
                    {

                        if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                        {

                            // Instrument types 3 and 4 of segment 34 are treated like the
                            // two-decimal group everywhere in this method.
                            l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 2);
                            l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 2);
                            l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 2);
                            l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 2);
                            l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 2);
                            l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 2);
                            l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 2);

                        }
                        else
                        {
                            // Other instrument types of segment 34 keep four decimals, like the
                            // rest of this group.
                            l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 4);
                            l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 4);
                            l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 4);
                            l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 4);
                            l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 4);
                            l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 4);
                            l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 4);
                            if (m_nSegmentId == 2 || m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 7)
                            {

                                l_nAverageTradedPrice = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice * l_nPriceMultiplier, 4);
                            }
                        }
                    }
                    else
                    {
                        // Segments 35, 24, 8, 5, 12, 17 and 48 round every price to four places.
                        l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 4);
                        l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 4);
                        l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 4);
                        l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 4);
                        l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 4);
                        l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 4);
                        l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 4);
                        // Of this group, only 8 and 5 pass this test, so only they take the tick's
                        // average traded price here, at four places.
                        if (m_nSegmentId == 2 || m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 7)
                        {


                            l_nAverageTradedPrice = Math.Round(f_objCommonFeedDataInfo.m_nAverageTradedPrice * l_nPriceMultiplier, 4);
                        }
                    }
                }


                // This runs after the split above and overrides the prices for 7 and 48 with
                // four-place rounding. The average traded price already chosen for segment 7 is
                // left as it was.
                if (m_nSegmentId == 7 || m_nSegmentId == 48)
                {
                    l_nLTP = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * l_nPriceMultiplier, 4);
                    l_nOpenRate = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * l_nPriceMultiplier, 4);
                    l_nHighRate = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * l_nPriceMultiplier, 4);
                    l_nLowRate = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * l_nPriceMultiplier, 4);
                    l_nPreviousCloseRate = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * l_nPriceMultiplier, 4);
                    l_nCurrentBidRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate * l_nPriceMultiplier, 4);
                    l_nCurrentAskRate = Math.Round(f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate * l_nPriceMultiplier, 4);
                }



                // Best bid and ask quantities are copied as they arrive, with no multiplier. A
                // value of 0 later shows as an empty cell.
                l_nCurrentBidQty = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyQty;
                l_nCurrentAskQty = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellQty;

                // Traded volume comes from the total trade quantity only for segment 34 with
                // instrument type 3 or 4. Every other case uses the tick's traded volume, which
                // for segment 24 was already replaced above.
                if (m_nSegmentId == 34)
                {
                    if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                    {

                        l_nTradedVolume = f_objCommonFeedDataInfo.m_nTotalTradeQuantity;
                    }
                    else
                    {

                        l_nTradedVolume = f_objCommonFeedDataInfo.m_nTradedVolume;
                    }

                }
                else
                {
                    l_nTradedVolume = f_objCommonFeedDataInfo.m_nTradedVolume;
                }
                // Open interest is passed through unscaled. 0 means absent and becomes DBNull, or
                // is skipped, further down.
                l_nOpenInterest = f_objCommonFeedDataInfo.m_nOpenInterest;

                switch (m_nSegmentId)
                {
                    case 4:
                        // Turnover is volume times the raw average traded price divided by 100,
                        // the same scaling as the default multiplier. Example: 500 units at raw
                        // 12345 gives 61725.
                        l_nTotalTurnOver = l_nTradedVolume * f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100;
                        break;

                    case 3:

                        l_nTotalTurnOver = l_nTradedVolume * f_objCommonFeedDataInfo.m_nAverageTradedPrice / 100;
                        break;
                    default:
                        // All other segments keep turnover at 0. For them the bar branch neither
                        // writes turnover nor computes a bar average.
                        l_nTotalTurnOver = 0;
                        break;
                }



                // Form type 1 builds bars keyed by a bucketed timestamp. Any other form type goes
                // to the quote branch at the end, which adds one row per changed tick.
                if (m_nFormType == 1)
                {
                    // Check if the Day or Month or weekn of the current tick with the previous token. 

                    DateTime l_dtDateTime = DateTime.Parse(l_strDateTime);
                    // The bucket start is computed here. If m_strDurationString matches none of
                    // the four constants, l_strDateTime keeps the raw tick time.
                    DateTime l_dtChangeDateTime = new DateTime();

                    // Minute bars are aligned to the session start in m_strStartTime, read as
                    // HHmmss. A string shorter than six characters makes Substring throw.
                    if (m_strDurationString == MINUTES_STRING)
                    {
                        // The session start is built on the tick's own date. The format and the
                        // parse both use the current culture, so the text round trip matches.
                        String l_strDate = l_dtDateTime.ToString("dd MMM yyyy") + " " + m_strStartTime.Substring(0, 2) + ":" + m_strStartTime.Substring(2, 2) + ":" + m_strStartTime.Substring(4, 2);
                        l_dtChangeDateTime = DateTime.Parse(l_strDate);
                        // A tick earlier than the session start belongs to the previous day's
                        // session, so the start moves back one day.
                        if (DateTime.Compare(l_dtDateTime, l_dtChangeDateTime) < 0)
                        {
                            l_dtChangeDateTime = l_dtChangeDateTime.AddDays(-1);
                        }
                        TimeSpan l_dtDifferenceTimeSpan = l_dtDateTime.Subtract(l_dtChangeDateTime);
                        // The elapsed seconds are truncated to whole seconds before the interval
                        // count is taken.
                        Int64 l_nTotalSeconds = Convert.ToInt64(l_dtDifferenceTimeSpan.TotalSeconds);
                        // Integer division counts whole intervals since the start. Example: start
                        // 091500, interval 5, tick 09:27:40 gives 760 s, and 760 / 300 = 2, so the
                        // bucket is 09:25:00. An interval of 0 divides by zero and ends in the
                        // catch.
                        Int64 l_nCounts = (l_nTotalSeconds /((int)m_nDurationValue * 60));
                        l_dtChangeDateTime = l_dtChangeDateTime.AddSeconds(l_nCounts * m_nDurationValue * 60);
                        // The bucket start replaces the tick time. Ticks in the same interval
                        // therefore share one string and compare equal to row 0 below.
                        l_strDateTime = l_dtChangeDateTime.ToString("dd MMM yyyy HH:mm:ss").Trim();
                    }
                    else if (m_strDurationString == DAILY_STRING)
                    {
                        // Daily, weekly and monthly buckets first shift the tick back by
                        // TICKERPLANT_TIME_ZONE_OFFSET seconds, so the date boundary follows that
                        // offset. Minute buckets do not apply it.
                        l_dtDateTime = l_dtDateTime.AddSeconds(-1 * TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                        // Date drops the time of day, giving midnight of the shifted day.
                        l_dtChangeDateTime = l_dtDateTime.Date;
                        l_strDateTime = l_dtChangeDateTime.ToString("dd MMM yyyy HH:mm:ss").Trim();
                    }
                    else if (m_strDurationString == WEEKLY_STRING)
                    {
                        l_dtDateTime = l_dtDateTime.AddSeconds(-1 * TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                        // DayOfWeek counts Sunday as 0, so subtracting it and adding 1 lands on a
                        // Monday. Wednesday (3) moves back two days, while Sunday (0) moves
                        // forward one day to the following Monday.
                        int l_nDayOfWeek = (int)l_dtDateTime.DayOfWeek;
                        l_dtChangeDateTime = l_dtDateTime.AddDays(-1 * l_nDayOfWeek + 1);
                        string l_strDefaultDate = l_dtChangeDateTime.ToString("dd MMM yyyy");
                        // The round trip through a date-only string clears the time of day.
                        l_dtChangeDateTime = DateTime.Parse(l_strDefaultDate);
                        l_strDateTime = l_dtChangeDateTime.ToString("dd MMM yyyy HH:mm:ss").Trim();
                    }
                    else if (m_strDurationString == MONTHLY_STRING)
                    {
                        l_dtDateTime = l_dtDateTime.AddSeconds(-1 * TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                        int l_nDayOfMonth = l_dtDateTime.Day;
                        // Moving back Day - 1 days gives the first of the month. Example: the 17th
                        // moves back 16 days.
                        l_dtChangeDateTime = l_dtDateTime.AddDays(-1 * l_nDayOfMonth + 1);
                        string l_strDefaultDate = l_dtChangeDateTime.ToString("dd MMM yyyy");
                        l_dtChangeDateTime = DateTime.Parse(l_strDefaultDate);
                        l_strDateTime = l_dtChangeDateTime.ToString("dd MMM yyyy HH:mm:ss").Trim();
                    }

                    // Without a data set there is nowhere to write. The method returns before the
                    // grid refresh and before the always-on-top selection.
                    if (m_objDataSet == null)
                    {
                        return;
                    }


                    // The new row takes the table's schema but joins the table only if a branch
                    // inserts it. Branches that only update row 0 leave it detached.
                    DataRow l_objRow = m_objDataSet.Tables[0].NewRow();
                    // Prices in this group are formatted to two decimals. It covers every segment
                    // outside the twelve listed, plus segment 34 with instrument type 3 or 4.
                    // Segment 28 has its own branch next, and the other listed segments use the
                    // four-decimal branch after that.
                    if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8
                        && m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 7
                        && m_nSegmentId != 50 && m_nSegmentId != 28 && m_nSegmentId != 48 && m_nSegmentId != 17
                        && m_nSegmentId != 10)
                        || (m_nSegmentId == 34 && (m_nInstrumentType == 4 || m_nInstrumentType == 3)))
                    {
                        // Row 0 is the newest bar. Its stored totals are the baseline for the
                        // volume and turnover differences below.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Row 0's stored date string is parsed back so it can be compared with
                            // this tick's bucket. A blank or unparsable cell throws into the
                            // catch.
                            string l_objPreviousRow = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["dtDateTime"]);
                            DateTime l_strPrevDateTime = DateTime.Parse(l_objPreviousRow);
                            l_dtDateTime = DateTime.Parse(l_strDateTime);

                            double l_nTotalVolume = 0;
                            double l_nVolume = 0;
                            double l_nTempHighPrice = 0;
                            double l_nTempLowPrice = 0;
                            double nTempTotalTurnOver = 0;
                            double nTempTurnOver = 0;

                            // Volume holds the bar's own volume, while the total-volume column
                            // holds the feed's cumulative count at the bar's last update. The
                            // difference logic needs both.
                            string l_strTotalVolume = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME]);
                            string l_strVolume = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["Volume"]);
                            string l_strHighPrice = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]);
                            string l_strLowPrice = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]);
                            // The two turnover columns pair up the same way: the bar's own
                            // turnover and the cumulative total at its last update.
                            string nTempTotTurnOver = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTAL_TURNOVER]);
                            string nTurnOver = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TURNOVER]);


                            // Blank cells count as 0, so a bar written without volume, turnover or
                            // prices still gives numbers for the arithmetic below.
                            if (l_strTotalVolume != "")
                            {
                                l_nTotalVolume = Convert.ToDouble(l_strTotalVolume);
                            }
                            if (l_strVolume != "")
                            {
                                l_nVolume = Convert.ToDouble(l_strVolume);
                            }
                            if (nTempTotTurnOver != "")
                            {
                                nTempTotalTurnOver = Convert.ToDouble(nTempTotTurnOver);
                            }
                            if (nTurnOver != "")
                            {
                                nTempTurnOver = Convert.ToDouble(nTurnOver);
                            }
                            if (l_strHighPrice != "")
                            {
                                l_nTempHighPrice = Convert.ToDouble(l_strHighPrice);
                            }
                            if (l_strLowPrice != "")
                            {
                                l_nTempLowPrice = Convert.ToDouble(l_strLowPrice);
                            }

                            // A bucket no later than row 0's means the tick belongs to the current
                            // bar or arrives late. Row 0 is updated in place instead of getting a
                            // new row.
                            if (DateTime.Compare(l_strPrevDateTime, l_dtDateTime) >= 0)
                            {
                                // Bar volume grows by the change in the feed's cumulative count.
                                // Example: bar Volume 200, stored TotalVolume 10200 and new
                                // cumulative 10350 give 200 + 10350 - 10200 = 350.
                                double l_nTempVolume = l_nVolume + l_nTradedVolume - l_nTotalVolume;
                                // A tick that adds no volume is dropped, unless the segment is 3,
                                // 4, 17 or 12 or the header message code is 3 or 2. In those cases
                                // prices and quotes are still updated.
                                if (l_nTempVolume <= 0 && m_nSegmentId != 3 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 3 && m_nSegmentId != 4 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 2
                                    && m_nSegmentId != 17 && m_nSegmentId != 12)
                                {
                                    return;
                                }

                                // The new cumulative count becomes the baseline for the next
                                // tick's difference. The bar volume itself is written only when it
                                // is positive.
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                                if (l_nTempVolume > 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["Volume"] = l_nTempVolume.ToString();
                                }
                                // High and low widen to include the LTP. Close always takes the
                                // latest LTP, or DBNull when it is 0.
                                if (l_nLTP > l_nTempHighPrice)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nHighPrice"] = l_nLTP.ToString("0.00");
                                }
                                if (l_nLTP < l_nTempLowPrice)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nLowPrice"] = l_nLTP.ToString("0.00");
                                }
                                if (l_nLTP == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = DBNull.Value;
                                }
                                else
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                }
                                // Open interest on the bar always follows the latest tick, with 0
                                // clearing the cell.
                                if (l_nOpenInterest == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = DBNull.Value;
                                }
                                else
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = l_nOpenInterest.ToString();
                                }


                                // Segments 4 and 3 track turnover the same way as volume. Example:
                                // bar turnover 30000, stored total 500000 and new total 512000
                                // give 42000.
                                if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                {
                                    double l_nTurnOverChange = nTempTurnOver + l_nTotalTurnOver - nTempTotalTurnOver;

                                    if (l_nTotalTurnOver <= 0 && (m_nSegmentId == 4 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 2 && m_nSegmentId == 3 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 3))
                                    {
                                        return;
                                    }

                                    // The cumulative turnover is stored as the next baseline. The
                                    // bar turnover is written only when it grew.
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTAL_TURNOVER] = l_nTotalTurnOver.ToString();
                                    if (l_nTurnOverChange > 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TURNOVER] = (l_nTurnOverChange).ToString();
                                    }
                                    // A zero bar volume is replaced by 1 before dividing, so the
                                    // average becomes the bar turnover instead of a division by
                                    // zero.
                                    if (l_nTempVolume == 0)
                                    {
                                        l_nTempVolume = 1;
                                    }
                                    // The bar average is bar turnover over bar volume, rounded to
                                    // two places. Example: 61725 over 500 gives 123.45.
                                    string l_strAverageTradedPrice = Math.Round(((double)l_nTurnOverChange / (double)l_nTempVolume) * 1, 2).ToString("0.00");
                                    // Without both a high and a low on row 0, the average is
                                    // stored as computed.
                                    if (String.IsNullOrEmpty(Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nHighPrice"])) || String.IsNullOrEmpty(Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nLowPrice"])))
                                    {
                                        if (l_strAverageTradedPrice.Trim().Equals(""))
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = l_strAverageTradedPrice;
                                        }
                                        // An average and a total turnover that are both zero mean
                                        // no traded value, so the ATP cell is cleared.
                                        if (Convert.ToDouble(l_strAverageTradedPrice) == 0 && Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTAL_TURNOVER]) == 0)

                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                    }
                                    else
                                    {
                                        // When both bounds exist, the average is clamped into the
                                        // bar's range. Example: 125.10 against a high of 124.00 is
                                        // stored as 124.00.
                                        if (l_strAverageTradedPrice.Trim().Equals(""))
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strAverageTradedPrice) > Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]))
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]);
                                        }
                                        else if (Convert.ToDouble(l_strAverageTradedPrice) < Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]))
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]);
                                        }
                                        else
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = l_strAverageTradedPrice;
                                        }

                                        if (Convert.ToDouble(l_strAverageTradedPrice) == 0 && Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTAL_TURNOVER]) == 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                    }

                                    // Clamped values were stored as doubles. Passing every
                                    // non-null ATP cell through decimal leaves it as two-decimal
                                    // text.
                                    if (m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] != DBNull.Value)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                    }
                                }

                                // Bid and ask are written only when the table has the bid column
                                // and the rate is non-zero. A missing quote therefore leaves the
                                // bar's last quote in place.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                {
                                    if (l_nCurrentBidRate != 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                                    }

                                    if (l_nCurrentAskRate != 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                                    }


                                }
                            }
                            else if (m_strDurationString == MINUTES_STRING)
                            {
                                // Bar volume is the growth in the cumulative count. If the
                                // cumulative count fell below the stored total, it is taken to
                                // have restarted and the whole amount counts. Example: with a
                                // stored total of 10200, a cumulative 10350 gives 150 and a
                                // cumulative 80 gives 80.
                                double l_nNewVolume = l_nTradedVolume;
                                if (l_nTradedVolume >= l_nTotalVolume)
                                {
                                    l_nNewVolume = l_nTradedVolume - l_nTotalVolume;
                                }
                                // The drop rule is the same as for the current bar: no new volume
                                // drops the tick unless the segment or message code is exempt.
                                if (l_nNewVolume <= 0 && m_nSegmentId != 3 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 3 && m_nSegmentId != 4 && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode != 2
                                    && m_nSegmentId != 17 && m_nSegmentId != 12)
                                {
                                    return;
                                }

                                // The new bar's key is the bucket start computed above, so later
                                // ticks in the same interval match it.
                                l_objRow["dtDateTime"] = l_strDateTime;
                                l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                                if (l_nNewVolume > 0)
                                {
                                    l_objRow["Volume"] = l_nNewVolume.ToString();
                                }

                                // Turnover for the new bar uses the same restart rule as volume.
                                // For segments other than 4 and 3 both totals are 0, so no bar
                                // turnover is written.
                                double l_dbNewTurOver = l_nTotalTurnOver;
                                if (l_nTotalTurnOver >= nTempTotalTurnOver)
                                {
                                    l_dbNewTurOver = l_nTotalTurnOver - nTempTotalTurnOver;
                                }

                                // The cumulative turnover is always stored so the next tick in
                                // this bar has a baseline.
                                l_objRow[TERMINAL_COLUMN_TOTAL_TURNOVER] = l_nTotalTurnOver.ToString();

                                if (l_dbNewTurOver > 0)
                                {
                                    l_objRow[TERMINAL_COLUMN_TURNOVER] = l_dbNewTurOver;
                                }


                                // With a non-zero LTP, the new bar opens with open, high, low and
                                // close all equal to it. With LTP 0 those cells stay empty, and
                                // the next tick's high/low comparisons read them as 0.
                                if (l_nLTP != 0)
                                {
                                    l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                    l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.00");
                                    l_objRow["nHighPrice"] = l_nLTP.ToString("0.00");
                                    l_objRow["nLowPrice"] = l_nLTP.ToString("0.00");
                                    // The new bar's bid and ask are set only when the table has
                                    // the bid column and the rate is non-zero.
                                    if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        if (l_nCurrentBidRate != 0)
                                        {
                                            l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                                        }

                                        if (l_nCurrentAskRate != 0)
                                        {
                                            l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                                        }
                                    }

                                }
                                // Open interest is copied onto the new bar only when it is
                                // non-zero.
                                if (l_nOpenInterest != 0)
                                {
                                    //NEow the open interest will come as a double            
                                    l_objRow["nOpenInterest"] = l_nOpenInterest.ToString();
                                }

                                // For segments 4 and 3, the new bar's average is its turnover over
                                // its volume, with a volume of 0 treated as 1.
                                if (m_nSegmentId == 4 || m_nSegmentId == 3)
                                {
                                    if (l_nNewVolume == 0)
                                    {
                                        l_nNewVolume = 1;
                                    }
                                    // Example: 4500 of new turnover over 36 of new volume gives
                                    // 125.00.
                                    string l_strAverageTradedPrice = Math.Round(((double)l_dbNewTurOver / (double)l_nNewVolume) * 1, 2).ToString("0.00");


                                    // The clamp bounds are read from row 0. At this point row 0 is
                                    // still the previous bar, because the new row is inserted only
                                    // at the end of this branch.
                                    if (String.IsNullOrEmpty(Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]))
   || String.IsNullOrEmpty(Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nLowPrice"])))
                                    {
                                        if (l_strAverageTradedPrice.Trim().Equals(""))
                                        {
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else
                                        {
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = l_strAverageTradedPrice;
                                        }
                                        if (Convert.ToDouble(l_strAverageTradedPrice) == 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                    }
                                    else
                                    {
                                        if (l_strAverageTradedPrice.Trim().Equals(""))
                                        {
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                        else if (Convert.ToDouble(l_strAverageTradedPrice) > Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]))
                                        {
                                            // An average above the previous bar's high is stored
                                            // as that high, as a double.
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]);
                                        }
                                        else if (Convert.ToDouble(l_strAverageTradedPrice) < Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]))
                                        {
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]);
                                        }
                                        else
                                        {
                                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = l_strAverageTradedPrice;
                                        }


                                        if (Convert.ToDouble(l_strAverageTradedPrice) == 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                        }
                                    }

                                    // The new row keeps its average only if row 0's ATP cell is
                                    // not blank. The kept value is then turned into two-decimal
                                    // text.
                                    if (String.IsNullOrEmpty(Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP])))
                                    {
                                        l_objRow[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                    }
                                    else
                                    {
                                        l_objRow[TERMINAL_COLUMN_FOREX_ATP] = Convert.ToDecimal(l_objRow[TERMINAL_COLUMN_FOREX_ATP]).ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // Bars of other segments carry no average.
                                    l_objRow[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                                }
                                /// Add a new row and remove the row based on the number of rows
                                if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                                {
                                    // Dropping the last row removes the oldest bar, so the insert
                                    // below does not grow the table past its cap.
                                    m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                                }
                                // Inserting at index 0 keeps the newest bar first, which every
                                // later tick relies on when it reads row 0.
                                m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                            }
                            else
                            {
                                // For durations other than minutes, a newer bucket starts a new
                                // row only when the cumulative count has dropped below row 0's
                                // total, which is taken as a restart. Otherwise row 0 keeps taking
                                // ticks under its original date.
                                if (l_nTotalVolume > l_nTradedVolume)
                                {
                                    // A restarted count of zero or less adds nothing, so the tick
                                    // is dropped unless the segment is 17 or 12.
                                    if (l_nTradedVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                                    {
                                        return;
                                    }
                                    l_objRow["dtDateTime"] = l_strDateTime;
                                    l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                                    if (l_nTradedVolume > 0)
                                    {
                                        // After a restart, the whole cumulative amount is the new
                                        // bar's volume.
                                        l_objRow["Volume"] = l_nTradedVolume.ToString();

                                    }
                                    if (l_nLTP != 0)
                                    {
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.00");
                                        l_objRow["nHighPrice"] = l_nLTP.ToString("0.00");
                                        l_objRow["nLowPrice"] = l_nLTP.ToString("0.00");
                                        // The new bar's bid and ask start at the LTP.
                                        if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nLTP.ToString("0.00");
                                            l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nLTP.ToString("0.00");
                                        }
                                    }
                                    if (l_nOpenInterest != 0)
                                    {
                                        l_objRow["nOpenInterest"] = DBNull.Value;
                                    }

                                    // The current quotes go onto row 0, the previous bar, just
                                    // before the new row is inserted above it.
                                    if (l_nCurrentBidRate != 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                                    }

                                    if (l_nCurrentAskRate != 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                                    }

                                    /// Add a new row and remove the row based on the number of rows
                                    if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                                    {
                                        m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                                    }
                                    /// Insert the row at the first place
                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                                }
                                else
                                {
                                    // The chained assignment sets both l_nTempTick and
                                    // l_nTradedVolume to the bar's volume plus the growth in the
                                    // cumulative count. Example: 200 + 10350 - 10200 = 350.
                                    double l_nTempTick = l_nTradedVolume = l_nVolume + l_nTradedVolume - l_nTotalVolume;
                                    // No growth drops the tick, except for segments 17, 12 and 28.
                                    if (l_nTempTick <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12 && m_nSegmentId != 28)
                                    {
                                        return;
                                    }

                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();

                                    if (l_nTempTick > 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["Volume"] = l_nTempTick.ToString();
                                    }
                                    /// Update the other information
                                    if (l_nLTP > l_nTempHighPrice)
                                    {
                                        // High and low widen to the LTP, and close takes it,
                                        // exactly as in the same-bar branch.
                                        m_objDataSet.Tables[0].Rows[0]["nHighPrice"] = l_nLTP.ToString("0.00");
                                    }
                                    if (l_nLTP < l_nTempLowPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nLowPrice"] = l_nLTP.ToString("0.00");
                                    }
                                    if (l_nLTP == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = DBNull.Value;
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                    }

                                    if (l_nOpenInterest == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = DBNull.Value;
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = l_nOpenInterest.ToString();
                                    }
                                    // Quotes on row 0 change only for non-zero rates, and only if
                                    // the table has the bid column.
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        if (l_nCurrentBidRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                                        }

                                        if (l_nCurrentAskRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                                        }


                                    }

                                }
                            }
                        }
                        else
                        {
                            // This is the first bar in an empty table. It needs positive volume
                            // unless the segment is 17 or 12.
                            if (l_nTradedVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                            {
                                return;
                            }
                            l_objRow["dtDateTime"] = l_strDateTime;
                            l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                            if (l_nTradedVolume > 0)
                            {
                                // With no earlier total to subtract, the whole cumulative amount
                                // is the first bar's volume.
                                l_objRow["Volume"] = l_nTradedVolume.ToString();
                            }


                            if (l_nLTP != 0)
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.00");
                                l_objRow["nHighPrice"] = l_nLTP.ToString("0.00");
                                l_objRow["nLowPrice"] = l_nLTP.ToString("0.00");

                                if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                {
                                    // The first bar's bid and ask start at the LTP.
                                    l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nLTP.ToString("0.00");
                                    l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nLTP.ToString("0.00");
                                }
                            }
                            // Open interest is left empty on the first bar in both cases.
                            if (l_nOpenInterest == 0)
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }
                            else
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }


                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    if (l_nCurrentBidRate == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;

                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                                    }

                                    if (l_nCurrentAskRate == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;

                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                                    }
                                }
                            }

                            /// Add a new row and remove the row based on the number of rows
                            if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                            {
                                // The oldest row is trimmed if the cap is reached, then the first
                                // bar goes to index 0.
                                m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                            }
                            /// Insert the row at the first place
                            m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                        }
                    }
                    else if (m_nSegmentId == 28)
                    {
                        // An empty table has no row 0 to compare with, so the first tick starts the
                        // first bar below.
                        string l_objPreviousRow = m_objDataSet.Tables[0].Rows.Count > 0 ? Convert.ToString(m_objDataSet.Tables[0].Rows[0]["dtDateTime"]) : null;
                        // DateTime.MinValue is earlier than any tick time, so the comparison below
                        // always chooses the new-row branch for an empty table.
                        DateTime l_strPrevDateTime = l_objPreviousRow == null ? DateTime.MinValue : DateTime.Parse(l_objPreviousRow);
                        l_dtDateTime = DateTime.Parse(l_strDateTime);

                        // Segment 28 never drops a tick for lack of volume. Within the current bar
                        // only row 0's bid and ask change, at four decimals, and a zero rate
                        // clears the cell.
                        if (DateTime.Compare(l_strPrevDateTime, l_dtDateTime) >= 0)
                        {
                            l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();

                            if (l_nLTP != 0)
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.0000");
                                l_objRow["nHighPrice"] = l_nLTP.ToString("0.0000");
                                l_objRow["nLowPrice"] = l_nLTP.ToString("0.0000");
                            }

                            if (l_nOpenInterest != 0)
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }

                            if (l_nCurrentBidRate == 0)
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = DBNull.Value;
                            }
                            else
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                            }

                            if (l_nCurrentAskRate == 0)
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = DBNull.Value;
                            }
                            else
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                            }
                        }
                        else
                        {
                            // For segment 28 a later bucket always adds a new bar, whatever the
                            // duration, with prices at two decimals.
                            l_objRow["dtDateTime"] = l_strDateTime;
                            l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();

                            if (l_nLTP != 0)
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.00");
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.00");
                                l_objRow["nHighPrice"] = l_nLTP.ToString("0.00");
                                l_objRow["nLowPrice"] = l_nLTP.ToString("0.00");
                            }
                            if (l_nOpenInterest != 0)
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }

                            // The current quotes go onto row 0, the previous bar, before the new
                            // row is inserted. The row-count check keeps an empty table from
                            // throwing.
                            if (l_nCurrentBidRate != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.00");
                            }

                            if (l_nCurrentAskRate != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.00");
                            }

                            /// Add a new row and remove the row based on the number of rows
                            if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                            {
                                m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                            }
                            /// Insert the row at the first place
                            m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                        }

                    }
                    else
                    {

                        // This four-decimal branch serves segments 35, 24, 8, 5, 12, 7, 50, 48,
                        // 17, 10, and 34 with other instrument types. It mirrors the two-decimal
                        // branch but has no turnover or average-price handling.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            string l_objPreviousRow = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["dtDateTime"]);
                            DateTime l_strPrevDateTime = DateTime.Parse(l_objPreviousRow);
                            l_dtDateTime = DateTime.Parse(l_strDateTime);

                            double l_nTotalVolume = 0D;
                            double l_nVolume = 0D;
                            double l_nTempHighRate = 0D;
                            double l_nTempLowRate = 0D;
                            double l_nTempTBi = 0D;
                            double l_nTempTSe = 0D;
                            double l_nNewVolume = 0;

                            // Totals, bar volume and the bar's high/low are read from row 0, the
                            // newest bar, as the baseline for this tick.
                            string l_strTotalVolume = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME]);
                            string l_strVolume = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["Volume"]);
                            string l_strHighRate = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nHighPrice"]);
                            string l_strLowRate = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["nLowPrice"]);
                            string l_strTBi = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE]);
                            string l_strTSe = Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE]);

                            // Blank cells count as 0 here too.
                            if (l_strTotalVolume != "")
                            {
                                l_nTotalVolume = Convert.ToDouble(l_strTotalVolume);
                            }
                            if (l_strVolume != "")
                            {
                                l_nVolume = Convert.ToDouble(l_strVolume);
                            }
                            if (l_strHighRate != "")
                            {
                                l_nTempHighRate = Convert.ToDouble(l_strHighRate);
                            }
                            if (l_strLowRate != "")
                            {
                                l_nTempLowRate = Convert.ToDouble(l_strLowRate);
                            }

                            if (DateTime.Compare(l_strPrevDateTime, l_dtDateTime) >= 0)
                            {

                                // Same bar: volume grows by the change in the cumulative count.
                                // Example: 200 + 10350 - 10200 = 350.
                                l_nNewVolume = l_nVolume + l_nTradedVolume - l_nTotalVolume;
                                // Only segments 17 and 12 are exempt from the no-growth drop.
                                // Message codes are not checked in this branch.
                                if (l_nNewVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                                {
                                    return;
                                }

                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();

                                if (l_nNewVolume > 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["Volume"] = l_nNewVolume.ToString();
                                }



                                /// Update the other information
                                if (l_nLTP > l_nTempHighRate)
                                {
                                    // High and low widen to include the LTP, at four decimals.
                                    m_objDataSet.Tables[0].Rows[0]["nHighPrice"] = l_nLTP.ToString("0.0000");
                                }
                                if (l_nLTP < l_nTempLowRate)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nLowPrice"] = l_nLTP.ToString("0.0000");
                                }
                                if (l_nLTP == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = DBNull.Value;
                                }
                                else
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                }

                                // Open interest always follows the latest tick, with 0 clearing
                                // the cell.
                                if (l_nOpenInterest == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = DBNull.Value;
                                }
                                else
                                {
                                    m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = l_nOpenInterest.ToString();
                                }
                                // Bid and ask on row 0 change only when the column exists and the
                                // new rate is non-zero.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                {
                                    if (l_nCurrentBidRate != 0)
                                    {
                                        if (l_nCurrentBidRate != l_nTempTBi)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                        }
                                    }

                                    if (l_nCurrentAskRate != 0)
                                    {
                                        if (l_nCurrentAskRate != l_nTempTSe)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                        }
                                    }


                                }

                            }
                            else if (m_strDurationString == MINUTES_STRING)
                            {
                                // New minute bar: volume is the growth in the cumulative count, or
                                // the whole amount when the count has restarted below row 0's
                                // total.
                                double l_dbNewVolume = l_nTradedVolume;
                                if (l_nTradedVolume >= l_nTotalVolume)
                                {
                                    l_dbNewVolume = l_nTradedVolume - l_nTotalVolume;
                                }
                                if (l_dbNewVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                                {
                                    // For segments 10, 35 and 7, a tick with no new volume still
                                    // refreshes row 0's bid and ask before returning. The newest
                                    // bar then shows the current quote even though no bar is
                                    // added.
                                    if (m_nSegmentId == 10 || m_nSegmentId == 35 || m_nSegmentId == 7)
                                    {
                                        if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                            l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                        }

                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            if (l_nCurrentBidRate != 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                            }

                                            if (l_nCurrentAskRate != 0)
                                            {
                                                m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                            }


                                        }
                                    }
                                    // Every segment drops a tick with no new volume here, apart
                                    // from 17 and 12. Only the three segments above touch the
                                    // table first.
                                    return;
                                }

                                // The new bar is keyed by the bucket start.
                                l_objRow["dtDateTime"] = l_strDateTime;
                                l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                                if (l_dbNewVolume > 0)
                                {
                                    l_objRow["Volume"] = l_dbNewVolume.ToString();
                                }
                                if (l_nLTP != 0)
                                {
                                    l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                    l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.0000");
                                    l_objRow["nHighPrice"] = l_nLTP.ToString("0.0000");
                                    l_objRow["nLowPrice"] = l_nLTP.ToString("0.0000");
                                    // In minute bars the new row's bid and ask come from the
                                    // current quotes. The non-minute branch below seeds them with
                                    // the LTP instead.
                                    if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                        l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                    }


                                }
                                if (l_nOpenInterest != 0)
                                {
                                    l_objRow["nOpenInterest"] = DBNull.Value;
                                }

                                /// Add a new row and remove the row based on the number of rows
                                if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                                {
                                    m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                                }
                                /// Insert the row at the first place
                                m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                            }
                            else
                            {

                                // The restart rule is the same as in the two-decimal branch: a
                                // newer non-minute bucket opens a row only when the cumulative
                                // count fell below row 0's total.
                                if (l_nTotalVolume > l_nTradedVolume)
                                {
                                    // A restarted count must be positive unless the segment is 17
                                    // or 12.
                                    if (l_nTradedVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                                    {
                                        return;
                                    }

                                    l_objRow["dtDateTime"] = l_strDateTime;
                                    l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                                    if (l_nTradedVolume > 0)
                                    {
                                        l_objRow["Volume"] = l_nTradedVolume.ToString();
                                    }
                                    if (l_nLTP != 0)
                                    {
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.0000");
                                        l_objRow["nHighPrice"] = l_nLTP.ToString("0.0000");
                                        l_objRow["nLowPrice"] = l_nLTP.ToString("0.0000");

                                        if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                        {
                                            l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nLTP.ToString("0.0000");
                                            l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nLTP.ToString("0.0000");

                                        }
                                    }

                                    // A non-zero open interest is copied onto the new bar in this
                                    // path.
                                    if (l_nOpenInterest != 0)
                                    {
                                        l_objRow["nOpenInterest"] = l_nOpenInterest.ToString();
                                    }


                                    // The current quotes go onto row 0, the previous bar, before
                                    // the new bar is inserted above it.
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        if (l_nCurrentBidRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                        }

                                        if (l_nCurrentAskRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                        }
                                    }
                                    /// Add a new row and remove the row based on the number of rows
                                    if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                                    {
                                        // The oldest row is trimmed before the insert once the cap
                                        // is reached.
                                        m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                                    }
                                    /// Insert the row at the first place
                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                                }
                                else
                                {
                                    // Otherwise row 0 keeps taking the tick under its old date.
                                    // The chained assignment gives both variables the bar's grown
                                    // volume.
                                    double l_nTempTick = l_nTradedVolume = l_nVolume + l_nTradedVolume - l_nTotalVolume;
                                    if (l_nTempTick <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                                    {
                                        return;
                                    }

                                    // The total-volume cell receives the value just computed into
                                    // l_nTradedVolume.
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();

                                    if (l_nTempTick > 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["Volume"] = l_nTempTick.ToString();
                                    }
                                    /// Update the other information
                                    if (l_nLTP > l_nTempHighRate)
                                    {
                                        // High and low widen to include the LTP, and close follows
                                        // it.
                                        m_objDataSet.Tables[0].Rows[0]["nHighPrice"] = l_nLTP.ToString("0.0000");
                                    }
                                    if (l_nLTP < l_nTempLowRate)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nLowPrice"] = l_nLTP.ToString("0.0000");
                                    }
                                    if (l_nLTP == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = DBNull.Value;
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                    }

                                    if (l_nOpenInterest == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = DBNull.Value;
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[0]["nOpenInterest"] = l_nOpenInterest.ToString();
                                    }

                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                    {
                                        if (l_nCurrentBidRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                        }

                                        if (l_nCurrentAskRate != 0)
                                        {
                                            m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is the first bar of an empty table. It needs positive volume
                            // unless the segment is 17 or 12.
                            if (l_nTradedVolume <= 0 && m_nSegmentId != 17 && m_nSegmentId != 12)
                            {
                                return;
                            }

                            l_objRow["dtDateTime"] = l_strDateTime;
                            l_objRow[TERMINAL_COLUMN_TOTALVOLUME] = l_nTradedVolume.ToString();
                            if (l_nTradedVolume > 0)
                            {
                                // With nothing to subtract, the whole cumulative amount is the
                                // first bar's volume.
                                l_objRow["Volume"] = l_nTradedVolume.ToString();
                            }
                            if (l_nLTP != 0)
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nLTP.ToString("0.0000");
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nLTP.ToString("0.0000");
                                l_objRow["nHighPrice"] = l_nLTP.ToString("0.0000");
                                l_objRow["nLowPrice"] = l_nLTP.ToString("0.0000");
                                if (l_objRow.Table.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                                {
                                    // The first bar's bid and ask start at the LTP.
                                    l_objRow[TERMINAL_COLUMN_NBID_RATE] = l_nLTP.ToString("0.0000");
                                    l_objRow[TERMINAL_COLUMN_NASK_RATE] = l_nLTP.ToString("0.0000");

                                }
                            }
                            if (l_nOpenInterest == 0)
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }
                            else
                            {
                                l_objRow["nOpenInterest"] = DBNull.Value;
                            }


                            // Row 0 is updated before insertion; the Count check keeps the indexer from throwing.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBID_RATE) && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (l_nCurrentBidRate != 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NBID_RATE] = l_nCurrentBidRate.ToString("0.0000");
                                }

                                if (l_nCurrentAskRate != 0)
                                {
                                    m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NASK_RATE] = l_nCurrentAskRate.ToString("0.0000");
                                }


                            }
                            /// Add a new row and remove the row based on the number of rows
                            if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                            {
                                // The oldest row is trimmed if the cap is reached, then the new
                                // bar becomes row 0.
                                m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                            }
                            /// Insert the row at the first place
                            m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);
                        }
                    }

                    // Repaints the grid after the table changes made by whichever bar branch ran.
                    m_dgvGridView.Refresh();
                }
                else
                {
                    // Logic for populating the data for the Quote form ..
                    // To check that atleast a new field has been received 
                    if (m_objPrevCommonFeedDataInfo != null && f_objCommonFeedDataInfo.m_nCloseRate == m_objPrevCommonFeedDataInfo.m_nCloseRate && f_objCommonFeedDataInfo.m_nOpenRate == m_objPrevCommonFeedDataInfo.m_nOpenRate && f_objCommonFeedDataInfo.m_nHighRate == m_objPrevCommonFeedDataInfo.m_nHighRate && f_objCommonFeedDataInfo.m_nLowRate == m_objPrevCommonFeedDataInfo.m_nLowRate && f_objCommonFeedDataInfo.m_nPreviousCloseRate == m_objPrevCommonFeedDataInfo.m_nPreviousCloseRate && f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate == m_objPrevCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate && f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate == m_objPrevCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate && f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyQty == m_objPrevCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyQty && f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellQty == m_objPrevCommonFeedDataInfo.m_objBestBuySell[0].m_nSellQty && f_objCommonFeedDataInfo.m_nTradedVolume == m_objPrevCommonFeedDataInfo.m_nTradedVolume && f_objCommonFeedDataInfo.m_nOpenInterest == m_objPrevCommonFeedDataInfo.m_nOpenInterest)
                    {
                        return;
                    }

                    // Tick volume is computed only when a previous tick exists. Otherwise
                    // l_nLTPChange stays 0 and the TickVolume cell is left empty.
                    if (m_objPrevCommonFeedDataInfo != null)
                    {
                        // Both header timestamps must fall on the same calendar date. Across a
                        // date change the tick volume stays 0.
                        if (DateTime.Compare(m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).Date, m_objReference.AddSeconds(m_objPrevCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).Date) == 0)
                        {
                            // Outside segment 4 and instrument type 2, a matching header date is
                            // enough. For segment 4 or instrument type 2, the business timestamp
                            // dates must match as well. Example: a cumulative 10350 after 10200
                            // gives a tick volume of 150.
                            if (m_nSegmentId != 4 && m_nInstrumentType != 2)
                            {
                                l_nLTPChange = l_nTradedVolume - m_objPrevCommonFeedDataInfo.m_nTradedVolume;
                            }
                            else if (DateTime.Compare(m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_nBusinessTimeStamp).Date, m_objReference.AddSeconds(m_objPrevCommonFeedDataInfo.m_nBusinessTimeStamp).Date) == 0)
                            {
                                l_nLTPChange = l_nTradedVolume - m_objPrevCommonFeedDataInfo.m_nTradedVolume;
                            }
                            else
                            {
                                // Different business dates give a tick volume of 0.
                                l_nLTPChange = 0;
                            }
                        }
                    }

                    // Early returns here and above leave m_objPrevCommonFeedDataInfo unchanged.
                    // The next tick is then compared with the last tick that produced a row.
                    if (m_objDataSet == null)
                    {
                        return;
                    }

                    // In quote mode each tick becomes its own row, keyed by the unbucketed tick
                    // time.
                    DataRow l_objRow = m_objDataSet.Tables[0].NewRow();
                    l_objRow["dtDateTime"] = l_strDateTime.Trim();
                    // Zero means absent for every field of this row and is written as DBNull, so
                    // the grid shows a blank cell instead of 0.
                    if (l_nTradedVolume == 0)
                    {
                        l_objRow["Volume"] = DBNull.Value;
                    }
                    else
                    {
                        l_objRow["Volume"] = l_nTradedVolume.ToString();
                    }

                    // Quantities are written as whole numbers with no formatting.
                    if (l_nCurrentBidQty == 0)
                    {
                        l_objRow["nBestBuyQty"] = DBNull.Value;
                    }
                    else
                    {
                        l_objRow["nBestBuyQty"] = l_nCurrentBidQty.ToString();
                    }
                    if (l_nCurrentBidRate == 0)
                    {
                        l_objRow["nBestBuyPrice"] = DBNull.Value;
                    }
                    else
                    {

                        // Display formats follow the same segment split as the rounding above.
                        // Outside the eight listed segments prices use two decimals, except
                        // segment 10 (four) and 49 (per l_nRoundDigits). The listed segments use
                        // four, except 34 with instrument type 3 or 4 (two).
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                            m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                            m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                // Segment 49 shows as many decimals as its multiplier implies.
                                // Example: 3 digits gives "0.000", so 12.345 shows as 12.345. A
                                // count above 6 leaves the cell as NewRow created it.
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                // Segment 10 shows four decimals, matching its rounding.
                                l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.0000");
                            }
                            else
                            {
                                // Every other segment of the first group shows two decimals.
                                l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                // Instrument types 3 and 4 of segment 34 show two decimals, and
                                // its other types show four.
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.0000");
                                }


                            }
                            else
                            {
                                // The remaining listed segments show four decimals.
                                l_objRow["nBestBuyPrice"] = l_nCurrentBidRate.ToString("0.0000");
                            }
                        }
                    }
                    // LTP uses the same format choice as the bid, with 0 shown as blank.
                    if (l_nLTP == 0)
                    {
                        l_objRow["nLTP"] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                     m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                    m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                // The digit count for segment 49 comes from its multiplier, as for
                                // the bid.
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow["nLTP"] = l_nLTP.ToString();
                                        break;

                                    case 1:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow["nLTP"] = l_nLTP.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }

                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow["nLTP"] = l_nLTP.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow["nLTP"] = l_nLTP.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow["nLTP"] = l_nLTP.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow["nLTP"] = l_nLTP.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow["nLTP"] = l_nLTP.ToString("0.0000");
                            }
                        }
                    }
                    // The ask price follows the same format rules as the bid.
                    if (l_nCurrentAskRate == 0)
                    {
                        l_objRow["nBestSellPrice"] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                   m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                   m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow["nBestSellPrice"] = l_nCurrentAskRate.ToString("0.0000");
                            }
                        }
                    }
                    // The ask quantity, like the bid quantity, is blank when 0.
                    if (l_nCurrentAskQty == 0)
                    {
                        l_objRow["nBestSellQty"] = DBNull.Value;
                    }
                    else
                    {
                        l_objRow["nBestSellQty"] = l_nCurrentAskQty.ToString();
                    }

                    // An average traded price is shown only for segments 2, 8, 5 and 7, and is
                    // left blank when it is 0.
                    if (m_nSegmentId == 2 || m_nSegmentId == 8 || m_nSegmentId == 5 || m_nSegmentId == 7)
                    {
                        if (l_nAverageTradedPrice == 0)
                        {
                            l_objRow[TERMINAL_COLUMN_FOREX_ATP] = DBNull.Value;
                        }
                        else
                        {
                            // When m_ChkGridFilter is true, the average is recomputed from row 0,
                            // which is still the previous quote because the new row is not yet
                            // inserted. With no rows, Rows[0] throws and the tick ends in the
                            // catch.
                            if (null != m_objDataSet && m_objDataSet.Tables.Count > 0 && m_ChkGridFilter)
                            {
                                double PrevCummLTP1 = 0.0;
                                double PrevCummTick1 = 0.0;
                                double l_nCummLTP = 0.0;
                                double l_nCummTick = 0.0;

                                l_nLTP = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["nLTP"].ToString());
                                // Row 0's TickVolume is kept in l_nPreviousTickVolume1, with a
                                // blank cell read as 0.
                                if (!String.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[0]["TickVolume"].ToString()))
                                {
                                    l_nPreviousTickVolume1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0]["TickVolume"].ToString());
                                }
                                else
                                    l_nPreviousTickVolume1 = 0;

                                if (l_nLTPChange != 0)
                                {
                                    // Both running totals start at 0 on every call, so the
                                    // quotient reduces to the previous row's LTP. Example: 82.50
                                    // times a change of 150 is 12375, and 12375 over 150 gives
                                    // 82.50. The result, rounded to four places, also goes to
                                    // l_PrvCummLTP1.
                                    l_nCummLTP = PrevCummLTP1 + (l_nLTP * l_nLTPChange);
                                    l_nCummTick = l_nLTPChange + PrevCummTick1;
                                    l_nAverageTradedPrice = l_nCummLTP / l_nCummTick;
                                    PrevCummTick1 = l_nCummTick;
                                    l_PrvCummLTP1 = Math.Round(l_nAverageTradedPrice, 4);
                                }
                                else
                                {
                                    // With no volume change, the previous row's average is carried
                                    // over, rounded to four places. A blank cell there throws into
                                    // the catch.
                                    l_nAverageTradedPrice = Math.Round(Convert.ToDouble((m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FOREX_ATP].ToString())), 4);
                                }
                            }


                            // Segments 8 and 5 show the average to four decimals, and 2 and 7 to
                            // two.
                            if (m_nSegmentId == 8 || m_nSegmentId == 5)
                            {
                                l_objRow[TERMINAL_COLUMN_FOREX_ATP] = l_nAverageTradedPrice.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow[TERMINAL_COLUMN_FOREX_ATP] = l_nAverageTradedPrice.ToString("0.00");
                            }
                        }
                    }
                    // The opening price follows the shared format rules, blank when 0.
                    if (l_nOpenRate == 0)
                    {
                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                  m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                 m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                // For segment 49 the digit count again comes from its multiplier.
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow[TERMINAL_COLUMN_NOPENING_PRICE] = l_nOpenRate.ToString("0.0000");
                            }
                        }
                    }
                    // The high price follows the shared format rules, blank when 0.
                    if (l_nHighRate == 0)
                    {
                        l_objRow["nHighPrice"] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                 m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow["nHighPrice"] = l_nHighRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow["nHighPrice"] = l_nHighRate.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow["nHighPrice"] = l_nHighRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow["nHighPrice"] = l_nHighRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow["nHighPrice"] = l_nHighRate.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow["nHighPrice"] = l_nHighRate.ToString("0.0000");
                            }
                        }
                    }
                    // The low price follows the shared format rules, blank when 0.
                    if (l_nLowRate == 0)
                    {
                        l_objRow["nLowPrice"] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
                 m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
                m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow["nLowPrice"] = l_nLowRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow["nLowPrice"] = l_nLowRate.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow["nLowPrice"] = l_nLowRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow["nLowPrice"] = l_nLowRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow["nLowPrice"] = l_nLowRate.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow["nLowPrice"] = l_nLowRate.ToString("0.0000");
                            }
                        }
                    }
                    // In quote mode the closing-price column holds the previous close, while bar
                    // mode writes the LTP into the same column.
                    if (l_nPreviousCloseRate == 0)
                    {
                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = DBNull.Value;
                    }
                    else
                    {
                        if ((m_nSegmentId != 35 && m_nSegmentId != 34 && m_nSegmentId != 24 && m_nSegmentId != 8 &&
   m_nSegmentId != 5 && m_nSegmentId != 12 && m_nSegmentId != 17 &&
   m_nSegmentId != 48))
                        {
                            if (m_nSegmentId == 49)
                            {
                                // For segment 49, the previous close uses the same digit count as
                                // the other prices.
                                switch (l_nRoundDigits)
                                {
                                    case 0:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString();
                                        break;

                                    case 1:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.0");
                                        break;

                                    case 2:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.00");
                                        break;

                                    case 3:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.000");
                                        break;

                                    case 4:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.0000");
                                        break;

                                    case 5:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.00000");
                                        break;

                                    case 6:
                                        l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.000000");
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else if (m_nSegmentId == 10)
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.0000");
                            }
                            else
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.00");
                            }
                        }
                        else
                        {
                            //SPR:#321196 CurrencyFO Symbol price format issue 
                            if (m_nSegmentId == 34)
                            {
                                if (m_nInstrumentType == 4 || m_nInstrumentType == 3)
                                {
                                    l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.00");
                                }
                                else
                                {
                                    l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.0000");
                                }
                            }
                            else
                            {
                                l_objRow[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nPreviousCloseRate.ToString("0.0000");
                            }

                        }
                    }
                    // Open interest is unformatted and blank when 0.
                    if (l_nOpenInterest == 0)
                    {
                        l_objRow["nOpenInterest"] = DBNull.Value;
                    }
                    else
                    {
                        l_objRow["nOpenInterest"] = l_nOpenInterest.ToString();
                    }

                    // Only a positive change appears as tick volume. A zero or negative change, or
                    // one across a date change, leaves the cell empty.
                    if (l_nLTPChange <= 0)
                    {
                        l_objRow["TickVolume"] = DBNull.Value;
                    }
                    else
                    {
                        l_objRow["TickVolume"] = l_nLTPChange.ToString();
                    }

                    // Trimming the last row drops the oldest quote, so the insert below does not
                    // push the table past DEFAULT_NO_OF_RECORDS.
                    if (m_objDataSet.Tables[0].Rows.Count >= DEFAULT_NO_OF_RECORDS)
                    {
                        m_objDataSet.Tables[0].Rows.RemoveAt(m_objDataSet.Tables[0].Rows.Count - 1);
                    }
                    // Insert the row at the first place
                    m_objDataSet.Tables[0].Rows.InsertAt(l_objRow, 0);

                    // Repaints the grid so the new quote row shows.
                    m_dgvGridView.Refresh();

                    // The previous tick is saved only after its row was inserted. This reference
                    // is what the next tick's unchanged check and tick-volume difference use.
                    m_objPrevCommonFeedDataInfo = f_objCommonFeedDataInfo;
                }
                // In both modes, when the form is always on top and a column index was chosen, the
                // newest row becomes the current row.
                if (m_bAlwaysOnTopStatusFlag == true && m_nColumnIndex != -1 && m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                {

                    // The indexer takes the column first, then row 0. An index beyond the grid's
                    // columns throws into the catch.
                    m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                    // Row 0 is selected as well, so the highlight follows the latest data.
                    m_dgvGridView.Rows[0].Selected = true;
                }
            }
            catch (Exception e)
            {
                // Failures are logged under the form name with level 3 and are not rethrown. The
                // tick is lost, and any row 0 cells already changed stay changed.
                CErrorLog.WriteLog(m_strFormName, "ProcessTickWatchData()", e.Message, 3);
            }
        }
        #endregion
    }
}
