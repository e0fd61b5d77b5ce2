/*
 * Holds one instrument-description message as public fields: a header object, integer price,
 * volume and multiplier values, two double trade values, and fixed-size byte buffers for symbol
 * text. The constructor sizes the byte buffers, and CopyFrom copies another instance into this one
 * field by field, using Buffer.BlockCopy with those same lengths. Both objects therefore need
 * buffers at least that large. The three overrides return fixed constants instead of reading the
 * header.
 */
using System;
using System.Security.Cryptography;

namespace TickerPlant_LME
{
    /// <summary>            
    /// Instrument Description Message
    /// </summary>      
    public class CTickerPlantLMEAdditional : TickerPlant_Common.CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor, so CopyFrom can assign into its fields without a null check
        /// on this side.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// Allocated at 21 bytes; CopyFrom copies exactly 21 bytes into it, so replacing it with a
        /// shorter array makes CopyFrom throw.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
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
        /// Stored as double rather than Int32, like m_nWeekTotalTradeValue, so these two totals can
        /// hold fractional values and values beyond Int32 range.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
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
        public Int16 m_nSessionIndicator;
        /// <summary>
        /// Allocated at 101 bytes, the largest buffer here; CopyFrom copies all 101 bytes.
        /// </summary>
        public byte[] m_btSymbolDetail;
        /// <summary>
        /// Allocates the header and the buffers at 21, 21, 3 and 101 bytes, matching the lengths
        /// CopyFrom copies. Numeric fields start at their default of zero.
        /// </summary>
        public CTickerPlantLMEAdditional()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
            m_btSymbolDetail = new byte[101];
        }
        /// <summary>
        /// Returns a constant and does not read m_objTickerPlantMsgHeader.m_nSegmentId, so the two
        /// can differ after CopyFrom.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 7;
        }
        /// <summary>
        /// Constant result, independent of the header's m_nInstrumentType.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return 1;
        }
        /// <summary>
        /// Constant result, independent of the header's m_nMsgCode.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 90031;
        }
        /// <summary>
        /// Overwrites this instance with the source's values. The header fields are assigned into
        /// the existing header object, and the byte arrays are copied into this object's own
        /// arrays, so the two instances share no buffers afterwards. A null argument, or a null or
        /// short array on either side, makes Buffer.BlockCopy throw partway through, leaving some
        /// fields already copied.
        /// </summary>
        public void CopyFrom(CTickerPlantLMEAdditional f_objTickerPlantLMEAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes of the version, so both headers' m_btMsgVersion arrays must hold at
            // least 12 bytes, or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantLMEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantLMEAdditional.m_nFTCode;
            // The three copies use the constructor's sizes of 21, 21 and 3 bytes, so each buffer
            // is copied whole, including any bytes after the text.
            Buffer.BlockCopy(f_objTickerPlantLMEAdditional.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMEAdditional.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantLMEAdditional.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nPriceMultiplier = f_objTickerPlantLMEAdditional.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantLMEAdditional.m_nStrikePriceMultiplier;
            m_nContractExpiry = f_objTickerPlantLMEAdditional.m_nContractExpiry; 
            m_nStrikePrice = f_objTickerPlantLMEAdditional.m_nStrikePrice;
            m_nPrevATP = f_objTickerPlantLMEAdditional.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantLMEAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantLMEAdditional.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objTickerPlantLMEAdditional.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objTickerPlantLMEAdditional.m_nPrevNoOfTrades;
            m_nPrevTotalTradeValue = f_objTickerPlantLMEAdditional.m_nPrevTotalTradeValue;
            m_nPrevTotalTradeValue = f_objTickerPlantLMEAdditional.m_nPrevTotalTradeValue;
            m_nPrevTotalVolumeTraded = f_objTickerPlantLMEAdditional.m_nPrevTotalVolumeTraded;
            m_nWeekTotalTradedQty = f_objTickerPlantLMEAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantLMEAdditional.m_nWeekTotalTradeValue;
            m_nPrevOpenInterest = f_objTickerPlantLMEAdditional.m_nPrevOpenInterest;
            m_nPreviousOpenRate = f_objTickerPlantLMEAdditional.m_nPreviousOpenRate;
            m_nPreviousHighRate = f_objTickerPlantLMEAdditional.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantLMEAdditional.m_nPreviousLowRate;
            m_nPrevClosePrice = f_objTickerPlantLMEAdditional.m_nPrevClosePrice;
            m_nWeekClosePrice = f_objTickerPlantLMEAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantLMEAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantLMEAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantLMEAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantLMEAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantLMEAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantLMEAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantLMEAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantLMEAdditional.m_nLifeTimeLowPrice;
            m_nSessionIndicator = f_objTickerPlantLMEAdditional.m_nSessionIndicator;
            // The final step copies the full 101-byte detail buffer. A failure here comes after
            // every numeric field has already been copied.
            Buffer.BlockCopy(f_objTickerPlantLMEAdditional.m_btSymbolDetail, 0, m_btSymbolDetail, 0, 101);
        }
    }
}
