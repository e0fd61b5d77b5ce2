/*
 * Holds a call money request: a message header, a 2-byte message code, a 4-byte record count and
 * ten profile entries. The constructor fills all ten slots, while the record count is set
 * separately and is not compared with the array here.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILRBINDSCALLMONEYCntrlBCastReqMsg
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes 0-15
        public Int16 m_nMessageCode; //2 Bytes (16-17)
        public Int32 m_nNoOfRecords; //4 Bytes (18-21)
        public CTickerPlantCCILRBINDSCALLMONEYProfileReq[] m_objCCILRBINDSCALLMONEYProfileReq= new CTickerPlantCCILRBINDSCALLMONEYProfileReq[10];//59 * 10 = 590

        public CTickerPlantCCILRBINDSCALLMONEYCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            for (int i = 0; i < 10; ++i)
            {
                m_objCCILRBINDSCALLMONEYProfileReq[i] = new CTickerPlantCCILRBINDSCALLMONEYProfileReq();
            }
        }
    }
}
