/*
 * Groups ten FOREX spot scrip details behind one header. All ten slots are created up front so a
 * reader can write into any of them, and m_nNumberOfRecords starts at 0 with nothing here linking
 * it to the array length.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nNumberOfRecords;
        public CTickerPlantCCILFOREXSpotScripDetail[] m_objTickerPlantScripDetail;

        public CTickerPlantCCILFOREXSpotMultiScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            this.m_objTickerPlantScripDetail = new CTickerPlantCCILFOREXSpotScripDetail[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                this.m_objTickerPlantScripDetail[loop] = new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripDetail();
            }
        }
    }
}
