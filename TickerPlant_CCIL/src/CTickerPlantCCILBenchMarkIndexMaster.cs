/*
 * Carries one benchmark index master record: a code, a short and a long name in 11- and 51-byte
 * buffers created by the constructor, and two integer timestamps.
 */
using System;
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILBenchMarkIndexMaster
    {
        public Int32 m_nFTCode;
        public byte[] m_btIndexName;
        public byte[] m_btIndexLongName;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nCreationTime;

        public CTickerPlantCCILBenchMarkIndexMaster()
        {
            m_btIndexName = new byte[11];
            m_btIndexLongName = new byte[51];
        }
    }
}
