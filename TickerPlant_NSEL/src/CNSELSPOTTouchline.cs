/*
 * Keeps one private touchline snapshot. UpdateNSELSPOTTouchline copies a caller's touchline into
 * it field by field, and GetNSELSPOTTouchline copies it back out into an object the caller
 * supplies.
 */
using System;

namespace TickerPlant_NSEL
{
    class CNSELSPOTTouchline
    {
        CTickerPlantNSELTouchline m_objTickerPlantNSELTouchline;

        public CNSELSPOTTouchline() { m_objTickerPlantNSELTouchline = new CTickerPlantNSELTouchline(); }

        public void UpdateNSELSPOTTouchline(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            m_objTickerPlantNSELTouchline.CopyFrom(f_objTickerPlantNSELTouchline);
        }//End UpdateNSELSPOTTouchline(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)

        /// <summary>
        /// Fills the caller's object in place, so that object must already be constructed. Always
        /// returns 0.
        /// </summary>
        public Int16 GetNSELSPOTTouchline(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            f_objTickerPlantNSELTouchline.CopyFrom(m_objTickerPlantNSELTouchline);
            return 0;
        }// End GetNSELSPOTTouchline(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)

    }// End CNSELSPOTTouchline
}
