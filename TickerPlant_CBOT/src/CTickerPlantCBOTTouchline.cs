/*
 * Holds one CBOT touchline message as public fields. These cover a message header, symbol and
 * option-type byte buffers, best bid and ask, last trade, limits and open interest. They also
 * cover a nested open/high/low/close block, settlement values, and much the same prior-session,
 * weekly, monthly, 52-week and lifetime statistics as the additional message. It overrides the
 * common message base with a constant segment id and message code, and reads the instrument type
 * from the header. The constructor allocates the header, the OHLC block and three byte buffers.
 * CopyFrom fills those existing objects from another instance, so instances can be reused as copy
 * targets.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Represents touchline message structure for CBOT Exchange
    /// </summary>
    public class CTickerPlantCBOTTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created once in the constructor; CopyFrom overwrites its fields instead of replacing the
        /// reference.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// A 21-byte buffer allocated by the constructor. CopyFrom copies exactly 21 bytes, so its
        /// length must stay at least that.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        /// <summary>
        /// A 3-byte buffer; the allocation size and the CopyFrom count must change together.
        /// </summary>
        public Byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        public Int32 m_nBidVolume;
        public Int32 m_nBidRate;
        public Int32 m_nAskVolume;
        public Int32 m_nAskRate;
        public Int32 m_nPercentNetChange;
        public Int32 m_nVWAP;
        public Int32 m_nNetChange;
        public Int32 m_nLastTradedRate;
        public Int32 m_nLastTradedVolume;
        public Int32 m_nLastTradedTime;
        public Int32 m_nTotalVolumeTraded;
        public Int32 m_nLimitHighPrice;
        public Int32 m_nLimitLowPrice;
        public Int32 m_nOpenInterest;
        /// <summary>
        /// Separate from the close rate held in the OHLC block below; CopyFrom copies both
        /// independently.
        /// </summary>
        public Int32 m_nPreviousCloseRate;
        /// <summary>
        /// Nested block holding the open, high, low and close rates. It is allocated by the
        /// constructor and copied field by field, so two touchlines never share one.
        /// </summary>
        public CTickerPlantCBOTOHLC m_objTickerPlantCBOTOHLC;
        /// <summary>
        /// Int16, unlike the Int32 settlement fields that follow.
        /// </summary>
        public Int16 m_nSessionIndicator;
        public Int32 m_nSettlementPrice;
        public Int32 m_nSettlementDate;
        public Int32 m_nContractType;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalVolumeTraded;
        /// <summary>
        /// Double, as is the weekly trade value. Every other numeric field except the two
        /// multipliers and the session indicator is Int32.
        /// </summary>
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        /// <summary>
        /// Returns the constant 48, the same value the additional message uses, regardless of what
        /// the header's m_nSegmentId holds.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 48;
        }

        /// <summary>
        /// Reads the header on each call, so the result follows whatever was last written into it
        /// by CopyFrom or elsewhere.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the constant 1 for every touchline, independent of the header's m_nMsgCode,
        /// which CopyFrom copies separately.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCBOTTouchline()
        {
            // All reference-type members are created here. CopyFrom assumes they exist on both
            // instances and would throw NullReferenceException if any were left null.
            this.m_objTickerPlantCBOTOHLC = new CTickerPlantCBOTOHLC();
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
            this.m_btSymbol = new Byte[21];
        }

        /// <summary>
        /// Copies all fields from another instance
        /// </summary>
        /// <param name="f_objTickerPlantCBOTTouchline"></param>
        public void CopyFrom(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            // Header values are copied one field at a time into this instance's own header. A null
            // argument throws NullReferenceException here before any field changes.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Fixed 12-byte copy. If either version array is shorter, Buffer.BlockCopy throws
            // ArgumentException and leaves the header fields above already overwritten.
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nFTCode = f_objTickerPlantCBOTTouchline.m_nFTCode;
            // Buffers are copied by content into this instance's arrays, so later edits to the
            // source's symbol bytes do not appear here.
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCBOTTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nPriceMultiplier = f_objTickerPlantCBOTTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantCBOTTouchline.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantCBOTTouchline.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantCBOTTouchline.m_nStrikePrice;
            this.m_nBidVolume = f_objTickerPlantCBOTTouchline.m_nBidVolume;
            this.m_nBidRate = f_objTickerPlantCBOTTouchline.m_nBidRate;
            this.m_nAskVolume = f_objTickerPlantCBOTTouchline.m_nAskVolume;
            this.m_nAskRate = f_objTickerPlantCBOTTouchline.m_nAskRate;
            this.m_nPercentNetChange = f_objTickerPlantCBOTTouchline.m_nPercentNetChange;
            this.m_nVWAP = f_objTickerPlantCBOTTouchline.m_nVWAP;
            this.m_nNetChange = f_objTickerPlantCBOTTouchline.m_nNetChange;
            this.m_nLastTradedRate = f_objTickerPlantCBOTTouchline.m_nLastTradedRate;
            this.m_nLastTradedVolume = f_objTickerPlantCBOTTouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objTickerPlantCBOTTouchline.m_nLastTradedTime;
            this.m_nTotalVolumeTraded = f_objTickerPlantCBOTTouchline.m_nTotalVolumeTraded;
            this.m_nLimitHighPrice = f_objTickerPlantCBOTTouchline.m_nLimitHighPrice;
            this.m_nLimitLowPrice = f_objTickerPlantCBOTTouchline.m_nLimitLowPrice;
            this.m_nOpenInterest = f_objTickerPlantCBOTTouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantCBOTTouchline.m_nPreviousCloseRate;
            // The OHLC block is copied value by value in close, high, low, open order. The order
            // does not matter because each rate is an independent Int32.
            this.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate;
            this.m_objTickerPlantCBOTOHLC.m_nHighRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate;
            this.m_objTickerPlantCBOTOHLC.m_nLowRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate;
            this.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_objTickerPlantCBOTTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate;
            this.m_nSessionIndicator = f_objTickerPlantCBOTTouchline.m_nSessionIndicator;
            this.m_nSettlementDate = f_objTickerPlantCBOTTouchline.m_nSettlementDate;
            this.m_nSettlementPrice = f_objTickerPlantCBOTTouchline.m_nSettlementPrice;
            this.m_nContractType = f_objTickerPlantCBOTTouchline.m_nContractType;
            // The remaining statistics largely match the additional message's fields. Any field
            // added to the class must also be added here, or a reused instance keeps its stale
            // value.
            this.m_nPrevATP = f_objTickerPlantCBOTTouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantCBOTTouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantCBOTTouchline.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objTickerPlantCBOTTouchline.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objTickerPlantCBOTTouchline.m_nPrevNoOfTrades;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantCBOTTouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevTotalTradeValue = f_objTickerPlantCBOTTouchline.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantCBOTTouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantCBOTTouchline.m_nWeekTotalTradeValue;
            this.m_nPrevOpenInterest = f_objTickerPlantCBOTTouchline.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantCBOTTouchline.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantCBOTTouchline.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantCBOTTouchline.m_nPreviousLowRate;
            this.m_nWeekClosePrice = f_objTickerPlantCBOTTouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantCBOTTouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantCBOTTouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantCBOTTouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantCBOTTouchline.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantCBOTTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantCBOTTouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantCBOTTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantCBOTTouchline.m_nLifeTimeLowPrice;
        }
    }
}
