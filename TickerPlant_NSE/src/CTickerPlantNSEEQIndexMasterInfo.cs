/*
 * Carries one index master record, made of a code, a 51-byte name, a last update time and a record
 * number, together with a message header. Unlike the neighbouring index messages, it does not
 * derive from CGeneralMessage and exposes no segment or message code. CopyFrom refreshes this
 * instance field by field from another one and keeps its own header and record objects.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQIndexMaster
    {
        public Int32 m_nFTCode;
        public Byte[] m_btIndexName;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nRecordNo;
        public CTickerPlantNSEEQIndexMaster()
        {
            // CopyFrom copies exactly 51 bytes into this buffer, so the buffer must keep at least
            // that length.
            m_btIndexName = new byte[51];
        }
    }

    public class CTickerPlantNSEEQIndexMasterInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSEEQIndexMaster m_objIndexMasterRecord;

        public CTickerPlantNSEEQIndexMasterInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objIndexMasterRecord = new CTickerPlantNSEEQIndexMaster();
        }

        /// <summary>
        /// The argument and its record must be non-null, or a NullReferenceException follows. The
        /// header version copy needs at least 12 bytes on both sides.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQIndexMasterInfo f_objTickerPlantNSEEQIndexMasterInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objIndexMasterRecord.m_nFTCode = f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
            m_objIndexMasterRecord.m_nLastUpdateTime = f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime;
            Buffer.BlockCopy(f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, m_objIndexMasterRecord.m_btIndexName, 0, 51);
            m_objIndexMasterRecord.m_nRecordNo = f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nRecordNo;
        }
    }
}
