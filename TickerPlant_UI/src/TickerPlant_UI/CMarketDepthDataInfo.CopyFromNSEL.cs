/*
 * Fills this market depth record from an NSEL touchline message. Scalar rates, volumes and
 * contract fields are assigned one by one, fixed-length byte fields are block-copied, the OHLC
 * values and five bid and five ask levels come from the nested objects, and a symbol byte array is
 * built last. Some source fields map to differently named targets, such as LastTradedVolume to
 * LastTradeQuantity and TotalBidQty to TotalBuyQty. The whole copy runs inside one try block whose
 * catch discards any exception, so fields copied before a failure stay set.
 */
using System;
using TickerPlant_Common;
using TickerPlant_NSEL;


namespace TickerPlant_UI
{
    partial class CMarketDepthDataInfo
    {
        public void CopyFrom(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            try
            {
                // The header is copied through its own CopyFrom instead of assigning the
                // reference.
                m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader);
                m_nFTCode = f_objTickerPlantNSELTouchline.m_nFTCode;
                m_nInstrumentIdentifier = f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier;
                m_nIdentifierOfTheUnderlying = f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying;
                m_nContractExpiry = f_objTickerPlantNSELTouchline.m_nContractExpiry;
                m_nStrikePrice = f_objTickerPlantNSELTouchline.m_nStrikePrice;
                m_nLastTradeRate = f_objTickerPlantNSELTouchline.m_nLastTradedRate;
                m_nLastTradeQuantity = f_objTickerPlantNSELTouchline.m_nLastTradedVolume;
                m_nWeightedAverage = f_objTickerPlantNSELTouchline.m_nAverageTradedRate;
                m_nTradedVolume = f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded;
                m_nOpenIntrest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
                m_nValue = f_objTickerPlantNSELTouchline.m_nValue;
                m_nQuotationSize = f_objTickerPlantNSELTouchline.m_nQuotationSize;
                m_nPreviousCloseRate = f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;
                m_nTotalBuyQty = f_objTickerPlantNSELTouchline.m_nTotalBidQty;
                m_nTotalSellQty = f_objTickerPlantNSELTouchline.m_nTotalAskQty;
                m_nNoOfTrades = f_objTickerPlantNSELTouchline.m_nNumberOfTrades;
                m_nPreviousCloseRate = f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;

                // Fixed byte counts: 21 for symbol and rate unit, 3 for option type, 26 for traded
                // time. Source and target arrays must each hold at least that many bytes, or
                // BlockCopy throws and the remaining steps are skipped.
                Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
                Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btRateUnit, 0, m_btRateUnit, 0, 21);
                Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, m_btLastTradedTime, 0, 26);

                m_nOpenRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate;
                m_nHighRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate;
                m_nLowRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate;
                m_nCloseRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate;

                // Each depth array on both sides needs at least five non-null entries; the target
                // entries are updated in place through their properties.
                for (int I = 0; I < 5; I++)
                {
                    m_objInfoFeedNSELBestBid[I].BestBidVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[I].m_nBestBidVolume;
                    m_objInfoFeedNSELBestBid[I].BestBidRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[I].m_nBestBidRate;
                }

                for (int I = 0; I < 5; I++)
                {
                    m_objInfoFeedNSELBestAsk[I].BestAskVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[I].m_nBestAskVolume;
                    m_objInfoFeedNSELBestAsk[I].BestAskRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[I].m_nBestAskRate;
                }

                // m_btSymbolInfo gets a new array of ASCII bytes built from the string returned by
                // CCommonFunctions.RemoveTrailingNullChar, so its length follows that string, one
                // byte per character, and not the fixed 21 bytes of m_btSymbol.
                string strSymbol = "";
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSELTouchline.m_btSymbol);
                m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes(strSymbol);
            }
            catch (Exception)
            { 
            }
        }
    }
}
