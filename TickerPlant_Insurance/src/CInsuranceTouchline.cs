/*
 * Holds one private snapshot of an insurance touchline message. The update method copies an
 * incoming message into the owned instance, and the getter copies it back into a caller's object,
 * so no arrays are shared with callers.
 */
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    public class CInsuranceTouchline
    {
        #region Member Variables
        private CTickerPlantINSURANCETouchline m_objTickerPlantINSURANCETouchline;
        #endregion

        #region Constructor

        public CInsuranceTouchline()
        {
            m_objTickerPlantINSURANCETouchline = new CTickerPlantINSURANCETouchline();
        }


        #endregion

        #region Methods

        public void UpdateInsuranceTouchline(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            m_objTickerPlantINSURANCETouchline.CopyFrom(f_objTickerPlantINSURANCETouchline);
        }


        public short GetInsuranceTouchline(CTickerPlantINSURANCETouchline f_objTickerPlantINSURANCETouchline)
        {
            f_objTickerPlantINSURANCETouchline.CopyFrom(this.m_objTickerPlantINSURANCETouchline);

            // This always reports SUCCESS; a failure can only show up as an exception thrown from
            // CopyFrom.
            return CCommonFunctions.SUCCESS;
        }

        #endregion
    }
}
