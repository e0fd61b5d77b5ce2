/*
 * Holds one touchline per metal entry. CLMEMetalTouchlineDetail's add-or-update path calls
 * UpdateLMEMetalTouchline to write into it. GetLMEMetalTouchlineDetail reads it back through
 * GetLMEMetalTouchline.
 */
using TickerPlant_Common;

namespace TickerPlant_LME
{
    public class CLMEMetalTouchline
    {
        private CTickerPlantLMETouchline m_objTickerPlantLMETouchline;

        public CLMEMetalTouchline()
        {
            // Created up front so the held instance exists before the first CopyFrom in either
            // direction.
            m_objTickerPlantLMETouchline = new CTickerPlantLMETouchline();
        }
        // Update the LME Metal Touchline
        public void UpdateLMEMetalTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            m_objTickerPlantLMETouchline.CopyFrom(f_objTickerPlantLMETouchline);
            return;
        }

        //	Get the current Instance of LME Metal Touchline
        public short GetLMEMetalTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Fills the caller's object from the held one and always returns 0.
            f_objTickerPlantLMETouchline.CopyFrom(m_objTickerPlantLMETouchline);
            return 0;
        }
    }
}
