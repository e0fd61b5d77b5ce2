/*
 * Copies touchline data from five feed-specific message types into the display fields of this
 * object, with one CopyFrom overload per type. Each overload first copies the message header, then
 * moves fixed-length text fields with Buffer.BlockCopy and assigns numeric fields. The feed's
 * price exponent n becomes a factor of 1/10^n, except in the global index overload, which fixes it
 * at 0.0001. Several overloads build text from other fields, such as a tenor from residual days,
 * or a symbol info string from descriptions, symbols and session labels. Every overload sets
 * m_nMsgType to 1. Fields an overload does not write keep the values left by any earlier call on
 * the same instance, so one object can carry leftover data across message types.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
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

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        /// <summary>
        /// IndexName (CPDEALT and CDDEALT),maturity Date,Bid Price,Ask Price,Last Traded Price,Last Traded Yield,Previous Closed,Close Price
        /// Open Price,High Price,Low Price ,Net Change,Percentage Net Change
        /// </summary>
        public void CopyFrom(CTickerPlantFIMMDATouchline f_objLorvaDexFIMMDATouchline)
        {
            // Fills this row from a FIMMDA touchline. Fixed-width text fields are copied byte for
            // byte with the lengths shown, so each source and target array must be at least that
            // long, and bytes past those lengths in the target keep their earlier contents. The
            // tenor copied here may be replaced below, and the maturity date and price multiplier
            // are converted rather than copied.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexFIMMDATouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexFIMMDATouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btIndexName, 0, m_btIndexName, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btTenor, 0, m_btTenor, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btRatings, 0, m_btRatings, 0, 21);

            // For the CPDEALT and CDDEALT index names, the tenor text is replaced by the residual
            // days to maturity written as decimal digits. A residual count of zero keeps the tenor
            // copied from the feed. The comparison is exact and case-sensitive, on the index name
            // with trailing nulls removed.
            byte[] btTemp;
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFIMMDATouchline.m_btIndexName) == "CPDEALT" || CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFIMMDATouchline.m_btIndexName) == "CDDEALT")
            {
                if (f_objLorvaDexFIMMDATouchline.m_nResidualDaysToMaturity != 0)
                {
                    btTemp = Encoding.ASCII.GetBytes(f_objLorvaDexFIMMDATouchline.m_nResidualDaysToMaturity.ToString());
                    // The tenor buffer is cleared before the digits are written, so the text
                    // stays null-terminated. For example, 91 days gives the bytes '9','1',0. This
                    // writes into the existing buffer, so its length stays the same.
                    Array.Clear(m_btTenor, 0, m_btTenor.Length);
                    Buffer.BlockCopy(btTemp, 0, m_btTenor, 0, btTemp.Length);
                }
            }
            Buffer.BlockCopy(f_objLorvaDexFIMMDATouchline.m_btISIN, 0, m_btISIN, 0, 51);
            m_nASKRate = f_objLorvaDexFIMMDATouchline.m_nAskPrice;
            m_nBIDRate = f_objLorvaDexFIMMDATouchline.m_nBidPrice;
            m_nMaturityDate = f_objLorvaDexFIMMDATouchline.m_nMaturityDate;
            // Maturity values below 10^9, that is with at most nine digits, are multiplied by 60,
            // and larger values and zero are stored as received. For example, 25000000 has
            // floor(log10) = 7, so 1500000000 is stored, while 1700000000 has floor(log10) = 9 and
            // is kept. A negative value makes Log10 return NaN, so the comparison is false and the
            // else branch copies it unchanged.
            if (f_objLorvaDexFIMMDATouchline.m_nMaturityDate != 0 && Math.Floor(Math.Log10(f_objLorvaDexFIMMDATouchline.m_nMaturityDate)) < 9)
            {
                m_nMaturityDate = f_objLorvaDexFIMMDATouchline.m_nMaturityDate * 60;
            }
            else
            {
                m_nMaturityDate = f_objLorvaDexFIMMDATouchline.m_nMaturityDate;
            }
            m_nCouponRate = f_objLorvaDexFIMMDATouchline.m_nCouponRate;
            m_nLastTradePrice = f_objLorvaDexFIMMDATouchline.m_nLastTradedPrice;
            m_nLastTradeYieldRate = f_objLorvaDexFIMMDATouchline.m_nLastTradedYield;
            m_nCloseRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nLowRate;
            m_nPreviousCloseRate = f_objLorvaDexFIMMDATouchline.m_nPreviousClosePrice;
            m_nNetChange = f_objLorvaDexFIMMDATouchline.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexFIMMDATouchline.m_nPercentNetChange;
            m_nPreviousClosePrice = f_objLorvaDexFIMMDATouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYieldRate = f_objLorvaDexFIMMDATouchline.m_nPreviousCloseYield;
            // The feed sends the multiplier as a power-of-ten exponent n, and the row keeps the
            // factor 1/10^n. For n = 2 the factor is 0.01, so a raw price of 10525 times the
            // factor gives 105.25. An exponent of 0 gives a factor of 1.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexFIMMDATouchline.m_nPriceMultiplier);
            // The single top-of-book level mirrors the same bid and ask prices stored in
            // m_nBIDRate and m_nASKRate.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexFIMMDATouchline.m_nBidPrice;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexFIMMDATouchline.m_nAskPrice;
            m_nResidualDaysToMaturity = f_objLorvaDexFIMMDATouchline.m_nResidualDaysToMaturity;
            m_nWAP = f_objLorvaDexFIMMDATouchline.m_nWeightedAvgPrice;
            m_nWAY = f_objLorvaDexFIMMDATouchline.m_nWeightedAvgYield;
            m_nSpreadOverGsec = f_objLorvaDexFIMMDATouchline.m_nSpreadOverGsec;
            m_nGSecBaseYield = f_objLorvaDexFIMMDATouchline.m_nGSecBaseYield;
            // Turnover divides the raw trade value by 10^n with the same exponent as the price
            // factor, so it holds the scaled value. For example, 1234500 with n = 2 gives 12345.0.
            m_nTotalTurnover = Convert.ToDouble(f_objLorvaDexFIMMDATouchline.m_nTradeValue/ Math.Pow(10, f_objLorvaDexFIMMDATouchline.m_nPriceMultiplier));
            string strSymbolInfo = "";
            // For the CBATS index, the symbol info is the long symbol description, and every other
            // index uses the short description. Both sides are upper-cased, so this test ignores
            // case, unlike the CPDEALT and CDDEALT test above.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFIMMDATouchline.m_btIndexName).ToUpper() == "CBATS".ToUpper())
            {
                strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFIMMDATouchline.m_btSymbolDescription);
            }
            else
            {
                strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFIMMDATouchline.m_btSymbolShortDescription);
            }
            // The symbol info array is replaced with a new one exactly as long as the text, so its
            // length changes with each message and it carries no trailing null.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            m_nMsgType = 1;
            m_nNoOfTrades = f_objLorvaDexFIMMDATouchline.m_nNoOfTrades;
        }
        /// <summary>
        /// IndexName (CPDEALT and CDDEALT),maturity Date,Bid Price,Ask Price,Last Traded Price,Last Traded Yield,Previous Closed,Close Price
        /// Open Price,High Price,Low Price ,Net Change,Percentage Net Change
        /// </summary>
        public void CopyFrom(CTickerPlantFBILTouchline f_objLorvaDexFBILTouchline)
        {
            // Fills this row from an FBIL touchline by the same steps as the FIMMDA overload:
            // fixed-length byte copies, tenor replacement for CPDEALT and CDDEALT, maturity
            // scaling and a 1/10^n price factor.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexFBILTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexFBILTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexFBILTouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexFBILTouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexFBILTouchline.m_btIndexName, 0, m_btIndexName, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexFBILTouchline.m_btTenor, 0, m_btTenor, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexFBILTouchline.m_btRatings, 0, m_btRatings, 0, 21);

            // Only the symbol description, with trailing nulls removed, reaches the symbol info
            // bytes built below. This overload has no CBATS special case.
            string strSymbol = "";
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFBILTouchline.m_btSymbol);
            strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFBILTouchline.m_btSymbolDescription);

            byte[] btTemp;
            // As in the FIMMDA path, a nonzero residual day count replaces the tenor bytes for
            // these two index names only. Clearing before copying keeps the digits null-terminated
            // as long as they are shorter than the tenor buffer.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFBILTouchline.m_btIndexName) == "CPDEALT" || CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFBILTouchline.m_btIndexName) == "CDDEALT")
            {
                if (f_objLorvaDexFBILTouchline.m_nResidualDaysToMaturity != 0)
                {
                    btTemp = Encoding.ASCII.GetBytes(f_objLorvaDexFBILTouchline.m_nResidualDaysToMaturity.ToString());
                    Array.Clear(m_btTenor, 0, m_btTenor.Length);
                    Buffer.BlockCopy(btTemp, 0, m_btTenor, 0, btTemp.Length);
                }
            }
            m_nASKRate = f_objLorvaDexFBILTouchline.m_nAskPrice;
            m_nBIDRate = f_objLorvaDexFBILTouchline.m_nBidPrice;
            m_nMaturityDate = f_objLorvaDexFBILTouchline.m_nMaturityDate;
            // The same scaling rule applies here: nonzero maturity values under 10^9 are
            // multiplied by 60, so 20000000 becomes 1200000000, and other values are kept.
            if (f_objLorvaDexFBILTouchline.m_nMaturityDate != 0 && Math.Floor(Math.Log10(f_objLorvaDexFBILTouchline.m_nMaturityDate)) < 9)
            {
                m_nMaturityDate = f_objLorvaDexFBILTouchline.m_nMaturityDate * 60;
            }
            else
            {
                m_nMaturityDate = f_objLorvaDexFBILTouchline.m_nMaturityDate;
            }
            m_nCouponRate = f_objLorvaDexFBILTouchline.m_nCouponRate;
            m_nLastTradePrice = f_objLorvaDexFBILTouchline.m_nLastTradedPrice;
            m_nLastTradeYieldRate = f_objLorvaDexFBILTouchline.m_nLastTradedYield;
            m_nCloseRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nCloseRate;
            m_nOpenRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nLowRate;
            m_nPreviousCloseRate = f_objLorvaDexFBILTouchline.m_nPreviousClosePrice;
            m_nNetChange = f_objLorvaDexFBILTouchline.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexFBILTouchline.m_nPercentNetChange;
            m_nPreviousClosePrice = f_objLorvaDexFBILTouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYieldRate = f_objLorvaDexFBILTouchline.m_nPreviousCloseYield;
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexFBILTouchline.m_nPriceMultiplier);
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexFBILTouchline.m_nBidPrice;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexFBILTouchline.m_nAskPrice;
            m_nResidualDaysToMaturity = f_objLorvaDexFBILTouchline.m_nResidualDaysToMaturity;
            m_nWAP = f_objLorvaDexFBILTouchline.m_nWeightedAvgPrice;
            m_nWAY = f_objLorvaDexFBILTouchline.m_nWeightedAvgYield;
            m_nSpreadOverGsec = f_objLorvaDexFBILTouchline.m_nSpreadOverGsec;
            m_nGSecBaseYield = f_objLorvaDexFBILTouchline.m_nGSecBaseYield;
            // Turnover is the raw trade value divided by 10^n, using the same exponent that gives
            // the price factor above.
            m_nTotalTurnover = Convert.ToDouble(f_objLorvaDexFBILTouchline.m_nTradeValue / Math.Pow(10, f_objLorvaDexFBILTouchline.m_nPriceMultiplier));
            // The symbol info array is replaced by one sized to the description text.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbol);
            m_nMsgType = 1;
            m_nNoOfTrades = f_objLorvaDexFBILTouchline.m_nNoOfTrades;
        }
        /// <summary>
        /// 1.	Index Name
        /// 2.	Open Value
        /// 3.	High Value
        /// 4.	Low Value
        /// 5.	Close Value
        /// </summary>
        public void CopyFrom(CTickerPlantGlobalIndicesTouchline f_objLorvaDexGlobalIndicesTouchline)
        {
            // Fills this row from a global index touchline. No feed exponent is read: the price
            // factor is fixed at 0.0001, the 1/10^n form with n = 4. The last update time is
            // stored as the last traded timestamp, and the 52-week range goes through the
            // Week52HighPrice and Week52LowPrice members.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexGlobalIndicesTouchline.m_objTickerPlantMsgHeader);
            m_nPriceMultiplier = .0001;
            m_nFTCode = f_objLorvaDexGlobalIndicesTouchline.m_nFTCode;
            m_nLastTradedTimeStamp = f_objLorvaDexGlobalIndicesTouchline.m_nLastUpdateTime;
            Week52HighPrice = f_objLorvaDexGlobalIndicesTouchline.m_nHigh52WeekIndexValue;
            Week52LowPrice = f_objLorvaDexGlobalIndicesTouchline.m_nLow52WeekIndexValue;
            m_nLowRate = f_objLorvaDexGlobalIndicesTouchline.m_nLowIndexValue;
            m_nOpenRate = f_objLorvaDexGlobalIndicesTouchline.m_nOpenIndexValue;
            m_nCloseRate = f_objLorvaDexGlobalIndicesTouchline.m_nCloseIndexValue;
            m_nPreviousCloseRate = f_objLorvaDexGlobalIndicesTouchline.m_nPreviousClosingIndex;
            m_nHighRate = f_objLorvaDexGlobalIndicesTouchline.m_nHighIndexValue;
            m_nIndexCode = f_objLorvaDexGlobalIndicesTouchline.m_nIndexCode;
            // The short index name goes into the symbol field and the long name into the symbol
            // info field, copied in place for 21 and 41 bytes. m_btSymbolInfo is not reallocated
            // here, so it must already hold at least 41 bytes, while other overloads replace it
            // with an array sized to their own text. Bytes beyond the copied lengths keep their
            // earlier contents.
            Buffer.BlockCopy(f_objLorvaDexGlobalIndicesTouchline.m_btIndexName, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexGlobalIndicesTouchline.m_btIndexLName, 0, m_btSymbolInfo, 0, 41);
            m_nMsgType = 1;
        }

        /// <summary>
        /// 1.	m_nFTCode
        /// 2.	m_btSource
        /// 3.	m_btSymbol 
        /// 4.	Last Traded Price
        /// 5.	Percentage Net Change
        /// 6.	Net Change
        /// 7.	Open Price
        /// 8.	High Price
        /// 9.	Low Price
        /// 10.	Close Price
        /// </summary>
        public void CopyFrom(CTickerPlantGeneralFeedTouchline f_objLorvaDexGeneralFeedTouchline)
        {
            // Fills this row from a general feed touchline, which carries the widest set of fields
            // in this file: source and symbol names, coupon and maturity, bid and ask volumes,
            // open interest, 52-week range, yields, credit ratings and company name.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexGeneralFeedTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btSource, 0, m_btSource, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btShortSymbol, 0, m_btShortSymbol, 0, 11);
            // A source short name of COMPAI is shown as COMP by replacing m_btShortSource with a
            // new four-byte array. Any other name is copied in place for 7 bytes, so the existing
            // array must be at least that long at that point.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexGeneralFeedTouchline.m_btSourceShortName) == "COMPAI")
            {
                m_btShortSource = Encoding.ASCII.GetBytes("COMP");
            }
            else
            {
                Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btSourceShortName, 0, m_btShortSource, 0, 7);
            }
            m_nCouponRate = f_objLorvaDexGeneralFeedTouchline.m_nCouponRate;
            // The maturity date is stored as received, without the scaling by 60 used in the
            // FIMMDA and FBIL overloads.
            m_nMaturityDate = f_objLorvaDexGeneralFeedTouchline.m_nMaturityDate;
            // The same 21 tenor bytes go into both tenor fields, so m_btTenor must hold 21 bytes
            // here, while the FIMMDA and FBIL overloads copy only 11.
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btTenor, 0, m_btGeneralFeedTenor, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btTenor, 0, m_btTenor, 0, 21);
            m_nMsgSequenceNo = f_objLorvaDexGeneralFeedTouchline.m_nMsgSequenceNo;
            // The price factor is 1/10^n as in the other feeds. For example, n = 4 gives 0.0001.
            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexGeneralFeedTouchline.m_nPriceMultiplier);
            m_nBidVolume = f_objLorvaDexGeneralFeedTouchline.m_nBidVolume;
            m_nAskVolume = f_objLorvaDexGeneralFeedTouchline.m_nAskVolume;
            m_nOpenRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nOpenPrice;
            m_nHighRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nHighPrice;
            m_nLowRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nLowPrice;
            m_nCloseRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice;
            m_nLastTradePrice = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedPrice;
            m_nLastTradeQty = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedVolume;
            m_nLastTradedTime = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedTime;
            m_nNetChange = f_objLorvaDexGeneralFeedTouchline.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexGeneralFeedTouchline.m_nPercentNetChange;
            m_nLastTradeYieldRate = f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantGeneralFeedOHLC.m_nClosePrice;
            m_nMidYield = f_objLorvaDexGeneralFeedTouchline.m_nMidYield;
            m_nPreviousCloseRate = f_objLorvaDexGeneralFeedTouchline.m_nPreviousClosePrice;
            m_nPreviousCloseYield = f_objLorvaDexGeneralFeedTouchline.m_nPreviousCloseYield;
            m_nWeighttedAverageTradePrice = f_objLorvaDexGeneralFeedTouchline.m_nWeightedAveragePrice;
            m_nWAY = Convert.ToInt32(f_objLorvaDexGeneralFeedTouchline.m_nWeightedAverageYield);
            Week52HighPrice = f_objLorvaDexGeneralFeedTouchline.m_nWeek52High;
            Week52LowPrice = f_objLorvaDexGeneralFeedTouchline.m_nWeek52Low;
            m_nOpenInterest = f_objLorvaDexGeneralFeedTouchline.m_nOpenInterest;
            m_nPreviousOpenInterest = f_objLorvaDexGeneralFeedTouchline.m_nPrevOpenInterest;

            // At the top book level, the bid and ask prices and the bid volume are written. The
            // sell quantity of that level is not written here and keeps whatever an earlier call
            // left.
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexGeneralFeedTouchline.m_nBidPrice;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexGeneralFeedTouchline.m_nAskPrice;
            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexGeneralFeedTouchline.m_nBidVolume;
            m_nTradedVolume = f_objLorvaDexGeneralFeedTouchline.m_nTotalTradedVolume;
            m_nLastUpdateTime = f_objLorvaDexGeneralFeedTouchline.m_nLastUpdateTime;

            // The symbol info is the long description with trailing nulls removed, stored in a new
            // array sized to that text.
            string strSymbolInfo = "";
            strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexGeneralFeedTouchline.m_btLongDescription);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymbolInfo);
            m_nMsgType = 1;

            // This assigns the source's short symbol array itself rather than a copy, so both
            // objects share one array and later writes through either show in the other.
            m_btSymbolDetailInfo = f_objLorvaDexGeneralFeedTouchline.m_btShortSymbol;
            Buffer.BlockCopy(f_objLorvaDexGeneralFeedTouchline.m_btRatings, 0, m_btCreditRatings, 0, 51);
            // The last traded time also becomes the effective date only when the header's
            // instrument type is 5. For other types, m_nEffectiveDate keeps its previous value.
            if (f_objLorvaDexGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == 5)
            {
                m_nEffectiveDate = f_objLorvaDexGeneralFeedTouchline.m_nLastTradedTime;
            }
            Buffer.BlockCopy( f_objLorvaDexGeneralFeedTouchline.m_btCompanyName,0,m_btCompanyName,0,51);
        }
        /// <summary>
        /// 1.	Client ID
        /// 2.	SGX Exchange Code
        /// 3.	SGX Symbol
        /// 4.	Contract Expiry
        /// 5.	Call/ Put Prefix
        /// 6.	Strike Price
        /// 7.	Bid Rate.
        /// 8.	Ask Rate.
        /// 9.	Last Traded Rate.
        /// 10.	Open Interest.
        /// 11.	Previous Open Interest.
        /// 12.	Total Volume Traded Today
        /// 13.	VWAP
        /// 14.	Open Rate.
        /// 15.	High Rate.
        /// 16.	Low Rate.
        /// 17.	Close Rate.
        /// 18.	Previous Close Rate.
        /// 19.	% Net Change
        /// 20.	Net Change
        /// 
        /// </summary>
        public void CopyFrom(CTickerPlantSGXTouchline f_objLorvaDexSGXTouchline)
        {
            // Fills this row from an SGX touchline: OHLC rates, open interest, last traded rate,
            // contract expiry, option type, traded volume, strike price, VWAP, and one bid and ask
            // level with quantities. The symbol info text is then assembled from the symbol, an
            // expiry taken from the exchange symbol, and a session label.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexSGXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexSGXTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            m_nOpenRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nOpenRate;
            m_nHighRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nHighRate;
            m_nLowRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nLowRate;
            m_nCloseRate = f_objLorvaDexSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate;
            m_nOpenInterest = f_objLorvaDexSGXTouchline.m_nOpenInterest;
            m_nLastTradeRate = f_objLorvaDexSGXTouchline.m_nLastTradedRate;
            m_nPreviousCloseRate = f_objLorvaDexSGXTouchline.m_nPreviousCloseRate;

            m_nContractExpiry = f_objLorvaDexSGXTouchline.m_nContractExpiry;
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);

            m_nContractExpiry = f_objLorvaDexSGXTouchline.m_nContractExpiry;
            m_nTradedVolume = f_objLorvaDexSGXTouchline.m_nTotalVolumeTraded;

            m_nStrikePrice = f_objLorvaDexSGXTouchline.m_nStrikePrice;
            m_nWeightedAverage = f_objLorvaDexSGXTouchline.m_nVWAP;

            m_nPriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexSGXTouchline.m_nPriceMultiplier);
            // Strike prices use their own exponent, separate from the one for prices. For example,
            // a strike exponent of 2 gives a factor of 0.01, so a raw strike of 18000 becomes
            // 180.00 whatever exponent the prices use.
            m_nStrikePriceMultiplier = 1 / Math.Pow(10, f_objLorvaDexSGXTouchline.m_nStrikePriceMultiplier);
            m_nPercentNetChange = f_objLorvaDexSGXTouchline.m_nPercentNetChange;
            m_nNetChange = f_objLorvaDexSGXTouchline.m_nNetChange;

            m_objBestBuySell[0].m_nBuyQty = f_objLorvaDexSGXTouchline.m_nBidVolume;
            m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexSGXTouchline.m_nBidRate;
            m_objBestBuySell[0].m_nSellQty = f_objLorvaDexSGXTouchline.m_nAskVolume;
            m_objBestBuySell[0].m_nSellRate = f_objLorvaDexSGXTouchline.m_nAskRate;

            DateTime dtDate = Convert.ToDateTime("01/01/1980");
            string strTemp = "";
            string strExpiry = "";
            string strSessionIndicator = "";
            // The expiry text is the part of the exchange symbol after the first colon, with
            // backslashes turned into spaces. With no colon, IndexOf returns -1 and Substring(0)
            // keeps the whole string. For example, X:ABC\DEF becomes ABC DEF.
            strExpiry = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol);
            strExpiry = strExpiry.Substring(strExpiry.IndexOf(':') + 1);
            strExpiry = strExpiry.Replace('\\', ' ');
            // Session indicators 1, 2 and 3 map to RTH, ETH and COMP, and any other value leaves
            // the label empty.
            if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 1)
            {
                strSessionIndicator = "RTH";
            }
            else if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 2)
            {
                strSessionIndicator = "ETH";
            }
            else if (f_objLorvaDexSGXTouchline.m_nSessionIndicator == 3)
            {
                strSessionIndicator = "COMP";
            }

            string s = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btSymbol);
            // The symbol info joins the symbol, the expiry text and the session label with single
            // spaces. For example, symbol XYZ, expiry ABC DEF and indicator 1 give XYZ ABC DEF
            // RTH, and an empty label leaves a trailing space. The array is replaced by one of
            // exactly that length.
            strTemp = s + " " + strExpiry + " " + strSessionIndicator;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(strTemp);
            // A zero time leaves the previous last traded time bytes untouched. Otherwise the
            // buffer is cleared and the decimal digits are copied from offset 0. The buffer must
            // fit all the digits.
            if (f_objLorvaDexSGXTouchline.m_nLastTradedTime != 0)
            {
                byte[] btTemp1 = Encoding.ASCII.GetBytes(f_objLorvaDexSGXTouchline.m_nLastTradedTime.ToString().ToUpper());
                Array.Clear(m_btLastTradedTime, 0, m_btLastTradedTime.Length);
                Buffer.BlockCopy(btTemp1, 0, m_btLastTradedTime, 0, btTemp1.Length);
            }

            // The instrument text follows the first letter of the exchange symbol, compared
            // case-sensitively: F gives FUTURE and O gives OPTION. Any other first letter leaves
            // m_btInstrument as an earlier call set it.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol).StartsWith("F"))
            {
                m_btInstrument = Encoding.ASCII.GetBytes("FUTURE");
            }
            else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexSGXTouchline.m_btExchangeSymbol).StartsWith("O"))
            {
                m_btInstrument = Encoding.ASCII.GetBytes("OPTION");
            }

            // The full exchange symbol is copied in place for 21 bytes, so both arrays must be at
            // least that long.
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexSGXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nMsgType = 1;
        }
    }
}
