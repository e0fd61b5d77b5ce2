/*
 * Holds the open-interest record for one contract. An update copies the caller's record into the
 * instance this object owns, through CopyFrom. A read copies that stored record back into an
 * instance the caller supplies.
 */
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CNSEFAOOpenInterest
    {
        #region private variable declaration
      
        private CTickerPlantNSEFAOOpenInterestInfo m_objTickerPlantNSEFAOOpenInterestInfo;

        #endregion

        #region public

        public CNSEFAOOpenInterest()
        {
            m_objTickerPlantNSEFAOOpenInterestInfo = new CTickerPlantNSEFAOOpenInterestInfo();
         
        }

        public void UpdateNSEFAOOpenInterest(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            m_objTickerPlantNSEFAOOpenInterestInfo.CopyFrom(f_objTickerPlantNSEFAOOpenInterestInfo);
        }
        
        public short GetNSEFAOOpenInterest(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            // Fills the caller's object instead of returning a new one, and always returns 0.
            f_objTickerPlantNSEFAOOpenInterestInfo.CopyFrom(m_objTickerPlantNSEFAOOpenInterestInfo);
            return 0;
        }
       
        #endregion
    }
}
