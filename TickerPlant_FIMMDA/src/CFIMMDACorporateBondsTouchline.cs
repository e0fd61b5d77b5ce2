/*
 * Keeps one corporate bond touchline record in a private instance made by the constructor. Updates
 * copy the incoming record into that instance with CopyFrom, and reads copy it out into an object
 * the caller supplies.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    public class CFIMMDACorporateBondsTouchline
    {
        CTickerPlantFIMMDATouchline m_objTickerPlantFIMMDATouchline = null;
        public CFIMMDACorporateBondsTouchline()
        {
            m_objTickerPlantFIMMDATouchline = new CTickerPlantFIMMDATouchline();
        }

        public void UpdateFIMMDACorporateBondsTouchline(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            m_objTickerPlantFIMMDATouchline.CopyFrom(f_objTickerPlantFIMMDATouchline);
        }

        public Int16 GetFIMMDACorporateBondsTouchline(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            f_objTickerPlantFIMMDATouchline.CopyFrom(m_objTickerPlantFIMMDATouchline);
            return 0;
        }
    }
}
