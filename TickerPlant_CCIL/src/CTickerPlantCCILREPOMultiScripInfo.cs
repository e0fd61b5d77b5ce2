/*
 * Groups ten REPO scrip details behind one header. All ten slots are created up front so any slot
 * can be written without a null check, and NumberOfRecords starts at 0 with nothing here tying it
 * to the array length.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILREPOMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int NumberOfRecords;
        public CTickerPlantCCILREPOScripDetail[] m_objScripDetail;

        public CTickerPlantCCILREPOMultiScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            this.m_objScripDetail = new CTickerPlantCCILREPOScripDetail[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                this.m_objScripDetail[loop] = new TickerPlant_CCIL.CTickerPlantCCILREPOScripDetail();
            }
        }
    }
}
