/*
 * Holds one equity index's daily snapshot for segment 4: date, code, an 18-byte name, and the
 * opening, closing, high, low and previous closing levels, behind a message header. It plugs into
 * CGeneralMessage through the three Get overrides. CopyFrom overwrites all of this class's own
 * fields plus the header's segment, instrument type, code, category, timestamp, length and version
 * from another instance.
 */
using TickerPlant_Common;
using System;


namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQIndexInformation : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nDate;
        public Int32 m_nFTCode;
        public Byte[] m_btIndexName;
        public Int32 m_nOpeningIndex;
        public Int32 m_nClosingIndex;
        public Int32 m_nHighIndex;
        public Int32 m_nLowIndex;
        public Int32 m_nPreviousClosingIndex;

        public override int GetSegmentId()
        {
            return 4;
        }
        public override int GetInstrumentType()
        {
            // Unlike the segment and message code, the instrument type is read from the header. It
            // therefore reflects whatever was last stored there, for example by CopyFrom.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        public override int GetMsgCode()
        {
            return 2;
        }
        public CTickerPlantNSEEQIndexInformation()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new Byte[18];
        }

        /// <summary>
        /// Copies into the existing header and name buffer rather than replacing them. A null
        /// argument throws NullReferenceException. Both header version arrays must hold at least 12
        /// bytes, and the source name at least 18.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_btMsgVersion ,0,m_objTickerPlantMsgHeader.m_btMsgVersion ,0,12);
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexInformation.m_btIndexName, 0, m_btIndexName, 0, 18);
            m_nClosingIndex = f_objTickerPlantNSEEQIndexInformation.m_nClosingIndex;
            m_nDate = f_objTickerPlantNSEEQIndexInformation.m_nDate;
            m_nFTCode = f_objTickerPlantNSEEQIndexInformation.m_nFTCode;
            m_nHighIndex = f_objTickerPlantNSEEQIndexInformation.m_nHighIndex;
            m_nLowIndex = f_objTickerPlantNSEEQIndexInformation.m_nLowIndex;
            m_nOpeningIndex = f_objTickerPlantNSEEQIndexInformation.m_nOpeningIndex;
            m_nPreviousClosingIndex = f_objTickerPlantNSEEQIndexInformation.m_nPreviousClosingIndex;
        }
    }
}
