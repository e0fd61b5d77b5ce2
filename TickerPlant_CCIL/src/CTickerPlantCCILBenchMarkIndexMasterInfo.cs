/*
 * Pairs a message header with a single benchmark index master record; the constructor creates
 * both, so neither field is null on a new instance.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILBenchMarkIndexMasterInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILBenchMarkIndexMaster m_objIndexMasterRecord;

        public CTickerPlantCCILBenchMarkIndexMasterInfo()
        {
            m_objIndexMasterRecord = new TickerPlant_CCIL.CTickerPlantCCILBenchMarkIndexMaster();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }
    }
}
