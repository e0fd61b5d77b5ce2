/*
 * Holds one CBOT additional-data message as plain public fields: a message header, fixed-size byte
 * buffers for symbol text and option type, and Int32, Int16 and Double values for prior-session,
 * weekly, monthly, 52-week and lifetime statistics. It plugs into the common message base by
 * overriding three identifiers. Two of them are constants, and the instrument type is read from
 * the header. The constructor allocates the header and the three byte buffers once. CopyFrom later
 * fills those same objects from another instance, so an instance can be reused as a copy target
 * without new allocations.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Represents additional message structure for CBOT Exchange
    /// </summary>
    public class CTickerPlantCBOTAdditional : CGeneralMessage
    {
        /// <summary>
        /// Created in the constructor and never replaced by CopyFrom, which copies the header's
        /// fields into this object rather than sharing the source's header.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// Allocated as 21 bytes, and CopyFrom copies exactly 21 bytes into it, so both the source
        /// and this array must be at least that long or Buffer.BlockCopy throws.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        /// <summary>
        /// Allocated as 3 bytes and copied as 3 bytes by CopyFrom, so the two lengths must change
        /// together.
        /// </summary>
        public Byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalVolumeTraded;
        /// <summary>
        /// One of only two Double fields here, alongside the weekly trade value; CopyFrom assigns
        /// both directly like the integer fields.
        /// </summary>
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

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCBOTAdditional()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btSymbol = new Byte[21];
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
        }

        /// <summary>
        /// Returns the constant 48 whatever the header's m_nSegmentId holds, so the two can
        /// disagree.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 48;
        }

        /// <summary>
        /// Reads the header on each call, so the result reflects whatever CopyFrom or other code
        /// last wrote there.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the constant 90026 for every instance, independent of the header's m_nMsgCode
        /// field.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 90026; 
        }

        /// <summary>
        /// Copies all fields from another instance
        /// </summary>
        /// <param name="f_objTickerPlantCBOTAdditional"></param>
        public void CopyFrom(CTickerPlantCBOTAdditional f_objTickerPlantCBOTAdditional)
        {
            // Header values are copied one by one into this instance's own header, so later
            // changes to the source header do not show here. A null argument makes this first line
            // throw NullReferenceException before anything is copied.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 bytes of the version. If either header array is shorter,
            // Buffer.BlockCopy throws ArgumentException after the header fields above are already
            // overwritten.
            Buffer.BlockCopy(f_objTickerPlantCBOTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Byte buffers are copied by content into the arrays allocated by the constructor, so
            // the two instances never share a buffer. A source array shorter than the count makes
            // the copy throw partway and leaves this instance half-updated.
            Buffer.BlockCopy(f_objTickerPlantCBOTAdditional.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantCBOTAdditional.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCBOTAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            // The remaining value fields are plain assignments. Any field added to the class must
            // also be added here, or a reused instance keeps its old value.
            this.m_nFTCode = f_objTickerPlantCBOTAdditional.m_nFTCode;
            this.m_nPriceMultiplier = f_objTickerPlantCBOTAdditional.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantCBOTAdditional.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantCBOTAdditional.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantCBOTAdditional.m_nStrikePrice;
            this.m_nPrevATP = f_objTickerPlantCBOTAdditional.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantCBOTAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantCBOTAdditional.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objTickerPlantCBOTAdditional.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objTickerPlantCBOTAdditional.m_nPrevNoOfTrades;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantCBOTAdditional.m_nPrevTotalVolumeTraded;
            this.m_nPrevTotalTradeValue = f_objTickerPlantCBOTAdditional.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantCBOTAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantCBOTAdditional.m_nWeekTotalTradeValue;
            this.m_nPrevOpenInterest = f_objTickerPlantCBOTAdditional.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantCBOTAdditional.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantCBOTAdditional.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantCBOTAdditional.m_nPreviousLowRate;
            this.m_nPrevClosePrice = f_objTickerPlantCBOTAdditional.m_nPrevClosePrice;
            this.m_nWeekClosePrice = f_objTickerPlantCBOTAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantCBOTAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantCBOTAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantCBOTAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantCBOTAdditional.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantCBOTAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantCBOTAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantCBOTAdditional.m_nLifeTimeLowPrice;
        }
    }
}
