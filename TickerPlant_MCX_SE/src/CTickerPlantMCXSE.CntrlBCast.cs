/*
 * Defines a control-broadcast request carrying up to 50 contract profile entries, each naming a
 * contract by FT code, underlying identifier, option type, expiry and strike.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEIRDProfileReq
    {
        public int m_nFTCode;
        public int m_nIdentifierOfTheUnderlying;
        public byte[] m_btMCXSEOptionType;
        public int m_nMCXSEContractExpiry;
        public int m_nMCXSEStrikePrice;

        public CTickerPlantMCXSEIRDProfileReq()
        {
            m_btMCXSEOptionType = new byte[3];
        }
    }
    public class CTickerPlantMCXSEIRDCntrlBCastReqMsg
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public short m_nMessageTag;
        public int m_nNoOfRecords;
        public CTickerPlantMCXSEIRDProfileReq[] m_objTickerPlantMCXSEIRDProfileReq;
        public CTickerPlantMCXSEIRDCntrlBCastReqMsg()
        {

            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // All 50 slots are constructed up front, so no entry is null whatever value
            // m_nNoOfRecords holds.
            m_objTickerPlantMCXSEIRDProfileReq = new CTickerPlantMCXSEIRDProfileReq[50];

            for (int nCount = 0; nCount < 50; nCount++)
            {
                m_objTickerPlantMCXSEIRDProfileReq[nCount] = new CTickerPlantMCXSEIRDProfileReq();
            }
        }

    }
}
