/*
 * Fills this market depth record from one decoded touchline message, with one CopyFrom overload
 * for each feed message type: the MCX-SE debt and derivative touchlines and the CCIL CBLO, repo
 * and forex spot touchlines. Each overload first copies the message header and feed code and
 * settles m_nPriceMultiplier. It then copies scalar fields, copies fixed-length byte fields into
 * this record's existing buffers with Buffer.BlockCopy, fills up to five levels of
 * m_objBestBuySell and builds an ASCII display label in m_btSymbolInfo. All overloads write into
 * the same instance fields, so a field that a given overload does not assign keeps whatever an
 * earlier call left in it.
 */
using System;
using System.Text;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CBOT;
using TickerPlant_BFX;
using TickerPlant_BSEINX;
using TickerPlant_Insurance;
using TickerPlant_SMX;
using TickerPlant_MutualFund;
using TickerPlant_MCX_SE;
using TickerPlant_Global;
using TickerPlant_NCX;

namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Copies an MCX-SE debt touchline into this record. The source and destination arrays must
        /// exist and be at least as long as the byte counts copied: 3 for series, 13 for symbol, 26
        /// for description, 31 for last trade time, 21 for quotation unit and 11 for instrument
        /// name. Buffer.BlockCopy throws ArgumentException when either side is too short and
        /// ArgumentNullException on a null array. m_objBestBuySell and both source depth arrays
        /// need at least five elements.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantMCXSEDEBTTouchline.m_nFTCode;

            m_nUniqueIdentifier = f_objTickerPlantMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier;

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 13);


            // The multiplier is set only when the decimal locator is nonzero, which keeps the
            // division away from zero. A zero locator leaves whatever multiplier this record
            // already held.
            if (f_objTickerPlantMCXSEDEBTTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1 / f_objTickerPlantMCXSEDEBTTouchline.m_nDecimalLocator;
            }

            // The buy and sell sides fill the same five m_objBestBuySell entries in two passes, so
            // bid level i and ask level i land in the same entry. Debt levels also carry a yield,
            // which is copied next to price and quantity.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyQty;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyPrice; 
                m_objBestBuySell[i].m_nBuyYieldRate = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTBuy[i].m_nBuyYield;
            }
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellQty;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellPrice;
                m_objBestBuySell[i].m_nSellYieldRate = f_objTickerPlantMCXSEDEBTTouchline.m_objInfoFeedMCXSEDEBTSell[i].m_nSellYield;
            }

            // The label stays empty when the source description is blank after trailing nulls are
            // removed, so m_btSymbolInfo then becomes a zero-length array rather than a lone
            // series code.
            string temp1 = "";

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btDescription, 0, m_btSecurityDescr, 0, 26);

            CCommonFunctions.RemoveTrailingNullChar(m_btSecurityDescr).Trim();
            CCommonFunctions.RemoveTrailingNullChar(m_btSeries).Trim();

            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEDEBTTouchline.m_btDescription) != "")
            {
                // The label is the source description with trailing nulls removed, a space, then
                // the series read back from this record's m_btSeries, which was filled from the
                // source above. A description "X" with series "Y" gives "X Y".
                temp1 = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMCXSEDEBTTouchline.m_btDescription) + " " + CCommonFunctions.RemoveTrailingNullChar(m_btSeries));
            }

            // Encoding.ASCII writes '?' for any character outside the ASCII range, so the label
            // always has exactly one byte per character.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(temp1); // Expired Contract Issue

            m_nLastTradePrice = f_objTickerPlantMCXSEDEBTTouchline.m_nLTP;
            m_nLastTradeQuantity = f_objTickerPlantMCXSEDEBTTouchline.m_nLTQ;

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btLTT, 0, m_btLTT, 0, 31);

            m_nWeightedAverage = f_objTickerPlantMCXSEDEBTTouchline.m_nATP;
            m_nTradedVolume = f_objTickerPlantMCXSEDEBTTouchline.m_nTTQ;
            m_nHighRate = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;
            m_nOpenRate = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nOpenPrice;
            m_nLastTradeRate = f_objTickerPlantMCXSEDEBTTouchline.m_objTickerPlantMCXSEOHLC.m_nClosePrice;
            // Scales the traded value down by ten million into a double. A source value of
            // 25,000,000 becomes 2.5.
            m_nValue = (double)(f_objTickerPlantMCXSEDEBTTouchline.m_nValue / 10000000.00);

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);

            m_nQL = f_objTickerPlantMCXSEDEBTTouchline.m_nQL;

            m_nPreviousCloseRate = f_objTickerPlantMCXSEDEBTTouchline.m_nPCP;
            // Convert.ToInt32 throws OverflowException when the total buy or sell quantity is
            // outside the Int32 range. That ends the copy with the fields already assigned left
            // changed.
            m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantMCXSEDEBTTouchline.m_nTBQ);
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantMCXSEDEBTTouchline.m_nTSQ);
            m_nNoOfTrades = f_objTickerPlantMCXSEDEBTTouchline.m_nNumberOfTrades;

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDEBTTouchline.m_btInstrumentName, 0, this.m_btInstrumentName, 0, 11);

            m_n52WeekHighPrice = f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantMCXSEDEBTTouchline.m_nWeek52LowPrice;
            m_nPrevHigh = f_objTickerPlantMCXSEDEBTTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantMCXSEDEBTTouchline.m_nPrevLowPrice;
            m_nPrevOpen = f_objTickerPlantMCXSEDEBTTouchline.m_nPrevOpenPrice;
            // This overwrites the m_nPreviousCloseRate assigned from the PCP field earlier in the
            // method, so the previous-day close value is the one that remains.
            m_nPreviousCloseRate = f_objTickerPlantMCXSEDEBTTouchline.m_nPrevClosePrice;

            if (f_objTickerPlantMCXSEDEBTTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1 / f_objTickerPlantMCXSEDEBTTouchline.m_nDecimalLocator;
            }
        }

        /// <summary>
        /// Copies an MCX-SE derivative touchline. Unlike the debt overload, it also records the
        /// underlying identifier, expiry, option type, strike, decimal locator, open interest,
        /// spread flag, product month and previous-day value, volume and open interest. Depth
        /// levels carry volume and rate but no yield, so the yield fields of m_objBestBuySell keep
        /// their earlier contents. The same buffer length and five-element rules apply.
        /// </summary>
        public void CopyFrom(TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantMCXSEDERTouchline.m_nFTCode;
            m_nUniqueIdentifier = f_objTickerPlantMCXSEDERTouchline.m_nUniqueIdentifier;
            m_nUnderlyingUniqueIdentifier = f_objTickerPlantMCXSEDERTouchline.m_nUnderlyingUniqueIdentifier;

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btSymbol, 0, m_btSymbol, 0, 13);
            // The expiry counts seconds from this epoch. The DateTime built here has unspecified
            // kind, so AddSeconds applies no time zone conversion.
            DateTime st = new DateTime(1970, 1, 1);
            string temp1 = "";
            // A nonzero expiry is appended to the symbol after a space, as two-digit day,
            // abbreviated month name and four-digit year in upper case, formatted with the current
            // culture. A zero expiry gives the bare symbol with trailing nulls removed.
            if (f_objTickerPlantMCXSEDERTouchline.m_nExpiryDate != 0)
            {
               
                temp1 = CCommonFunctions.
                RemoveTrailingNullChar(f_objTickerPlantMCXSEDERTouchline.m_btSymbol) + " " +
                st.AddSeconds(f_objTickerPlantMCXSEDERTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
                
            }
            else
            {
                temp1 = CCommonFunctions.
               RemoveTrailingNullChar(f_objTickerPlantMCXSEDERTouchline.m_btSymbol);
            }
           

            m_btSymbolInfo = Encoding.ASCII.GetBytes(temp1); // Expired Contract Issue

            m_nExpiryDate = f_objTickerPlantMCXSEDERTouchline.m_nExpiryDate;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            // Only this overload stores the locator itself in m_nDecimalLocator, next to the
            // multiplier derived from it.
            m_nDecimalLocator = f_objTickerPlantMCXSEDERTouchline.m_nDecimalLocator;

            if (f_objTickerPlantMCXSEDERTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1 / f_objTickerPlantMCXSEDERTouchline.m_nDecimalLocator;
            }

            m_nStrikePrice = f_objTickerPlantMCXSEDERTouchline.m_nStrikePrice;

            // Bid level i and ask level i fill the same m_objBestBuySell entry, as in the debt
            // overload. Here the quantity comes from the best bid or ask volume.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;
            }

            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;
            }
            if (f_objTickerPlantMCXSEDERTouchline.m_nDecimalLocator != 0)
            {
                m_nPriceMultiplier = 1 / f_objTickerPlantMCXSEDERTouchline.m_nDecimalLocator;
            }

            m_nLastTradePrice = f_objTickerPlantMCXSEDERTouchline.m_nLTP;
            m_nLastTradeQuantity = f_objTickerPlantMCXSEDERTouchline.m_nLTQ;

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btLTT, 0, m_btLTT, 0, 31);

            m_nWeightedAverage = f_objTickerPlantMCXSEDERTouchline.m_nATP;
            m_nTradedVolume = f_objTickerPlantMCXSEDERTouchline.m_nTTQ;
            m_nOpenIntrest = f_objTickerPlantMCXSEDERTouchline.m_nOI;

            // OHLC values are read from the nested OHLC object, which must be non-null.
            m_nHighRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_nLowRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_nCloseRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
            m_nOpenRate = f_objTickerPlantMCXSEDERTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;

            // Uses the same ten-million scaling as the debt overload. A source value of 5,000,000
            // stores 0.5.
            m_nValue = (Double)(f_objTickerPlantMCXSEDERTouchline.m_nValue / 10000000.00);   //Double 

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);

            m_nQL = f_objTickerPlantMCXSEDERTouchline.m_nQL;

            m_nPreviousCloseRate = f_objTickerPlantMCXSEDERTouchline.m_nPCP;
            // Convert.ToInt32 throws OverflowException when either total is outside the Int32
            // range.
            m_nTotalBuyQty = Convert.ToInt32(f_objTickerPlantMCXSEDERTouchline.m_nTBQ);
            m_nTotalSellQty = Convert.ToInt32(f_objTickerPlantMCXSEDERTouchline.m_nTSQ);
            m_nNoOfTrades = f_objTickerPlantMCXSEDERTouchline.m_nNumberOfTrades;
            m_nIsSpreadToken = f_objTickerPlantMCXSEDERTouchline.m_nIsSpreadToken; //MCX Spread

            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btInstrumentName, 0, this.m_btInstrumentName, 0, 11);
            // The product month is copied as 11 raw bytes, trailing nulls included.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEDERTouchline.m_btProductMonth, 0, this.m_btProductMonth, 0, 11);

            // The 52-week high and low are copied together with the timestamps that came with them
            // in the source message.
            m_n52WeekHighPrice = f_objTickerPlantMCXSEDERTouchline.m_nWeek52HighPrice;
            m_n52WeekLowPrice = f_objTickerPlantMCXSEDERTouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSEDERTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSEDERTouchline.m_nWeek52LowMsgTimeStamp;
            m_nPrevHigh = f_objTickerPlantMCXSEDERTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantMCXSEDERTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantMCXSEDERTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantMCXSEDERTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantMCXSEDERTouchline.m_nPrevVolume;
            m_nPrevOI = f_objTickerPlantMCXSEDERTouchline.m_nPreviousOI;
        }

        /// <summary>
        /// Copies a CCIL CBLO touchline, where prices are yields. OHLC yields go into the rate
        /// fields. Each of the best five levels puts borrow quantity and yield on the buy side and
        /// lend quantity and yield on the sell side. Most values pass through Convert.ToInt32,
        /// which rounds fractional values to the nearest integer, with halves going to even, and
        /// throws OverflowException outside the Int32 range.
        /// </summary>
        public void CopyFrom(TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantCCILCBLOTouchline.m_nFTCode;

            // The source PriceMultiplier property is read here. Zero is replaced by 0.0001 and any
            // other value is used as sent, so this overload never stores a zero multiplier.
            if (f_objTickerPlantCCILCBLOTouchline.PriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001d;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILCBLOTouchline.PriceMultiplier;
            }

            m_nLastTradedTimeStamp = f_objTickerPlantCCILCBLOTouchline.m_nLastTradedTimeStamp;
            m_nLastTradeQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity);
            m_nLastTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            m_nPreviousCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nPreviousCloseYieldRate);
            m_nTotalBuyCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowCount);
            m_nTotalBorrowQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowQuantity);
            // The lend count is assigned without conversion, unlike the counts around it.
            m_nTotalSellCount = f_objTickerPlantCCILCBLOTouchline.m_nTotalLendCount;
            m_nTotalLendQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalLendQuantity);
            m_nTotalTradedCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount);
            m_nTotalTradedValue = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedValue);
            m_nTotalTradeQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity);
            m_nTradeSeqNo = f_objTickerPlantCCILCBLOTouchline.m_nTradeSeqNumber;
            m_nWeightedAvgYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate);
            // m_nTradedVolume_CCIL receives the total trade quantity unconverted, while
            // m_nTotalTradeQuantity above receives the Int32-converted copy of the same source.
            m_nTradedVolume_CCIL = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity;
            m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradedValue);


            System.Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            System.Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btCBLOID, 0, m_btCBLOID, 0, 12);
            System.Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btMarketType, 0, m_btMarketTypes_CCIL, 0, 5);
            System.Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);

            // The close yield is used three times: as close rate, last trade price and previous
            // close rate.
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate);
            m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate);
            // Marks the record with message type 1, the same value the repo and forex overloads
            // set.
            m_nMsgType = 1;
            string temp1 = "";
            string temp2 = "TREPS";
            // The CBLO ID is read back from this record's buffer, filled by the BlockCopy above,
            // not from the source.
            string temp3 = CCommonFunctions.RemoveTrailingNullChar(m_btCBLOID);
            string temp4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator);
            // Substring(0, 2) needs a settlement indicator of at least two characters after
            // trailing nulls are removed. A shorter one throws ArgumentOutOfRangeException. Only
            // the first two characters are kept.
            temp4 = temp4.Substring(0, 2);

            // "T0" and "T1" gain a plus sign; any other two-character code is kept as it is.
            if (temp4 == "T0")
            {
                temp4 = "T+0";
            }
            else if (temp4 == "T1")
            {
                temp4 = "T+1";
            }

            // The label is the CBLO ID, the fixed text "TREPS" and the settlement code, separated
            // by spaces. An ID "A" with indicator "T1" gives "A TREPS T+1".
            temp1 = (temp3 + " " + temp2 + " " + temp4);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(temp1);

            System.Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, m_btBorrowLendIndicator, 0, 5);

            // m_nBestBorrowCount and m_nBestLendCount are single fields overwritten on every pass,
            // so after the loop they hold the counts of the last level, index 4. The quantities
            // and yields go into each level's own entry.
            for (int i = 0; i < 5; i++)
            {
                m_nBestBorrowCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowCount);
                m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowOrderQuantity);
                m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowYieldRate);
                m_nBestLendCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendCount);
                m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendOrderQuantity);
                m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendYieldRate);
            }
        }

        /// <summary>
        /// Copies a CCIL repo touchline. There are no depth levels; instead it carries impact
        /// costs, yields, previous-day figures and volume. It scales the net change and last yield
        /// by the multiplier resolved first, which is why that step comes before them.
        /// </summary>
        public void CopyFrom(TickerPlant_CCIL.CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantCCILREPOTouchline.m_nFTCode;

            // A zero multiplier is replaced by 0.0001. The net change, last trade price and the
            // CCIL net change fields use that field.
            if (f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001d;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier;
            }

            m_nLastTradedTimeStamp = f_objTickerPlantCCILREPOTouchline.m_nLastTradeTimeStamp;
            m_nMsgType = 1;
            m_nBorrowingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nBorrowingImpactCost);
            m_nLandingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLandingImpactCost);
            m_nLastYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate);
            // The net change is scaled and rounded to the nearest integer, with halves going to
            // even. A raw 12345 with multiplier 0.0001 gives 1.2345, stored as 1.
            m_nNetChange = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nNetChange * m_nPriceMultiplier);
            // The previous-day close yield goes both into the shared previous close rate and into
            // its own field.
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            m_nPreviousDayCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            m_nPreviousDayVolume = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayVolume);
            m_nPreviousDayWeightAverageYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate);
            m_nTradedVolume_CCIL = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nVolume);
            // The last trade price is the last yield scaled and rounded to Int64. A raw 65000 with
            // multiplier 0.0001 gives 6.5, which rounds to even and is stored as 6.
            m_nLastTradePrice = Convert.ToInt64(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate * m_nPriceMultiplier);
            m_nWeightedAvgYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate);
            System.Buffer.BlockCopy(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate);
            // The same volume is stored again here as Int64, next to the Int32 copy in
            // m_nTradedVolume_CCIL.
            m_nTotalTradeQuantity = Convert.ToInt64(f_objTickerPlantCCILREPOTouchline.m_nVolume);
            // When the previous-day weighted average yield is zero, neither CCIL net change field
            // is written and both keep their earlier values. This keeps the percentage below from
            // dividing by zero.
            if (f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate != 0)
            {
                m_nNetChange_CCIL = f_objTickerPlantCCILREPOTouchline.m_nNetChange * m_nPriceMultiplier;
                
                // The multiplier appears in both numerator and denominator and cancels out, so the
                // result is net change divided by the previous-day weighted average, times 100. A
                // net change of 50 over 1000 gives 5. Net change is kept here as an unrounded
                // double, unlike m_nNetChange.
                m_nPercentNetChange_CCIL = (f_objTickerPlantCCILREPOTouchline.m_nNetChange * m_nPriceMultiplier) / (f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate * m_nPriceMultiplier) * 100;
            
            }

            string temp1 = "";
            // The label is only the repo symbol with trailing nulls removed, read from the source.
            // The 5-byte copy above fills m_btCCILSymbol from the same array.
            string temp3 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol);
            temp1 = temp3;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(temp1);
        }

        /// <summary>
        /// Copies a CCIL forex spot touchline. Prices, OHLC, settlement date and conversion
        /// multiplier are copied as sent, without scaling. The multiplier is resolved the same way
        /// as in the other CCIL overloads, with zero replaced by 0.0001.
        /// </summary>
        public void CopyFrom(TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode;

            if (f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 0.0001d;
            }
            else
            {
                m_nPriceMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier;
            }

            // These four fields are assigned directly from the source, not copied into existing
            // buffers with BlockCopy as the byte fields of the other overloads are.
            m_btCCILSource = f_objTickerPlantCCILFOREXSpotTouchline.m_btSource;
            m_btTradeType = f_objTickerPlantCCILFOREXSpotTouchline.m_btTradeType;
            m_btExchangeSymbol = f_objTickerPlantCCILFOREXSpotTouchline.m_btExchangeSymbol;
            m_btCompositeSymbol = f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol;
            m_nCCILTradeSeqNumber = f_objTickerPlantCCILFOREXSpotTouchline.m_nTradeSeqNumber;
            m_nOpenRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nOpenPrice;
            m_nCloseRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nClosePrice;
            m_nHighRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nLowPrice;
            m_nLastTradePrice = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradePrice;
            m_nPreviousCloseRate = f_objTickerPlantCCILFOREXSpotTouchline.m_nPreviousClosePrice;
            m_nSettlementDate = f_objTickerPlantCCILFOREXSpotTouchline.m_nSettlementDate;
            m_nConversionMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nConversionMultiplier;
            m_nLastTradedTime = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradedTime;
          
            // m_btSymbol is replaced by a new five-byte array holding the fixed text "FOREX",
            // rather than written into the existing buffer. Later code that expects a longer
            // symbol buffer sees only these five bytes.
            string temp1 = "FOREX";
            m_btSymbol = Encoding.ASCII.GetBytes(temp1);
            string temp2 = "";
            string temp3 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol);
            temp2 = temp3;
            // The display label is the composite symbol with trailing nulls removed.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(temp2);
            m_nMsgType = 1;

        }
    }
}
