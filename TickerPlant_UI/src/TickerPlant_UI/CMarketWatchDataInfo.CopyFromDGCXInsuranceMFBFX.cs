/*
 * Fills a market-watch record from feed-specific touchline and index messages for DGCX, GBOT and
 * BFX derivatives and indices, insurance policies and mutual funds. Each CopyFrom overload first
 * copies the message header, then maps the source's prices, quantities and OHLC values onto the
 * record's fields. Along the way it turns exponent-style price multipliers into scale factors,
 * copies fixed byte fields with Buffer.BlockCopy and builds the display text in m_btSymbolInfo.
 * m_nMsgType is set to 1 by the touchline overloads and 2 by the index overloads. Fields an
 * overload does not assign keep whatever values the instance already held, and some byte arrays
 * end up shared with the source by reference rather than copied.
 */
using System;
using System.Text;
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


namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region Overload Methods CopyFrom

        //DGCX
        public void CopyFrom(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXFNOTouchline)
        {
            // The header is copied before any field mapping in each overload here, so the record
            // carries the header of the message it was last filled from.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantDGCXFNOTouchline.m_nFTCode;
            m_nOrderBookId = f_objTickerPlantDGCXFNOTouchline.m_nOrderBookId;
            m_nContractExpiry = f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice;
            // The feed sends the price precision as a power of ten, and this turns it into a scale
            // factor. For example, an exponent of 2 gives 1 / 10^2 = 0.01, so a raw price of
            // 123456 reads as 1234.56.
            m_nPriceMultiplier = 1.0 / Math.Pow(10.0, f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier);
            // The strike scale is fixed at 0.01 whatever the feed's price exponent is. This
            // matches the strike text built further down, where a raw strike of 150000 becomes
            // 1500.00.
            m_nStrikePriceMultiplier = 0.01;
            m_nNoOfTrades = f_objTickerPlantDGCXFNOTouchline.m_nNumberOfTrades;
            m_nLastTradePrice = f_objTickerPlantDGCXFNOTouchline.m_nLTP;
            m_nLastTradedQty = f_objTickerPlantDGCXFNOTouchline.m_nLTQ;
            m_nAverageTradedPrice = f_objTickerPlantDGCXFNOTouchline.m_nATP;
            m_nTradedVolume = f_objTickerPlantDGCXFNOTouchline.m_nTTQ;
            m_nOpenInterest = f_objTickerPlantDGCXFNOTouchline.m_nOI;

            //TTV - Total Turn Over
            m_nTotalTurnover = Math.Round(f_objTickerPlantDGCXFNOTouchline.m_nValue / 1000000, 2);

            // Only m_nPreviousCloseRate is filled from PCP here. m_nPreviousClosePrice is not
            // assigned by this overload and keeps its earlier value.
            m_nPreviousCloseRate = f_objTickerPlantDGCXFNOTouchline.m_nPCP;
            // The OHLC values come from a nested object, so it must be non-null or this line
            // throws a NullReferenceException.
            m_nHighRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_nLowRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_nCloseRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_nOpenRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;

            //for Best buy and Best Sell
            for (int i = 0; i < 5; i++)
            {
                // The first pass fills the bid side of the five depth levels: quantity, price and
                // order count.
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[i].m_nBuyQty;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[i].m_nBuyPrice;
                m_objBestBuySell[i].m_nBidOrder = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestBuy[i].m_nNoOfOrder;
            }


            // The second pass fills the ask side into the same five entries, so level i pairs bid
            // i with ask i. Both source arrays and m_objBestBuySell need at least five entries, or
            // an IndexOutOfRangeException is thrown.
            for (int i = 0; i < 5; i++)
            {
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[i].m_nSellQty;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[i].m_nSellPrice;
                m_objBestBuySell[i].m_nAskOrder = f_objTickerPlantDGCXFNOTouchline.m_objTickerPlantDGCXBestSell[i].m_nNoOfOrder;
            }

            // Each copy takes its byte count from the source array, so the destination must be at
            // least that long or Buffer.BlockCopy throws an ArgumentException. If the source is
            // shorter than the destination, the trailing destination bytes keep what an earlier
            // message left there.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier_DGCX, 0, f_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier.Length);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingUniqueIdentifier, 0, m_btUnderlyingUniqueIdentifier, 0, f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingUniqueIdentifier.Length);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, f_objTickerPlantDGCXFNOTouchline.m_btSymbol.Length);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btOptionType, 0, m_btOptionType, 0, f_objTickerPlantDGCXFNOTouchline.m_btOptionType.Length);
            // 1 marks a touchline record; the index overloads below set 2.
            m_nMsgType = 1;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingGroup, 0, m_btDGCXGroup, 0, f_objTickerPlantDGCXFNOTouchline.m_btUnderlyingGroup.Length);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOTouchline.m_btInstrument, 0, m_btInstrument, 0, f_objTickerPlantDGCXFNOTouchline.m_btInstrument.Length);
            // A zero additional exponent would give 10^0 = 1, an unscaled factor, so the code
            // falls back to the main price exponent instead. For example, an additional exponent
            // of 4 gives 0.0001, while 0 with a price exponent of 2 gives 0.01.
            if (f_objTickerPlantDGCXFNOTouchline.m_nAdditionalPriceMultiplier != 0)
            {
                m_nAdditionalPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantDGCXFNOTouchline.m_nAdditionalPriceMultiplier);

            }
            else
            {
                m_nAdditionalPriceMultiplier = 1 / Math.Pow(10, f_objTickerPlantDGCXFNOTouchline.m_nPriceMultiplier);

            }
            Week52HighPrice = f_objTickerPlantDGCXFNOTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantDGCXFNOTouchline.m_nWeek52LowPrice;
            m_nPreviousOpenInterest = f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenInterest;
            m_nPrevHigh = f_objTickerPlantDGCXFNOTouchline.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantDGCXFNOTouchline.m_nPrevLowPrice;
            m_nPrevOpen = f_objTickerPlantDGCXFNOTouchline.m_nPrevOpenPrice;
            m_nPrevVolume = f_objTickerPlantDGCXFNOTouchline.m_nPrevTotalTradedQty;
            m_nMarketLot = f_objTickerPlantDGCXFNOTouchline.m_nMarketLot;
            // The next steps build the contract's display text from its symbol, expiry, strike and
            // option type. The text is stored as ASCII in m_btSymbolInfo.
            string symbol = "";
            string sOptionType = "";
            string sStrikePrice = "";
            // The expiry is counted in seconds from this base date. For example, 86400 seconds
            // gives 2 January 1980.
            DateTime dtExDate = new DateTime(1980, 1, 1);
            // "XX" stands for no option type, so futures keep an empty option part.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btOptionType) != "XX")
            {
                sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btOptionType);
            }
            // This tests the field assigned from the source near the top, so that assignment must
            // stay before this check. A zero strike leaves the strike part empty.
            if (m_nStrikePrice != 0)
            {
                // Dividing by 1.0 forces floating-point arithmetic before rounding. For example, a
                // raw strike of 150000 becomes 150000 * 0.01 = 1500 and is formatted as "1500.00".
                // The decimal separator follows the current culture.
                sStrikePrice = (Math.Round(f_objTickerPlantDGCXFNOTouchline.m_nStrikePrice / 1.0, 4) * 0.01).ToString("0.00");
            }
            // When the source symbol is empty, the text stays "" and m_btSymbolInfo becomes a
            // zero-length array.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btSymbol) != "")
            {
                // The parts are joined with single spaces even when empty. For example, an option
                // gives "ABC 02JAN1980 1500.00 CE", while a future gives "ABC 02JAN1980" followed
                // by two trailing spaces. The month abbreviation comes from the current culture
                // and is upper-cased.
                symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXFNOTouchline.m_btDisplaySymbol) + " " + dtExDate.AddSeconds(f_objTickerPlantDGCXFNOTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + sStrikePrice + " " + sOptionType;
            
            

            }
            // Encoding.ASCII replaces any non-ASCII character with '?'.
            m_btSymbolInfo = Encoding.ASCII.GetBytes(symbol);

        }
        //INSURANCE
        public void CopyFrom(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantINSURANCETouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantINSURANCETouchline.m_nFTCode;
            // Insurance has no trades, so the current NAV fills both the last-trade and close
            // fields. The previous day's NAV fills both previous-close fields below, so either
            // column shows the NAV.
            m_nLastTradePrice = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            m_nCloseRate = f_objTickerPlantINSURANCETouchline.m_nCurrentNAV;
            m_nPreviousCloseRate = f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            m_nPreviousClosePrice = f_objTickerPlantINSURANCETouchline.m_nPreviousDayNAV;
            // The multiplier is copied unchanged here, unlike the exchange overloads, which
            // convert an exponent with 1 / 10^n.
            m_nPriceMultiplier = f_objTickerPlantINSURANCETouchline.m_nPriceMultiplier;
            Week52HighPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantINSURANCETouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantINSURANCETouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantINSURANCETouchline.m_nWeek52LowMsgTimeStamp;
            string symbol = "";
            // The policy name alone becomes the display text, with trailing null characters
            // removed.
            symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantINSURANCETouchline.m_btPolicyName);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(symbol);
            m_nMsgType = 1;
            // This assigns the source's array reference, so the record and the message share one
            // buffer, and later writes to either show in both.
            m_btCompanyName = f_objTickerPlantINSURANCETouchline.m_btInsuranceName;

        }
        //MutualFund
        public void CopyFrom(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantMFTouchline.m_nFTCode;
            // Mutual funds follow the insurance mapping: the current NAV serves as last and close,
            // and the previous NAV as both previous-close fields.
            m_nLastTradePrice = f_objTickerPlantMFTouchline.m_nCurrentNAV;
            m_nCloseRate = f_objTickerPlantMFTouchline.m_nCurrentNAV;
            m_nPreviousCloseRate = f_objTickerPlantMFTouchline.m_nPreviousDayNAV;
            m_nPreviousClosePrice = f_objTickerPlantMFTouchline.m_nPreviousDayNAV;
            // Only depth level 0 is filled, with the scheme's buy and sell prices. Quantities and
            // the other levels keep their earlier values.
            m_objBestBuySell[0].m_nBuyRate = f_objTickerPlantMFTouchline.m_nBuyPrice;
            m_objBestBuySell[0].m_nSellRate = f_objTickerPlantMFTouchline.m_nSellPrice;
            m_nPriceMultiplier = f_objTickerPlantMFTouchline.m_nPriceMultiplier;

            string symbol = "";
            symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMFTouchline.m_btSchemeName);
            // The ISIN and fund name arrays are shared by reference with the source message, not
            // copied.
            m_btISIN = f_objTickerPlantMFTouchline.m_btISINCode;
            m_btSymbolInfo = Encoding.ASCII.GetBytes(symbol);
            m_nMsgType = 1;

            m_btCompanyName = f_objTickerPlantMFTouchline.m_btMutualFundName;

        }

        //GBOT
        public void CopyFrom(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantGBOTFAOTouchline.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nContractExpiry = f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = 0.01;
            // Same exponent conversion as the DGCX overload. For example, an exponent of 4 gives
            // 0.0001.
            m_nPriceMultiplier = 1.0/ Math.Pow(10.0, f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier);
            m_nTotalBuyQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades;
            m_nLastTradePrice = f_objTickerPlantGBOTFAOTouchline.m_nLTP;

            m_nLastTradedQty = f_objTickerPlantGBOTFAOTouchline.m_nLTQ;
            // The total traded quantity feeds three fields: m_nLastTradedVolume,
            // m_nTotalTradeQuantity and m_nTradedVolume further down.
            m_nLastTradedVolume = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;
            m_nAverageTradedPrice = f_objTickerPlantGBOTFAOTouchline.m_nATP;
            m_nTotalTradeQuantity = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;
            m_nOpenInterest = f_objTickerPlantGBOTFAOTouchline.m_nOI;
            m_nValue = f_objTickerPlantGBOTFAOTouchline.m_nValue;
            m_nQL = f_objTickerPlantGBOTFAOTouchline.m_nQL;
            // PCP fills both m_nPreviousClosePrice here and m_nPreviousCloseRate below.
            m_nPreviousClosePrice = f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            m_nUnderlyingExpiryDate = f_objTickerPlantGBOTFAOTouchline.m_nUnderlyingExpiryDate;
            m_nIsSpreadToken = f_objTickerPlantGBOTFAOTouchline.m_nIsSpreadToken;
            m_nContractType = f_objTickerPlantGBOTFAOTouchline.m_nContractType;

            m_nHighRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            m_nOpenRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice;


            //for Best buy and Best Sell
            for (int i = 0; i < 5; i++)
            {
                // This feed sends one combined array, so each pass fills both sides of level i.
                // Order counts are not sent, so m_nBidOrder and m_nAskOrder keep earlier values.
                // The source array needs at least five entries.
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyQty;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyPrice;
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellQty;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellPrice;
            }

            m_nTradedVolume = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;

            string symbol = "";
            // Unlike DGCX, the display text is the feed's description as sent, not a composed
            // symbol, expiry and strike string.
            symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGBOTFAOTouchline.m_btDescription);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(symbol);
            m_nMsgType = 1;
            // These copies use fixed byte counts (31, 7, 21, 3, 21, 3, 21, 26 and 11). Each source
            // and destination array must be at least that long, or Buffer.BlockCopy throws an
            // ArgumentException. Longer arrays keep their extra bytes unchanged.
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingGroup, 0, m_btGroupName, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
            m_nTPPrecision = f_objTickerPlantGBOTFAOTouchline.m_nTPPrecision;
            Week52HighPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp;

            //Centre Level New Fields
            m_nPrevOpen = f_objTickerPlantGBOTFAOTouchline.m_nPrevOpen;
            m_nPrevHigh = f_objTickerPlantGBOTFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantGBOTFAOTouchline.m_nPrevLow;
            m_nPrevVolume = f_objTickerPlantGBOTFAOTouchline.m_nPrevVolume;
            m_nPreviousOpenInterest = f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI;
            // This reassigns the same ATP value already set above, so the result does not change.
            m_nAverageTradedPrice = f_objTickerPlantGBOTFAOTouchline.m_nATP;
            m_nInstrumentId = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentId;

            //TTV - Total Turn Over
            m_nTotalTurnover = Math.Round(f_objTickerPlantGBOTFAOTouchline.m_nValue / 1000000.0, 2);
            m_nMarketLot = f_objTickerPlantGBOTFAOTouchline.m_nMarketLot;
        }

        //BFX
        public void CopyFrom(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
        {
            // This overload maps the same fields, in the same way, as the GBOT touchline overload
            // above, including the fixed byte counts and the single combined depth array.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantBFXFAOTouchline.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nContractExpiry = f_objTickerPlantBFXFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantBFXFAOTouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = 0.01;
            // Exponent to scale factor. For example, an exponent of 2 gives 0.01.
            m_nPriceMultiplier = 1.0 / Math.Pow(10.0, f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier);
            m_nTotalBuyQty = f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty;
            m_nTotalSellQty = f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty;
            m_nNoOfTrades = f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades;
            m_nLastTradePrice = f_objTickerPlantBFXFAOTouchline.m_nLTP;

            m_nLastTradedQty = f_objTickerPlantBFXFAOTouchline.m_nLTQ;
            // As with GBOT, the total traded quantity fills m_nLastTradedVolume,
            // m_nTotalTradeQuantity and m_nTradedVolume.
            m_nLastTradedVolume = f_objTickerPlantBFXFAOTouchline.m_nTTQ;
            m_nAverageTradedPrice = f_objTickerPlantBFXFAOTouchline.m_nATP;
            m_nTotalTradeQuantity = f_objTickerPlantBFXFAOTouchline.m_nTTQ;
            m_nOpenInterest = f_objTickerPlantBFXFAOTouchline.m_nOI;
            m_nValue = f_objTickerPlantBFXFAOTouchline.m_nValue;
            m_nQL = f_objTickerPlantBFXFAOTouchline.m_nQL;
            m_nPreviousClosePrice = f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nUnderlyingExpiryDate = f_objTickerPlantBFXFAOTouchline.m_nUnderlyingExpiryDate;
            m_nIsSpreadToken = f_objTickerPlantBFXFAOTouchline.m_nIsSpreadToken;
            m_nContractType = f_objTickerPlantBFXFAOTouchline.m_nContractType;

            m_nHighRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;
            m_nCloseRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nOpenRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice;


            //for Best buy and Best Sell
            for (int i = 0; i < 5; i++)
            {
                // Each level fills both bid and ask from one array entry; order counts are left
                // untouched.
                m_objBestBuySell[i].m_nBuyQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyQty;
                m_objBestBuySell[i].m_nBuyRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyPrice;
                m_objBestBuySell[i].m_nSellQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellQty;
                m_objBestBuySell[i].m_nSellRate = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellPrice;
            }

            m_nTradedVolume = f_objTickerPlantBFXFAOTouchline.m_nTTQ;

            string symbol = "";
            symbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBFXFAOTouchline.m_btDescription);
            m_btSymbolInfo = Encoding.ASCII.GetBytes(symbol);
            m_nMsgType = 1;
            // These use the same fixed counts as the GBOT overload, so arrays shorter than 31, 7,
            // 21, 3, 21, 3, 21, 26 or 11 bytes make Buffer.BlockCopy throw.
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, m_btLastTradedTime, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, m_btPriceQuotationUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btUnderlyingGroup, 0, m_btGroupName, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp;
            m_nTPPrecision = f_objTickerPlantBFXFAOTouchline.m_nTPPrecision;
            Week52HighPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice;

            //Centre Level New Fields
            m_nPrevOpen = f_objTickerPlantBFXFAOTouchline.m_nPrevOpen;
            m_nPrevHigh = f_objTickerPlantBFXFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantBFXFAOTouchline.m_nPrevLow;
            m_nPrevVolume = f_objTickerPlantBFXFAOTouchline.m_nPrevVolume;
            m_nPreviousOpenInterest = f_objTickerPlantBFXFAOTouchline.m_nPreviousOI;
            m_nAverageTradedPrice = f_objTickerPlantBFXFAOTouchline.m_nATP;
            m_nInstrumentId = f_objTickerPlantBFXFAOTouchline.m_nInstrumentId;

            //TTV - Total Turn Over
            m_nTotalTurnover = Math.Round(f_objTickerPlantBFXFAOTouchline.m_nValue / 1000000.0, 2);
            m_nMarketLot = f_objTickerPlantBFXFAOTouchline.m_nMarketLot;
        }

        //for Index
        public void CopyFrom(CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            // An index record carries no depth, trades or open interest, so those fields keep
            // whatever the instance already held.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBFXIndex.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantBFXIndex.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantBFXIndex.m_nInstrumentIdentifier;
            // The index name is copied as 51 bytes into both m_btSymbol and m_btSymbolInfo. Both
            // must already be non-null arrays of at least 51 bytes, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btIndexName, 0, m_btSymbol, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 51);
            m_nPriceMultiplier = 1.0 / Math.Pow(10.0, f_objTickerPlantBFXIndex.m_nPriceMultiplier);
            Buffer.BlockCopy(f_objTickerPlantBFXIndex.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            // An index has no last trade, so its current close serves as the last rate. It goes
            // into m_nLastTradeRate, not the m_nLastTradePrice used by the touchline overloads.
            m_nLastTradeRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice;
            // PCI supplies the previous close for the index.
            m_nPreviousCloseRate = f_objTickerPlantBFXIndex.m_nPCI;
            m_nOpenRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nOpenPrice;
            m_nCloseRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nClosePrice;
            m_nHighRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantBFXIndex.m_objTickerPlantBFXOHLC.m_nLowPrice;
            // This replaces m_btSymbolInfo with a reference to m_btSymbol, so from here on both
            // fields share one array and a write to either shows in both.
            m_btSymbolInfo = m_btSymbol;

            m_nPrevHigh = f_objTickerPlantBFXIndex.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantBFXIndex.m_nPrevLowPrice;
            m_nPrevOpen = f_objTickerPlantBFXIndex.m_nPrevOpenPrice;
            Week52HighPrice = f_objTickerPlantBFXIndex.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantBFXIndex.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXIndex.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXIndex.m_nWeek52LowMsgTimeStamp;

            // 2 marks an index record, as opposed to 1 for touchline records.
            m_nMsgType = 2;
        }

        //for Index
        public void CopyFrom(CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            // This mirrors the BFX index overload field for field, reading from the GBOT message
            // types.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader);

            m_nFTCode = f_objTickerPlantGBOTIndex.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantGBOTIndex.m_nInstrumentIdentifier;
            // 51 bytes each into m_btSymbol and m_btSymbolInfo. Both arrays must already exist
            // with at least that length, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btIndexName, 0, m_btSymbol, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btIndexName, 0, m_btSymbolInfo, 0, 51);
            m_nPriceMultiplier = 1.0 / Math.Pow(10.0, f_objTickerPlantGBOTIndex.m_nPriceMultiplier);
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btInstrumentName, 0, m_btInstrument, 0, 7);
            // The close price also serves as the index's last rate, and PCI gives the previous
            // close.
            m_nLastTradeRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_nPreviousCloseRate = f_objTickerPlantGBOTIndex.m_nPCI;
            m_nOpenRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nOpenPrice;
            m_nCloseRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_nHighRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice;
            m_nLowRate = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice;
            // After this line, m_btSymbolInfo and m_btSymbol are the same array.
            m_btSymbolInfo = m_btSymbol;

            m_nPrevHigh = f_objTickerPlantGBOTIndex.m_nPrevHighPrice;
            m_nPrevLow = f_objTickerPlantGBOTIndex.m_nPrevLowPrice;
            m_nPrevOpen = f_objTickerPlantGBOTIndex.m_nPrevOpenPrice;
            Week52HighPrice = f_objTickerPlantGBOTIndex.m_nWeek52HighPrice;
            Week52LowPrice = f_objTickerPlantGBOTIndex.m_nWeek52LowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTIndex.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTIndex.m_nWeek52LowMsgTimeStamp;

            // Index record type, matching the BFX index overload.
            m_nMsgType = 2;
        }
        #endregion Overload Methods

    }


}
