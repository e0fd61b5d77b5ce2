/*
 * Groups ten CALL scrip details behind one header. Every slot is created up front so it can be
 * filled directly, and NumberOfRecords starts at 0 with nothing here linking it to the array
 * length of ten.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int NumberOfRecords;
        public CTickerPlantCCILCALLScripDetail[] m_objScripDetail;

        public CTickerPlantCCILCALLMultiScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            this.m_objScripDetail = new CTickerPlantCCILCALLScripDetail[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                this.m_objScripDetail[loop] = new TickerPlant_CCIL.CTickerPlantCCILCALLScripDetail();
            }
        }
    }
}
