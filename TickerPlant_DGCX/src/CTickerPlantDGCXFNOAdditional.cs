/*
 * Holds one FAO additional message for a DGCX contract: its identifiers, multipliers and
 * previous-day, weekly, monthly, 52-week and lifetime figures, exposed to common code through the
 * CGeneralMessage overrides. The segment id and message code it reports are fixed, while the
 * instrument type comes from the header. The constructor creates the header and sizes every byte
 * array. CopyFrom then fills that storage in place with exact byte counts, so it must run on a
 * constructed object whose array sizes agree with those counts.
 */
using System;

namespace TickerPlant_DGCX
{
    public class CTickerPlantDGCXFNOAdditional : TickerPlant_Common.CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor and never replaced by CopyFrom, which writes into its
        /// members, so a header reference taken from this object keeps seeing later copies.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Int32 m_nOrderBookId;
        /// <summary>
        /// Sized to 65 bytes by the constructor, the same count CopyFrom moves for both identifier
        /// arrays; a shorter array assigned here makes that copy throw ArgumentException.
        /// </summary>
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btUnderlyingUniqueIdentifier;
        public byte[] m_btSymbol;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType;
        /// <summary>
        /// Kept as Int16, unlike the Int32 price fields, and copied as is with no scaling applied
        /// in this class.
        /// </summary>
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public Int32 m_nPrevToPrevOI;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPrevToPrevClose;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalTradedQty;
        /// <summary>
        /// The two trade-value fields are double while the quantities beside them are Int32.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;
        public CTickerPlantDGCXFNOAdditional()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            // These sizes, 3, 33, 65 and 65 bytes, match the counts in CopyFrom; changing one
            // without the other either leaves bytes uncopied or throws.
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[33];
            m_btUniqueIdentifier = new byte[65];
            m_btUnderlyingUniqueIdentifier = new byte[65];
        }

        /// <summary>
        /// Always reports NGDX, whatever segment id the header holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return (Int32)TickerPlant_Common.Constants.enSegmentId.NGDX;
        }
		
		/// <summary>
		/// Unlike the segment id and message code, this follows the header, so it reflects whatever
		/// was last stored or copied there.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}
		
		public override int GetMsgCode()
		{
			return (Int32)TickerPlant_Common.Constants.enMsgCode.FAOAdditional;
		}
        
        /// <summary>
        /// Copies every field of the given message into this one. It writes into this object's
        /// existing header and arrays instead of taking the source's references, so the two do not
        /// share those arrays afterwards. A null source throws NullReferenceException, and a source
        /// array shorter than its copy count makes Buffer.BlockCopy throw ArgumentException.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNOAdditional f_objTickerPlantDGCXFNOAdditional)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes, so both headers' m_btMsgVersion arrays must hold at least
            // 12.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOAdditional.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOAdditional.m_btUnderlyingUniqueIdentifier, 0, this.m_btUnderlyingUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOAdditional.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, 65);
            // Value fields are plain assignments; the order of these steps has no effect because
            // each writes a different field.
            this.m_nFTCode = f_objTickerPlantDGCXFNOAdditional.m_nFTCode;
            this.m_nOrderBookId = f_objTickerPlantDGCXFNOAdditional.m_nOrderBookId;
            this.m_nExpiryDate = f_objTickerPlantDGCXFNOAdditional.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantDGCXFNOAdditional.m_nStrikePrice;
            this.m_nPriceMultiplier = f_objTickerPlantDGCXFNOAdditional.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantDGCXFNOAdditional.m_nStrikePriceMultiplier;
            this.m_nPrevToPrevOI = f_objTickerPlantDGCXFNOAdditional.m_nPrevToPrevOI;
            this.m_nPrevOpenPrice = f_objTickerPlantDGCXFNOAdditional.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantDGCXFNOAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantDGCXFNOAdditional.m_nPrevLowPrice;
            this.m_nPrevToPrevClose = f_objTickerPlantDGCXFNOAdditional.m_nPrevToPrevClose;
            this.m_nPrevATP = f_objTickerPlantDGCXFNOAdditional.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantDGCXFNOAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantDGCXFNOAdditional.m_nPrevSettlementPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantDGCXFNOAdditional.m_nPrevOpenInterest;
            this.m_nPrevNoOfTrades = f_objTickerPlantDGCXFNOAdditional.m_nPrevNoOfTrades;
            this.m_nPrevTotalTradedQty = f_objTickerPlantDGCXFNOAdditional.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantDGCXFNOAdditional.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantDGCXFNOAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantDGCXFNOAdditional.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantDGCXFNOAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantDGCXFNOAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantDGCXFNOAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantDGCXFNOAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantDGCXFNOAdditional.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantDGCXFNOAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantDGCXFNOAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantDGCXFNOAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantDGCXFNOAdditional.m_nLifeTimeLowPrice;
        }
    }
}
