/*
 * Holds a previous-day, weekly, monthly, 52-week and lifetime price record for one index, keyed by
 * a code and a 21-byte name, with timestamps for the high and low values. Unlike the index update,
 * it does not derive from the common message base, so it reports no segment or message code of its
 * own. Instances fill the ten pre-built slots of the multi-record index container. CopyFrom
 * refreshes one instance from another without sharing arrays or the header.
 */
using System;

namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTIndexAdditionalInfo
    {
        /// <summary>
        /// Each record has its own header, separate from the header of the container that holds it.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nFTCode;
        /// <summary>
        /// Has no initializer here. The constructor sets it to 21 bytes, which CopyFrom relies on.
        /// </summary>
        public Byte[] m_btIndexName;
        public Int16 m_nPriceMultiplier;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nWeekHighMsgTimeStamp;
        public int m_nWeekLowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
  
        /// <summary>
        /// Allocates the header and the 21-byte name, so the instance is ready as a CopyFrom target
        /// or as a container slot.
        /// </summary>
        public CTickerPlantGBOTIndexAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btIndexName = new Byte[21];
        }
        /// <summary>
        /// Assigns each scalar and copies the byte arrays into this object's own buffers. A null
        /// argument throws NullReferenceException on the first read, before anything changes. An
        /// array too short for the 12- or 21-byte copies throws from Buffer.BlockCopy after earlier
        /// fields are already updated.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTXIndexAdditionalInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both header version arrays need at least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantGBOTXIndexAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // A field added to the class needs its own assignment below, or copied instances keep
            // their previous value for it. The order of the assignments has no effect.
            this.m_nFTCode = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantGBOTXIndexAdditionalInfo.m_btIndexName, 0, this.m_btIndexName, 0, 21);
            this.m_nPriceMultiplier = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nPriceMultiplier;
            this.m_nPrevOpenPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nPrevClosePrice;
            this.m_nWeekClosePrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeek52LowPrice;
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeek52LowMsgTimeStamp;
            this.m_nLifeTimeHighPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nLifeTimeLowPrice;
            this.m_nWeekHighMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeekHighMsgTimeStamp;
            this.m_nWeekLowMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nWeekLowMsgTimeStamp;
            this.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
            this.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantGBOTXIndexAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;

        }

    }    
}
