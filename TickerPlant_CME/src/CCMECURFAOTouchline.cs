/*
 * Holds one touchline snapshot per instance: an update copies an incoming object into the instance
 * the constructor creates, and a read copies that snapshot into an object the caller allocates.
 */
namespace TickerPlant_CME
{
    public class CCMECURFAOTouchline
    {
        CTickerPlantCMETouchline m_objTickerPlantCMECURFAOTouchline = null;

        public CCMECURFAOTouchline()
        {
            m_objTickerPlantCMECURFAOTouchline = new CTickerPlantCMETouchline();
        }

        public void UpdateCMECURFAOTouchline(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            m_objTickerPlantCMECURFAOTouchline.CopyFrom(f_objTickerPlantCMECURFAOTouchline);
        }

        public short GetCMECURFAOTouchline(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            // The caller's object is the copy target, so it must be non-null; 0 is returned after
            // the copy.
            f_objTickerPlantCMECURFAOTouchline.CopyFrom(m_objTickerPlantCMECURFAOTouchline);
            return 0;
        }
    }
}
