/*
 * Groups ten benchmark index master records behind one header. The constructor fills all ten slots
 * with empty records so a reader can write into any slot without null checks, while
 * m_nNumberOfRecords starts at 0 and nothing here ties it to the array length.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILBenchMarkMultiIndexMaster
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nNumberOfRecords;
        public CTickerPlantCCILBenchMarkIndexMaster[] m_objIndexMasterRecord;

        public CTickerPlantCCILBenchMarkMultiIndexMaster()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objIndexMasterRecord = new CTickerPlantCCILBenchMarkIndexMaster[10];
            for (int loop = 0; loop < 10; loop = loop + 1)
            {
                m_objIndexMasterRecord[loop] = new TickerPlant_CCIL.CTickerPlantCCILBenchMarkIndexMaster();
            }
        }
    }
}
