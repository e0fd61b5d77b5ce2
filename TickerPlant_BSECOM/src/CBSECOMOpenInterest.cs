/*
 * Wraps one open-interest detail object, created in the constructor so it is never null.
 * UpdateBSECOMOpenInterest fills it from the caller's object and GetBSECOMOpenInterest fills the
 * caller's object from it, both through CopyFrom; Get always returns 0.
 */
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    public class CBSECOMOpenInterest
    {
        private CTickerPlantBSECOMOpenInterestDetail m_objTickerPlantBSECOMOpenInterestInfo = null;

        public CBSECOMOpenInterest()
        {
            m_objTickerPlantBSECOMOpenInterestInfo = new CTickerPlantBSECOMOpenInterestDetail();
        }

        public void UpdateBSECOMOpenInterest(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            this.m_objTickerPlantBSECOMOpenInterestInfo.CopyFrom(f_objTickerPlantBSECOMOpenInterestInfo);
        }

        public short GetBSECOMOpenInterest(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            f_objTickerPlantBSECOMOpenInterestInfo.CopyFrom(this.m_objTickerPlantBSECOMOpenInterestInfo);
            return 0;
        }
    }
}
