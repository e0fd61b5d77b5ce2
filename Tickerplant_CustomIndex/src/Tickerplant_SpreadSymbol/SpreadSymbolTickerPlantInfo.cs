/*
 * Defines the spread-symbol ticker message as a CGeneralMessage made of a message header and a
 * detail. The detail holds an FT code, a 501-byte symbol buffer and five double column values.
 * Both parts are created by the constructor. CopyFrom fills them field by field from another
 * message, so the two instances share no arrays. The overrides return the fixed numbers 10000, 1
 * and 1, and the first two are the literals CSpreadSymbolTouchlineInfo puts at the start of its
 * keys.
 */
using System;

namespace Tickerplant_SpreadSymbol
{
    public class CTickerPlantTickerSpreadDetail
    {
        public int m_nFTCode;
        public byte[] m_btSpreadSymbol;
        public double m_nColumn1;
        public double m_nColumn2;
        public double m_nColumn3;
        public double m_nColumn4;
        public double m_nColumn5;

        public CTickerPlantTickerSpreadDetail()
        {
            // 501 bytes, exactly the length CopyFrom moves, so a buffer made here can serve as
            // either source or target.
            this.m_btSpreadSymbol = new byte[(500 + 1)];
        }
    }

    public class CTickerPlantTickerSpreadInfo : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public CTickerPlantTickerSpreadDetail m_objTickerPlantTickerSpreadDetail = null;

        public CTickerPlantTickerSpreadInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantTickerSpreadDetail = new CTickerPlantTickerSpreadDetail();
        }

        public override int GetSegmentId()
        {
            return 10000;
        }

        public override int GetInstrumentType()
        {
            return 1;
        }

        public override int GetMsgCode()
        {
            return 1;
        }

        public void CopyFrom(CTickerPlantTickerSpreadInfo f_objTickerPlantTickerSpreadInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Copies 12 bytes of the version buffer; both header buffers must hold at least 12
            // bytes or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            this.m_objTickerPlantTickerSpreadDetail.m_nFTCode = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nFTCode;
            // All five column values are copied, along with FTCode and the symbol, so a stored
            // spread message keeps every detail field.
            this.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn1;
            this.m_objTickerPlantTickerSpreadDetail.m_nColumn2 = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn2;
            this.m_objTickerPlantTickerSpreadDetail.m_nColumn3 = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn3;
            this.m_objTickerPlantTickerSpreadDetail.m_nColumn4 = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn4;
            this.m_objTickerPlantTickerSpreadDetail.m_nColumn5 = f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn5;
            // Copies the whole 501-byte buffer; a source or target shorter than 501 bytes makes
            // BlockCopy throw ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, this.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, 501);
        }
    }
}
