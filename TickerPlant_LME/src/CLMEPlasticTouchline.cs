/*
 * Holds one touchline per plastic entry. CLMEPlasticTouchlineDetail's add-or-update path calls
 * UpdateLMEPlasticTouchline to write into it. GetLMEPlasticTouchlineDetail reads it back through
 * GetLMEPlasticTouchline.
 */
using TickerPlant_Common;

namespace TickerPlant_LME
{
    public class CLMEPlasticTouchline
    {
        private CTickerPlantLMETouchline m_objTickerPlantLMETouchline;

        public CLMEPlasticTouchline()
        {
            // Created up front so the held instance exists before the first CopyFrom in either
            // direction.
            m_objTickerPlantLMETouchline = new CTickerPlantLMETouchline();
        }

        // Update the LME Plastic Touchline
        public void UpdateLMEPlasticTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            m_objTickerPlantLMETouchline.CopyFrom(f_objTickerPlantLMETouchline);
            return;
        }

        //	Get the current Instance of LME Plastic Touchline
        public short GetLMEPlasticTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Fills the caller's object from the held one and always returns 0.
            f_objTickerPlantLMETouchline.CopyFrom(m_objTickerPlantLMETouchline);
            return 0;
        }
    }
}
