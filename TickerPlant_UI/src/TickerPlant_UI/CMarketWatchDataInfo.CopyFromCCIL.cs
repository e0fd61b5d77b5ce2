/*
 * Maps five kinds of CCIL touchline messages onto this market-watch record through CopyFrom
 * overloads, one per message type, so the caller's argument type selects the mapping. Each
 * overload first copies the message header. It then moves rates, quantities, counts and
 * fixed-width byte fields across, narrowing or widening numbers with Convert, and rebuilds the
 * ASCII symbol and symbol-info bytes from null-trimmed source fields. Every overload sets the
 * message type to the same value and writes only the fields its own message carries, so fields
 * left by an earlier message of another kind remain on the record. The four overloads after the
 * first replace a zero price multiplier with 0.0001; the first copies it as given.
 */
using System;

using TickerPlant_Common;
using TickerPlant_CCIL;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// Fills the record from a call-money touchline. OHLC rates come from the nested trade OHLC
        /// object, the five borrow/lend levels from the nested market-by-rate object, and the
        /// display text from three null-trimmed byte fields. The close trade rate is reused for
        /// close, last trade price and last trade yield rate, and the weighted average trade rate
        /// for the weighted average, average traded price and WAY fields.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantMsgHeader);
            // Convert.ToInt32 throws OverflowException for values outside Int32 range. If the
            // source is floating point, it rounds halves to the even neighbour, so 12.5 becomes 12
            // and 13.5 becomes 14.
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nHighTradeRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nOpenTradeRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nLowTradeRate);
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPreviousCloseRate);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            m_nFTCode = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nFTCode;
            m_nMaturityDate = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nMaturityDate;
            m_nSettlementDate = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nSettlementDate;
            // BlockCopy copies a fixed count from offset 0, and both arrays must hold at least
            // that many bytes (21 here, 5 or 6 below) or it throws ArgumentException. The next
            // copy fills the tenor buffer from these same identity bytes.
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, m_btInstrumentIdentity, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity, 0, m_btTenor, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator, 0, m_btInstrumentIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btDealIndicator, 0, m_btDealIndicator, 0, 6);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            // Copied as given, so a zero multiplier stays zero in this overload, while the other
            // overloads substitute 0.0001.
            m_nPriceMultiplier = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nPriceMultiplier;
            m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            m_nLastTradedQty = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nLastTradedQuantity;
            m_nTotalTradeQuantity = Convert.ToInt64(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity);
            m_nTotalTradedCount = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount);
            m_nWeighttedAverageTradePrice = Convert.ToInt64(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate);
            m_nAverageTradedPrice = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate);
            // In this overload the buy and sell count fields take the total borrow and lend
            // quantities, and the same totals are also stored unconverted in the borrow and lend
            // quantity fields further down.
            m_nTotalBuyCount = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity);
            m_nTotalSellCount = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity);
            m_nContractSeqNumber = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nContractSeqNumber;
            m_nDealSeqNumber = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nDealSeqNumber;
            m_nTotalBorrowQuantity = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalBorrowQuantity;
            m_nTotalLendQuantity = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalLendQuantity;
            // Keeps the source total in its own type; the Int64 conversion of the same total is
            // already in the total trade quantity field.
            m_nTradedVolume_CCIL = f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeQuantity;
            m_nLastTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYTradeOHLC.m_nCloseTradeRate);
            m_nMsgType = 1;
            string strSymbolHeader = "NDS CALL MONEY";
            // The tenor is only the first two characters of the trimmed settlement indicator, and
            // Substring(0, 2) throws ArgumentOutOfRangeException if fewer than two characters
            // remain after trimming.
            string strTenor = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btSettlementIndicator).Substring(0, 2);
            string strInstrumentIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIndicator);
            string strInstrumentIdentity = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_btInstrumentIdentity);
            // Only T0, T1 and T2 gain a plus sign; any other two-character code is used unchanged.
            if (strTenor == "T0")
                strTenor = "T+0";
            else if (strTenor == "T1")
                strTenor = "T+1";
            else if (strTenor == "T2")
                strTenor = "T+2";
            // For example, identity "ABC123", indicator "XYZ" and a settlement indicator starting
            // "T1" give "ABC123 NDS CALL MONEY XYZ T+1".
            string strSymbolInfo = strInstrumentIdentity + " " + strSymbolHeader + " " + strInstrumentIndicator + " " + strTenor;
            // ASCII encoding replaces each non-ASCII character with '?'. Each GetBytes call
            // allocates a new array sized to its string, replacing the symbol arrays rather than
            // writing into them.
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo);
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(strInstrumentIdentity);
            m_btInstrument = System.Text.Encoding.ASCII.GetBytes(strInstrumentIndicator);
            m_nRateSerialNumber = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_nRateSerialNumber);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_btBorrowLendIndicator, 0, m_btBorrowLendIndicator, 0, 5);
            // Exactly five levels are copied, so m_objBestBuySell and the source best-five array
            // both need at least five elements, or indexing throws IndexOutOfRangeException.
            // Borrow maps to the buy side and lend to the sell side; quantities become double and
            // rates Int32.
            for (int index = 0; index < 5; index++)
            {
                m_objBestBuySell[index].m_nBuyQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[index].m_nBestBorrowQuantity);
                m_objBestBuySell[index].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[index].m_nBestBorrowRate);
                m_objBestBuySell[index].m_nSellQty_CCIL = Convert.ToDouble(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[index].m_nBestLendQuantity);
                m_objBestBuySell[index].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_objTickerPlantCCILRBINDSCALLMONEYMarketByRate.m_objTickerPlantCCILRBINDSCALLMONEYBestFive[index].m_nBestLendRate);
            }
            // WAY and trade count reuse the same source values already stored above in the average
            // price and traded count fields.
            m_nWAY = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nWeightAverageTradeRate);
            m_nNoOfTrades = Convert.ToInt32(f_objTickerPlantCCILRBINDSCALLMONEYTouchline.m_nTotalTradeCount);
        }

        /// <summary>
        /// Fills the record from a CBLO touchline. Its OHLC values are yields from the nested
        /// trade-yield OHLC object, its depth comes from the nested market-by-yield object, and its
        /// symbol text joins the CBLO ID, a TREPS header and the tenor.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILCBLOTouchline.m_nFTCode;
            // Only an exact 0.0 triggers the 0.0001 default; any other value, negatives included,
            // is kept.
            if (f_objTickerPlantCCILCBLOTouchline.PriceMultiplier == 0.0)
                m_nPriceMultiplier = 0.0001;
            else
                m_nPriceMultiplier = f_objTickerPlantCCILCBLOTouchline.PriceMultiplier;
            // Set again further down by an Int32 conversion of the same source field, and that
            // later value is the one left on the record.
            m_nLastTradeYieldRate = Convert.ToInt64(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            m_nMsgType = 1;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILCBLOTouchline.m_nLastTradedTimeStamp;
            m_nLastTradeQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity);
            m_nLastTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate);
            m_nPreviousCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nPreviousCloseYieldRate);
            m_nTotalBuyCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowCount);
            m_nTotalBorrowQuantity = f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowQuantity;
            m_nTotalSellCount = f_objTickerPlantCCILCBLOTouchline.m_nTotalLendCount;
            m_nTotalLendQuantity = f_objTickerPlantCCILCBLOTouchline.m_nTotalLendQuantity;
            m_nTotalTradedCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount);
            // These Int32 conversions throw OverflowException when the traded value or quantity
            // total exceeds 2,147,483,647.
            m_nTotalTradedValue = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedValue);
            m_nTotalTradeQuantity = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity);
            m_nTradeSeqNumber = f_objTickerPlantCCILCBLOTouchline.m_nTradeSeqNumber;
            m_nWeightAverageTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate);
            m_nAverageTradedPrice = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate);
            m_nLastTradedQty = f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity;
            m_nTradedVolume_CCIL = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity;
            // The last trade rate is taken from the last traded value field, not from a yield.
            m_nLastTradeRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nLastTradedValue);
            // The book indicator's first five bytes fill both the tenor buffer and the book
            // indicator buffer.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator, 0, m_btTenor, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btCBLOID, 0, m_btCBLOID, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btMarketType, 0, m_btMarketTypes_CCIL, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate);
            m_nLastTradePrice = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            // Filled from the close trade yield, so in this overload previous close equals the
            // close and last trade price fields.
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate);
            string strSymbol = "";
            string strSymbolInfo = "";
            string strSymbolHeader = "TREPS";
            // Reads the record's own CBLO ID buffer, so it must stay after the BlockCopy that
            // fills it; placed earlier, it would build the symbol from the previous message's ID.
            string strSymbolCBLOHeader = CCommonFunctions.RemoveTrailingNullChar(m_btCBLOID);
            // Same two-character precondition as the call-money overload. Only T0 and T1 are
            // expanded here, so "T2" or any other code stays as it is.
            string strTenor = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator).Substring(0, 2);
            if (strTenor == "T0") strTenor = "T+0";
            else if (strTenor == "T1") strTenor = "T+1";

            strSymbol = strSymbolCBLOHeader;
            // For example, CBLO ID "ABC" with a settlement indicator starting "T0" gives "ABC
            // TREPS T+0", while the symbol itself is just "ABC".
            strSymbolInfo = strSymbolCBLOHeader + " " + strSymbolHeader + " " + strTenor;
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbolInfo);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, m_btLendBorrowIndicator, 0, 5);

            // Each pass overwrites the single best borrow and lend count fields, so after the loop
            // they hold the fifth level's counts (index 4). Quantities are assigned without
            // Convert, unlike the rates.
            for (int i = 0; i < 5; i++)
            {
                m_nBestBorrowCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowCount);
                m_objBestBuySell[i].m_nBuyQty_CCIL = (f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowOrderQuantity);
                m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowYieldRate);
                m_nBestLendCount = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendCount);
                m_objBestBuySell[i].m_nSellQty_CCIL = (f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendOrderQuantity);
                m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendYieldRate);
            }
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_nNoOfTrades = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount);
            m_nWAY = Convert.ToInt32(f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate);
        }

        /// <summary>
        /// Fills the record from a repo touchline. Yields come from top-level fields and a nested
        /// OHLC object, no depth levels are copied, and both symbol and symbol info are the trimmed
        /// five-byte CCIL symbol.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILREPOTouchline.m_nFTCode;
            if (f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier == 0.0)
                m_nPriceMultiplier = 0.0001;
            else
                m_nPriceMultiplier = f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILREPOTouchline.m_nLastTradeTimeStamp;
            m_nMsgType = 1;
            m_nBorrowingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nBorrowingImpactCost);
            m_nLandingImpactCost = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLandingImpactCost);
            m_nLastYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate);
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            m_nPreviousDayCloseYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate);
            m_nPreviousDayVolume = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayVolume);
            m_nPreviousDayWeightAverageYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate);
            m_nTradedVolume_CCIL = f_objTickerPlantCCILREPOTouchline.m_nVolume;
            // Multiplies by the source multiplier, not the defaulted field, so a zero source
            // multiplier gives a last trade price of 0. With floating-point math, yield 65000
            // times 0.0001 is 6.5, which Convert.ToInt64 rounds half-to-even and stores as 6.
            m_nLastTradePrice = Convert.ToInt64(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate * f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier);
            m_nWAY = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate);
            m_nAverageTradedPrice = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate);
            Buffer.BlockCopy(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate);
            m_nLastTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate);
            // The guard keeps the percentage from dividing by zero. The multiplier appears on both
            // sides of the ratio, so it cancels. For example, with net change 250, previous-day
            // average 65000 and multiplier 0.0001: net change = 0.025 and percent = 0.025 / 6.5 *
            // 100 ≈ 0.3846. When the previous-day average is zero, this overload resets both
            // change fields to zero.
            if (f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate != 0.0)
            {
                // Both the net change and the ratio use the source multiplier rather than the
                // defaulted field. With a zero source multiplier the net change is 0, and in
                // floating point the ratio is 0/0, giving NaN.
                m_nNetChange = f_objTickerPlantCCILREPOTouchline.m_nNetChange * f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier;
                m_nPercentNetChange = ((f_objTickerPlantCCILREPOTouchline.m_nNetChange * f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier) / (f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate * f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier) * 100);

            }
            else
            {
                m_nNetChange = 0.0;
                m_nPercentNetChange = 0.0;
            }
            string strSymbol = "";
            // The same trimmed string goes into both symbol and symbol info, and the later symbol
            // assignment writes identical bytes again.
            string strCCILSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol);
            strSymbol = strCCILSymbol;
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
        }

        /// <summary>
        /// Fills the record from a forex spot touchline by direct assignment, with no Convert
        /// calls. Symbol and symbol info both become the null-trimmed composite symbol, and no
        /// depth or net-change fields are written.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode;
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
            // Same zero default as the other overloads; the conversion multiplier below gets no
            // default and is copied as given.
            if (f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier == 0.0)
                m_nPriceMultiplier = 0.0001;
            else
                m_nPriceMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier;
            m_nConversionMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nConversionMultiplier;
            m_nLastTradedTime = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradedTime;
            m_nMsgType = 1;
            string strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol);
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strCompositeSymbol);
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol));
        }

        /// <summary>
        /// Fills the record from a call touchline laid out like the repo one: yields, impact costs,
        /// previous-day figures, a nested OHLC object and a five-byte CCIL symbol, with no depth
        /// levels copied.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantCCILCALLTouchline.m_nFTCode;
            if (f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier == 0.0)
                m_nPriceMultiplier = 0.0001;
            else
                m_nPriceMultiplier = f_objTickerPlantCCILCALLTouchline.m_nPriceMultiplier;
            m_nMsgType = 1;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILCALLTouchline.m_nLastTradeTimeStamp;
            // These impact-cost, yield and previous-day fields are assigned directly, whereas the
            // repo overload passes the same fields through Convert.ToInt32.
            m_nBorrowingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nBorrowingImpactCost;
            m_nLandingImpactCost = f_objTickerPlantCCILCALLTouchline.m_nLandingImpactCost;
            m_nLastYieldRate = f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate;
            m_nPreviousDayCloseYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate;
            m_nPreviousDayVolume = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayVolume;
            m_nPreviousCloseRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nPreviousDayCloseYieldRate);
            m_nPreviousDayWeightAverageYieldRate = f_objTickerPlantCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate;
            // Same zero guard as the repo overload; both change fields are explicitly
            // reset to 0.0 when the previous-day weighted average yield is zero. The multiplier
            // cancels in the percentage. For example, 250 * 0.0001 / (65000 * 0.0001) * 100 ≈
            // 0.3846.
            if (m_nPreviousDayWeightAverageYieldRate != 0.0)
            {
                // Uses the defaulted record multiplier, so with a zero source multiplier a raw
                // change of 250 still gives 250 * 0.0001 = 0.025. The guard reads the record field
                // assigned just before it, so that assignment must stay above the guard.
                m_nNetChange = f_objTickerPlantCCILCALLTouchline.m_nNetChange * m_nPriceMultiplier;
                m_nPercentNetChange = (f_objTickerPlantCCILCALLTouchline.m_nNetChange * m_nPriceMultiplier / (f_objTickerPlantCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate * m_nPriceMultiplier)) * 100;
            }
            else
            {
                m_nNetChange = 0.0;
                m_nPercentNetChange = 0.0;
            }
            m_nLastTradeYieldRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nLastYieldRate);
            m_nTradedVolume_CCIL = f_objTickerPlantCCILCALLTouchline.m_nVolume;
            m_nWAY = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nWeightAverageYieldRate);
            m_nAverageTradedPrice = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_nWeightAverageYieldRate);
            Buffer.BlockCopy(f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol, 0, m_btCCILSymbol, 0, 5);
            m_nCloseRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate);
            m_nHighRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate);
            m_nLowRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate);
            m_nOpenRate = Convert.ToInt32(f_objTickerPlantCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate);
            string strSymbol = "";
            // Symbol and symbol info both take the trimmed CCIL symbol alone, with no header or
            // tenor text added as in the call-money overload.
            string strCCILSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCCILCALLTouchline.m_btCCILSymbol);
            strSymbol = strCCILSymbol;
            m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
        }

    }
}
