/*
 * Carries one NYMEX contract's additional-info statistics as managed fields whose names and order
 * follow the tagInfoFeedNYMEXAdditionalInfo struct. The constructor allocates the header and the
 * three byte arrays so they can be filled in place. The CGeneralMessage overrides answer segment,
 * instrument type and message code, and the last two are read straight from that header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// Previous-session, week, month, 52 week and lifetime statistics of one NYMEX contract,
    /// merged into its touchline.
    /// </summary>
    public class CTickerPlantNYMEXAdditional : CGeneralMessage
    {
        /// <summary>
        /// GetInstrumentType and GetMsgCode dereference this header on every call, so it must not
        /// be null; the constructor creates it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Byte[] m_btOptionType;
        public Double m_nPriceMultiplier;
        public Double m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        /// <summary>
        /// Prices are held as Int32 while the multipliers and trade values are Double, the same
        /// types the wire struct uses for these fields.
        /// </summary>
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalVolumeTraded;
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nPrevClosePrice;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;
        public Int16 m_nTPPrecision;
        public Int16 m_nSessionIndicator;

        /// <summary>
        /// Constructor; the arrays have the 21, 21 and 3 bytes the struct conversion copies.
        /// </summary>
        public CTickerPlantNYMEXAdditional()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btSymbol = new Byte[21];
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
        }

        /// <summary>
        /// Every NYMEX message reports the NYMEX segment (8).
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 8;
        }

        /// <summary>
        /// Returns whatever the header holds at call time; nothing is cached, so refilling the
        /// header changes the answer.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// The message code the feed header carried.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return this.m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }
}
