/*
 * Holds one private copy of an Indian touchline message: updates copy the incoming message's
 * fields into the held object, and reads copy them back out into the caller's object, so the
 * stored instance itself is not handed out.
 */
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDIndianTouchline
    {
        CTickerPlantECONDayIndianTouchline m_objTickerPlantECONDayIndianTouchline; 

        public CECOINDIndianTouchline()
        {
            m_objTickerPlantECONDayIndianTouchline = new CTickerPlantECONDayIndianTouchline();
        }
        public void UpdateECOINDIndianTouchline(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            m_objTickerPlantECONDayIndianTouchline.CopyFrom(f_objTickerPlantECONDayIndianTouchline);
        }
        public short GetECOINDIndianTouchline(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            f_objTickerPlantECONDayIndianTouchline.CopyFrom(m_objTickerPlantECONDayIndianTouchline);
            return 0;
        }
    }
}
