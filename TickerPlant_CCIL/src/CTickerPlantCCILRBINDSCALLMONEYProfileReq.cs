/*
 * Describes one call money profile entry: an FT code, a maturity date and three byte fields of 21,
 * 5 and 5 bytes, sized in the constructor. Unlike the CBLO entry, it holds no message header.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILRBINDSCALLMONEYProfileReq
    {
        public Int32 m_nFTCode;//Bytes :0-3
        public Byte[] m_btInstrumentIdentity;//Bytes:4-24 21 Bytes
        public Byte[] m_btInstrumentIndicator;//Bytes:25-49 5 Bytes
        public Byte[] m_btSettlementIndicator;//Bytes :50-54 5 Bytes
        public Int32 m_nMaturityDate;//Bytes 55- 58 - 4 Bytes

        public CTickerPlantCCILRBINDSCALLMONEYProfileReq()
        {
            m_btInstrumentIdentity = new Byte[21];
            m_btInstrumentIndicator = new Byte[5];
            m_btSettlementIndicator = new Byte[5];
        }
    }
}
