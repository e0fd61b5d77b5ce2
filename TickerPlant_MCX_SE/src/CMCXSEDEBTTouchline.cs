/*
 * Holds one private touchline snapshot per instance. UpdateMCXSEDEBTTouchline loads a caller's
 * record into it with CopyFrom, and GetMCXSEDEBTTouchline loads it back into a caller's object the
 * same way, always returning C_SUCCESS.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CMCXSEDEBTTouchline
    {
        private CTickerPlantMCXSEDEBTTouchline m_objTickerPlantMCXSEDEBTTouchline;
        public CMCXSEDEBTTouchline()
        {
            m_objTickerPlantMCXSEDEBTTouchline = new CTickerPlantMCXSEDEBTTouchline();
        }
        public void UpdateMCXSEDEBTTouchline(CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            m_objTickerPlantMCXSEDEBTTouchline.CopyFrom(f_objTickerPlantMCXSEDEBTTouchline);
        }
        public Int16 GetMCXSEDEBTTouchline(CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            f_objTickerPlantMCXSEDEBTTouchline.CopyFrom(m_objTickerPlantMCXSEDEBTTouchline);
            return CConstants.C_SUCCESS;
        }
       
    }
}
