/*
 * Fills this market-watch record from a touchline message of one of three feeds, with one CopyFrom
 * overload per feed message type. Every overload copies the message header first, then scalar
 * fields and fixed-length byte blocks, builds the readable symbol text in m_btSymbolInfo, and sets
 * m_nMsgType to 1. The MCX overload also derives several fields: instrument codes, the price quote
 * text, 30-minute and one-hour volume, open-interest and average-price deltas snapped to tick
 * size, moving-average values and a 14-period RSI. The overloads do not call each other, and each
 * writes only the fields it names, so any other field keeps whatever an earlier call left in it.
 */
using System;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Copies an MCX touchline into this record. Buffer.BlockCopy throws ArgumentException if a
        /// source or destination array is shorter than the count given, so the byte arrays used
        /// here must hold at least 21, 26, 3, 6 and 11 bytes. Both best-price arrays need at least
        /// five entries, and m_btSymbol must be at least as long as the source symbol array.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX.CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantMCXTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, m_btSymbol, 0, 21);
            m_nHighRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            m_nOpenInterest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
            m_nLowRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            m_nCloseRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
            m_nOpenRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
            m_nLastTradeRate = f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate;
            m_nOpenInterest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate;
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, m_btLastTradedTime, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantMCXTouchline.m_nMCXContractExpiry;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier;
            m_nLastTradeQty = f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume;
            m_nStrikePrice = f_objTickerPlantMCXTouchline.m_nMCXStrikePrice;
            m_nWeightedAverage = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
            m_nTradedValue = f_objTickerPlantMCXTouchline.m_nMCXValue;
            // Turnover is the traded value in millions, rounded to two decimals. For example,
            // 123456789 becomes 123.46.
            m_nTotalTurnover = Math.Round(f_objTickerPlantMCXTouchline.m_nMCXValue / 1000000.0, 2);
            m_nAverageTradedPrice = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
            m_nLastTradedQty = f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume;
            m_nTradedVolume = f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded;
            m_nTotalBuyQty = f_objTickerPlantMCXTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantMCXTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantMCXTouchline.m_nNumberOfTrades;

            // Buy and sell levels go into the same five m_objBestBuySell entries, so entry n holds
            // bid level n and ask level n side by side.
            for (int loop = 0; loop < 5; loop++)
            {
                m_objBestBuySell[loop].m_nBuyQty = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[loop].m_nBestBidVolume;
                m_objBestBuySell[loop].m_nBuyRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[loop].m_nBestBidRate;
            }
            for (int loop = 0; loop < 5; loop++)
            {
                m_objBestBuySell[loop].m_nSellQty = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[loop].m_nBestAskVolume;
                m_objBestBuySell[loop].m_nSellRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[loop].m_nBestAskRate;
            }

            // Contract expiry arrives as seconds counted from this base date. An expiry of 86400
            // formats as "02JAN1970"; the month text follows the current culture because no
            // culture is passed to ToString.
            DateTime objDUMMYTIME = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            string l_strSymbolInfo = "";
            string l_strOptiontype = "";
            string l_strstrikePrice = "";
            // An option type of "XX" stands for no option type, so the option part of the symbol
            // text stays empty.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType) != "XX")
            {
                l_strOptiontype = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType);
            }

            // m_nStrikePrice already holds the raw feed value at this point. It is divided by 100,
            // rounded to two decimals and stored back as a number, so 250050 gives "2500.50" and
            // 2500.5. A zero strike leaves the strike text empty.
            if (this.m_nStrikePrice != 0)
            {
                l_strstrikePrice = Math.Round(f_objTickerPlantMCXTouchline.m_nMCXStrikePrice / 100.0, 2).ToString("0.00");
                this.m_nStrikePrice = Convert.ToDouble(l_strstrikePrice);
            }
            //BUILDING SYMBOL INFO
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol) != "")
            {
                // Symbol "ABC" with a non-zero expiry, zero strike and option "XX" gives "ABC
                // 02JAN1970  ", with two trailing spaces where the empty parts go. With a zero
                // expiry the text is just the trimmed symbol.
                if (f_objTickerPlantMCXTouchline.m_nMCXContractExpiry != 0)
                {
                    l_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol) + " " +
                                            objDUMMYTIME.AddSeconds(f_objTickerPlantMCXTouchline.m_nMCXContractExpiry).ToString("ddMMMyyyy").ToUpper() + " " + l_strstrikePrice + " " + l_strOptiontype;
                }
                else
                {
                    l_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXSymbol);
                }
            }

            // m_btSymbolInfo is replaced by a new array exactly as long as the text. An empty
            // source symbol therefore leaves a zero-length array.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);

            // Only instrument type 1 sets m_btInstrument; for any other type it keeps its earlier
            // bytes. An option with instrument name OPTFUT gets OPTFUT, and any other option gets
            // OPTCOM. A future named FUTCOM gets FUTCOM, and any other future gets FUTIDX.
            if (f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXOptionType) != "XX")
                {

                    if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btInstrumentName) != "OPTFUT")
                    {
                        byte[] l_btINSTValue = System.Text.Encoding.ASCII.GetBytes("OPTCOM");
                        // Exactly six bytes are written and the rest of m_btInstrument is not
                        // cleared.
                        Buffer.BlockCopy(l_btINSTValue, 0, m_btInstrument, 0, l_btINSTValue.Length);
                    }
                    else
                    {
                        byte[] l_btINSTValue = System.Text.Encoding.ASCII.GetBytes("OPTFUT");
                        Buffer.BlockCopy(l_btINSTValue, 0, m_btInstrument, 0, l_btINSTValue.Length);
                    }

                }
                else
                {
                    if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btInstrumentName) != "FUTCOM")
                    {
                        byte[] l_btINSTValue = System.Text.Encoding.ASCII.GetBytes("FUTIDX");
                        Buffer.BlockCopy(l_btINSTValue, 0, m_btInstrument, 0, l_btINSTValue.Length);

                    }
                    else
                    {
                        byte[] l_btINSTValue = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
                        Buffer.BlockCopy(l_btINSTValue, 0, m_btInstrument, 0, l_btINSTValue.Length);
                    }
                }
            }
            // Every overload sets the message type to 1.
            m_nMsgType = 1;
            m_nPriceQuoteQuantity = f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity;
            string l_strPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit);
            // The raw six unit bytes are copied first, then the text "quantity unit" overwrites
            // them from the start. A quantity of 10 with unit "KGS" gives "10 KGS". Bytes past the
            // end of that text keep the raw unit bytes, and the destination must be long enough
            // for the whole combined text.
            if (l_strPriceQuoteUnit != "")
            {
                Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, m_btPriceQuotationUnit, 0, 6);
                string l_str = f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity.ToString();
                string l_strvalue = l_str + " " + l_strPriceQuoteUnit;

                byte[] l_btPriceQuoteUnit = System.Text.Encoding.ASCII.GetBytes(l_strvalue);
                Buffer.BlockCopy(l_btPriceQuoteUnit, 0, m_btPriceQuotationUnit, 0, l_btPriceQuoteUnit.Length);
            }

            // The group name is uppercased and copied over m_btGroupName without clearing it
            // first. A name shorter than the previous one leaves the previous name's trailing
            // bytes in place.
            string l_GroupName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXTouchline.m_btCommodityGroup).ToUpper();
            byte[] l_strGroupName = System.Text.Encoding.ASCII.GetBytes(l_GroupName);
            Buffer.BlockCopy(l_strGroupName, 0, m_btGroupName, 0, l_strGroupName.Length);

            this.Week52HighPrice = f_objTickerPlantMCXTouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objTickerPlantMCXTouchline.m_nWeek52LowPrice;
            this.m_nPreviousOpenInterest = f_objTickerPlantMCXTouchline.m_nPreviousOI;
            this.m_nPrevOpen = f_objTickerPlantMCXTouchline.m_nPrevOpen;
            this.m_nPrevHigh = f_objTickerPlantMCXTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantMCXTouchline.m_nPrevLow;

            // Previous-day value is also stored in millions, rounded to two decimals, the same way
            // as today's turnover.
            this.m_nPrevValue = Math.Round(f_objTickerPlantMCXTouchline.m_nPrevValue / 1000000.0, 2);
            this.m_nPrevVolume = f_objTickerPlantMCXTouchline.m_nPrevVolume;
            this.m_nMarketLot = f_objTickerPlantMCXTouchline.m_nLotSize;
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
            // The whole source symbol array is copied again here, whatever its length. This goes
            // beyond the 21 bytes copied near the top.
            Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, this.m_btSymbol, 0, f_objTickerPlantMCXTouchline.m_btMCXSymbol.Length);
            this.m_nPrevATP = f_objTickerPlantMCXTouchline.m_nPrevATP;

            this.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayClose;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayOI;

            // These hold traded value since the 30-minute and one-hour snapshots. They stay 0 if
            // no record of type 2 or 5 arrives.
            double l_nLast30MinATPValue = 0, l_nLastOneHourATPValue = 0;

            // Each indicator record holds an earlier snapshot of a running total, and the current
            // total minus that snapshot gives the activity since the snapshot. A value of 0 skips
            // the record, so its target field keeps its previous value. A value of -1 is reset to
            // 0 in the source object itself, so the full current total is used.
            for (int l_nIndex = 0; l_nIndex < f_objTickerPlantMCXTouchline.m_nNoOfRecords; l_nIndex++)
            {
                if (f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues != 0)
                {
                    if (f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues == -1)
                    {
                        f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues = 0;
                    }
                    switch (f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorType)
                    {
                        case 1:
                            // Volume in the last 30 minutes. A current traded volume of 5000 with
                            // a snapshot of 3200 gives 1800.
                            this.m_nLast30MinVol = m_nTradedVolume - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues;
                            break;
                        case 2:
                            // Traded value since the snapshot, found from total volume times
                            // average rate minus the snapshot value, then scaled down by 100.
                            // Volume 10000 at average rate 25000 with a snapshot of 200000000
                            // gives (250000000 - 200000000) / 100 = 500000.
                            l_nLast30MinATPValue = (Convert.ToDouble(f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded) * Convert.ToDouble(f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate)
                                    - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues) / 100.00;
                            break;
                        case 3:
                            // Change in open interest over the last 30 minutes, found as current
                            // open interest minus the snapshot.
                            this.m_nLast30MinOI = m_nOpenInterest - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues;
                            break;
                        case 4:
                            // The one-hour cases 4 to 6 mirror the 30-minute cases 1 to 3. Any
                            // other indicator type is ignored.
                            this.m_nLastOneHourVol = m_nTradedVolume - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues;
                            break;
                        case 5:
                            l_nLastOneHourATPValue = (Convert.ToDouble(f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded) * Convert.ToDouble(f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate)
                                                           - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues) / 100.00;
                            break;
                        case 6:
                            this.m_nLastOneHourOI = m_nOpenInterest - f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[l_nIndex].m_nIndicatorValues;
                            break;

                    }

                }
            }
            #region Last 30 Min
            int l_nTicksize = f_objTickerPlantMCXTouchline.m_nTickSize;
            // The average price is the value since the snapshot divided by the volume since the
            // snapshot. It needs both to be positive; otherwise m_nLast30MinATP keeps its earlier
            // value.
            if (this.m_nLast30MinVol > 0 && l_nLast30MinATPValue > 0)
            {
                this.m_nLast30MinATP = l_nLast30MinATPValue / this.m_nLast30MinVol;

                // The price is cut to two decimals through a string round trip, and only that
                // two-decimal copy is snapped to the tick size.
                string l_strLastTradedPrice = this.m_nLast30MinATP.ToString("0.00");
                double l_nLastTradedPrice = Convert.ToDouble(l_strLastTradedPrice);

                // For a zero price, a tick size of 0 or 1, or a tick size above 100, no snapping
                // happens. m_nLast30MinATP then keeps the unrounded quotient computed above.
                if (l_nLastTradedPrice != 0 && l_nTicksize != 0 && l_nTicksize != 1 && l_nTicksize <= 100)
                {
                    int l_nFirstPartOfLastTradedPrice;
                    // Convert.ToInt32 rounds to the nearest whole number rather than truncating,
                    // so the fraction below can be negative. 250.67 gives 251 and a fraction of
                    // -33, which still snaps correctly.
                    l_nFirstPartOfLastTradedPrice = Convert.ToInt32(l_nLastTradedPrice);
                    l_nLastTradedPrice = (l_nLastTradedPrice - l_nFirstPartOfLastTradedPrice) * 100;

                    // rounding up the rate as per the tick-size
                    l_nLastTradedPrice = l_nLastTradedPrice / l_nTicksize;
                    // Math.Round uses round-half-to-even by default, so 7.5 ticks becomes 8 and
                    // 6.5 becomes 6. With 250.37 and tick size 5: the fraction is 37, 37/5 = 7.4
                    // rounds to 7, 7 × 5 / 100 = 0.35, giving 250.35.
                    l_nLastTradedPrice = Math.Round(l_nLastTradedPrice);
                    l_nLastTradedPrice = (l_nLastTradedPrice * l_nTicksize) / 100;
                    l_nLastTradedPrice = l_nFirstPartOfLastTradedPrice + l_nLastTradedPrice;
                    this.m_nLast30MinATP = l_nLastTradedPrice;

                }
            }
            #endregion
            #region one hour
            // Same derivation and tick snapping as the 30-minute block, applied to the one-hour
            // volume and value.
            if (this.m_nLastOneHourVol > 0 && l_nLastOneHourATPValue > 0)
            {
                this.m_nLastOneHourATP = l_nLastOneHourATPValue / this.m_nLastOneHourVol;
                string l_strLastTradedPrice = this.m_nLastOneHourATP.ToString("0.00");
                double l_nLastTradedPrice = Convert.ToDouble(l_strLastTradedPrice);

                if (l_nLastTradedPrice != 0 && l_nTicksize != 0 && l_nTicksize != 1 && l_nTicksize <= 100)
                {
                    int l_nFirstPartOfLastTradedPrice;
                    l_nFirstPartOfLastTradedPrice = Convert.ToInt32(l_nLastTradedPrice);
                    l_nLastTradedPrice =(l_nLastTradedPrice - l_nFirstPartOfLastTradedPrice) * 100;

                    // rounding up the rate as per the tick-size
                    l_nLastTradedPrice = l_nLastTradedPrice / l_nTicksize;
                    l_nLastTradedPrice = Math.Round(l_nLastTradedPrice);
                    l_nLastTradedPrice = (l_nLastTradedPrice * l_nTicksize) / 100;
                    l_nLastTradedPrice = l_nFirstPartOfLastTradedPrice + l_nLastTradedPrice;

                    this.m_nLastOneHourATP = l_nLastTradedPrice;
                }
            }
            #endregion

            // The 19-day sum plus today's close, divided by 20 and scaled down by 100. A sum of
            // 950000 and a close of 50000 give 1000000 / 2000 = 500. Any zero input among the sum,
            // close or traded volume yields 0.
            if (f_objTickerPlantMCXTouchline.m_nSumOf19Days != 0 && this.m_nCloseRate != 0 && this.m_nTradedVolume != 0)
            {
                this.m_nSumOf19Days = (f_objTickerPlantMCXTouchline.m_nSumOf19Days + this.m_nCloseRate) / (10 * 10 * 20.0);
            }
            else
            {
                this.m_nSumOf19Days = 0;
            }
            // The 49-, 99- and 199-day blocks follow the same pattern, dividing by 50, 100 and 200
            // periods times 100.
            if (f_objTickerPlantMCXTouchline.m_nSumOf49Days != 0 && this.m_nCloseRate != 0 && this.m_nTradedVolume != 0)
            {
                this.m_nSumOf49Days = (f_objTickerPlantMCXTouchline.m_nSumOf49Days + this.m_nCloseRate) / (10 * 10 * 50.0);
            }
            else
            {
                this.m_nSumOf49Days = 0;
            }
            if (f_objTickerPlantMCXTouchline.m_nSumOf99Days != 0 && this.m_nCloseRate != 0 && this.m_nTradedVolume != 0)
            {
                this.m_nSumOf99Days = (f_objTickerPlantMCXTouchline.m_nSumOf99Days + this.m_nCloseRate) / (10 * 10 * 100.0);
            }
            else
            {
                this.m_nSumOf99Days = 0;
            }
            if (f_objTickerPlantMCXTouchline.m_nSumOf199Days != 0 && this.m_nCloseRate != 0 && this.m_nTradedVolume != 0)
            {
                this.m_nSumOf199Days = (f_objTickerPlantMCXTouchline.m_nSumOf199Days + this.m_nCloseRate) / (10 * 10 * 200.0);
            }
            else
            {
                this.m_nSumOf199Days = 0;
            }
            // The RSI is computed only when every input is non-zero; otherwise it is set to 0.
            if ((this.m_nCloseRate != 0) && (this.m_nPreviousCloseRate != 0) && (f_objTickerPlantMCXTouchline.m_nPrevAverageGain != 0) && (f_objTickerPlantMCXTouchline.m_nPrevAverageLoss != 0) && (f_objTickerPlantMCXTouchline.m_nRSI13Sum != 0))
            {
                double l_nCurrentGain = 0, l_nRs = 0, l_nCurrentLoss = 0, l_nCurrentAvgGain = 0, l_nCurrentAvgLoss = 0;
                // 14 periods: 13 earlier periods carried in the feed plus today.
                double l_nDays = 14;

                if (this.m_nCloseRate > this.m_nPreviousCloseRate)
                {
                    // Only one of gain or loss is non-zero for today; an unchanged close leaves
                    // both at 0. A close of 50300 against a previous close of 50000 gives a gain
                    // of 3.
                    l_nCurrentGain = (this.m_nCloseRate / (100)) - (this.m_nPreviousCloseRate / (100));
                }
                else if (this.m_nCloseRate < this.m_nPreviousCloseRate)
                {
                    l_nCurrentLoss = (this.m_nPreviousCloseRate / (100)) - (this.m_nCloseRate / (100));
                }
                // Smoothed averages weight the previous average by 13 and add today's move. With a
                // previous average gain of 200 (read as 2) and today's gain of 3: (26 + 3) / 14 =
                // 2.0714. With a previous average loss of 100: 13 / 14 = 0.9286.
                l_nCurrentAvgGain = ((f_objTickerPlantMCXTouchline.m_nPrevAverageGain / (100) * 13) + l_nCurrentGain) / l_nDays;
                l_nCurrentAvgLoss = ((f_objTickerPlantMCXTouchline.m_nPrevAverageLoss / (100) * 13) + l_nCurrentLoss) / l_nDays;
                // A zero average loss leaves RS at 0, so today's RSI term becomes 100 - 100/1 = 0.
                if (l_nCurrentAvgLoss != 0)
                {
                    l_nRs = l_nCurrentAvgGain / l_nCurrentAvgLoss;
                }
                // Averages the 13 earlier RSI values, summed and scaled by 10000, with today's
                // RSI. From the example above, RS = 2.2308 and today's term is 100 - 100/3.2308 =
                // 69.05. An RSI13Sum of 6500000 gives (650 + 69.05) / 14 = 51.36.
                this.m_nRSI14 = ((f_objTickerPlantMCXTouchline.m_nRSI13Sum / (10000) + (100 - (100 / (1 + l_nRs)))) / l_nDays);
            }
            else
            {
                this.m_nRSI14 = 0;
            }
        }
        /// <summary>
        /// Copies an ICEX touchline into this record. Unlike the MCX overload, it derives no
        /// instrument code, interval deltas, moving averages or RSI, so those fields keep their
        /// earlier values. The symbol, identifier and last-traded-time arrays must each hold at
        /// least 31 bytes.
        /// </summary>
        public void CopyFrom(TickerPlant_ICEX.CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantICEXTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, m_btSymbol, 0, 31);
            m_nHighRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
            m_nOpenInterest = f_objTickerPlantICEXTouchline.m_nOI;
            m_nLowRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
            m_nCloseRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate;
            m_nWeightedAverage = f_objTickerPlantICEXTouchline.m_nVWAP;
            m_nAverageTradedPrice = f_objTickerPlantICEXTouchline.m_nVWAP;
            m_nOpenRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate;
            m_nLastTradeRate = f_objTickerPlantICEXTouchline.m_nLTP;
            Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nContractExpiry = f_objTickerPlantICEXTouchline.m_nExpiryDate;
            m_nLastTradeQty = f_objTickerPlantICEXTouchline.m_nLTQ;
            m_nStrikePrice = f_objTickerPlantICEXTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objTickerPlantICEXTouchline.m_nVWAP;
            // Convert.ToInt64 rounds to the nearest integer and throws OverflowException if the
            // value is outside the Int64 range.
            m_nTradedValue = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nValue);
            m_nTotalTurnover = Math.Round(f_objTickerPlantICEXTouchline.m_nValue / 1000000.0, 2);
            m_nLastTradedQty = f_objTickerPlantICEXTouchline.m_nLTQ;
            m_nTradedVolume = f_objTickerPlantICEXTouchline.m_nTTQ;
            m_nTotalBuyQty = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalBidQty);
            m_nTotalSellQty = Convert.ToInt64(f_objTickerPlantICEXTouchline.m_nTotalAskQty);
            m_nNoOfTrades = f_objTickerPlantICEXTouchline.m_nNumberOfTrades;

            for (int loop = 0; loop < 5; loop++)
            {
                m_objBestBuySell[loop].m_nBuyQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[loop].m_nBestBidVolume;
                m_objBestBuySell[loop].m_nBuyRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[loop].m_nBestBidRate;
            }
            for (int loop = 0; loop < 5; loop++)
            {
                m_objBestBuySell[loop].m_nSellQty = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[loop].m_nBestAskVolume;
                m_objBestBuySell[loop].m_nSellRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[loop].m_nBestAskRate;
            }

            // ICEX expiry seconds count from 1 January 1980, not from 1970 as in the MCX overload.
            // An expiry of 86400 formats as "02JAN1980".
            DateTime objDUMMYTIME = new DateTime(1980, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            string l_strSymbolInfo = "";
            string l_strOptiontype = "";
            string l_strstrikePrice = "";
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType) != "XX")
            {
                l_strOptiontype = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btOptionType);
            }
            // Strike handling and the symbol text below follow the same rules and examples as the
            // MCX overload.
            if (this.m_nStrikePrice != 0)
            {
                l_strstrikePrice = Math.Round(f_objTickerPlantICEXTouchline.m_nStrikePrice / 100.0, 2).ToString("0.00");
                this.m_nStrikePrice = Convert.ToDouble(l_strstrikePrice);
            }
            //BUILDING SYMBOL INFO
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) != "")
            {
                if (f_objTickerPlantICEXTouchline.m_nExpiryDate != 0)
                {
                    l_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol) + " " +
                                            objDUMMYTIME.AddSeconds(f_objTickerPlantICEXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strstrikePrice + " " + l_strOptiontype;
                }
                else
                {
                    l_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantICEXTouchline.m_btSymbol);
                }
            }

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);

            m_nMsgType = 1;
            this.Week52HighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;
            this.LifeTimeHighPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice;
            this.LifeTimeLowPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice;
            this.MonthHighPrice = f_objTickerPlantICEXTouchline.m_nMonthHighPrice;
            this.MonthLowPrice = f_objTickerPlantICEXTouchline.m_nMonthLowPrice;
            this.WeekHighPrice = f_objTickerPlantICEXTouchline.m_nWeekHighPrice;
            this.Week52HighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;
            this.m_nPreviousOpenInterest = f_objTickerPlantICEXTouchline.m_nPrevOpenInterest;
            this.m_nWeekTotalTradedQty = f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue;
            this.m_nPrevOpen = f_objTickerPlantICEXTouchline.m_nPrevOpenPrice;
            this.m_nPrevHigh = f_objTickerPlantICEXTouchline.m_nPrevHighPrice;
            this.m_nPrevLow = f_objTickerPlantICEXTouchline.m_nPrevLowPrice;
            this.m_nPrevSettlementPrice = f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice;
            this.m_nPrevVolume = f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty;
            this.m_nContractType = f_objTickerPlantICEXTouchline.m_nContractType;
            this.m_nMarketLot = f_objTickerPlantICEXTouchline.m_nMarketLot;

            // The feed's previous close price goes into the previous-to-previous-day close. The
            // previous close rate shown to the user comes from m_nPCP instead.
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantICEXTouchline.m_nPrevClosePrice;
            this.m_nPreviousCloseRate = f_objTickerPlantICEXTouchline.m_nPCP;
            // Recopies the whole source symbol array, so m_btSymbol must be at least as long as
            // it.
            Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, f_objTickerPlantICEXTouchline.m_btSymbol.Length);
            this.m_nPrevATP = f_objTickerPlantICEXTouchline.m_nPrevATP;
            this.m_nPrevLTP = f_objTickerPlantICEXTouchline.m_nPrevLTP;
        }

        /// <summary>
        /// Copies a precious-metal touchline into this record. Only best-price level 0 is set, and
        /// only its rates, not its quantities. The symbol text is the source description as it
        /// stands, with no expiry, strike or option parts.
        /// </summary>
        public void CopyFrom(TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline f_objTickerPlantPreciousMetalTouchline)
        {
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader);
            this.m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantPreciousMetalTouchline.m_nBidRate;
            this.m_objBestBuySell[0].m_nSellRate = f_objTickerPlantPreciousMetalTouchline.m_nAskRate;
            this.m_nFTCode = f_objTickerPlantPreciousMetalTouchline.m_nFTCode;
            this.m_nHighRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nHighRate;
            this.m_nLowRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate;
            this.m_nOpenRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nOpenRate;
            this.m_nNetChange = f_objTickerPlantPreciousMetalTouchline.m_nNetChange;
            this.m_nPercentNetChange = f_objTickerPlantPreciousMetalTouchline.m_nPercentNetChange;
            this.m_nPreviousCloseRate = f_objTickerPlantPreciousMetalTouchline.m_nPreviousCloseRate;
            this.m_nLastTradeRate = f_objTickerPlantPreciousMetalTouchline.m_nLastTradedRate;
            this.m_nPriceMultiplier = f_objTickerPlantPreciousMetalTouchline.m_nPriceMultiplier;
 
            Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            // Runs after the header copy, so these 12 version bytes are taken straight from the
            // source header.
            Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            string l_strSymbolInfo = "";
            l_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPreciousMetalTouchline.m_btSymbolDescription);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);
            m_nMsgType = 1;
            // The source name needs at least 101 bytes and the short source name at least 7 bytes
            // in both arrays.
            Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btSourceName, 0, this.m_btSource, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btShortSourceName, 0, this.m_btShortSource, 0, 7);
        }
    }
}
