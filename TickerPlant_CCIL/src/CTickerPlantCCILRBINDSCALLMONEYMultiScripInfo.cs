/*
 * Carries ten call money scrip detail slots behind one message header, and the constructor creates
 * each one. m_nNumberOfRecords is a separate value that this class does not check against the
 * fixed array of ten.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILRBINDSCALLMONEYMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //16 Bytes
        public int m_nNumberOfRecords; //4 Bytes
        public CTickerPlantCCILRBINDSCALLMONEYScripDetail[] m_objScripDetail = new CTickerPlantCCILRBINDSCALLMONEYScripDetail[10]; //49 * 10 = 490 Bytes

        public CTickerPlantCCILRBINDSCALLMONEYMultiScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            for (int i = 0; i < 10; ++i)
            {
                m_objScripDetail[i] = new CTickerPlantCCILRBINDSCALLMONEYScripDetail();
            }
        }
    }
}
