/*
 * Fills this market-watch record from one incoming touchline message: a CCIL CROMS touchline, or a
 * Tullett bond, FOREX, money-market or FX-option touchline. Each CopyFrom overload copies the
 * message header first, then overwrites the shared price, OHLC, quantity and identifier fields of
 * this object. Fields an overload does not assign keep whatever an earlier call left in them. The
 * CCIL overload also converts values, builds a readable symbol string and derives a coupon rate,
 * while the four Tullett overloads mostly copy fixed-length byte fields. All overloads mark the
 * record with message type 1.
 */
using System;
using System.Text;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region Functions
        /// <summary>
        /// Maps a CCIL CROMS touchline onto this record. Each Convert.ToInt32 and Convert.ToInt64
        /// call throws OverflowException if the source value falls outside the target range. Each
        /// Buffer.BlockCopy throws ArgumentException if the source or destination array is shorter
        /// than the byte count given.
        /// </summary>
        public void CopyFrom(TickerPlant_CCIL.CTickerPlantCCILCROMSTouchline f_objLorvaDexCCILCROMSTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantMsgHeader);
            m_nHighRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nHighTradePrice);
            // The string returned here is not kept; the symbol type bytes are assigned unchanged
            // further down.
            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btSymbolType);
            m_nOpenRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nOpenTradePrice);
            m_nLowRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nLowTradePrice);
            m_nCloseRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSTradeOHLC.m_nCloseTradePrice);
            m_nFTCode = f_objLorvaDexCCILCROMSTouchline.m_nFTCode;
            // The first 21 bytes of the instrument identifier go into the short-description
            // buffer. Both arrays must be at least 21 bytes long.
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier, 0, m_btInstrumentShortDescription, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator, 0, m_btInstrumentIndicator, 0, 5);
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btREPOIndicator, 0, m_btCCILREPOIndicator, 0, 5);

            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);
            // A fresh 31-byte tenor array is allocated on every call, so after this overload
            // m_btTenor is 31 bytes long. The Tullett overloads copy 21 bytes into whatever array
            // is in place at that point.
            m_btTenor = new byte[31];
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btTenorIdentifier, 0, m_btTenor, 0, 31);
            // A zero multiplier in the feed falls back to 1e-4, which is the same scale a Tullett
            // multiplier exponent of 4 produces (1 / 10^4).
            if (f_objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier == 0)
            {
                m_nPriceMultiplier = 1e-4;
            }
            else
            {
                m_nPriceMultiplier = f_objLorvaDexCCILCROMSTouchline.m_nPriceMultiplier;
            }

            m_nTotalBuyQty = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalBuyQuantity);

            m_nTotalSellQty = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalSellQuantity);
            m_nLastTradePrice = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nLastTradePrice);
            m_nLastTradeYieldRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nLastTradeYieldRate);
            m_nLastTradedQty = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_nLastTradeQuantity);
            m_nTotalTradeQuantity = Convert.ToInt64(f_objLorvaDexCCILCROMSTouchline.m_nTotalTradeQuantity);
            m_nTotalTradedCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedCount;
            // The traded value is narrowed to Int32 here, while m_nTotalTurnover below is computed
            // from the unconverted source value.
            m_nTotalTradedValue = (Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedValue));
            m_nWeighttedAverageTradePrice = Convert.ToInt64(f_objLorvaDexCCILCROMSTouchline.m_nWeighttedAverageTradePrice);
            m_nWAY = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nWeightAverageTradeRate);
            m_nLastTradedTimeStamp = f_objLorvaDexCCILCROMSTouchline.m_nLastTradedTimeStamp;
            m_nTotalBuyCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalBuyCount;
            m_nTotalSellCount = f_objLorvaDexCCILCROMSTouchline.m_nTotalSellCount;
            m_nSettlementDate = f_objLorvaDexCCILCROMSTouchline.m_nSettlementDate;
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btMarketIndicator, 0, m_btMarketTypes_CCIL, 0, 5);
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);

            m_nTradeSeqNo = f_objLorvaDexCCILCROMSTouchline.m_nTradeSeqNumber;
            m_nPreviousCloseRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nPreviousCloseYieldRate);
            m_nPreviousCloseYieldRate = (Convert.ToInt64(f_objLorvaDexCCILCROMSTouchline.m_nPreviousCloseYieldRate));
            m_btSymbolType = f_objLorvaDexCCILCROMSTouchline.m_btSymbolType;
            // A nonzero maturity date below 1,000,000,000 (fewer than ten digits, so the floor of
            // log10 is at most 8) is multiplied by 60. For example, 20,000,000 (log10 ≈ 7.3)
            // becomes 1,200,000,000. Values with ten or more digits are kept as they are. A
            // negative value gives NaN from Log10, the comparison fails, and the value is also
            // kept unchanged.
            if ((f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate != 0) && (Math.Floor(Math.Log10(f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate)) < 9))
            {
                m_nMaturityDate = f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate * 60;
            }
            else
            {
                m_nMaturityDate = f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate;

            }

            m_nTradedVolume_CCIL = (double)f_objLorvaDexCCILCROMSTouchline.m_nTotalTradeQuantity;
            // Turnover is the source traded value scaled by 1000, e.g. 12.5 becomes 12500.
            m_nTotalTurnover = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedValue * 1000;
            m_nAverageTradedPrice = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_nWeightAverageTradeRate);
            Buffer.BlockCopy(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_btBuySellIndicator, 0, m_btBuySellIndicator, 0, 5);
            m_nPriceQNo = f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.PriceSerialNumber;
            m_nMsgType = 1;

            // Market-type label placed second in the symbol text built below.
            string l_strMKTType = "CROMS";
            string l_strExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIdentifier);
            string l_strSymbolInfo = "";
            m_nNoOfTrades = f_objLorvaDexCCILCROMSTouchline.m_nTotalTradedCount;
            string l_strMaturityDate = "";
            // The date text is produced only for a nonzero maturity. It treats the stored value as
            // seconds from 1 January 1980 and formats it as day, upper-case month abbreviation and
            // year, e.g. "15MAR2030".
            if (f_objLorvaDexCCILCROMSTouchline.m_nMaturityDate != 0)
            {
                DateTime l_objDate;
                // Whether the current culture reads this string as day/month or month/day, both
                // fields are 1, so it always parses as 1 January 1980.
                l_objDate = Convert.ToDateTime("01/01/1980");
                l_objDate = l_objDate.AddSeconds(m_nMaturityDate);
                l_strMaturityDate = l_objDate.Date.ToString("ddMMMyyyy").ToUpper();
            }
            // Only the first two characters of the trimmed instrument indicator are kept.
            // Substring throws ArgumentOutOfRangeException if fewer than two characters remain
            // after trailing nulls are removed. The same holds for the settlement indicator two
            // lines below.
            string l_strInstIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btInstrumentIndicator).Substring(0, 2);
            string l_strREPOIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btREPOIndicator);
            string l_strSettlementIndicator = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexCCILCROMSTouchline.m_btSettlementIndicator).Substring(0, 2);

            // Only the code "T1" maps to "T+1". Every other two-character code, including an empty
            // or unknown one that got past Substring, is shown as "T+0".
            if (l_strSettlementIndicator == "T1")
            {
                l_strSettlementIndicator = "T+1";
            }
            else
            {
                l_strSettlementIndicator = "T+0";
            }
            // The instrument indicator is appended only for the "SPCL" repo type. For example,
            // symbol "X", repo "SPCL", settlement "T1" and indicator "TB" produce "X CROMS SPCL
            // T+1 TB". Any other repo type gives "X CROMS <repo> T+1" without the indicator.
            if (l_strREPOIndicator == "SPCL")
            {
                l_strSymbolInfo = l_strExchangeSymbol + " " + l_strMKTType + " " + l_strREPOIndicator + " " + l_strSettlementIndicator + " " + l_strInstIndicator;
            }
            else
            {
                l_strSymbolInfo = l_strExchangeSymbol + " " + l_strMKTType + " " + l_strREPOIndicator + " " + l_strSettlementIndicator;
            }




            // m_btSymbol is replaced by a new array whose length equals the symbol's character
            // count, not a fixed 21 bytes. The Tullett overloads later block-copy 21 bytes into
            // this same field.
            m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strExchangeSymbol);

            int l_nIndex;
            // Copies five depth levels of buy and sell quantity and price. Both best-five source
            // arrays and m_objBestBuySell must have at least five entries, or indexing throws.
            for (l_nIndex = 0; l_nIndex < 5; ++l_nIndex)
            {
                m_objBestBuySell[l_nIndex].m_nBuyQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[l_nIndex].m_nBuyQuantity);
                m_objBestBuySell[l_nIndex].m_nBuyRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[l_nIndex].m_nBuyPrice);
                // The bid yield is always read from the top (index 0) buy level, whatever level
                // the loop is on. The ask yield below works the same way.
                m_nBidYield = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objtickerplantCCILCROMSBuyBestFive[0].m_nBuyRepoRate);
                m_objBestBuySell[l_nIndex].m_nSellQty_CCIL = Convert.ToDouble(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[l_nIndex].m_nSellQuantity);
                m_objBestBuySell[l_nIndex].m_nSellRate = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[l_nIndex].m_nSellPrice);
                m_nAskYield = Convert.ToInt32(f_objLorvaDexCCILCROMSTouchline.m_objTickerPlantCCILCROMSMarketByPrice.m_objTickerPlantCCILCROMSSellBestFive[0].m_nSellRepoRate);
            }

            // Stores the built symbol text as ASCII bytes. This replaces m_btSymbolInfo with an
            // array sized to the text, and the Tullett overloads copy 101 bytes into that field.
            if (l_strSymbolInfo != "" && l_strSymbolInfo != null)
            {
                m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(l_strSymbolInfo);

                // For any instrument other than "TB", the first space-separated token of the
                // symbol text (the exchange symbol) is parsed as a number and scaled by 10000. For
                // example, "7.26" gives 72600. If parsing fails, m_nCouponRate keeps its earlier
                // value. For "TB" the coupon rate is set to 0.
                if (l_strInstIndicator.Trim() != "TB")
                {
                    string[] l_arrslpitString = l_strSymbolInfo.Split(' ');
                    if (l_arrslpitString.Length > 0 && l_arrslpitString[0].Trim() != "")
                    {
                        double l_nSearchData = 0;
                        if (double.TryParse(l_arrslpitString[0].Trim(), out l_nSearchData))
                        {
                            m_nCouponRate = Convert.ToInt32(l_nSearchData * 10000);
                        }
                    }
                }
                else
                { m_nCouponRate = 0; }
            }
        }

        /// <summary>
        /// Maps a Tullett bond touchline onto this record. Only depth level 0 of m_objBestBuySell
        /// is written, from the bid and ask rates. Levels 1 to 4 keep their earlier contents.
        /// </summary>
        public void CopyFrom(TickerPlant_Tullett.CTickerPlantTullettBondTouchline f_objLorvaDexTullettBondTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTullettBondTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexTullettBondTouchline.m_nFTCode;
            m_nASKRate = f_objLorvaDexTullettBondTouchline.m_nAskRate;
            m_nBIDRate = f_objLorvaDexTullettBondTouchline.m_nBidRate;
            m_nCityCode = f_objLorvaDexTullettBondTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexTullettBondTouchline.m_nContributorCode;
            m_nLastTradeRate = f_objLorvaDexTullettBondTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objLorvaDexTullettBondTouchline.m_nLastTradedTime;
            // The feed sends the multiplier as a power of ten, turned here into a scale factor: 2
            // gives 0.01, 4 gives 0.0001, and 0 gives 1.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexTullettBondTouchline.m_nPriceMultiplier);
            // Net change is updated only when both the close and the previous close are nonzero.
            // Otherwise m_nNetChange keeps its earlier value. For example, close 10250 and
            // previous close 10100 give 150.
            if (f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0 && f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate != 0)
                m_nNetChange = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate;

            m_nPreviousCloseRate = f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate;
            m_nRegionCode = f_objLorvaDexTullettBondTouchline.m_nRegionCode;
            m_nCloseRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nHighRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettBondTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettBondTouchline.m_nAskRate;
            m_nLastTradeYieldRate = f_objLorvaDexTullettBondTouchline.m_nLastTradeYield;
            m_nPreviousCloseYieldRate = f_objLorvaDexTullettBondTouchline.m_nPreviousCloseYield;
            m_nBidYield = f_objLorvaDexTullettBondTouchline.m_nBidYield;
            m_nAskYield = f_objLorvaDexTullettBondTouchline.m_nAskYield;
            // The exchange symbol fills both m_btExchangeSymbol and m_btSymbol with 21 bytes. Each
            // destination must be at least 21 bytes long, including a m_btSymbol array that the
            // CCIL overload may have resized to the symbol's length.
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btExchangeSymbol, 0, m_btSymbol, 0, 21);
            // 101 description bytes go into m_btSymbolInfo, which must be at least 101 bytes long
            // at this point.
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 101);
            m_nMsgType = 1;
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btSourceName, 0, m_btSource, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btShortSourceName, 0, m_btShortSource, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btISIN, 0, m_btISIN, 0, 21);

            // 21 tenor bytes are copied into the existing m_btTenor array. After a CCIL call this
            // array is 31 bytes long, so its last ten bytes are left as they were.
            Buffer.BlockCopy(f_objLorvaDexTullettBondTouchline.m_btTenor, 0, m_btTenor, 0, 21);
            m_nMaturityDate = f_objLorvaDexTullettBondTouchline.m_nMaturityDate;
            m_nCouponRate = f_objLorvaDexTullettBondTouchline.m_nCouponRate;
            m_nListingDate = f_objLorvaDexTullettBondTouchline.m_nListingDate;
        }

        /// <summary>
        /// Maps a Tullett FOREX touchline onto this record using the same field mapping as the bond
        /// overload, but without the last-trade, previous-close, bid and ask yields.
        /// </summary>
        public void CopyFrom(TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline f_objLorvaDexTullettFOREXTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexTullettFOREXTouchline.m_nFTCode;
            m_nASKRate = f_objLorvaDexTullettFOREXTouchline.m_nAskRate;
            m_nBIDRate = f_objLorvaDexTullettFOREXTouchline.m_nBidRate;
            m_nCityCode = f_objLorvaDexTullettFOREXTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexTullettFOREXTouchline.m_nContributorCode;
            m_nLastTradeRate = f_objLorvaDexTullettFOREXTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objLorvaDexTullettFOREXTouchline.m_nLastTradedTime;
            // Unlike the bond overload, only the close rate must be nonzero. A zero previous close
            // still yields a net change equal to the close rate, e.g. close 8300 and previous
            // close 0 give 8300.
            if (f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0)
                m_nNetChange = f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettFOREXTouchline.m_nPreviousCloseRate;
            
            m_nPreviousCloseRate = f_objLorvaDexTullettFOREXTouchline.m_nPreviousCloseRate;
            // Same power-of-ten scaling as the bond overload: an exponent n gives 1 / 10^n.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexTullettFOREXTouchline.m_nPriceMultiplier);
            m_nRegionCode = f_objLorvaDexTullettFOREXTouchline.m_nRegionCode;
            m_nCloseRate = f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nHighRate = f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexTullettFOREXTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettFOREXTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettFOREXTouchline.m_nAskRate;
            // The same fixed-length copies as the bond overload follow: 21 bytes for symbol, tenor
            // and ISIN, 101 for description and source name, and 7 for the short source name. Each
            // needs source and destination arrays at least that long.
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btExchangeSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 101);
            m_nMsgType = 1;
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btTenor, 0, m_btTenor, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btSourceName, 0, m_btSource, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btShortSourceName, 0, m_btShortSource, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexTullettFOREXTouchline.m_btISIN, 0, m_btISIN, 0, 21);
            m_nMaturityDate = f_objLorvaDexTullettFOREXTouchline.m_nMaturityDate;
            m_nCouponRate = f_objLorvaDexTullettFOREXTouchline.m_nCouponRate;
            m_nListingDate = f_objLorvaDexTullettFOREXTouchline.m_nListingDate;
        }

        /// <summary>
        /// Maps a Tullett money-market touchline onto this record with the same mapping as the
        /// FOREX overload.
        /// </summary>
        public void CopyFrom(TickerPlant_Tullett.CTickerPlantTullettMMTouchline f_objLorvaDexTullettMMTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTullettMMTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexTullettMMTouchline.m_nFTCode;
            m_nASKRate = f_objLorvaDexTullettMMTouchline.m_nAskRate;
            m_nBIDRate = f_objLorvaDexTullettMMTouchline.m_nBidRate;
            m_nCityCode = f_objLorvaDexTullettMMTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexTullettMMTouchline.m_nContributorCode;
            m_nLastTradeRate = f_objLorvaDexTullettMMTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objLorvaDexTullettMMTouchline.m_nLastTradedTime;
            // Net change depends only on a nonzero close rate. If the close is zero, the earlier
            // m_nNetChange stays in place.
            if (f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0)
                m_nNetChange = f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettMMTouchline.m_nPreviousCloseRate;
            m_nPreviousCloseRate = f_objLorvaDexTullettMMTouchline.m_nPreviousCloseRate;
            // Converts the power-of-ten exponent to a scale factor, e.g. 3 gives 0.001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexTullettMMTouchline.m_nPriceMultiplier);
            m_nRegionCode = f_objLorvaDexTullettMMTouchline.m_nRegionCode;
            m_nCloseRate = f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nHighRate = f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexTullettMMTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            // Only top-of-book level 0 receives the bid and ask rates.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettMMTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettMMTouchline.m_nAskRate;
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btExchangeSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 101);
            // The tenor copy comes before the message type here, but the order has no effect
            // because each assignment writes a separate field.
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btTenor, 0, m_btTenor, 0, 21);
            m_nMsgType = 1;
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btSourceName, 0, m_btSource, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btShortSourceName, 0, m_btShortSource, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexTullettMMTouchline.m_btISIN, 0, m_btISIN, 0, 21);
            m_nMaturityDate = f_objLorvaDexTullettMMTouchline.m_nMaturityDate;
            m_nCouponRate = f_objLorvaDexTullettMMTouchline.m_nCouponRate;
            m_nListingDate = f_objLorvaDexTullettMMTouchline.m_nListingDate;
        }

        /// <summary>
        /// Maps a Tullett FX-option touchline onto this record with the same mapping as the FOREX
        /// and money-market overloads.
        /// </summary>
        public void CopyFrom(TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline f_objLorvaDexTullettFXOptionTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexTullettFXOptionTouchline.m_nFTCode;
            m_nASKRate = f_objLorvaDexTullettFXOptionTouchline.m_nAskRate;
            m_nBIDRate = f_objLorvaDexTullettFXOptionTouchline.m_nBidRate;
            m_nCityCode = f_objLorvaDexTullettFXOptionTouchline.m_nCityCode;
            m_nContributorCode = f_objLorvaDexTullettFXOptionTouchline.m_nContributorCode;
            m_nLastTradeRate = f_objLorvaDexTullettFXOptionTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objLorvaDexTullettFXOptionTouchline.m_nLastTradedTime;
            // As in the FOREX overload, a nonzero close alone triggers the net-change update,
            // whatever the previous close is.
            if (f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0)
                m_nNetChange = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettFXOptionTouchline.m_nPreviousCloseRate;
            m_nPreviousCloseRate = f_objLorvaDexTullettFXOptionTouchline.m_nPreviousCloseRate;
            // The exponent from the feed becomes a multiplier of 1 / 10^n, e.g. 5 gives 0.00001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexTullettFXOptionTouchline.m_nPriceMultiplier);
            m_nRegionCode = f_objLorvaDexTullettFXOptionTouchline.m_nRegionCode;
            m_nCloseRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
            m_nHighRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
            m_nOpenRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettFXOptionTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettFXOptionTouchline.m_nAskRate;
            // Identifier fields are copied at fixed widths of 21 bytes for symbol and tenor and
            // 101 for description. Shorter arrays on either side make Buffer.BlockCopy throw.
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btExchangeSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btDescription, 0, m_btSymbolInfo, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btTenor, 0, m_btTenor, 0, 21);
            m_nMsgType = 1;
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btSourceName, 0, m_btSource, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btShortSourceName, 0, m_btShortSource, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexTullettFXOptionTouchline.m_btISIN, 0, m_btISIN, 0, 21);
            // Maturity, coupon and listing dates are taken from the feed as they are, with none of
            // the minute-to-second scaling the CCIL overload applies to maturity.
            m_nMaturityDate = f_objLorvaDexTullettFXOptionTouchline.m_nMaturityDate;
            m_nCouponRate = f_objLorvaDexTullettFXOptionTouchline.m_nCouponRate;
            m_nListingDate = f_objLorvaDexTullettFXOptionTouchline.m_nListingDate;
        }

        #endregion
    }
}
