using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Class Name: CTickerPlantMsgHeader
    /// Purpose The CTickerPlantMsgHeader stores the header information of a ticker plant message.
    /// </summary>
    public class CTickerPlantMsgHeader
    {
        public int m_nSegmentId;
        public short m_nMsgCategory;
        public int m_nInstrumentType;
        public int m_nMsgCode;
        public int m_nMsgTimeStamp;
        public byte[] m_btMsgVersion;
        public int m_nMsgLength;

        /// <summary>
        /// Segment id of MCX-SX (34) and its derivatives instrument type (4), as the headers of
        /// its derivative scrips carry them.
        /// </summary>
        public const int TICKERPLANT_SEGMENT_MCXSE = 34;
        public const int INSTRUMENT_TYPE_DERIVATIVES = 4;

        public CTickerPlantMsgHeader()
        {
            // The version is a fixed 12-byte buffer owned by each header.
            m_btMsgVersion = new byte[12];
        }

        public void CopyFrom(CTickerPlantMsgHeader f_objTickerPlantMsgHeader)
        {
            m_nInstrumentType = f_objTickerPlantMsgHeader.m_nInstrumentType;
            m_nMsgCategory = f_objTickerPlantMsgHeader.m_nMsgCategory;
            m_nMsgCode = f_objTickerPlantMsgHeader.m_nMsgCode;
            m_nMsgLength = f_objTickerPlantMsgHeader.m_nMsgLength;
            m_nMsgTimeStamp = f_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_nSegmentId = f_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies into this header's own buffer, so the two headers share no array. The source
            // buffer must hold at least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_btMsgVersion, 0, 12);
        }
    }
}
