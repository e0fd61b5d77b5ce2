/*
 * Carries one spot price update: the message header, a nested OHLC object, fixed-width instrument,
 * symbol and unit text, and current, close, 52-week and previous-day figures. The constructor
 * allocates the header, the OHLC object and four byte buffers. CopyFrom then fills those existing
 * objects and arrays in place rather than replacing references. That is why the constructor's
 * allocations must happen before any copy. The overrides report segment 9, message code 1, and the
 * header's instrument type.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXSpotTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// A separate object, copied field by field in CopyFrom instead of by reference.
        /// </summary>
        public CTickerPlantNCDEXOHLC m_objTickerPlantNCDEXOHLC;
        public Int32 m_nFTCode;
        public Byte[] m_btInstrument;
        public Byte[] m_btSymbol;
        public Byte m_btMarketType;
        public Int32 m_nSpotPrice;
        public Int32 m_nClosePrice;
        public Int32 m_nPreviousClosePrice;
        public Int32 m_nSpotPriceUpdateTimeStamp;
        public Byte[] m_btPriceUnit;
        public Byte[] m_btQtyUnit;
        /// <summary>
        /// m_nWeeek52HighPrice and m_nWeeek52LowPrice are referenced with that exact spelling in
        /// CopyFrom, so renaming them means changing both places.
        /// </summary>
        public Int32 m_nWeeek52HighPrice;
        public Int32 m_nWeeek52LowPrice;
        public Int32 m_nPreviousOI;
        
        public Int32 m_nPrevHigh;
        public Int32 m_nPrevLow;
        public Int32 m_nPrevOpen;
        /// <summary>
        /// Previous-day value and volume are Double, while every other price here is Int32.
        /// </summary>
        public Double m_nPrevValue;
        public Double m_nPrevVolume;
        
        #region METHODS

        public override Int32 GetSegmentId()
        {
            return 9;
        }

        public override Int32 GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            // Always 1, whatever the header's m_nMsgCode contains.
            return 1;
        }

        public CTickerPlantNCDEXSpotTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btInstrument = new Byte[7];
            m_btSymbol = new Byte[11];
            m_btPriceUnit = new Byte[21];
            m_btQtyUnit = new Byte[21];
            // Without this allocation, the OHLC assignments in CopyFrom would throw
            // NullReferenceException.
            m_objTickerPlantNCDEXOHLC = new CTickerPlantNCDEXOHLC();
        }

        public void CopyFrom(CTickerPlantNCDEXSpotTouchline f_objTickerPlantNCDEXSpotTouchline)
        {
            // Unlike the other records, the header is filled here one field at a time. Any header
            // field not listed in this block is left as it was.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Needs at least 12 bytes in both version buffers, or Buffer.BlockCopy throws
            // ArgumentException. By then the header scalars above are already overwritten.
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nFTCode = f_objTickerPlantNCDEXSpotTouchline.m_nFTCode;
            this.m_nPreviousClosePrice = f_objTickerPlantNCDEXSpotTouchline.m_nPreviousClosePrice;
            this.m_nSpotPrice = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPrice;
            this.m_nSpotPriceUpdateTimeStamp = f_objTickerPlantNCDEXSpotTouchline.m_nSpotPriceUpdateTimeStamp;
            this.m_btMarketType = f_objTickerPlantNCDEXSpotTouchline.m_btMarketType;
            // The copy counts match the constructor's widths: 7, 11, 21 and 21.
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btPriceUnit, 0, this.m_btPriceUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNCDEXSpotTouchline.m_btQtyUnit, 0, this.m_btQtyUnit, 0, 21);
            this.m_nWeeek52HighPrice = f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52HighPrice;
            this.m_nWeeek52LowPrice = f_objTickerPlantNCDEXSpotTouchline.m_nWeeek52LowPrice;
            // The OHLC member and the close price are copied field by field.
            this.m_nClosePrice = f_objTickerPlantNCDEXSpotTouchline.m_nClosePrice;
            // Only these four OHLC values are copied into this object's own OHLC instance. The
            // source's OHLC object must be non-null.
            this.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nOpeningPrice;
            this.m_objTickerPlantNCDEXOHLC.m_nHighPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nHighPrice;
            this.m_objTickerPlantNCDEXOHLC.m_nLowPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nLowPrice;
            this.m_objTickerPlantNCDEXOHLC.m_nClosingPrice = f_objTickerPlantNCDEXSpotTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice;
            this.m_nPreviousOI = f_objTickerPlantNCDEXSpotTouchline.m_nPreviousOI;
            
            // The previous-day fields are copied last. The two Double values are assigned exactly,
            // with no conversion.
            this.m_nPrevHigh = f_objTickerPlantNCDEXSpotTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantNCDEXSpotTouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantNCDEXSpotTouchline.m_nPrevOpen;
            this.m_nPrevValue = f_objTickerPlantNCDEXSpotTouchline.m_nPrevValue;
            this.m_nPrevVolume = f_objTickerPlantNCDEXSpotTouchline.m_nPrevVolume;
        }

        #endregion

    } // End of CTickerPlantNCDEXSpotTouchline class
} // End of namespace
