/*
 * Holds one additional-information record for a single MCXSEIRD contract: identity fields,
 * previous-session figures, weekly and monthly statistics, and 52-week and lifetime extremes. As a
 * CGeneralMessage it reports a fixed segment id and a fixed message code from the MCXSE enums. The
 * instrument type comes from its own header, so the header must be filled before GetInstrumentType
 * gives a meaningful answer. The constructor allocates the header and the byte buffers once, and
 * CopyFrom overwrites them in place from another record, so one instance can be reused for a
 * stream of updates.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEIRDAdditionalInfo : CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor and never replaced by CopyFrom, which writes into its members
        /// instead.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Fixed 16-byte buffer. CopyFrom always copies exactly 16 bytes, so if this array is
        /// replaced with a shorter one, Buffer.BlockCopy throws ArgumentException.
        /// </summary>
        public byte[] m_btMCXSESymbol;         
		public int m_nInstrumentIdentifier;    
        public int m_nIdentifierOfTheUnderlying;
        public int m_nMCXSEExpiryDate;
		public int m_nMCXSEStrikePrice;  
        /// <summary>
        /// Fixed 3-byte buffer with the same rule as the symbol: CopyFrom copies exactly 3 bytes
        /// into it.
        /// </summary>
        public byte[] m_btMCXSEOptionType;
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
		/// <summary>
		/// The traded value is a double while the quantity beside it is an int, so the value field
		/// can hold totals past the int range.
		/// </summary>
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
        
		/// <summary>
		/// Buffer sizes here must stay equal to the byte counts used in CopyFrom. All numeric
		/// fields start at zero because nothing else sets them.
		/// </summary>
		public CTickerPlantMCXSEIRDAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btMCXSESymbol = new byte[16];
            m_btMCXSEOptionType = new byte[3];
        }
        /// <summary>
        /// Returns the same constant for every instance, whatever the header or fields hold.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)E_MCXSE_CLASSES.MR_MCXSEIRD;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns a fixed enum value rather than the header's m_nMsgCode. CopyFrom copies that
        /// header field separately, so the two can differ.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)E_MCXSE_IRD_RECORD_CODE.MR_IDR_MCXSE_ADDITIONAL_INFORMATION;
        }
        /// <summary>
        /// Copies the header, identity fields, previous-session, weekly and monthly statistics,
        /// 52-week and lifetime extremes, previous open interest and option type.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            // The header is copied member by member into this record's own header object rather
            // than by assigning the reference.
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Copies exactly 12 bytes of the version buffer, so both header buffers must be at
            // least 12 bytes long, or ArgumentException is thrown.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nFTCode = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDAdditionalInfo.m_btMCXSESymbol, 0, this.m_btMCXSESymbol, 0, 16);
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nInstrumentIdentifier;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nIdentifierOfTheUnderlying;
            this.m_nMCXSEStrikePrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEStrikePrice;
            this.m_nMCXSEExpiryDate = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMCXSEExpiryDate;

            // Each assignment is independent, so the order of this block has no effect on the
            // result.
            this.m_nWeek52HighPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nLifeTimeLowPrice;

            this.m_nPrevOpenInterest = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenInterest;
            this.m_nPrevLTP = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevClosePrice;
            this.m_nPrevATP = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevSettlementPrice;
            this.m_nPrevNoOfTrades = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevNoOfTrades;
            this.m_nPrevTotalTradedQty = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantMCXSEIRDAdditionalInfo.m_nMonthLowPrice;
            // Because the option type is copied last, a short source buffer makes it throw only
            // after every other field has already been overwritten, which leaves this record
            // partly updated.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDAdditionalInfo.m_btMCXSEOptionType, 0, this.m_btMCXSEOptionType, 0, 3);

        }
    }
}
