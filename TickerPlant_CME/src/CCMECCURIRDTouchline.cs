/*
 * Holds one touchline snapshot per instance: an update copies an incoming object into the instance
 * the constructor creates, and a read copies that snapshot into an object the caller allocates.
 */
namespace TickerPlant_CME
{
    public class CCMECCURIRDTouchline
    {
        CTickerPlantCMETouchline m_objTickerPlantCMECURIRDTouchline = null;

        public CCMECCURIRDTouchline()
        {
            m_objTickerPlantCMECURIRDTouchline = new CTickerPlantCMETouchline();
        }

        public void UpdateCMECURIRDTouchline(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            m_objTickerPlantCMECURIRDTouchline.CopyFrom(f_objTickerPlantCMECURIRDTouchline);
        }

        public short GetCMECURIRDTouchline(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            // The caller's object is the copy target, so it must be non-null; 0 is returned after
            // the copy.
            f_objTickerPlantCMECURIRDTouchline.CopyFrom(m_objTickerPlantCMECURIRDTouchline);
            return 0;
        }
    }
}
