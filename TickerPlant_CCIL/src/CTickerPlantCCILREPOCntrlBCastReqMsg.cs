/*
 * Holds a REPO broadcast control request: a header, a 16-bit message code, a record count and ten
 * profile requests. Every slot is created by the constructor so it can be filled at once, and the
 * record count starts at 0 independent of the array length.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILREPOCntrlBCastReqMsg
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageCode;
        public Int32 m_nNoOfRecords;
        public CTickerPlantCCILREPOProfileReq[] m_objCCILREPOProfileReq;

        public CTickerPlantCCILREPOCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objCCILREPOProfileReq = new CTickerPlantCCILREPOProfileReq[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                m_objCCILREPOProfileReq[loop] = new TickerPlant_CCIL.CTickerPlantCCILREPOProfileReq();
            }
        }
    }
}
