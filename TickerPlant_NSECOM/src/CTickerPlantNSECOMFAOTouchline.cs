/*
 * Holds the quote for one contract: its identity, a single best buy and best sell entry plus four
 * further entries per side, last traded price and quantity, OHLC, average price, turnover, open
 * interest, a wide set of previous-day, weekly, monthly, 52-week and lifetime figures, and 50
 * indicator entries. The constructor builds every nested object and byte buffer up front, so
 * CopyFrom can fill this instance from another without allocating. CopyFrom copies the header, the
 * identity, all order entries and a chosen subset of the statistics. The overrides report the
 * header's instrument type, a fixed segment id and touchline code 1.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOTouchline:CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Allocated at 7 bytes by the constructor; CopyFrom copies exactly 7.
        /// </summary>
        public byte[] m_btInstrument;
        /// <summary>
        /// Allocated at 11 bytes; CopyFrom copies exactly 11.
        /// </summary>
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// Allocated at 3 bytes; CopyFrom copies exactly 3.
        /// </summary>
        public byte[] m_btOptionType;
        public int m_nContractType;
        public byte m_btMarketType;
        public int m_nNSECOMFAOTimestamp;
        /// <summary>
        /// Allocated at 24 bytes; CopyFrom copies exactly 24.
        /// </summary>
        public byte[] m_btCommoditySpecs;
        /// <summary>
        /// The top entry on each side lives in these single objects, separate from the Extended
        /// arrays, which hold four further entries per side.
        /// </summary>
        public CTickerPlantNSECOMFAOBestBuy m_objTickerPlantNSECOMFAOBestBuy;
        public CTickerPlantNSECOMFAOBestSell m_objTickerPlantNSECOMFAOBestSell;
        /// <summary>
        /// Four entries, a literal equal to INFOFEED_NSECOMFAO_MAX_BESTBUY and MAX_BESTSELL; the
        /// constructor and CopyFrom both hard-code 4 rather than reading those constants.
        /// </summary>
        public CTickerPlantNSECOMFAOBestBuy[] m_objTickerPlantNSECOMBestBuyExtended;
        public CTickerPlantNSECOMFAOBestSell[] m_objTickerPlantNSECOMBestSellExtended;
        public int m_nLastTradedPrice;
        public int m_nTotalTradedQty;
        public byte m_btContractStatus;
        /// <summary>
        /// Created once by the constructor; CopyFrom writes its four prices into this object
        /// instead of replacing it.
        /// </summary>
        public CTickerPlantNSECOMFAOOHLC m_objTickerPlantNSECOMFAOOHLC;
        public int m_nAverageTradedPrice;
        public int m_nTotalTurnover;
        public int m_nPreviousClosePrice;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nOpenInterest;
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
        public int m_nPreviousToPreviousDayOI;
        public int m_nPreviousToPreviousDayClose;
        public int m_nPreviousOI;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nNoOfRecords;
        public int m_nMinimumLotQuantity;
        public int m_nIssueStartDate;
        public int m_nTotalBuyQty;
        public int m_nTotalSellQty;
        public short m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        /// <summary>
        /// 50 preallocated entries; CopyFrom leaves them alone, so a copy target keeps its own
        /// indicator values.
        /// </summary>
        public CTickerPlantNSECOMFAOIndicatorValues[] m_objTickerPlantIndicatorValues;
        /// <summary>
        /// Fills every reference field: header, best buy and sell, OHLC, 4 plus 4 extended entries,
        /// 50 indicator entries and byte buffers of 3, 11, 7 and 24 bytes, each one more than its
        /// NSECOMConstants length (2, 10, 6, 23). CopyFrom relies on all of them being non-null.
        /// </summary>
        public CTickerPlantNSECOMFAOTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantNSECOMFAOBestBuy = new CTickerPlantNSECOMFAOBestBuy();
            m_objTickerPlantNSECOMFAOBestSell = new CTickerPlantNSECOMFAOBestSell();
            m_objTickerPlantNSECOMFAOOHLC = new CTickerPlantNSECOMFAOOHLC();
            m_objTickerPlantNSECOMBestBuyExtended = new CTickerPlantNSECOMFAOBestBuy[4];
            m_objTickerPlantNSECOMBestSellExtended = new CTickerPlantNSECOMFAOBestSell[4];
            m_objTickerPlantIndicatorValues = new CTickerPlantNSECOMFAOIndicatorValues[50];
            for (int nIndex1 = 0; nIndex1 < 4; nIndex1++)
            {
                m_objTickerPlantNSECOMBestBuyExtended[nIndex1] = new CTickerPlantNSECOMFAOBestBuy();
            }
            for (int nIndex1 = 0; nIndex1 < 4; nIndex1++)
            {
                m_objTickerPlantNSECOMBestSellExtended[nIndex1] = new CTickerPlantNSECOMFAOBestSell();
            }
            for (int nIndex1 = 0; nIndex1 < 50; nIndex1++)
            {
                m_objTickerPlantIndicatorValues[nIndex1] = new CTickerPlantNSECOMFAOIndicatorValues();
            }
            // Literal sizes: unlike the additional-info class they do not come from
            // NSECOMConstants, so changing a length constant there does not resize these buffers.
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[11];
            m_btInstrument = new byte[7];
            m_btCommoditySpecs = new byte[24];

        }
        /// <summary>
        /// Returns the constant 68 rather than the header's m_nSegmentId, the same value the
        /// additional-info class returns.
        /// </summary>
        public override int GetSegmentId()
        {
            return 68;
        }
        /// <summary>
        /// Reads the header, so it reflects the last fill or CopyFrom.
        /// </summary>
        public override int GetInstrumentType()
        {
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }
        public override int GetMsgCode()
        {
            // Resolves to 1; the additional-info class reports 90047 instead.
            return ((int)NSECOMConstants.TerminalNSECOMFAOMsgTypes.TERMINAL_NSECOMFAO_TOUCHLINE_MSG_CODE);
        }
        /// <summary>
        /// Copies into this instance's existing objects and buffers, so both instances need the
        /// constructor's allocations; a null nested object throws NullReferenceException and a
        /// short buffer makes BlockCopy throw ArgumentException. Only the fields assigned below are
        /// copied: m_nContractType, m_nOpenInterest, m_nPrevWAP, m_nTotalBuyQty, m_nTotalSellQty,
        /// the indicator array and the other unassigned fields keep the target's values.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 version bytes; both headers need m_btMsgVersion arrays of at least
            // that size.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nOpeningPrice;
            m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nHighPrice;
            m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nLowPrice;
            m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOOHLC.m_nClosingPrice;
            m_nFTCode = f_objTickerPlantNSECOMFAOTouchline.m_nFTCode;
            m_nExpiryDate = f_objTickerPlantNSECOMFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantNSECOMFAOTouchline.m_nStrikePrice;
            m_nLastTradedPrice = f_objTickerPlantNSECOMFAOTouchline.m_nLastTradedPrice;
            m_btMarketType = f_objTickerPlantNSECOMFAOTouchline.m_btMarketType;
            m_nPreviousClosePrice = f_objTickerPlantNSECOMFAOTouchline.m_nPreviousClosePrice;
            m_nNSECOMFAOTimestamp = f_objTickerPlantNSECOMFAOTouchline.m_nNSECOMFAOTimestamp;
            m_btContractStatus = f_objTickerPlantNSECOMFAOTouchline.m_btContractStatus;
            // Byte counts 7, 24, 3 and 11 equal the constructor's allocations, so each whole
            // buffer is replaced.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btCommoditySpecs, 0, m_btCommoditySpecs, 0, 24);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            m_nAverageTradedPrice = f_objTickerPlantNSECOMFAOTouchline.m_nAverageTradedPrice;
            m_nTotalTurnover = f_objTickerPlantNSECOMFAOTouchline.m_nTotalTurnover;
            // Copied field by field into the target's own objects, so the two instances share no
            // order entry objects afterwards.
            m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderPrice;
            m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestBuy.m_nBestBuyOrderQty;
            m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderPrice;
            m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMFAOBestSell.m_nBestSellOrderQty;
            // Four entries per side, matching the constructor's arrays; a shorter array in either
            // instance throws IndexOutOfRangeException.
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                m_objTickerPlantNSECOMBestBuyExtended[nIndex].m_nBestBuyOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[nIndex].m_nBestBuyOrderPrice;
                m_objTickerPlantNSECOMBestBuyExtended[nIndex].m_nBestBuyOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestBuyExtended[nIndex].m_nBestBuyOrderQty;
            }
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                m_objTickerPlantNSECOMBestSellExtended[nIndex].m_nBestSellOrderPrice = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[nIndex].m_nBestSellOrderPrice;
                m_objTickerPlantNSECOMBestSellExtended[nIndex].m_nBestSellOrderQty = f_objTickerPlantNSECOMFAOTouchline.m_objTickerPlantNSECOMBestSellExtended[nIndex].m_nBestSellOrderQty;
            }
            m_nTotalTradedQty = f_objTickerPlantNSECOMFAOTouchline.m_nTotalTradedQty;
            // Copies the double m_nPrevVolume; m_nPrevValue and m_nPrevTotalTradedQty are not
            // copied.
            m_nPrevVolume = f_objTickerPlantNSECOMFAOTouchline.m_nPrevVolume;
            m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeek52LowPrice;
            // m_nPreviousOI is copied here, while m_nPrevOpenInterest and
            // m_nPreviousToPreviousDayOI are not.
            m_nPreviousOI = f_objTickerPlantNSECOMFAOTouchline.m_nPreviousOI;
            // Copies m_nPrevHigh, m_nPrevLow and m_nPrevOpen, not the separate m_nPrevHighPrice,
            // m_nPrevLowPrice and m_nPrevOpenPrice fields, so readers of a copied object get
            // previous-day values only from these three.
            m_nPrevHigh = f_objTickerPlantNSECOMFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantNSECOMFAOTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantNSECOMFAOTouchline.m_nPrevOpen;
            m_nPrevATP = f_objTickerPlantNSECOMFAOTouchline.m_nPrevATP;
            m_nMonthHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nMonthLowPrice;
            m_nWeekClosePrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSECOMFAOTouchline.m_nWeekLowPrice;
            m_nPrevSettlementPrice = f_objTickerPlantNSECOMFAOTouchline.m_nPrevSettlementPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNSECOMFAOTouchline.m_nPreviousToPreviousDayClose;
            m_nMinimumLotQuantity = f_objTickerPlantNSECOMFAOTouchline.m_nMinimumLotQuantity;
            m_nIssueStartDate = f_objTickerPlantNSECOMFAOTouchline.m_nIssueStartDate;
        }
    }
}
