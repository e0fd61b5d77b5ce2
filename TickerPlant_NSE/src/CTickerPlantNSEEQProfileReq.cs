/*
 * Defines a profile request entry (code, 3-byte series, market type) and a broadcast request
 * message holding a header, a tag, a record count and 50 preallocated entries.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQProfileReq
    {
        public Int32 m_nFTCode;
        public Byte[] m_btSeries;
        public Byte m_btMarketType;

        public CTickerPlantNSEEQProfileReq()
        {
            m_btSeries = new Byte[3];
        }
    }

    public class CTickerPlantNSEEQCntrlBCastReqMsg
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageTag;
        public Int32 m_nNoOfRecords;
        public CTickerPlantNSEEQProfileReq[] m_objNSEEQProfileReq;

        public CTickerPlantNSEEQCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objNSEEQProfileReq = new CTickerPlantNSEEQProfileReq[50];
            // The array always has 50 filled entries, whatever m_nNoOfRecords says; nothing here
            // ties the count to the array.
            for (int i = 0; i < 50; i++)
                m_objNSEEQProfileReq[i] = new CTickerPlantNSEEQProfileReq();
        }
    }
}
