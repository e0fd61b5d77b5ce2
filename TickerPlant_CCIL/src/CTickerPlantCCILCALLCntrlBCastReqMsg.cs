/*
 * Holds a CALL broadcast control request: a header, a 16-bit message code, a record count and ten
 * profile requests. The constructor creates every slot, so each one is usable at once, and the
 * record count starts at 0 independent of the fixed array length.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLCntrlBCastReqMsg
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageCode;
        public Int32 m_nNoOfRecords;
        public CTickerPlantCCILCALLProfileReq[] m_objCCILCALLProfileReq;

        public CTickerPlantCCILCALLCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objCCILCALLProfileReq = new CTickerPlantCCILCALLProfileReq[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                m_objCCILCALLProfileReq[loop] = new TickerPlant_CCIL.CTickerPlantCCILCALLProfileReq();
            }
        }
    }
}
