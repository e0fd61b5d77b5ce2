using System;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;

namespace TickerPlant_UI
{
    /// <summary>
    /// Holds one Dow Jones headline copied from the feed's message, as CCommonCMOTSNewsData holds a CMOTS article: the
    /// fields the market watch (its news columns) and the filtered news buzz (010) read. CopyFrom takes a copy of each
    /// buffer, so the message object can be reused by the feed.
    /// </summary>
    public class CCommonNewsData
    {
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        public byte[] m_btInstrumentList;
        public byte[] m_btFTCode;
        public byte[] m_btISINCode;
        public byte[] m_btProductID;
        public byte[] m_btServiceID;
        public byte[] m_btMsgDate;
        public byte[] m_btMsgSequenceNo;
        public byte[] m_btTime;
        public byte[] m_btHeadline;
        public byte[] m_btGmtTime;
        public byte[] m_btGmtDate;
        public byte[] m_btCategories;

        public CCommonNewsData()
        {
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
        }

        public void CopyFrom(CTickerPlantDJNewsMsg f_objTickerPlantDJNewsMsg)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader);
            m_btInstrumentList = Copy(f_objTickerPlantDJNewsMsg.m_btInstrumentList);
            m_btFTCode = Copy(f_objTickerPlantDJNewsMsg.m_btFTCode);
            m_btISINCode = Copy(f_objTickerPlantDJNewsMsg.m_btISINCode);
            m_btProductID = Copy(f_objTickerPlantDJNewsMsg.m_btProductID);
            m_btServiceID = Copy(f_objTickerPlantDJNewsMsg.m_btServiceID);
            m_btMsgDate = Copy(f_objTickerPlantDJNewsMsg.m_btMsgDate);
            m_btMsgSequenceNo = Copy(f_objTickerPlantDJNewsMsg.m_btMsgSequenceNo);
            m_btTime = Copy(f_objTickerPlantDJNewsMsg.m_btTime);
            m_btHeadline = Copy(f_objTickerPlantDJNewsMsg.m_btHeadline);
            m_btGmtTime = Copy(f_objTickerPlantDJNewsMsg.m_btGmtTime);
            m_btGmtDate = Copy(f_objTickerPlantDJNewsMsg.m_btGmtDate);
            m_btCategories = Copy(f_objTickerPlantDJNewsMsg.m_btCategories);
        }

        private static byte[] Copy(byte[] f_btSource)
        {
            return f_btSource == null ? new byte[0] : (byte[])f_btSource.Clone();
        }
    }
}
