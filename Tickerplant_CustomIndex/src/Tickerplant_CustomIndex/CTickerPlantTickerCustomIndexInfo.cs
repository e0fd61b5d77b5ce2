/*
 * Defines the custom-index ticker message as a CGeneralMessage made of a message header and a
 * CTickerPlantTickerCustomIndexDetail. Both parts are created in the constructor, so neither is
 * null after construction. The overrides report the custom-index segment id, the index instrument
 * type and the ticker-info message code; the first two are the values that start the stores' keys.
 * CopyFrom fills this instance's existing header and detail field by field from another message,
 * so the two instances share no arrays.
 */
using System;

namespace Tickerplant_CustomIndex
{
    public class CTickerPlantTickerCustomIndexInfo : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public CTickerPlantTickerCustomIndexDetail m_objTickerPlantTickerCustomIndexDetail = null;

        public CTickerPlantTickerCustomIndexInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantTickerCustomIndexDetail = new CTickerPlantTickerCustomIndexDetail();

        }


        public override int GetSegmentId()
        {
            return (int)TickerPlant_Common.CTPCommon.EnumTickerSegmentId.CUSTOMINDEX;
        }

        public override int GetInstrumentType()
        {
            return (int)TickerPlant_Common.CTPCommon.EnumInstrumentType.INDEX;
        }

        public override int GetMsgCode()
        {
            return (int)TickerPlant_Common.CTPCommon.EnumMessageCodes.TICKERINFO; 
        }

        public void CopyFrom(CTickerPlantTickerCustomIndexInfo f_objTickerPlantTickerCustomIndexInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Copies 12 bytes of the version buffer; both header buffers must hold at least 12
            // bytes or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Only FTCode, IndexValue and the name come from the detail part; the open, high, low
            // and previous-close values keep whatever the target already held.
            this.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode;
            this.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue;
            // Copies 500 of the 501 name bytes, so the target's last byte keeps its earlier value.
            Buffer.BlockCopy(f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, this.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, 500);
        }
    }
}
