/*
 * Holds one contract's prior-day, weekly, monthly, 52-week and lifetime price fields, with
 * timestamps for the highs and lows. The contract is identified by symbol, instrument and
 * underlying identifiers, expiry, strike and option type. The type joins the common message base
 * by reporting a fixed segment id and message code, and it takes its instrument type from its own
 * header. The constructor creates the header and fixed-size byte buffers, and CopyFrom then
 * refreshes an existing instance field by field, so the instance can be reused as a copy target
 * without sharing arrays with its source.
 */
using System;

namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTFAOAdditionalInfo : TickerPlant_Common.CGeneralMessage
    {
        /// <summary>
        /// Created in the constructor. CopyFrom writes into this header rather than replacing it,
        /// so a reference to it taken earlier stays tied to this instance.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nFTCode;
        /// <summary>
        /// Sized to 16 bytes by the constructor. CopyFrom copies exactly 16 bytes, so a shorter
        /// replacement array on either side makes that copy throw.
        /// </summary>
        public Byte[] m_btSymbol = null;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// Three bytes from the constructor, matching the 3-byte copy in CopyFrom.
        /// </summary>
        public Byte[] m_btOptionType = null;
        public Int16 m_nPriceMultiplier;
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
        /// Held as double, unlike the int price and quantity fields, and copied as a plain value.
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
        public int m_nWeekHighMsgTimeStamp;
        public int m_nWeekLowMsgTimeStamp;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;

        /// <summary>
        /// Returns the constant 55 rather than the header's m_nSegmentId, so the reported segment
        /// does not follow whatever the header holds.
        /// </summary>
        public override Int32 GetSegmentId()
        {         
            return 55; 
        }
        /// <summary>
        /// Read from the header at call time, so it reflects the last value written there, for
        /// example by CopyFrom. If the public header field has been set to null, the call throws
        /// NullReferenceException.
        /// </summary>
        public override Int32 GetInstrumentType()
        { 
            return m_objTickerPlantMsgHeader.m_nInstrumentType; 
        }
        /// <summary>
        /// Fixed code 90020, independent of the header's m_nMsgCode field.
        /// </summary>
        public override Int32 GetMsgCode() 
        { 
            return 90020; 
        }
        /// <summary>
        /// Allocates the header and both byte buffers at the exact lengths CopyFrom copies (16 for
        /// the symbol, 3 for the option type), so a new instance is a valid copy target at once.
        /// </summary>
        public CTickerPlantGBOTFAOAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btOptionType = new Byte[3];
            m_btSymbol = new Byte[16];
        }
        /// <summary>
        /// Scalars are assigned, and byte arrays are copied into this object's own buffers, so
        /// later changes to the source do not show here. A null argument throws
        /// NullReferenceException on the first read, before any write. A failure part way, such as
        /// a short array, leaves the earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies the first 12 bytes of the version array. Both headers' arrays must hold at
            // least 12 bytes, or Buffer.BlockCopy throws ArgumentException; it throws
            // ArgumentNullException if either array is null.
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Each scalar below is an independent assignment, so their order has no effect. A
            // field added to the class needs its own line here, or copies keep the target's old
            // value for it.
            this.m_nFTCode = f_objTickerPlantGBOTFAOAdditionalInfo.m_nFTCode;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantGBOTFAOAdditionalInfo.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objTickerPlantGBOTFAOAdditionalInfo.m_nInstrumentIdentifier;
            this.m_nExpiryDate = f_objTickerPlantGBOTFAOAdditionalInfo.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOAdditionalInfo.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantGBOTFAOAdditionalInfo.m_btSymbol, 0, this.m_btSymbol, 0, 16);
            this.m_nPrevOpenInterest = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenInterest;
            this.m_nPrevClosePrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevClosePrice;
            this.m_nPrevSettlementPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevSettlementPrice;
            this.m_nPrevNoOfTrades = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevNoOfTrades;
            this.m_nWeek52HighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowPrice;
            this.m_nPrevHighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLowPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevOpenPrice;
            this.m_nPrevTotalTradeValue = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradeValue;
            this.m_nPrevTotalTradedQty = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevTotalTradedQty;
            this.m_nMonthHighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nMonthLowPrice;
            this.m_nWeekHighPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekLowPrice;
            this.m_nWeekClosePrice = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekClosePrice;
            this.m_nWeekTotalTradedQty = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekTotalTradeValue;
            this.m_nPrevATP = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevWAP;
            this.m_nPrevLTP = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPrevLTP;
            this.m_nPriceMultiplier = f_objTickerPlantGBOTFAOAdditionalInfo.m_nPriceMultiplier;
            this.m_nLifeTimeHighMsgTimeStamp= f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            this.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
            this.m_nWeek52HighMsgTimeStamp= f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            this.m_nWeekHighMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekHighMsgTimeStamp;
            this.m_nWeekLowMsgTimeStamp = f_objTickerPlantGBOTFAOAdditionalInfo.m_nWeekLowMsgTimeStamp;
           
        }
    }
}
