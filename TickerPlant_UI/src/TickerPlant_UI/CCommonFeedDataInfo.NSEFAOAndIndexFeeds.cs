/*
 * Fills one CCommonFeedDataInfo record from feed messages of several exchanges and segments, with
 * one CopyFrom overload per source message type. Each overload copies the source's message header
 * first, then the FT code, then fixed-width byte fields through Buffer.BlockCopy and the price and
 * statistics fields. Where the overload assigns it, m_nMsgType is 1 for touchline-style records
 * and 2 for index records. Each overload writes only the fields it names, so reusing one instance
 * keeps earlier values in every field the current overload leaves alone.
 */
using System;
using System.Text;
using System.Data;


namespace TickerPlant_UI
{
    public partial class CCommonFeedDataInfo
    {
    /// <summary>
    /// Maps an NSE F&amp;O touchline onto the common record, copies the OHLC, best bid/ask and
    /// period high/low blocks, builds a readable contract description in m_btSymbolInfo, and
    /// derives two put/call ratios.
    /// </summary>
    public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline)
        {
                       
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEFAOTouchline.m_nFTCode;
            
            // Copies exactly the first 7 bytes. Buffer.BlockCopy throws ArgumentException if
            // either the source or the destination array is shorter than that. The same holds for
            // the 3-byte and 11-byte copies below.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            m_btMarketType = f_objLorvaDexNSEFAOTouchline.m_btMarketType;

            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            m_btSecurityStatus = f_objLorvaDexNSEFAOTouchline.m_btSecurityStatus;
            m_nExpiryDate = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate;
            
            // The contract expiry mirrors the expiry date, so both fields carry the same raw
            // seconds value.
            m_nContractExpiry = m_nExpiryDate;

            m_nHighRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
            m_nOpenRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice;
            // This message has no separate last-trade field, so the last trade rate takes the
            // closing price from the OHLC block.
            m_nLastTradeRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
            // The feed sends the strike scaled by 100. For example, 1750050 becomes 17500.5,
            // rounded to two decimals.
            m_nStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice /100.0,2);
            
            m_nPreviousCloseRate = f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice;

            m_nTradedVolume = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty;

            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice;


            string l_strSymbolInfo = "";
            string l_strOptionType = "";
            string l_strStrikePrice = "";
            
            
            // Expiry values count seconds from 1 January 1980. AddSeconds on this base date
            // produces the calendar expiry used in the description.
            DateTime l_dtDateTime = new DateTime(1980, 1, 1); 

            // An option type of "XX" is left out of the description. Any other value, after
            // trailing nulls are removed, is appended at the end.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType) != "XX")
            {
                l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType);
            }
            // The strike text is produced only for a nonzero strike. For example, 1750050 gives
            // "17500.50", because the "0.00" format always shows two decimals.
            if (m_nStrikePrice != 0)
            {
                l_strStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice/100.00,2).ToString("0.00");
            }
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol) != "")
            {
                // The description is symbol, expiry as upper-cased ddMMMyyyy, strike and option
                // type, joined by single spaces. With a zero strike and an "XX" option type the
                // two empty parts still leave two trailing spaces after the date. An empty symbol
                // leaves the whole string empty.
                l_strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol) + " " + l_dtDateTime.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePrice + " " + l_strOptionType;
            }

            // ASCII encoding turns each character into one byte. An empty description gives a
            // zero-length array, not null.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);  

            m_nWeek52LowPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekLow;
            m_nWeek52HighPrice = f_objLorvaDexNSEFAOTouchline.m_n52WeekHigh;
            m_nCalnWkHighPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekHigh;
            m_nCalnWkLowPrice = f_objLorvaDexNSEFAOTouchline.m_nWeekLow;
            m_nMonthHighPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthHigh;
            m_nMonthLowPrice = f_objLorvaDexNSEFAOTouchline.m_nMonthLow;
            m_nPrevOI = f_objLorvaDexNSEFAOTouchline.m_nPreviousOI;
            m_nAverageTradedPrice = f_objLorvaDexNSEFAOTouchline.m_nAverageTradedPrice;
            // Turnover arrives scaled by 100. The cast to double before dividing keeps the paise
            // as a fraction, so 12345 becomes 123.45.
            m_nTotalTurnover =(double) f_objLorvaDexNSEFAOTouchline.m_nTotalTurnover / 100.0;
            m_nPrevHigh = f_objLorvaDexNSEFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexNSEFAOTouchline.m_nPrevLow;
            m_nContractEndDate = f_objLorvaDexNSEFAOTouchline.m_nIssueMaturityDate;
            m_nContractStartDate = f_objLorvaDexNSEFAOTouchline.m_nIssueStartDate;
            m_nMinimumLotQuantity = f_objLorvaDexNSEFAOTouchline.m_nMinimumLotQuantity;
            m_nTickSize = f_objLorvaDexNSEFAOTouchline.m_nTickSize;
            m_nTenderPeriodStartDate = f_objLorvaDexNSEFAOTouchline.m_nExcerciseStartDate;
            m_nTenderPeriodEndDate = f_objLorvaDexNSEFAOTouchline.m_nExcerciseEndDate;
            m_nDeliveryStartDate = f_objLorvaDexNSEFAOTouchline.m_nNoDeliveryStartDate;
            m_nDeliveryEndDate = f_objLorvaDexNSEFAOTouchline.m_nNoDeliveryEndDate;

            //Derived Fileds
            m_nMsgType = 1;

            // The ratio of put to call open interest for this expiry is computed only when the
            // call figure is nonzero. Otherwise m_nContOI keeps its previous value. For example,
            // PE 1500 and CE 1000 give 1.5.
            if (f_objLorvaDexNSEFAOTouchline.m_nCEForExp != 0)
            {
                m_nContOI =  (double)Math.Round(Convert.ToDouble(Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nPEForExp) / Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nCEForExp)), 2);
            }
            // Does the same across all expiries, with the same zero guard. For example, PE 2000
            // and CE 3000 give 0.67 after rounding to two decimals.
            if (f_objLorvaDexNSEFAOTouchline.m_nCEForAllExp != 0)
            {
                m_nCummOI =(double)Math.Round(Convert.ToDouble(Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nPEForAllExp) / Convert.ToDouble(f_objLorvaDexNSEFAOTouchline.m_nCEForAllExp)), 2);
            }

            // Session, market hours and open interest changes are copied as raw feed values with
            // no scaling.
            m_nBusinessTimeStamp = f_objLorvaDexNSEFAOTouchline.m_nBusinessTimeStamp;

            m_nSessionID = f_objLorvaDexNSEFAOTouchline.m_nSessionID;
            m_nMarketStartTime = f_objLorvaDexNSEFAOTouchline.m_nMarketStartTime;
            m_nMarketEndTime = f_objLorvaDexNSEFAOTouchline.m_nMarketEndTime;
            m_nChangeInOI = f_objLorvaDexNSEFAOTouchline.m_nChangeInOI;
            m_nNetChangeInOI = f_objLorvaDexNSEFAOTouchline.m_nNetChangeInOI;
            m_nCumOIForAllExp = f_objLorvaDexNSEFAOTouchline.m_nCumOIForAllExp;
            m_nCumVolForAllExp = f_objLorvaDexNSEFAOTouchline.m_nCumVolForAllExp;

        }

        /// <summary>
        /// Maps an NSE F&amp;O spread touchline, which describes two legs. Leg 1 fills the same
        /// fields as the single-contract overload, and leg 2 goes into the fields suffixed with 2.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEFAOSpreadTouchline f_objLorvaDexNSEFAOTouchline)
        {                                                       
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEFAOTouchline.m_nFTCode1;
            m_nFTCode2 = f_objLorvaDexNSEFAOTouchline.m_nFTCode2;

            // Both legs use the same byte widths as the single touchline: 7 for the instrument and
            // 3 for the option type.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btInstrument1, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType1, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btInstrument2, 0, m_btInstrument2, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btOptionType2, 0, m_btOptionType2, 0, 3);

            // Only leg 1's symbol is copied, because the record has no second symbol buffer.
            Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline.m_btSymbol1, 0, m_btSymbol, 0, 11);            
            m_nExpiryDate = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate1;
            m_nExpiryDate2 = f_objLorvaDexNSEFAOTouchline.m_nExpiryDate2;          
            m_nContractExpiry = m_nExpiryDate;

            // For a spread the rate fields hold the feed's price differences between legs, not the
            // prices of either contract.
            m_nHighRate = (f_objLorvaDexNSEFAOTouchline.m_nDayHighPriceDifference);
            m_nLowRate = (f_objLorvaDexNSEFAOTouchline.m_nDayLowPriceDifference);   
            m_nCloseRate = (f_objLorvaDexNSEFAOTouchline.m_nClosePriceDifference);   
            m_nOpenRate = (f_objLorvaDexNSEFAOTouchline.m_nOpeningPriceDifference);   
            // The last trade rate reuses the close price difference, just as the single touchline
            // reuses its closing price.
            m_nLastTradeRate = (f_objLorvaDexNSEFAOTouchline.m_nClosePriceDifference);
            
            // Both strikes are unscaled from hundredths. For example, 1800000 becomes 18000.
            m_nStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice1 / 100.00, 2);
            m_nStrikePrice2 = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice2 / 100.00, 2);
            
            m_nPreviousCloseRate = (f_objLorvaDexNSEFAOTouchline.m_nPreviousClosePrice);
            m_nTradedVolume = f_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty;

            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexNSEFAOTouchline.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice;


            string l_strSymbolInfo = "";
            string l_strOptionType = "";
            string l_strStrikePrice = "";


            DateTime l_dtDateTime = new DateTime(1980, 1, 1); 

            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType1) != "XX")
            {
                l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btOptionType1);
            }
            // The guard tests leg 1's strike only, and the description is built from leg 1 alone
            // with the same format and 1980 base date as the single touchline.
            if (m_nStrikePrice != 0)
            {
                l_strStrikePrice = Math.Round(f_objLorvaDexNSEFAOTouchline.m_nStrikePrice1 / 100.00, 2).ToString("0.00");
            }
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol1) != "")
            {
                l_strSymbolInfo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNSEFAOTouchline.m_btSymbol1) + " " + l_dtDateTime.AddSeconds(f_objLorvaDexNSEFAOTouchline.m_nExpiryDate1).ToString("ddMMMyyyy").ToUpper() + " " + l_strStrikePrice + " " + l_strOptionType;
            }

            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);

            m_nMsgType = 1;

            // Total buy and sell quantities are filled only by this overload in this file.
            m_nTotalBuyQty = (f_objLorvaDexNSEFAOTouchline.m_nTotalBuyQuantity);  
            m_nTotalSellQty = (f_objLorvaDexNSEFAOTouchline.m_nTotalSellQuantity);   

        }

        /// <summary>
        /// Maps a BSE equity index reply, which is nested one level inside the message, onto the
        /// common record as an index record.
        /// </summary>
        public void CopyFrom(TickerPlant_BSE.CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode;

            // The index name takes 25 bytes, so m_btSymbol must be at least that long here,
            // compared with 11 bytes in the NSE overloads.
            Buffer.BlockCopy(f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, m_btSymbol, 0, 25);
            m_nHighRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
            m_nLowRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
            // The last trade rate comes from the close index value, while m_nCloseRate below takes
            // the current index value. The two fields can therefore differ for BSE.
            m_nLastTradeRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nCloseIndexValue;           
            m_nPreviousCloseRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPreviousCloseIndexValue;
            m_nIndexCode = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexCode;
            m_nOpenRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nOpenIndexValue;
            m_nCloseRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nIndexValue;
            m_nWeeklyHighRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyHigh;
            m_nWeeklyLowRate = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nWeeklyLow;
            m_nNumberOfScrips = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nNumberOfScrips;
            m_nPrevHigh = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevHigh;
            m_nPrevLow = f_objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nPrevLow;

            // This assigns the array reference, so afterwards m_btSymbolInfo and m_btSymbol are
            // the same array. A later BlockCopy into either one changes both.
            m_btSymbolInfo = m_btSymbol;
            m_nMsgType = 2;
        }

        /// <summary>
        /// Maps a precious-metal touchline and derives net and relative change from the close and
        /// the previous close. This overload assigns neither m_nMsgType nor m_btSymbolInfo, so they
        /// keep earlier values.
        /// </summary>
        public void CopyFrom(TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline f_objLorvaDexPreciousMetalTouchline)
        {            
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexPreciousMetalTouchline.m_nFTCode;
            
            m_nCloseRate = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nLowRate;

            // The net change is the close rate minus the previous close, both read from the source
            // message, so the order against the assignment below does not matter.
            m_nNetChange = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate - f_objLorvaDexPreciousMetalTouchline.m_nPreviousCloseRate;
            // The zero guard avoids dividing by a zero previous close. In that case
            // m_nPercentageChange keeps its earlier value.
            if (f_objLorvaDexPreciousMetalTouchline.m_nPreviousCloseRate != 0) 
            {
                // The change is divided by the previous close with no factor of 100, so the result
                // is a fraction rather than a percent figure.
                m_nPercentageChange = (f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate -  f_objLorvaDexPreciousMetalTouchline.m_nPreviousCloseRate) / f_objLorvaDexPreciousMetalTouchline.m_nPreviousCloseRate;
            }
            m_nPreviousCloseRate = f_objLorvaDexPreciousMetalTouchline.m_nPreviousCloseRate;

            m_nPriceMultiplier = f_objLorvaDexPreciousMetalTouchline.m_nPriceMultiplier;
            m_nLastTradeRate = f_objLorvaDexPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate;

            // Only bid and ask rates are available. The best buy/sell quantities of entry 0 are
            // not touched.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexPreciousMetalTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexPreciousMetalTouchline.m_nAskRate;

            // Symbol and exchange symbol take 21 bytes and the description takes 51, so the
            // destination arrays need at least those lengths.
            Buffer.BlockCopy(f_objLorvaDexPreciousMetalTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexPreciousMetalTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexPreciousMetalTouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 51);
        }

        /// <summary>
        /// Maps an MCX index message. The closing rate serves as both close and last trade, and the
        /// name goes into a 21-byte symbol.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX.CTickerPlantMCXIndex f_objLorvaDexMCXIndex)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXIndex.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexMCXIndex.m_nFTCode;
            
            Buffer.BlockCopy(f_objLorvaDexMCXIndex.m_btMCXIndexName, 0, m_btSymbol, 0, 21);
            m_nLastTradeRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
            m_nPreviousCloseRate = f_objLorvaDexMCXIndex.m_nMCXPreviousClosingIndex;
            m_nOpenRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
            m_nCloseRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
            m_nHighRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            m_nLowRate = f_objLorvaDexMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            // As in the BSE overload, this shares the array with m_btSymbol instead of copying it.
            m_btSymbolInfo = m_btSymbol;
            m_nPrevHigh = f_objLorvaDexMCXIndex.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexMCXIndex.m_nPrevLow;
            
            //Derived Fileds
            m_nMsgType = 2;
        }

        /// <summary>
        /// Maps an NCDEX index message. It carries only close and previous close prices, plus
        /// market type, instrument and a price update time.
        /// </summary>
        public void CopyFrom(TickerPlant_NCDEX.CTickerPlantNCDEXIndex f_objLorvaDexNCDEXIndex)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCDEXIndex.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNCDEXIndex.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexNCDEXIndex.m_btSymbol, 0, m_btSymbol, 0, 11);
            // The (int) casts narrow the source values before they are stored. If a source field
            // is floating-point, its fraction is dropped, so 1234.56 becomes 1234.
            m_nLastTradeRate = (int)f_objLorvaDexNCDEXIndex.m_nIndexClosePrice;
            m_nPreviousCloseRate = (int)f_objLorvaDexNCDEXIndex.m_nIndexPreviousClosePrice;
            m_nCloseRate = (int)f_objLorvaDexNCDEXIndex.m_nIndexClosePrice;
            m_btMarketType = f_objLorvaDexNCDEXIndex.m_btMarketType;
            Buffer.BlockCopy(f_objLorvaDexNCDEXIndex.m_btInstrument, 0, m_btInstrument, 0, 7);
            // The spot price update time is taken from the index price timestamp without
            // conversion.
            m_nSpotPriceUpdateTimeStamp = f_objLorvaDexNCDEXIndex.m_nIndexPriceUpdateTimeStamp;

            //Derived Fileds
            m_btSymbolInfo = m_btSymbol;
            m_nMsgType = 2;      
        }

        /// <summary>
        /// Maps an NSE equity multiple-indices broadcast entry, using an 18-byte index name.
        /// </summary>
        public void CopyFrom(TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast f_objLorvaDexNSEEQMultipleIndicesBcast)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nFTCode;

            Buffer.BlockCopy(f_objLorvaDexNSEEQMultipleIndicesBcast.m_btIndexName, 0, m_btSymbol, 0, 18);
            m_nLastTradeRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCloseIndexValue;
            m_nPreviousCloseRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPreviousClosingIndex;
            m_nCloseRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nCloseIndexValue;
            m_nOpenRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nOpenIndexValue;
            m_nHighRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nHighIndexValue;
            m_nLowRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nLowIndexValue;
            m_nYearlyHighRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nYearlyHighIndexValue;
            m_nYearlyLowRate = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nYearlyLowIndexValue;
            // The percent change is taken directly from the feed rather than computed, unlike in
            // the precious-metal and FOREX overloads.
            m_nPercentageChange = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPercentChange;

            //Derived Fileds
            m_btSymbolInfo = m_btSymbol;
            m_nPrevHigh = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexNSEEQMultipleIndicesBcast.m_nPrevLow;
            m_nMsgType = 2;
        }

        /// <summary>
        /// Maps an MCX-SE index message. The 13-byte index name is copied into both the symbol and
        /// the symbol-info buffers, so unlike the other index overloads the two stay separate
        /// arrays.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEIndex f_objLorvaDexMCXSEIndex)
        {            
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSEIndex.m_objTickerPlantMsgHeader);

            m_nOpenRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_nCloseRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nFTCode = f_objLorvaDexMCXSEIndex.m_nFTCode;
            m_nPreviousCloseRate = f_objLorvaDexMCXSEIndex.PCP;
            m_nHighRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;           
            m_nLastTradeRate = f_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.m_btIndexName, 0, m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 13);
            // Copies 11 bytes of instrument name. This needs m_btInstrument to be at least 11
            // bytes long, compared with the 7 used by the NSE overloads.
            Buffer.BlockCopy(f_objLorvaDexMCXSEIndex.InstrumentName, 0, m_btInstrument, 0, 11);

            // A fixed multiplier of 0.01 is set for this feed, whereas the FOREX overload derives
            // its multiplier from the message.
            m_nPriceMultiplier = 0.01;

            
            m_nMsgType = 2;
        }

        /// <summary>
        /// Maps an international FOREX touchline. It copies rates and region codes, derives the
        /// price multiplier and changes, marks instrument type 1 as FUTCOM, and builds a short
        /// label from the exchange symbol.
        /// </summary>
        public void CopyFrom(TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline f_objLorvaDexIntlFOREXTouchline)
        {            
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexIntlFOREXTouchline.m_nFTCode;

            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nHighRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate;
            m_nCityCode = f_objLorvaDexIntlFOREXTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexIntlFOREXTouchline.m_nContributorCode;
            m_nRegionCode = f_objLorvaDexIntlFOREXTouchline.m_nRegionCode;
            m_nLastTradeRate = f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate;
            m_nLastTradedTime = f_objLorvaDexIntlFOREXTouchline.m_nLastTradedTime;
            m_nPreviousCloseRate = f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate;
            // The copy length is the source array's full length, so m_btExchangeSymbol must be at
            // least as long as the incoming array.
            Buffer.BlockCopy(f_objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, f_objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol.Length);
            // The feed sends the multiplier as a decimal exponent. For example, 4 gives 1 / 10^4 =
            // 0.0001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier);
            m_nNetChange = (int)f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate - (int)f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate;
            // The zero guard keeps the division from running on a zero previous close. In that
            // case the field keeps its earlier value.
            if (f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate != 0)
            {
                m_nPercentageChange = ((int)f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate - (int)f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate) / (int)f_objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate;
            }

            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexIntlFOREXTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexIntlFOREXTouchline.m_nAskRate;

            // For instrument type 1, the six ASCII bytes of "FUTCOM" overwrite only the start of
            // m_btInstrument, and any bytes after them keep their previous contents.
            if (f_objLorvaDexIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
            {
                byte[] l_btInstrumentName = System.Text.Encoding.ASCII.GetBytes("FUTCOM");
                Buffer.BlockCopy(l_btInstrumentName, 0, m_btInstrument, 0, l_btInstrumentName.Length);
            }

            string l_strMonth = "";
            char[] delimiterChar = { '\\' };
            // The exchange symbol, with trailing nulls removed, is split on backslashes. Split
            // always returns at least one element, so symbol[0] below always exists.
            string[] symbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol).ToString().Split(delimiterChar);
            if (symbol.Length > 1)
            {
                // With two or more parts, every leading 'F' is trimmed from the first part and the
                // second part is appended after a space. For example, "FABC\XYZ" gives "ABC XYZ"
                // and "FFX\1" gives "X 1". Any parts after the second are ignored.
                l_strMonth = symbol[0].TrimStart(new char[] { 'F' }) + " " + symbol[1];
            }
            else
            {
                // A single part starting with "S" loses only its first character, so "SABC" gives
                // "ABC". Any other single part leaves the label empty.
                if (symbol[0].ToString().StartsWith("S"))
                {
                    string l_strName = symbol[0].ToString().Substring(1);
                    l_strMonth = l_strName;
                }
            }

            // An empty label gives a zero-length m_btSymbolInfo array.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strMonth);

            m_nMsgType = 1;
            // The 52-week, previous high/low and previous open values are copied unscaled, so
            // consumers apply m_nPriceMultiplier to them as they would to the rates.
            m_nWeek52HighPrice = f_objLorvaDexIntlFOREXTouchline.m_nWeek52Highprice;
            m_nWeek52LowPrice = f_objLorvaDexIntlFOREXTouchline.m_nWeek52Lowprice;
            m_nPrevHigh = f_objLorvaDexIntlFOREXTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexIntlFOREXTouchline.m_nPrevLow;
            m_nPrevOpenPrice = f_objLorvaDexIntlFOREXTouchline.m_nPrevOpen;
        }
    }
}
