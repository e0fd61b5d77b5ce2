/*
 * Holds one touchline object per instance: the update method fills it from the caller's object
 * through CopyFrom, and the get method fills the caller's object from it and always returns 0.
 */
namespace TickerPlant_LME
{
    public class CLMESteelTouchline
    {
        private CTickerPlantLMETouchline m_objTickerPlantLMETouchline;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CLMESteelTouchline()
        {
            // Created here so that the update and get methods never find the held object null.
            this.m_objTickerPlantLMETouchline = new CTickerPlantLMETouchline();
        }

        public void UpdateLMESteelTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            this.m_objTickerPlantLMETouchline.CopyFrom(f_objTickerPlantLMETouchline);
        }

        public short GetLMESteelTouchline(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            f_objTickerPlantLMETouchline.CopyFrom(m_objTickerPlantLMETouchline);
            return 0;
        }
       
    }
}
