/*
 * Carries one message's worth of market fields for a contract as a CGeneralMessage: identity
 * fields, five buy and five sell depth levels, last-trade figures, an OHLC record, and previous,
 * weekly, monthly and lifetime price fields. The segment id and message code it reports are fixed
 * constants, while the instrument type is read from its header. The constructor allocates every
 * reference field, including each depth level and byte arrays whose lengths match the counts
 * CopyFrom uses, so two instances built this way can copy into each other. CopyFrom fills this
 * instance's existing objects from another instance rather than sharing them.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// The depth size 5 is repeated in both array allocations and all four loops below, so changing
    /// it means changing every one of them together.
    /// </summary>
    public class CTickerPlantDGCXFNOTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nOrderBookId;
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btUnderlyingUniqueIdentifier;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public short m_nPriceMultiplier;
        public short m_nStrikePriceMultiplier;
        public CTickerPlantDGCXFNOBestBuy[] m_objTickerPlantDGCXBestBuy;
        public CTickerPlantDGCXFNOBestSell[] m_objTickerPlantDGCXBestSell;
        public double m_nTotalBidQty;
        public double m_nTotalAskQty;
        public int m_nNumberOfTrades;
        public int m_nLTP;
        public int m_nLTQ;
        public byte[] m_btLTT;
        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        public CTickerPlantDGCXOHLC m_objTickerPlantDGCXOHLC;
        public double m_nValue;
        public int m_nPCP;
        public int m_nPrevToPrevOI;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevToPrevClose;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nContractType;
        public byte[] m_btDescription;
        public byte[] m_btUnderlyingGroup;
        public byte[] m_btInstrument;
        public byte[] m_btDisplaySymbol;
        public int m_nMarketLot;
        public short m_nAdditionalPriceMultiplier;

        /// <summary>
        /// Returns 10 for every instance without reading the header's m_nSegmentId, so changing the
        /// header's segment id does not change what this reports.
        /// </summary>
        public override int GetSegmentId()
        {
            return 10;
        }

        /// <summary>
        /// Unlike the two constant getters, this follows the header, so its result changes whenever
        /// m_nInstrumentType or the header object is replaced; a null header throws
        /// NullReferenceException.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns 7 regardless of the header's m_nMsgCode, in the same way GetSegmentId ignores
        /// the header.
        /// </summary>
        public override int GetMsgCode()
        {
            return 7;
        }

        /// <summary>
        /// New arrays of depth objects start with null elements, so the two loops below must run
        /// before CopyFrom or any reader touches a level; without them the first access to
        /// m_objTickerPlantDGCXBestBuy[0].m_nBuyQty throws NullReferenceException.
        /// </summary>
        public CTickerPlantDGCXFNOTouchline()
        {
            m_objTickerPlantDGCXOHLC = new CTickerPlantDGCXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            
            m_objTickerPlantDGCXBestBuy = new CTickerPlantDGCXFNOBestBuy[5];
            m_objTickerPlantDGCXBestSell = new CTickerPlantDGCXFNOBestSell[5];
            
            // Each byte-array length here equals the count CopyFrom passes to Buffer.BlockCopy for
            // that field (65, 65, 33, 3, 21, 101, 251, 16, 33), so copying between two constructed
            // instances stays within every array; a changed length must be changed in both places.
            m_btUniqueIdentifier = new byte[65];
            m_btUnderlyingUniqueIdentifier = new byte[65];
            m_btSymbol = new byte[33];
            m_btOptionType = new byte[3];
            for (int nIndex = 0; nIndex < 5; nIndex++)
                m_objTickerPlantDGCXBestBuy[nIndex] = new CTickerPlantDGCXFNOBestBuy();
            for (int nIndex = 0; nIndex < 5; nIndex++)
                m_objTickerPlantDGCXBestSell[nIndex] = new CTickerPlantDGCXFNOBestSell();
            m_btLTT = new byte[21];
            m_btDescription = new byte[101];
            m_btUnderlyingGroup = new byte[251];
            m_btInstrument = new byte[16];
            m_btDisplaySymbol = new byte[33];
            
        }

        /// <summary>
        /// Copies every field declared in this class from the argument. The header goes through its
        /// own CopyFrom, and the OHLC rates, byte arrays and depth levels are written into objects
        /// this instance already holds, so no array or level object ends up shared. Fields
        /// inherited from CGeneralMessage are not assigned here. An exception partway, such as a
        /// source array shorter than its fixed count, leaves earlier fields updated and later ones
        /// unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader);
            // OHLC is copied rate by rate into this instance's own OHLC object, so a reference
            // taken to it before the call stays the live one.
            m_objTickerPlantDGCXOHLC.m_nCloseRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate;
            m_objTickerPlantDGCXOHLC.m_nHighRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nHighRate;
            m_objTickerPlantDGCXOHLC.m_nLowRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nLowRate;
            m_objTickerPlantDGCXOHLC.m_nOpenRate = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXOHLC.m_nOpenRate;
            m_nFTCode = f_objTickerPlantDGCXTouchline.m_nFTCode;
            m_nOrderBookId = f_objTickerPlantDGCXTouchline.m_nOrderBookId;
            m_nExpiryDate = f_objTickerPlantDGCXTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantDGCXTouchline.m_nStrikePrice;
            m_nPriceMultiplier = f_objTickerPlantDGCXTouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantDGCXTouchline.m_nStrikePriceMultiplier;
            m_nTotalBidQty = f_objTickerPlantDGCXTouchline.m_nTotalBidQty;
            m_nTotalAskQty = f_objTickerPlantDGCXTouchline.m_nTotalAskQty;
            m_nNumberOfTrades = f_objTickerPlantDGCXTouchline.m_nNumberOfTrades;
            m_nLTP = f_objTickerPlantDGCXTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantDGCXTouchline.m_nLTQ;
            m_nATP = f_objTickerPlantDGCXTouchline.m_nATP;
            m_nTTQ = f_objTickerPlantDGCXTouchline.m_nTTQ;
            m_nOI = f_objTickerPlantDGCXTouchline.m_nOI;
            m_nValue = f_objTickerPlantDGCXTouchline.m_nValue;
            m_nPCP = f_objTickerPlantDGCXTouchline.m_nPCP;
            m_nPrevToPrevOI = f_objTickerPlantDGCXTouchline.m_nPrevToPrevOI;
            m_nPrevOpenPrice = f_objTickerPlantDGCXTouchline.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantDGCXTouchline.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantDGCXTouchline.m_nPrevLowPrice;
            m_nPrevToPrevClose = f_objTickerPlantDGCXTouchline.m_nPrevToPrevClose;
            m_nPrevATP = f_objTickerPlantDGCXTouchline.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantDGCXTouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantDGCXTouchline.m_nPrevSettlementPrice;
            m_nPrevOpenInterest = f_objTickerPlantDGCXTouchline.m_nPrevOpenInterest;
            m_nPrevNoOfTrades = f_objTickerPlantDGCXTouchline.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantDGCXTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantDGCXTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantDGCXTouchline.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantDGCXTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantDGCXTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantDGCXTouchline.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantDGCXTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantDGCXTouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantDGCXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantDGCXTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantDGCXTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantDGCXTouchline.m_nLifeTimeLowPrice;
            m_nContractType = f_objTickerPlantDGCXTouchline.m_nContractType;
            m_nMarketLot = f_objTickerPlantDGCXTouchline.m_nMarketLot;

            // A source array shorter than its count throws ArgumentException here; for example, a
            // 20-byte m_btLTT against the 21 below fails after all the scalars above are copied.
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUniqueIdentifier, 0, m_btUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingUniqueIdentifier, 0, m_btUnderlyingUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btSymbol, 0, m_btSymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btUnderlyingGroup, 0, m_btUnderlyingGroup, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btInstrument, 0, m_btInstrument, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantDGCXTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 33);
            // Five levels are copied per side, each field going into the existing level object; a
            // source whose depth array has fewer than 5 entries throws IndexOutOfRangeException at
            // the first missing index.
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                m_objTickerPlantDGCXBestBuy[nIndex].m_nBuyQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[nIndex].m_nBuyQty;
                m_objTickerPlantDGCXBestBuy[nIndex].m_nBuyPrice = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[nIndex].m_nBuyPrice;
                m_objTickerPlantDGCXBestBuy[nIndex].m_nNoOfOrder = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestBuy[nIndex].m_nNoOfOrder;
            }
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                m_objTickerPlantDGCXBestSell[nIndex].m_nSellQty = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[nIndex].m_nSellQty;
                m_objTickerPlantDGCXBestSell[nIndex].m_nSellPrice = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[nIndex].m_nSellPrice;
                m_objTickerPlantDGCXBestSell[nIndex].m_nNoOfOrder = f_objTickerPlantDGCXTouchline.m_objTickerPlantDGCXBestSell[nIndex].m_nNoOfOrder;
            }
            // Copied after both depth loops, so it keeps its old value if either loop throws.
            m_nAdditionalPriceMultiplier = f_objTickerPlantDGCXTouchline.m_nAdditionalPriceMultiplier;
            }
    }
}
