/*
 * Carries one live quote snapshot for an instrument. It holds identifiers, last trade price,
 * quantity and time, volume and open interest, an OHLC block, price limits, settlement data,
 * five-level bid and ask depth, and previous, weekly, monthly, 52-week and lifetime statistics. It
 * reports itself to the common message flow through CGeneralMessage overrides for segment,
 * instrument type and message code. The constructor builds every nested object, buffer and depth
 * slot. CopyFrom then copies another snapshot into those existing objects, so a copy shares no
 * arrays or nested objects with its source.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXTouchline : CGeneralMessage
    {
        /// <summary>
        /// Owned header created in the constructor; CopyFrom writes the header fields it copies
        /// into this object in place.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        /// <summary>
        /// The two multipliers are shorts, unlike the int price fields; CopyFrom copies them
        /// unchanged, and this record applies no scaling itself.
        /// </summary>
        public short m_nPriceMultiplier;
        public short m_nStrikePriceMultiplier;
        public int m_nLTP;
        public int m_nLTQ;
        /// <summary>
        /// Last traded time is kept as raw bytes, sized 30 + 1 = 31 from
        /// INFOFEED_ICEX_LAST_TRADED_TIME_LEN.
        /// </summary>
        public byte[] m_btLTT;
        public int m_nVWAP;
        public int m_nTTQ;
        public int m_nOI;

        /// <summary>
        /// Nested OHLC block owned by this record; CopyFrom copies its four rates rather than
        /// sharing the object.
        /// </summary>
        public CTickerPlantICEXOHLC m_objTickerPlantICEXOHLC;
        public double m_nValue;
        public int m_nHighestBidPrice;
        public int m_nLowestAskPrice;
        public int m_nHighLimitPrice;
        public int m_nLowLimitPrice;
        public int m_nPCP;
        public int m_nSettlementPrice;
        public int m_nSettlementDate;
        /// <summary>
        /// Bid and ask totals are doubles, while the per-level volumes in the depth arrays are
        /// ints.
        /// </summary>
        public double m_nTotalBidQty;
        public double m_nTotalAskQty;
        public int m_nNumberOfTrades;
        /// <summary>
        /// Each slot is a separate object created in the constructor, and CopyFrom copies rate and
        /// volume per slot. The arrays must therefore keep INFOFEED_ICEX_MAX_BESTBID and
        /// INFOFEED_ICEX_MAX_BESTASK entries to match the loops.
        /// </summary>
        public CTickerPlantICEXBestBid[] m_objTickerPlantICEXBestBid;  //5 arrays
        public CTickerPlantICEXBestAsk[] m_objTickerPlantICEXBestAsk;  //5 arrays
        public int m_nContractType;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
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
        public int m_nMarketLot;

        /// <summary>
        /// Fixed at 66; the header's m_nSegmentId is copied by CopyFrom but not used here.
        /// </summary>
        public override int GetSegmentId()
        {
            return 66;
        }

        /// <summary>
        /// Read straight from the header, so it is whatever the last fill or CopyFrom put there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns 1, the TERMINAL_ICEX_TOUCHLINE_MSG_CODE member, not the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)ICEXConstant.TerminalICEXMsgTypes.TERMINAL_ICEX_TOUCHLINE_MSG_CODE;
        }

        /// <summary>
        /// Creates every object CopyFrom writes into. Skipping any allocation here would make
        /// CopyFrom throw NullReferenceException on its first access to that member.
        /// </summary>
        public CTickerPlantICEXTouchline()
        {
            m_objTickerPlantICEXOHLC = new CTickerPlantICEXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Array creation yields five null references. The loops below fill each slot, since
            // CopyFrom sets fields on the existing slot objects rather than assigning new ones.
            m_objTickerPlantICEXBestBid = new CTickerPlantICEXBestBid[ICEXConstant.INFOFEED_ICEX_MAX_BESTBID];
            m_objTickerPlantICEXBestAsk = new CTickerPlantICEXBestAsk[ICEXConstant.INFOFEED_ICEX_MAX_BESTASK];

            // Each byte buffer is one longer than its constant, e.g. 30 + 1 = 31 bytes, matching
            // the counts CopyFrom passes to BlockCopy.
            m_btUniqueIdentifier = new byte[ICEXConstant.INFOFEED_ICEX_UNIQUE_IDENTIFIER_LEN + 1];
            m_btSymbol = new byte[ICEXConstant.INFOFEED_ICEX_SYMBOL_LEN + 1];
            m_btOptionType = new byte[ICEXConstant.INFOFEED_ICEX_OPTION_TYPE + 1];
            m_btLTT = new byte[ICEXConstant.INFOFEED_ICEX_LAST_TRADED_TIME_LEN + 1];

            for (int nCount = 0; nCount < ICEXConstant.INFOFEED_ICEX_MAX_BESTBID; nCount++)
            {
                m_objTickerPlantICEXBestBid[nCount] = new CTickerPlantICEXBestBid();
            }

            for (int nCount = 0; nCount < ICEXConstant.INFOFEED_ICEX_MAX_BESTASK; nCount++)
            {
                m_objTickerPlantICEXBestAsk[nCount] = new CTickerPlantICEXBestAsk();
            }
        }

        /// <summary>
        /// Copies another touchline into this one in place: header fields, OHLC rates, scalars,
        /// byte buffers, depth levels and the historical statistics. The source and all of its
        /// nested objects, buffers and depth slots must be non-null, and its arrays at least as
        /// long as this record's. Otherwise the copy throws partway and leaves this record partly
        /// updated.
        /// </summary>
        public void CopyFrom(CTickerPlantICEXTouchline f_objTickerPlantICEXTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Fixed 12-byte version copy; both version arrays must hold at least 12 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // OHLC rates are copied one by one into this record's own OHLC object, so the source's
            // object is never aliased.
            this.m_objTickerPlantICEXOHLC.m_nICEXOpenRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXOpenRate;
            this.m_objTickerPlantICEXOHLC.m_nICEXHighRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXHighRate;
            this.m_objTickerPlantICEXOHLC.m_nICEXLowRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXLowRate;
            this.m_objTickerPlantICEXOHLC.m_nICEXCloseRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXOHLC.m_nICEXCloseRate;

            this.m_nFTCode = f_objTickerPlantICEXTouchline.m_nFTCode;
            this.m_nContractType = f_objTickerPlantICEXTouchline.m_nContractType;
            this.m_nMarketLot = f_objTickerPlantICEXTouchline.m_nMarketLot;
            this.m_nExpiryDate = f_objTickerPlantICEXTouchline.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantICEXTouchline.m_nStrikePrice;
            this.m_nPriceMultiplier = f_objTickerPlantICEXTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantICEXTouchline.m_nStrikePriceMultiplier;
            this.m_nLTP = f_objTickerPlantICEXTouchline.m_nLTP;
            this.m_nLTQ = f_objTickerPlantICEXTouchline.m_nLTQ;
            this.m_nVWAP = f_objTickerPlantICEXTouchline.m_nVWAP;
            this.m_nTTQ = f_objTickerPlantICEXTouchline.m_nTTQ;
            this.m_nOI = f_objTickerPlantICEXTouchline.m_nOI;
            this.m_nValue = f_objTickerPlantICEXTouchline.m_nValue;
            this.m_nHighestBidPrice = f_objTickerPlantICEXTouchline.m_nHighestBidPrice;
            this.m_nLowestAskPrice = f_objTickerPlantICEXTouchline.m_nLowestAskPrice;
            this.m_nHighLimitPrice = f_objTickerPlantICEXTouchline.m_nHighLimitPrice;
            this.m_nLowLimitPrice = f_objTickerPlantICEXTouchline.m_nLowLimitPrice;
            this.m_nPCP = f_objTickerPlantICEXTouchline.m_nPCP;
            this.m_nSettlementPrice = f_objTickerPlantICEXTouchline.m_nSettlementPrice;
            this.m_nSettlementDate = f_objTickerPlantICEXTouchline.m_nSettlementDate;
            this.m_nTotalAskQty = f_objTickerPlantICEXTouchline.m_nTotalAskQty;
            this.m_nTotalBidQty = f_objTickerPlantICEXTouchline.m_nTotalBidQty;
            this.m_nNumberOfTrades = f_objTickerPlantICEXTouchline.m_nNumberOfTrades;

            // Lengths match the constructor's allocations, e.g. 31 bytes of last traded time and 3
            // of option type. Buffer.BlockCopy throws ArgumentException if a source buffer was
            // replaced with a shorter array.
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btLTT, 0, this.m_btLTT, 0, ICEXConstant.INFOFEED_ICEX_LAST_TRADED_TIME_LEN + 1);
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, ICEXConstant.INFOFEED_ICEX_OPTION_TYPE + 1);
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, ICEXConstant.INFOFEED_ICEX_UNIQUE_IDENTIFIER_LEN + 1);
            System.Buffer.BlockCopy(f_objTickerPlantICEXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, ICEXConstant.INFOFEED_ICEX_SYMBOL_LEN + 1);

            // Copies level by level into the existing slot objects; a source whose depth array
            // holds a null slot would throw here.
            for (int nCount = 0; nCount < ICEXConstant.INFOFEED_ICEX_MAX_BESTBID; nCount++)
            {
                this.m_objTickerPlantICEXBestBid[nCount].m_nBestBidRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[nCount].m_nBestBidRate;
                this.m_objTickerPlantICEXBestBid[nCount].m_nBestBidVolume = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestBid[nCount].m_nBestBidVolume;
            }

            // Ask depth is copied the same way but bounded by its own limit,
            // INFOFEED_ICEX_MAX_BESTASK, so the bid and ask limits can differ without breaking
            // either loop.
            for (int nCount = 0; nCount < ICEXConstant.INFOFEED_ICEX_MAX_BESTASK; nCount++)
            {
                this.m_objTickerPlantICEXBestAsk[nCount].m_nBestAskRate = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[nCount].m_nBestAskRate;
                this.m_objTickerPlantICEXBestAsk[nCount].m_nBestAskVolume = f_objTickerPlantICEXTouchline.m_objTickerPlantICEXBestAsk[nCount].m_nBestAskVolume;
            }

            this.m_nWeek52HighPrice = f_objTickerPlantICEXTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantICEXTouchline.m_nWeek52LowPrice;
            this.m_nPrevLTP = f_objTickerPlantICEXTouchline.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantICEXTouchline.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantICEXTouchline.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantICEXTouchline.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantICEXTouchline.m_nPrevClosePrice;
            this.m_nPrevATP = f_objTickerPlantICEXTouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantICEXTouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantICEXTouchline.m_nPrevSettlementPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantICEXTouchline.m_nPrevOpenInterest;
            this.m_nPrevNoOfTrades = f_objTickerPlantICEXTouchline.m_nPrevNoOfTrades;
            this.m_nPrevTotalTradedQty = f_objTickerPlantICEXTouchline.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantICEXTouchline.m_nPrevTotalTradeValue;

            this.m_nPriceMultiplier = f_objTickerPlantICEXTouchline.m_nPriceMultiplier;
            this.m_nWeekTotalTradedQty = f_objTickerPlantICEXTouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantICEXTouchline.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantICEXTouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantICEXTouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantICEXTouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantICEXTouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantICEXTouchline.m_nMonthLowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantICEXTouchline.m_nLifeTimeLowPrice;

            for (int nCount = 0; nCount < (int)ICEXConstant.INFOFEED_MAX_NO_OF_SCRIP; nCount++)
            {
            }
        }
    }
}
