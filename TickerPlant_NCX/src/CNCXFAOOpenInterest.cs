/*
 * Holds one contract's open-interest record in an instance made by the constructor. Updates call
 * CopyFrom on it with the incoming record, and reads call CopyFrom on the caller's object with it
 * as the source.
 */
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public class CNCXFAOOpenInterest
    {

        private CTickerPlantNCXFAOOpenInterestInfo m_objTickerPlantNCXFAOOpenInterestInfo;
        public CNCXFAOOpenInterest()
        {
            m_objTickerPlantNCXFAOOpenInterestInfo = new CTickerPlantNCXFAOOpenInterestInfo();
        }
        public void UpdateNCXFAOOpenInterest(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            m_objTickerPlantNCXFAOOpenInterestInfo.CopyFrom(f_objTickerPlantNCXFAOOpenInterestInfo);
        }
        public short GetNCXFAOOpenInterest(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            f_objTickerPlantNCXFAOOpenInterestInfo.CopyFrom(m_objTickerPlantNCXFAOOpenInterestInfo);
            // Returns 0 on every path, so success never depends on the stored record's content.
            return 0;
        }
    }
}
