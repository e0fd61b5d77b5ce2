/*
 * Holds a request message made of a message header, a 2-byte message code, a 4-byte record count
 * and a fixed batch of ten CBLO profile entries. The constructor creates all ten entries up front,
 * so callers can fill any slot by index.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCBLOCntrlBCastReqMsg
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes 0-15
        public Int16 m_nMessageCode; //2 Bytes (16-17)
        public Int32 m_nNoOfRecords; //4 Bytes (18-21)
        public CTickerPlantCCILCBLOProfileReq[] m_objCCILCBLOProfileReq = new CTickerPlantCCILCBLOProfileReq[10];//21 * 10 = 210

        public CTickerPlantCCILCBLOCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            for (int i = 0; i < 10; ++i)
            {
                m_objCCILCBLOProfileReq[i] = new CTickerPlantCCILCBLOProfileReq();
            }
        }

    }
}
