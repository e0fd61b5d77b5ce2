/*
 * Carries one index price record and its message header, and lets one instance be filled from
 * another. The constructor allocates the header and the 7- and 11-byte arrays. CopyFrom depends on
 * those arrays: it writes into this object's own arrays rather than taking the source's
 * references, so the two objects share no array storage afterwards. The overrides report a fixed
 * segment and message code, and take the instrument type from the header.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXIndex : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btInstrument;
        public Byte[] m_btSymbol;
        public Byte m_btMarketType;
        public Int32 m_nIndexPrice;
        public Int32 m_nIndexClosePrice;
        public Int32 m_nIndexPreviousClosePrice;
        public Int32 m_nIndexPriceUpdateTimeStamp;
        public Int32 m_nPreviousToPreviousDayClose;

        #region METHODS

        public override Int32 GetSegmentId()
        {
            return 9;
        }

        public override Int32 GetInstrumentType()
        {
            // Reads through the public header field, so it throws NullReferenceException if that
            // field has been set to null.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override Int32 GetMsgCode()
        {
            // Always 2, whatever value the header's own m_nMsgCode holds.
            return 2;
        }

        public CTickerPlantNCDEXIndex()
        {
            m_btInstrument = new Byte[7];
            m_btSymbol = new Byte[11];
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        public void CopyFrom(CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndex)
        {
            // A null argument throws NullReferenceException here, before any field of this object
            // changes.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader);
            this.m_btMarketType = f_objTickerPlantNCDEXIndex.m_btMarketType;
            this.m_nFTCode = f_objTickerPlantNCDEXIndex.m_nFTCode;
            this.m_nIndexClosePrice = f_objTickerPlantNCDEXIndex.m_nIndexClosePrice;
            this.m_nIndexPreviousClosePrice = f_objTickerPlantNCDEXIndex.m_nIndexPreviousClosePrice;
            this.m_nIndexPrice = f_objTickerPlantNCDEXIndex.m_nIndexPrice;
            this.m_nIndexPriceUpdateTimeStamp = f_objTickerPlantNCDEXIndex.m_nIndexPriceUpdateTimeStamp;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNCDEXIndex.m_nPreviousToPreviousDayClose;
            // Copies exactly the widths the constructor allocates. If either array has been
            // replaced by a shorter one, Buffer.BlockCopy throws ArgumentException, and the header
            // and scalar fields are already overwritten by then.
            Buffer.BlockCopy(f_objTickerPlantNCDEXIndex.m_btInstrument, 0, this.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNCDEXIndex.m_btSymbol, 0, this.m_btSymbol, 0, 11);
        }

        #endregion

    } // End of CTickerPlantNCDEXIndex class
} // End of namespace
