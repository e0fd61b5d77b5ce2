/*
 * Describes one CBLO profile entry: an FT code, a 12-byte CBLO ID and a 5-byte settlement
 * indicator. The constructor sizes both buffers and also creates a message header.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCBLOProfileReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;//16 Bytes (0-15)
        public Int32 m_nFTCode;//Bytes:0-3
        public Byte[] m_btCBLOID;//Bytes:4-15 12 Bytes
        public Byte[] m_btSettlementIndicator;//Bytes 16-20 5 Bytes

        public CTickerPlantCCILCBLOProfileReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btCBLOID = new Byte[12];
            m_btSettlementIndicator = new Byte[5];
        }

    }
}
