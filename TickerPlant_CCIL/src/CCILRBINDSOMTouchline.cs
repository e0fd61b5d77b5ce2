/*
 * Keeps one stored touchline record; the update method writes into it and the get method fills a
 * caller-supplied object from it, both through CopyFrom.
 */
using TickerPlant_Common;

namespace TickerPlant_CCIL 
{
    public class CCILRBINDSOMTouchline
    {
        private CTickerPlantCCILRBINDSOMTouchline m_objTickerPlantCCILRBINDSOMTouchline;

        public CCILRBINDSOMTouchline()
        {
            // Created up front so a get before any update still has a record to read.
            m_objTickerPlantCCILRBINDSOMTouchline = new CTickerPlantCCILRBINDSOMTouchline();
        }

        public void UpdateCCILRBINDSOMTouchline(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            m_objTickerPlantCCILRBINDSOMTouchline.CopyFrom(f_objTickerPlantCCILRBINDSOMTouchline);

        }

        public short GetCCILRBINDSOMTouchline(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            f_objTickerPlantCCILRBINDSOMTouchline.CopyFrom(m_objTickerPlantCCILRBINDSOMTouchline);

            // Always 0, so the result never shows whether an update has happened.
            return 0;
        }


    }
}
