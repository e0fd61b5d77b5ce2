/*
 * Carries ten CBLO scrip detail slots behind one message header, and the constructor creates every
 * slot empty. m_nNumberOfRecords is a separate value that this class does not compare with the
 * fixed array of ten.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCBLOMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //16 Bytes
        public int m_nNumberOfRecords; //4 Bytes
        public CTickerPlantCCILCBLOScripDetail[] m_objScripDetail = new CTickerPlantCCILCBLOScripDetail[10]; //64 * 10 = 640 Bytes

        public CTickerPlantCCILCBLOMultiScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            for (int i = 0; i < 10; ++i)
            {
                m_objScripDetail[i] = new CTickerPlantCCILCBLOScripDetail();
            }
        }
    }
}
