/*
 * Fills this market-depth record from one of five exchange touchline message types through
 * overloaded CopyFrom methods; each overload stands alone and no call order is needed between
 * them. Every overload first copies the message header, then maps open/high/low/close, last-trade,
 * volume and interest fields, copies fixed-length byte buffers with Buffer.BlockCopy, fills the
 * five m_objBestBuySell levels where the source has a book, and sets m_btSymbolInfo to an ASCII
 * display string. The price multiplier is derived in two ways: the two CCIL overloads take it as a
 * factor, with 0 replaced by 0.0001, while the LME, SMX and DGCX overloads treat it as a count of
 * decimal places. Fields an overload does not assign keep whatever value they held before the
 * call.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Data;
    using System.Text;
    using TickerPlant_CCIL;
    using TickerPlant_Common;
    using TickerPlant_DGCX;
    using TickerPlant_Global;
    using TickerPlant_LME;
    using TickerPlant_SMX;

    internal partial class CMarketDepthDataInfo
    {
        /// <summary>
        /// Maps a CTickerPlantCCILCALLTouchline into this record. It has no order book, so
        /// m_objBestBuySell is not touched. The change figures are computed only when the
        /// previous-day weighted average yield rate is non-zero.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCALLTouchline f_objLorvaDexCCILCALLTouchline)
        {
            // The header is copied first, so it always reflects the latest message even if a later
            // conversion throws.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexCCILCALLTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexCCILCALLTouchline.m_nFTCode;
            // A zero multiplier in the message falls back to 0.0001, so the change values below
            // are never all scaled to zero.
            if (f_objLorvaDexCCILCALLTouchline.m_nPriceMultiplier == 0.0)
            {
                this.m_nPriceMultiplier = 0.0001;
            }
            else
            {
                this.m_nPriceMultiplier = f_objLorvaDexCCILCALLTouchline.m_nPriceMultiplier;
            }
            this.m_nLastTradedTimeStamp = f_objLorvaDexCCILCALLTouchline.m_nLastTradeTimeStamp;
            // Message type 1 is set by the CCIL and LME overloads; the SMX and DGCX overloads
            // leave m_nMsgType unchanged.
            this.m_nMsgType = 1;
            this.m_nBorrowingImpactCost = f_objLorvaDexCCILCALLTouchline.m_nBorrowingImpactCost;
            this.m_nLandingImpactCost = f_objLorvaDexCCILCALLTouchline.m_nLandingImpactCost;
            this.m_nLastYieldRate = f_objLorvaDexCCILCALLTouchline.m_nLastYieldRate;
            // Convert.ToInt32 throws OverflowException if the value is outside the Int32 range.
            // The same source feeds m_nCloseRate further down.
            this.m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILCALLTouchline.m_nPreviousDayCloseYieldRate);
            this.m_nPreviousDayCloseYieldRate = f_objLorvaDexCCILCALLTouchline.m_nPreviousDayCloseYieldRate;
            this.m_nPreviousDayVolume = f_objLorvaDexCCILCALLTouchline.m_nPreviousDayVolume;
            this.m_nPreviousDayWeightAverageYieldRate = f_objLorvaDexCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate;
            // The zero check guards the division below. For example, with net change 250,
            // multiplier 0.0001 and previous weighted average 6500, the result is 0.025 / 0.65 ×
            // 100 ≈ 3.846. The multiplier cancels out in the ratio, so the percentage does not
            // depend on it.
            if (this.m_nPreviousDayWeightAverageYieldRate != 0.0)
            {
                // Scaled by the effective multiplier, which is 0.0001 when the message carries zero.
                this.m_nCCILCallNetChange = (f_objLorvaDexCCILCALLTouchline.m_nNetChange * this.m_nPriceMultiplier);
                this.m_nCCILCallPercentageChange = (((f_objLorvaDexCCILCALLTouchline.m_nNetChange * this.m_nPriceMultiplier) / (f_objLorvaDexCCILCALLTouchline.m_nPreviousDayWeightAverageYieldRate * this.m_nPriceMultiplier)) * 100.0);
            }
            else
            {
                // On a zero average, the generic net and percentage change fields are also cleared
                // here. The non-zero branch leaves those two fields as they were.
                this.m_nNetChange = 0;
                this.m_nPercentageChange = 0;
                this.m_nCCILCallNetChange = 0;
                this.m_nCCILCallPercentageChange = 0;
            }
            this.m_nTradedVolume_CCIL = f_objLorvaDexCCILCALLTouchline.m_nVolume;
            // The last trade price comes from the OHLC close yield rate, not from a dedicated
            // last-trade field.
            this.m_nLastTradePrice = f_objLorvaDexCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nCloseYieldRate;
            this.m_nWeightedAvgYieldRate = f_objLorvaDexCCILCALLTouchline.m_nWeightAverageYieldRate;
            // Copies 5 bytes of the symbol. Both arrays must hold at least 5 bytes, otherwise
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objLorvaDexCCILCALLTouchline.m_btCCILSymbol, 0, this.m_btCCILSymbol, 0, 5);
            // Close and previous close are both taken from the previous-day close yield rate, so
            // the two fields hold the same value after this call.
            this.m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILCALLTouchline.m_nPreviousDayCloseYieldRate);
            this.m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nHighYieldRate);
            this.m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nLowYieldRate);
            this.m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILCALLTouchline.m_objTickerPlantCCILCALLOHLC.m_nOpenYieldRate);
            // Total trade quantity and m_nTradedVolume_CCIL both come from the message volume.
            this.m_nTotalTradeQuantity = f_objLorvaDexCCILCALLTouchline.m_nVolume;
            string str = "";
            // The display text is the symbol with trailing nulls removed. Encoding.ASCII turns any
            // non-ASCII character into '?'.
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCALLTouchline.m_btCCILSymbol);
            str = str2;
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        /// Maps a CTickerPlantCCILCROMSTouchline into this record: OHLC and trade statistics,
        /// indicator byte buffers, the five-level buy/sell book, and a composed display string
        /// built from the instrument, segment, repo and settlement indicators.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCROMSTouchline f_objLorvaDexCCILCROMSTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader);
            // OHLC trade prices are narrowed to Int32 with Convert.ToInt32, which throws
            // OverflowException when a value does not fit.
            this.m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice);
            this.m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice);
            this.m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice);
            this.m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice);
            this.m_nFTCode = f_objLorvaDexCCILCROMSTouchline.m_nFTCode;
            this.m_btInstrumentShortDescription = f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier;
            // Copies 0x15 bytes of the instrument identifier. The source must hold at least that
            // many bytes.
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier, 0, this.m_btInstrumentShortDescription, 0, 0x15);
            this.m_btInstrumentIndicator = f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator;
            // Copies 5 bytes of the instrument indicator into m_btInstrument. The destination
            // array must already hold 5 bytes.
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator, 0, this.m_btInstrument, 0, 5);
            this.m_btSettlementIndicator = f_objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator, 0, this.m_btSettlementIndicator, 0, 5);
            this.m_btCCILREPOIndicator = f_objLorvaDexCCILCROMSTouchline.m_btREPOIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btREPOIndicator, 0, this.m_btCCILREPOIndicator, 0, 5);
            this.m_btCCILTenureIndifier = f_objLorvaDexCCILCROMSTouchline.m_btTenorIdentifier;
            // Copies 0x1f bytes of the tenor identifier. The source array must be at least that
            // long.
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btTenorIdentifier, 0, this.m_btCCILTenureIndifier, 0, 0x1f);
            // Same rule as the call touchline: a zero multiplier becomes 0.0001.
            if (f_objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier == 0.0)
            {
                this.m_nPriceMultiplier = 0.0001;
            }
            else
            {
                this.m_nPriceMultiplier = f_objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier;
            }
            this.m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalBuyQuantity);
            this.m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalSellQuantity);
            this.m_nLastTradePrice = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nLastTradePrice);
            this.m_nLastTradedYieldRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nLastTradeYieldRate);
            // The last-trade quantity is stored as a double here. The same value also goes into
            // m_nTotalTradeQuantity on the next line, until that field is reassigned at the end of
            // the method.
            this.m_nLastTradedQty = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_nLastTradeQuantity);
            this.m_nTotalTradeQuantity = f_objLorvaDexCCILCROMSTouchline.m_nLastTradeQuantity;
            this.m_nTotalTradedCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedCount;
            this.m_nTotalTradedValue = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedValue);
            this.m_nWeighttedAverageTradePrice = f_objLorvaDexCCILCROMSTouchline.m_nWeighttedAverageTradePrice;
            this.m_nWeightedAvgYieldRate = f_objLorvaDexCCILCROMSTouchline.m_nWeightAverageTradeRate;
            this.m_nLastTradedTimeStamp = f_objLorvaDexCCILCROMSTouchline.m_nLastTradedTimeStamp;
            this.m_nTotalBuyCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalBuyCount;
            this.m_nTotalSellCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalSellCount;
            this.m_btMarketTypes_CCIL = f_objLorvaDexCCILCROMSTouchline.m_btMarketIndicator;
            this.m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nPreviousClosePrice);
            // The total sell and buy yield rates take only the top level (index 0) of each side's
            // repo rate. This needs at least one entry on each side.
            this.m_nTotalSellYieldRate = f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellRepoRate;
            this.m_nTotalBuyYieldRate = f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyRepoRate;
            // Net change is (last trade price − previous close price) × the multiplier carried in
            // the message. For example, (10050 − 10000) × 0.01 = 0.5.
            this.m_nCCILNetChange = ((f_objLorvaDexCCILCROMSTouchline.m_nLastTradePrice - f_objLorvaDexCCILCROMSTouchline.m_nPreviousClosePrice) * f_objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier);
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btMarketIndicator, 0, this.m_btMarketTypes_CCIL, 0, 5);
            this.m_btBookIndicator = f_objLorvaDexCCILCROMSTouchline.m_btBookIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btBookIndicator, 0, this.m_btBookIndicator, 0, 5);
            this.m_nTradeSeqNo = f_objLorvaDexCCILCROMSTouchline.m_nTradeSeqNumber;
            this.m_nPreviousCloseYieldRate = f_objLorvaDexCCILCROMSTouchline.m_nPreviousCloseYieldRate;
            this.m_btSymbolType = f_objLorvaDexCCILCROMSTouchline.m_btSymbolType;
            this.m_nMaturityDate = f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate;
            this.m_nTradedVolume_CCIL = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradeQuantity;
            this.m_btBuySellIndicator = f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator;
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, this.m_btBuySellIndicator, 0, 5);
            // Keeps the book's price serial number from the market-by-price block.
            this.m_nPriceQNo = f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber;
            // The trimmed instrument identifier becomes both the start of the composed display
            // string and the bytes of m_btSymbol.
            string str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier);
            this.m_nLastTradeRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nLastTradePrice);
            string str2 = "CROMS";
            string str3 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btSymbolType);
            string str4 = "";
            string str5 = "";
            if (f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate != 0L)
            {
                DateTime time = Convert.ToDateTime("01/01/1980");
                time = time.AddSeconds((double)this.m_nMaturityDate);
                time.Date.ToString("ddMMMyyyy").ToUpper();
            }
            // Takes the first two characters of the trimmed instrument indicator. Substring throws
            // ArgumentOutOfRangeException if fewer than two characters remain.
            str4 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator).Substring(0, 2);
            string str6 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btMarketIndicator);
            string str7 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btBookIndicator);
            string str8 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btREPOIndicator);
            // Uses the first two characters of the settlement indicator, with the same length
            // requirement as above.
            string str9 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator).Substring(0, 2);
            // Rewrites the settlement code for display, so "T1" becomes "T+1" and "T0" becomes
            // "T+0". Any other code is kept unchanged.
            if (str9 == "T1")
            {
                str9 = "T+1";
            }
            else if (str9 == "T0")
            {
                str9 = "T+0";
            }
            // The display string is built only for the repo indicators "SPCL" and "FREE". For
            // example, "SPCL" with settlement "T1" and indicator prefix "AB" gives "<instrument>
            // CROMS SPCL T+1 AB", while "FREE" omits the instrument prefix.
            if (str8 == "SPCL")
            {
                str5 = str + " " + str2 + " " + str8 + " " + str9 + " " + str4;
            }
            else if (str8 == "FREE")
            {
                str5 = str + " " + str2 + " " + str8 + " " + str9;
            }
            // For any other repo indicator the string stays empty, and m_btSymbolInfo keeps the
            // value it held before this call.
            if ((str5 != "") && (str5 != null))
            {
                this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str5);
            }
            this.m_btSymbol = Encoding.ASCII.GetBytes(str);
            // Fills all five book levels from the buy and sell best-five arrays. Each source
            // array, and m_objBestBuySell, needs at least five entries or indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 5; i++)
            {
                // Quantities are stored as doubles, while prices and repo rates are narrowed to
                // Int32.
                this.m_objBestBuySell[i].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyQuantity);
                this.m_objBestBuySell[i].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyPrice);
                this.m_objBestBuySell[i].m_nBuyYieldRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[i].m_nBuyRepoRate);
                this.m_objBestBuySell[i].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellQuantity);
                this.m_objBestBuySell[i].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellPrice);
                this.m_objBestBuySell[i].m_nSellYieldRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[i].m_nSellRepoRate);
            }
            this.m_nMsgType = 1;
            // The total traded value is also kept as an Int64 here, next to the Int32 copy
            // assigned earlier.
            this.m_nTradedValue = Convert.ToInt64(f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedValue);
            // Assigned last, so m_nTotalTradeQuantity ends up holding the total traded quantity
            // rather than the last-trade quantity set earlier.
            this.m_nTotalTradeQuantity = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradeQuantity;
        }

        /// <summary>
        /// Maps a CTickerPlantLMETouchline into this record: fixed-length symbol buffers, OHLC,
        /// option and strike data, open interest and the five-level bid/ask book. The display text
        /// is taken from the symbol detail info.
        /// </summary>
        public void CopyFrom(CTickerPlantLMETouchline f_objLorvaDexLMETouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexLMETouchline.m_nFTCode;
            // Copies 0x15 bytes of the symbol. The exchange symbol copy on the next line uses the
            // source's full length, so the destination must be at least as long as the source.
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btSymbol, 0, this.m_btSymbol, 0, 0x15);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, f_objLorvaDexLMETouchline.m_btExchangeSymbol.Length);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btInstrumentName, 0, this.m_btInstrument, 0, 0x1a);
            // Copies 0xc9 bytes of symbol detail info. Both arrays must be at least that long.
            Buffer.BlockCopy(f_objLorvaDexLMETouchline.m_btSymbolDetailInfo, 0, this.m_btSymbolDetailInfo, 0, 0xc9);
            this.m_nCloseRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate;
            this.m_nHighRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate;
            this.m_nLowRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate;
            this.m_nOpenRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate;
            this.m_nPreviousCloseRate = f_objLorvaDexLMETouchline.m_nPreviousCloseRate;
            // Here the message multiplier is a count of decimal places. A value of 2 gives 1 / 10²
            // = 0.01, and 0 gives 1.0, so no zero fallback is needed.
            this.m_nPriceMultiplier = 1.0 / Math.Pow(10.0, f_objLorvaDexLMETouchline.m_nPriceMultiplier);
            this.m_nSessionIndicator = f_objLorvaDexLMETouchline.m_nSessionIndicator;
            this.m_nStrikePriceMultiplier = f_objLorvaDexLMETouchline.m_nStrikePriceMultiplier;
            this.m_nStrikePrice = f_objLorvaDexLMETouchline.m_nStrikePrice;
            this.m_nTradedVolume = f_objLorvaDexLMETouchline.m_nTotalVolumeTraded;
            this.m_nLastTradeRate = f_objLorvaDexLMETouchline.m_nLastTradedRate;
            this.m_nLastTradedTime = f_objLorvaDexLMETouchline.m_nLastTradedTime;
            this.m_nLastTradedQty = f_objLorvaDexLMETouchline.m_nLastTradedVolume;
            this.m_nContractExpiry = f_objLorvaDexLMETouchline.m_nContractExpiry;
            // Net change is close rate minus previous close, left in raw units without applying
            // the multiplier. For example, 10250 − 10000 = 250.
            this.m_nNetChange = f_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate - f_objLorvaDexLMETouchline.m_nPreviousCloseRate;
            // Copies five bid/ask levels. Bids map to the buy side and asks to the sell side of
            // m_objBestBuySell.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[i].m_nBidRate;
                this.m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[i].m_nBidVolume;
                this.m_objBestBuySell[i].m_nSellRate = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[i].m_nAskRate;
                this.m_objBestBuySell[i].m_nSellQty = f_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[i].m_nAskVolume;
            }
            // The tick indicator from the message is stored as the trend.
            this.m_btTrend = f_objLorvaDexLMETouchline.m_btTickIndicator;
            this.m_nOpenIntrest = f_objLorvaDexLMETouchline.m_nOpenInterest;
            string str = "";
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btExchangeSymbol);
            string str3 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btSymbolDetailInfo);
            string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btCurrencyName);
            string strA = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexLMETouchline.m_btInstrumentName);
            if ("FWD OFFICIAL".Equals(strA))
            {
                strA = "OFFICIAL";
            }
            else if ("FWD UNOFFICIAL".Equals(strA))
            {
                strA = "UNOFFICIAL";
            }
            else if ("FWD OUTRIGHT".Equals(strA))
            {
                strA = "OUTRIGHT";
            }
            // The display text is the symbol detail info with trailing nulls removed, encoded as
            // ASCII.
            str = str3;
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);
            this.m_nMsgType = 1;
            this.m_nPrevOI = f_objLorvaDexLMETouchline.m_nPrevOpenInterest;
            this.m_nOpenIntrest = f_objLorvaDexLMETouchline.m_nOpenInterest;
        }

        /// <summary>
        /// Maps a CTickerPlantSMXFAOTouchline into this record: OHLC, quantities, open interest,
        /// 52-week range, tick precision and the five-level book, plus a percentage change stored
        /// in hundredths of a percent.
        /// </summary>
        public void CopyFrom(CTickerPlantSMXFAOTouchline f_objLorvaDexSMXFAOTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexSMXFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexSMXFAOTouchline.m_nFTCode;
            this.m_nHighRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nHighPrice;
            this.m_nOpenRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nOpenPrice;
            this.m_nLowRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nLowPrice;
            this.m_nCloseRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            // The last trade rate is taken from the OHLC close price.
            this.m_nLastTradeRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice;
            this.m_nPreviousCloseRate = f_objLorvaDexSMXFAOTouchline.m_nPCP;
            // As with LME, the multiplier field is a count of decimal places. For example, 4 gives
            // 0.0001.
            this.m_nPriceMultiplier = 1.0 / Math.Pow(10.0, (double)f_objLorvaDexSMXFAOTouchline.m_nPriceMultiplier);
            // Only the first 11 bytes of the display symbol go into m_btSymbol, while 0x1f bytes
            // are copied into m_btDisplaySymbol below.
            Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 0x15);
            Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objLorvaDexSMXFAOTouchline.m_btDisplaySymbol, 0, this.m_btDisplaySymbol, 0, 0x1f);
            this.m_nContractExpiry = f_objLorvaDexSMXFAOTouchline.m_nExpiryDate;
            this.m_nIdentifierOfTheUnderlying = f_objLorvaDexSMXFAOTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objLorvaDexSMXFAOTouchline.m_nInstrumentIdentifier;
            this.m_nTotalBuyQty = f_objLorvaDexSMXFAOTouchline.m_nTotalBidQty;
            this.m_nTotalSellQty = f_objLorvaDexSMXFAOTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objLorvaDexSMXFAOTouchline.m_nNumberOfTrades;
            this.m_nStrikePrice = f_objLorvaDexSMXFAOTouchline.m_nStrikePrice;
            this.m_nWeightedAverage = f_objLorvaDexSMXFAOTouchline.m_nATP;
            this.m_nTradedValue = f_objLorvaDexSMXFAOTouchline.m_nValue;
            this.m_nOpenIntrest = f_objLorvaDexSMXFAOTouchline.m_nOI;
            this.m_nPrevOI = f_objLorvaDexSMXFAOTouchline.m_nPreviousOI;
            this.m_nTradedVolume = f_objLorvaDexSMXFAOTouchline.m_nTTQ;
            // Net change uses LTP minus PCP in raw units. The percentage below uses the close
            // price instead.
            this.m_nNetChange = f_objLorvaDexSMXFAOTouchline.m_nLTP - f_objLorvaDexSMXFAOTouchline.m_nPCP;
            this.m_nLastTradedQty = f_objLorvaDexSMXFAOTouchline.m_nLTQ;
            this.m_nInstrumentID = f_objLorvaDexSMXFAOTouchline.m_nInstrumentId;
            // The zero check prevents division by zero. For example, close 10250 and previous
            // close 10000 give 250 / 10000 × 100 × 100 = 250, meaning 2.50%. The cast to int
            // truncates toward zero.
            if (this.m_nPreviousCloseRate != 0)
            {
                this.m_nPercentageChange = (int)((((double)(this.m_nCloseRate - this.m_nPreviousCloseRate)) / ((double)this.m_nPreviousCloseRate)) * 100.0 * 100.0);
            }
            else
            {
                this.m_nPercentageChange = 0;
            }
            // Copies five buy/sell levels. The source array must have at least five entries.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nBuyQty;
                this.m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nBuyPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nSellQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objLorvaDexSMXFAOTouchline.m_objTickerPlantSMXBestBuySell[i].m_nSellPrice;
            }
            string str = "";
            // The display text is the trimmed description, encoded as ASCII.
            str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSMXFAOTouchline.m_btDescription);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);
            this.m_n52WeekHighPrice = f_objLorvaDexSMXFAOTouchline.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objLorvaDexSMXFAOTouchline.m_nWeek52LowPrice;
            this.m_nTPPrecision = f_objLorvaDexSMXFAOTouchline.m_nTPPrecision;
        }

        /// <summary>
        /// Maps a CTickerPlantDGCXTouchline in the same way as the SMX overload. The differences
        /// are that 0x1f bytes of the display symbol go into both m_btSymbol and m_btDisplaySymbol,
        /// and that ATP also fills m_nWeighttedAverageTradePrice.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXTouchline f_objLorvaDexDGCXFAOTouchline)
        {
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objLorvaDexDGCXFAOTouchline.m_nFTCode;
            this.m_nHighRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            this.m_nOpenRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            this.m_nLowRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            this.m_nCloseRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            // The last trade rate is the OHLC close. The net change below uses LTP minus PCP.
            this.m_nLastTradeRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            this.m_nPreviousCloseRate = f_objLorvaDexDGCXFAOTouchline.m_nPCP;
            Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btDisplaySymbol, 0, this.m_btSymbol, 0, 0x1f);
            Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btDisplaySymbol, 0, this.m_btDisplaySymbol, 0, 0x1f);
            Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btLTT, 0, this.m_btLastTradedTime, 0, 0x15);
            Buffer.BlockCopy(f_objLorvaDexDGCXFAOTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nContractExpiry = f_objLorvaDexDGCXFAOTouchline.m_nExpiryDate;
            this.m_nIdentifierOfTheUnderlying = f_objLorvaDexDGCXFAOTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objLorvaDexDGCXFAOTouchline.m_nInstrumentIdentifier;
            this.m_nTotalBuyQty = f_objLorvaDexDGCXFAOTouchline.m_nTotalBidQty;
            // The multiplier is computed from a decimal-place count. For example, 2 gives 0.01.
            this.m_nPriceMultiplier = 1.0 / Math.Pow(10.0, (double)f_objLorvaDexDGCXFAOTouchline.m_nPriceMultiplier);
            this.m_nTotalSellQty = f_objLorvaDexDGCXFAOTouchline.m_nTotalAskQty;
            this.m_nNoOfTrades = f_objLorvaDexDGCXFAOTouchline.m_nNumberOfTrades;
            this.m_nStrikePrice = f_objLorvaDexDGCXFAOTouchline.m_nStrikePrice;
            this.m_nInstrumentID = f_objLorvaDexDGCXFAOTouchline.m_nInstrumentId;
            this.m_nWeightedAverage = f_objLorvaDexDGCXFAOTouchline.m_nATP;
            this.m_nWeighttedAverageTradePrice = f_objLorvaDexDGCXFAOTouchline.m_nATP;
            this.m_nTradedValue = f_objLorvaDexDGCXFAOTouchline.m_nValue;
            this.m_nOpenIntrest = f_objLorvaDexDGCXFAOTouchline.m_nOI;
            this.m_nPrevOI = f_objLorvaDexDGCXFAOTouchline.m_nPrevOpenInterest;
            this.m_nTradedVolume = f_objLorvaDexDGCXFAOTouchline.m_nTTQ;
            this.m_nNetChange = f_objLorvaDexDGCXFAOTouchline.m_nLTP - f_objLorvaDexDGCXFAOTouchline.m_nPCP;
            this.m_nLastTradedQty = f_objLorvaDexDGCXFAOTouchline.m_nLTQ;
            // Same hundredths-of-a-percent rule as the SMX overload, with 0 stored when the
            // previous close is zero.
            if (this.m_nPreviousCloseRate != 0)
            {
                this.m_nPercentageChange = (int)((((double)(this.m_nCloseRate - this.m_nPreviousCloseRate)) / ((double)this.m_nPreviousCloseRate)) * 100.0 * 100.0);
            }
            else
            {
                this.m_nPercentageChange = 0;
            }
            // Copies five buy/sell levels from the source book. The source must have at least five
            // entries.
            for (int i = 0; i < 5; i++)
            {
                this.m_objBestBuySell[i].m_nBuyQty = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nBuyQty;
                this.m_objBestBuySell[i].m_nBuyRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nBuyPrice;
                this.m_objBestBuySell[i].m_nSellQty = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nSellQty;
                this.m_objBestBuySell[i].m_nSellRate = f_objLorvaDexDGCXFAOTouchline.m_objTickerPlantDGCXBestBuySell[i].m_nSellPrice;
            }
            string str = "";
            this.m_n52WeekHighPrice = f_objLorvaDexDGCXFAOTouchline.m_nWeek52HighPrice;
            this.m_n52WeekLowPrice = f_objLorvaDexDGCXFAOTouchline.m_nWeek52LowPrice;
            // The display text is the trimmed description, encoded as ASCII.
            str = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexDGCXFAOTouchline.m_btDescription);
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(str);
            this.m_nTPPrecision = f_objLorvaDexDGCXFAOTouchline.m_nTPPrecision;
        }
    }
}
