/*
 * A single CALL profile request: its own header, a code and a 5-byte symbol buffer, with the
 * header and buffer created by the constructor.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLProfileReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public byte[] m_btCCILsymbol;

        public CTickerPlantCCILCALLProfileReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btCCILsymbol = new byte[5];
        }
    }
}
