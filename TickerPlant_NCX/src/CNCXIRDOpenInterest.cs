/*
 * Holds one contract's IRD open-interest record in an instance of the same
 * CTickerPlantNCXFAOOpenInterestInfo type the FAO holder uses. Updates call CopyFrom on it with
 * the incoming record, and reads call CopyFrom on the caller's object with it as the source.
 */
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public class CNCXIRDOpenInterest
    {

        private CTickerPlantNCXFAOOpenInterestInfo m_objTickerPlantNCXIRDOpenInterestInfo;
        public CNCXIRDOpenInterest()
        {
            m_objTickerPlantNCXIRDOpenInterestInfo = new CTickerPlantNCXFAOOpenInterestInfo();
        }
        public void UpdateNCXIRDOpenInterest(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            m_objTickerPlantNCXIRDOpenInterestInfo.CopyFrom(f_objTickerPlantNCXIRDOpenInterestInfo);
        }
        public short GetNCXIRDOpenInterest(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            f_objTickerPlantNCXIRDOpenInterestInfo.CopyFrom(m_objTickerPlantNCXIRDOpenInterestInfo);
            // Returns 0 on every path.
            return 0;
        }
    }
}
