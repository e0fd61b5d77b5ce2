/*
 * Maps an NSE equity touchline message into the market-watch record held by this class. CopyFrom
 * first copies the header, the identifiers and the fixed-width byte fields, then the raw prices
 * and quantities. It then derives display values: a symbol label, valuation ratios, short-window
 * volumes and average prices from indicator records, week and month ranges merged with today's
 * prices, and moving averages. Later steps read fields set earlier in the same call, such as
 * m_nCloseRate, m_nPriceTick and m_nLast30MinVol, so the order of the assignments matters.
 * Fundamental figures are copied or zeroed depending on the current user's privileges.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Copy the TickerPlantNSEEQ Touchline Message to MarketWatch Data Info 
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            // The header goes through the header object's own CopyFrom. m_objLorvaDexMsgHeader
            // must already exist, because nothing here creates it.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantNSEEQTouchline.m_nFTCode;
            m_btMarketType = f_objTickerPlantNSEEQTouchline.m_btMarketType;

            // Buffer.BlockCopy throws if either array is shorter than the count. The source and
            // destination buffers must therefore hold at least 3, 11, 3, 26 and 101 bytes for
            // these five copies.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);

            // The group name is filled from the series bytes, not from a separate group field.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSeries, 0, m_btGroupName, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, m_btSecurityDescr, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSectorName, 0, m_btSectorName, 0, 101);
   
            m_btSecurityStatus = f_objTickerPlantNSEEQTouchline.m_btSecurityStatus;

            m_nOnlineIndex = f_objTickerPlantNSEEQTouchline.m_nOnlineIndex;

            // Prices are copied at their raw integer scale. The ratio calculations below divide
            // the closing price by 100 to get a display price.
            m_nHighRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice;
            m_nOpenRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            m_nLastTradeRate = f_objTickerPlantNSEEQTouchline.m_nLastTradedPrice;

            m_nPreviousCloseRate = f_objTickerPlantNSEEQTouchline.m_nPreviousClosePrice;
            m_nTradedVolume = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty;

            // Only the top level, index 0, of the best buy/sell array is filled. The array and its
            // first element must already exist.
            m_objBestBuySell[0].m_nBuyQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice;

            Week52HighPrice = f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice;


            m_nTotalBuyQty = f_objTickerPlantNSEEQTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objTickerPlantNSEEQTouchline.m_nTotalSellQty;

            
            m_nLastTradedQty = f_objTickerPlantNSEEQTouchline.m_nLastTradedQty;
            
            m_nAverageTradedPrice = f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice;
            // Turnover and, further down, previous value are stored as doubles divided by 10, so a
            // raw 12345 becomes 1234.5.
            m_nTotalTurnover = f_objTickerPlantNSEEQTouchline.m_nTotalTurnover / 10.0;

            // The label stays empty when the symbol is blank, which leaves m_btSymbolInfo as a
            // zero-length array.
            string astrComparingSymbol = "";

            // Only the series comparison uses the trimmed text. The label concatenations call
            // RemoveTrailingNullChar again without Trim.
            string astrSeries = CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();
            string astrSecDesc = CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();

            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEEQTouchline.m_btSymbol) != "")
            {
                // For these six series the label is symbol plus series, so symbol ABC with series
                // EQ gives "ABC EQ". Any other series also appends the trimmed security
                // description.
                if (astrSeries == "EQ" || astrSeries == "BE" || astrSeries == "DR" || astrSeries == "MB" || astrSeries == "IV" || astrSeries == "BZ")
                {
                    astrComparingSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(m_btSeries);
                
                }
                else
                {
                    astrComparingSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEEQTouchline.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(m_btSeries) + " " + astrSecDesc;
                
                }
            }


            // ASCII encoding replaces any non-ASCII character in the label with '?'.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(astrComparingSymbol);

            m_nPrevHigh = f_objTickerPlantNSEEQTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantNSEEQTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantNSEEQTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantNSEEQTouchline.m_nPrevValue / 10.0;
            m_nPrevVolume = f_objTickerPlantNSEEQTouchline.m_nPrevVolume;
            // m_nNoOfShares must be set here, before the P/S guard below reads it.
            m_nNoOfShares = Convert.ToInt64(f_objTickerPlantNSEEQTouchline.m_nNoOfShare);
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp;


            // EPS is the raw value over 10000, and P/E is the closing price over 100 divided by
            // that EPS, both rounded to two places. For example, close 25000 and EPS 125000 give
            // EPS 12.5 and P/E 250 / 12.5 = 20. When EPS is zero neither field is assigned, so
            // both keep their earlier values.
            if (f_objTickerPlantNSEEQTouchline.m_nEPSTTM != 0)
            {
                m_nEPSTTM = Math.Round((f_objTickerPlantNSEEQTouchline.m_nEPSTTM / 10000.0), 2);
                m_nPERatio = Math.Round(((f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0) / (f_objTickerPlantNSEEQTouchline.m_nEPSTTM / 10000.0)), 2);
            }

            if (f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM != 0)
            {
                m_nNetSalesTTM = Math.Round((f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM / 10000.0), 2);

                // P/S divides market value (close over 100, times shares) by net sales over 10000
                // scaled by 10,000,000. The nonzero net-sales check above keeps that denominator
                // from being zero.
                if (m_nNoOfShares != 0)
                {
                    m_nPSRatio = Math.Round(((f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0) * f_objTickerPlantNSEEQTouchline.m_nNoOfShare) / ((f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM / 10000.0) * 10000000), 2);
                }

            }

            if (f_objTickerPlantNSEEQTouchline.m_nBookValue != 0)
            {
                // Price-to-book follows the same scaling: close 25000 and book value 500000 give
                // 250 / 50 = 5.
                m_nBookValue = Math.Round((f_objTickerPlantNSEEQTouchline.m_nBookValue / 10000.0), 2);
                m_nPriceBook = Math.Round((f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0) / (f_objTickerPlantNSEEQTouchline.m_nBookValue / 10000.0), 2);
            }

            if (f_objTickerPlantNSEEQTouchline.m_nNoOfShare != 0)
            {
                // Market cap is close over 100, times shares, divided by 1,000,000. For example,
                // close 25000 and 2,000,000 shares give 500,000,000 / 1,000,000 = 500.
                m_nMarketCap = Math.Round(((f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0) * f_objTickerPlantNSEEQTouchline.m_nNoOfShare) / 1000000, 2);
            }

            // Face value is stored over 100, so a raw 1000 becomes 10.
            m_nFacevalue = Math.Round(f_objTickerPlantNSEEQTouchline.m_nFaceValue / 100.0, 2);
            // This copy uses the source ISIN length as its count, so m_btISIN must be at least
            // that long.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btISIN, 0, m_btISIN, 0, f_objTickerPlantNSEEQTouchline.m_btISIN.Length);
            m_nMarketLot = f_objTickerPlantNSEEQTouchline.m_nMarketLot;
            // The regular lot is set from the same market-lot value.
            m_nRegularLot = f_objTickerPlantNSEEQTouchline.m_nMarketLot;
            m_nPriceTick = f_objTickerPlantNSEEQTouchline.m_nPriceTick;
            m_nIssuedCapital = f_objTickerPlantNSEEQTouchline.m_nIssuedCapital;
            m_nFreezePercent = f_objTickerPlantNSEEQTouchline.m_nFreezePercent;

            m_nPrevATP = f_objTickerPlantNSEEQTouchline.m_nPreviousATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose;
            m_nPrevImpliedVolatility = f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility;
            m_nPrevDelta = f_objTickerPlantNSEEQTouchline.m_nPrevDelta;
            m_nPrevDeliverableQuantity = f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity;
            m_nPrevBeta = f_objTickerPlantNSEEQTouchline.m_nPrevBeta;

            LifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice;
            LifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice;
            m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp;
            m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp;



            // When the holiday check is -1, buy and sell volumes are not assigned and keep
            // whatever they held before.
            if (f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell != -1)
            {
                m_nBuyVolume = f_objTickerPlantNSEEQTouchline.m_nBuyVolume;
                m_nSellVolume = f_objTickerPlantNSEEQTouchline.m_nSellVolume;

            }
            m_nVarRates = f_objTickerPlantNSEEQTouchline.m_nVarRates;

            // The message type is set to this fixed code on every call, whatever the incoming
            // message was.
            m_nMsgType = (int)NomenReturnCode.INFO_TARGETED_BSESM_TOUCHLINE;

            // Company name is a fixed 101-byte copy and follows the same size rules as the copies
            // above.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btCompanyName, 0, m_btCompanyName, 0, 101);

            // Date indicators feed the 30-minute volume and average price, and time indicators
            // feed the one-hour ones. A zero means no usable value, and the checks after the loop
            // rely on that.
            double lnTempPriceDateIndicator = 0, lnTempTurnDateIndicator = 0;
            double lnTempPriceTimeIndicator = 0, lnTempTurnTimeIndicator = 0;


            // Walks the first m_nNoOfRecords indicator entries. The array must hold at least that
            // many entries, or indexing throws.
            for (int i = 0; i < f_objTickerPlantNSEEQTouchline.m_nNoOfRecords; i++)
            {

                // Zero entries are skipped. A -1 is rewritten to 0 in the source object itself and
                // still processed, so the baseline becomes zero and the window figure equals the
                // full-day figure.
                if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues != 0)
                {

                    if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues == -1)
                        f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = 0;

                    switch ((IndicatorRates)f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType)
                    {

                        case IndicatorRates.ITCH_BSE_DATED_VOLUME:
                            // Window volume is today's total minus the baseline: 10000 traded with
                            // a baseline of 7000 gives 3000. Only a positive result replaces
                            // m_nLast30MinVol.
                            lnTempPriceDateIndicator = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - (f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues);

                            if (lnTempPriceDateIndicator > 0)
                                m_nLast30MinVol = lnTempPriceDateIndicator;
                            break;

                        case IndicatorRates.ITCH_BSE_DATED_IWAP:
                            // Window turnover is total quantity times average price, minus the
                            // baseline turnover, divided by 100. For example, 10000 times 15000
                            // minus 105,000,000 gives 45,000,000, and dividing by 100 gives
                            // 450,000.
                            lnTempTurnDateIndicator = (Convert.ToDouble(f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice) - f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues) / 100.0;

                            break;

                        case IndicatorRates.ITCH_BSE_DATED_CURRENT_VOLUME:
                            // Same subtraction as the dated volume, but for the one-hour window;
                            // only a positive result replaces m_nLastOneHourVol.
                            lnTempPriceTimeIndicator = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;

                            if (lnTempPriceTimeIndicator > 0)
                                m_nLastOneHourVol = lnTempPriceTimeIndicator;
                            break;

                        case IndicatorRates.ITCH_BSE_DATED_CURRENT_IWAP:

                            lnTempTurnTimeIndicator = (Convert.ToDouble(f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty) * Convert.ToDouble(f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice) - f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues)/100.0;

                            break;


                    }

                }


            }

            // The tick comes from the field copied earlier. The snapping below treats it as
            // hundredths of a price unit.
            int lnPriceTick = m_nPriceTick;

            // Both the volume and the turnover must be positive. Whenever lnTempPriceDateIndicator
            // is positive, the loop also set m_nLast30MinVol, so the divisor is nonzero.
            // Continuing the loop example, 450000 / 3000 gives 150.
            if (lnTempPriceDateIndicator > 0 && lnTempTurnDateIndicator > 0)
            {
                m_nLast30MinATP = lnTempTurnDateIndicator / m_nLast30MinVol;
                // Formatting with "0.00" and parsing back rounds the average to two decimals, and
                // both steps use the current culture.
                string lstr = m_nLast30MinATP.ToString("0.00");

                double ldbl = Convert.ToDouble(lstr);
                if (ldbl != 0)
                {
                    // Ticks of 0 or 1 leave the two-decimal value unchanged. Otherwise the
                    // fractional part is snapped to the nearest multiple of the tick. With tick 5,
                    // 123.42 splits into whole 123 and fraction 42; 42 / 5 = 8.4 rounds to 8, 8 *
                    // 5 / 100 = 0.40, giving 123.40.
                    if (lnPriceTick != 0 && lnPriceTick != 1)
                    {
                        int newInt;
                        // Convert.ToInt32 rounds to the nearest integer rather than truncating.
                        // For 123.67 the whole part is 124 and the fraction is -33; with tick 5
                        // that is -6.6, which rounds to -7, giving 124 - 0.35 = 123.65.
                        newInt = Convert.ToInt32(ldbl);
                        ldbl = (ldbl - newInt) * 100;
                        ldbl = ldbl / lnPriceTick;
                        ldbl = Math.Round(ldbl);
                        ldbl = (ldbl * lnPriceTick) / 100;
                        ldbl = newInt + ldbl;
                        m_nLast30MinATP = ldbl;
                    }
                }
            }


            // Same averaging, two-decimal rounding and tick snapping for the one-hour window,
            // using m_nLastOneHourVol as set in the loop.
            if (lnTempPriceTimeIndicator > 0 && lnTempTurnTimeIndicator >0)
            {
                m_nLastOneHourATP = lnTempTurnTimeIndicator / m_nLastOneHourVol;

                string lstr = m_nLastOneHourATP.ToString("0.00");
                double ldbl = Convert.ToDouble(lstr);
                if (ldbl != 0)
                {
                    if (lnPriceTick != 0 && lnPriceTick != 1)
                    {
                        int newInt;
                        newInt = Convert.ToInt32(ldbl);
                        ldbl = (ldbl - newInt) * 100;
                        ldbl = ldbl / lnPriceTick;
                        ldbl = Math.Round(ldbl);
                        ldbl = (ldbl * lnPriceTick) / 100;
                        ldbl = newInt + ldbl;
                        m_nLastOneHourATP = ldbl;
                    }
                }


            }


            m_nDivExDate = f_objTickerPlantNSEEQTouchline.m_nDivExDate;
            m_nDivRecordDate = f_objTickerPlantNSEEQTouchline.m_nDivRecordDate;
            m_nDivDeclaredDate = f_objTickerPlantNSEEQTouchline.m_nDivDeclaredDate;

            m_nLastFYDPS = f_objTickerPlantNSEEQTouchline.m_nLastFYDPS;
            m_nLastDPS = f_objTickerPlantNSEEQTouchline.m_nLastDPS;

            // Next corporate-action type is a fixed 26-byte copy and follows the same size rules
            // as the other byte copies.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btNextCorpType, 0, m_btNextCorpType, 0, 26);
            m_nNextCorpDate = f_objTickerPlantNSEEQTouchline.m_nNextCorpDate;

            m_nDivPayDate = f_objTickerPlantNSEEQTouchline.m_nDivPayDate;

            m_nDatedColumn1 = f_objTickerPlantNSEEQTouchline.m_nDatedColumn1;
            m_nDatedColumn2 = f_objTickerPlantNSEEQTouchline.m_nDatedColumn2;
            m_nDatedColumn3 = f_objTickerPlantNSEEQTouchline.m_nDatedColumn3;
            m_nDatedColumn4 = f_objTickerPlantNSEEQTouchline.m_nDatedColumn4;
            m_nDatedColumn5 = f_objTickerPlantNSEEQTouchline.m_nDatedColumn5;


            // A zero week open is treated as unset and replaced by today's opening price.
            if (f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice != 0)
            {
                m_nCalnWkOpenPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice;
            }
            else
            {
                m_nCalnWkOpenPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            }

            // With a positive high today, the week high is the larger of the stored week high and
            // today's high. Otherwise the stored week high is kept, even if it is zero.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                if (f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice;
                }
            }
            else
            {
                m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice;
            }

            // The week low treats zero as unset. A positive low today wins if it is below the
            // stored low, a nonzero stored low is kept, and today's low fills a zero. For example,
            // stored 0 with today 9800 gives 9800, and stored 9500 with today 9800 gives 9500.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else if (f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice != 0)
                {
                    m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice;
                }
                else
                {
                    m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
            }
            else if (f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice != 0)
            {
                m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice;
            }
            else
            {
                m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
            }

            // Week and month close are copied without any fallback to today's prices.
            m_nCalnWkClosePrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkClosePrice;


            // A zero month open is replaced by today's opening price, as for the week.
            if (f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice != 0)
            {
                m_nMonthOpenPrice = f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice;
            }
            else
            {
                m_nMonthOpenPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
            }

            m_nMonthClosePrice = f_objTickerPlantNSEEQTouchline.m_nMonthClosePrice;


            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice > 0)
            {
                // As with the week high, a zero month high is replaced by today's high.
                if (f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice < f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice)
                {
                    m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
                }
                else
                {
                    m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice;
                }
            }
            else
            {
                m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice;
            }

            // The month low follows the week-low rules. The extra nonzero test gives the same
            // results, because a stored zero is never greater than a positive low.
            if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice > 0)
            {
                if (f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice != 0 && f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice > f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice)
                {
                    m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
                else if (f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice != 0)
                {
                    m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice;
                }
                else
                {
                    m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
                }
            }
            else if (f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice != 0)
            {
                m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice;
            }
            else
            {
                m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
            }

            // Each moving value adds today's close to a stored sum of prior days and divides by
            // the day count times 100. A 19-day sum of 4,750,000 plus a close of 250,000 gives
            // 5,000,000 / 2000 = 2500. The result is zero whenever the sum, today's close or
            // today's traded volume is zero.
            if (f_objTickerPlantNSEEQTouchline.m_nSumOf19Days != 0 && m_nCloseRate!=0 && m_nTradedVolume!=0)
            {
                m_nSumOf19Days = (f_objTickerPlantNSEEQTouchline.m_nSumOf19Days + m_nCloseRate) / 2000.0;
            }
            else
            {
                m_nSumOf19Days = 0;
            }

            // Same rule over 49 stored days plus today, divided by 50 times 100.
            if (f_objTickerPlantNSEEQTouchline.m_nSumOf49Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf49Days = (f_objTickerPlantNSEEQTouchline.m_nSumOf49Days + m_nCloseRate) / 5000.0;
            }
            else
            {
                m_nSumOf49Days = 0;
            }

            // Same rule over 99 stored days plus today, divided by 100 times 100.
            if (f_objTickerPlantNSEEQTouchline.m_nSumOf99Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf99Days = (f_objTickerPlantNSEEQTouchline.m_nSumOf99Days + m_nCloseRate) / 10000.0;
            }
            else
            {
                m_nSumOf99Days = 0;
            }

            // Same rule over 199 stored days plus today, divided by 200 times 100.
            if (f_objTickerPlantNSEEQTouchline.m_nSumOf199Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
            {
                m_nSumOf199Days = (f_objTickerPlantNSEEQTouchline.m_nSumOf199Days + m_nCloseRate) / 20000.0;
            }
            else
            {
                m_nSumOf199Days = 0;
            }

            m_nPrevWeekHighPrice = f_objTickerPlantNSEEQTouchline.m_nPrevWeekHighPrice;
            m_nPrevWeekLowPrice = f_objTickerPlantNSEEQTouchline.m_nPrevWeekLowPrice;
            m_nPrevMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_nPrevMonthHighPrice;
            m_nPrevMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_nPrevMonthLowPrice;

            // Adds today's traded quantity to the stored four-day figure and divides by 5. For
            // example, 40000 and 10000 give 10000.
            m_nAverageVolumeDays4 = (f_objTickerPlantNSEEQTouchline.m_nAverageVolumeDays4 + f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty) / 5;

            // Fundamentals are copied only when the privilege check returns 1 for view-only access
            // to the fundamental-data service. Any other result zeroes all of them, so figures
            // from an earlier copy into this instance do not stay visible.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)enumPrivilages.VIEW_ONLY, (int)enumServices.FUNDAMENTALDATA))
            {
                m_nNetProfitQ1 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ1;
                m_nNetProfitQ2 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ2;
                m_nNetProfitQ3 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ3;
                m_nNetProfitQ4 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ4;
                m_nPerGPMQ1 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ1;
                m_nPerGPMQ2 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ2;
                m_nPerGPMQ3 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ3;
                m_nPerGPMQ4 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ4;
                m_nPerNPMQ1 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ1;
                m_nPerNPMQ2 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ2;
                m_nPerNPMQ3 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ3;
                m_nPerNPMQ4 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ4;
                m_nNetSalesQ1 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ1;
                m_nNetSalesQ2 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ2;
                m_nNetSalesQ3 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ3;
                m_nNetSalesQ4 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ4;
                m_nEPSQ1 = f_objTickerPlantNSEEQTouchline.m_nEPSQ1;
                m_nEPSQ2 = f_objTickerPlantNSEEQTouchline.m_nEPSQ2;
                m_nEPSQ3 = f_objTickerPlantNSEEQTouchline.m_nEPSQ3;
                m_nEPSQ4 = f_objTickerPlantNSEEQTouchline.m_nEPSQ4;
                m_nPerSHPPromoter = f_objTickerPlantNSEEQTouchline.m_nPerSHPPromoter;
                m_nPerSHPInstitutions = f_objTickerPlantNSEEQTouchline.m_nPerSHPInstitutions;
                m_nPerSHPMF = f_objTickerPlantNSEEQTouchline.m_nPerSHPMF;
                m_nPerSHPInsurance = f_objTickerPlantNSEEQTouchline.m_nPerSHPInsurance;
                m_nPerSHPGOI = f_objTickerPlantNSEEQTouchline.m_nPerSHPGOI;
                m_nPerSHPFII = f_objTickerPlantNSEEQTouchline.m_nPerSHPFII;
                m_nPerSHPIndividual = f_objTickerPlantNSEEQTouchline.m_nPerSHPIndividual;
                m_nPerSHPCorporates = f_objTickerPlantNSEEQTouchline.m_nPerSHPCorporates;
                m_nPerSHPNRIOCB = f_objTickerPlantNSEEQTouchline.m_nPerSHPNRIOCB;
                m_nPerSHPFDI = f_objTickerPlantNSEEQTouchline.m_nPerSHPFDI;
                m_nPerSHPCustodians = f_objTickerPlantNSEEQTouchline.m_nPerSHPCustodians;
                m_nPerSHPOther = f_objTickerPlantNSEEQTouchline.m_nPerSHPOther;
            }
            else
            {
                m_nNetProfitQ1 = 0;
                m_nNetProfitQ2 = 0;
                m_nNetProfitQ3 = 0;
                m_nNetProfitQ4 = 0;
                m_nPerGPMQ1 = 0;
                m_nPerGPMQ2 = 0;
                m_nPerGPMQ3 = 0;
                m_nPerGPMQ4 = 0;
                m_nPerNPMQ1 = 0;
                m_nPerNPMQ2 = 0;
                m_nPerNPMQ3 = 0;
                m_nPerNPMQ4 = 0;
                m_nNetSalesQ1 = 0;
                m_nNetSalesQ2 = 0;
                m_nNetSalesQ3 = 0;
                m_nNetSalesQ4 = 0;
                m_nEPSQ1 = 0;
                m_nEPSQ2 = 0;
                m_nEPSQ3 = 0;
                m_nEPSQ4 = 0;
                m_nPerSHPPromoter = 0;
                m_nPerSHPInstitutions = 0;
                m_nPerSHPMF = 0;
                m_nPerSHPInsurance = 0;
                m_nPerSHPGOI = 0;
                m_nPerSHPFII = 0;
                m_nPerSHPIndividual = 0;
                m_nPerSHPCorporates = 0;
                m_nPerSHPNRIOCB = 0;
                m_nPerSHPFDI = 0;
                m_nPerSHPCustodians = 0;
                m_nPerSHPOther = 0;
            }
        }

    }
}
