/*
 * Carries one index update: a code, name buffers, a last traded value, an OHLC block, previous-day
 * open, high and low, and 52-week high and low with their timestamps. It joins the common message
 * base with a fixed segment id and message code, taking its instrument type from its header.
 * CopyFrom refreshes an existing instance from another by copying scalars and bytes into objects
 * the constructor created, so the two instances share nothing.
 */
using System;

namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTIndex : TickerPlant_Common.CGeneralMessage    
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nFTCode;
        public Byte[] m_btIndexName = null;
        public Byte[] m_btInstrumentName = null;
        public Int16  m_nPriceMultiplier;
        public int m_nLTP;
        public int m_nInstrumentIdentifier;
        /// <summary>
        /// Created in the constructor. CopyFrom copies its open, high, low and close fields into it
        /// instead of replacing the object.
        /// </summary>
        public CTickerPlantGBOTOHLC m_objTickerPlantGBOTOHLC = null;
        public int m_nPCI;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        /// <summary>
        /// Kept apart from m_nInstrumentIdentifier. CopyFrom copies each of the two from its own
        /// source field.
        /// </summary>
        public int m_nInstrumentID;         
   
        /// <summary>
        /// Constant 55, not the header's m_nSegmentId.
        /// </summary>
        public override Int32 GetSegmentId()
        { 
            return 55;
        }
        public override Int32 GetInstrumentType() 
        { 
            return m_objTickerPlantMsgHeader.m_nInstrumentType; 
        }
        /// <summary>
        /// Fixed code 3, independent of the header's m_nMsgCode.
        /// </summary>
        public override Int32 GetMsgCode() 
        { 
            return 3; 
        }
        
        /// <summary>
        /// Sizes the name buffers to 51 and 7 bytes, the exact counts CopyFrom copies, so a new
        /// instance can serve as a copy target straight away.
        /// </summary>
        public CTickerPlantGBOTIndex()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantGBOTOHLC = new CTickerPlantGBOTOHLC();
            m_btIndexName = new Byte[51];
            m_btInstrumentName = new Byte[7];
        }
        /// <summary>
        /// A null source throws NullReferenceException on the first read, before any write. Byte
        /// arrays shorter than 12, 51 or 7 bytes make Buffer.BlockCopy throw after the earlier
        /// fields have already been overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Writes into this instance's own OHLC object, so the two OHLC objects stay
            // independent. A null OHLC on either side throws NullReferenceException.
            this.m_objTickerPlantGBOTOHLC.m_nOpenPrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nOpenPrice;
            this.m_objTickerPlantGBOTOHLC.m_nHighPrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nHighPrice;
            this.m_objTickerPlantGBOTOHLC.m_nLowPrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nLowPrice;
            this.m_objTickerPlantGBOTOHLC.m_nClosePrice = f_objTickerPlantGBOTIndex.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            this.m_nInstrumentIdentifier = f_objTickerPlantGBOTIndex.m_nInstrumentIdentifier;
            this.m_nFTCode = f_objTickerPlantGBOTIndex.m_nFTCode;
            this.m_nLTP = f_objTickerPlantGBOTIndex.m_nLTP;
            this.m_nPCI = f_objTickerPlantGBOTIndex.m_nPCI;
            // The 51 and 7 byte counts match the constructor's sizes. A replacement array shorter
            // than that on either side makes the copy throw.
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btIndexName, 0, this.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantGBOTIndex.m_btInstrumentName, 0, this.m_btInstrumentName, 0, 7);
            this.m_nPriceMultiplier = f_objTickerPlantGBOTIndex.m_nPriceMultiplier;
            this.m_nInstrumentID = f_objTickerPlantGBOTIndex.m_nInstrumentID;
            this.m_nPrevOpenPrice = f_objTickerPlantGBOTIndex.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantGBOTIndex.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantGBOTIndex.m_nPrevLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantGBOTIndex.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantGBOTIndex.m_nWeek52LowPrice;
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTIndex.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTIndex.m_nWeek52LowMsgTimeStamp;

        }

    }
}
