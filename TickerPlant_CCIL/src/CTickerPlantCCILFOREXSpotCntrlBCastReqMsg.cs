/*
 * Holds a FOREX spot broadcast control request: a header, a 16-bit tag, a record count and fifty
 * profile requests. The constructor creates all fifty slots so each can be filled directly, and
 * the record count starts at 0 regardless of the fixed array length.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotCntrlBCastReqMsg
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageTag;
        public Int32 m_nNoOfRecords;
        public CTickerPlantCCILFOREXSpotProfileReq[] m_objTickerPlantCCILFOREXSpotProfileReq;

        public CTickerPlantCCILFOREXSpotCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantCCILFOREXSpotProfileReq = new CTickerPlantCCILFOREXSpotProfileReq[50];
            for (int loop = 0; loop < 50; loop = loop + 1)
            {
                m_objTickerPlantCCILFOREXSpotProfileReq[loop] = new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotProfileReq();
            }
        }
    }
}
