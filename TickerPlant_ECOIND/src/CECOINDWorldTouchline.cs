/*
 * Holds one private copy of a world touchline message, filled by copying the incoming message's
 * fields in on update and copying them out into the caller's object on read; the read always
 * returns 0.
 */
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDWorldTouchline
    {
        CTickerPlantECONDayTouchline m_objTickerPlantECONDayTouchline; 

        public CECOINDWorldTouchline()
        {
            m_objTickerPlantECONDayTouchline = new CTickerPlantECONDayTouchline();
        }
        public void UpdateECOINDWorldTouchline(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            m_objTickerPlantECONDayTouchline.CopyFrom(f_objTickerPlantECONDayTouchline);
        }
        public short GetECOINDWorldTouchline(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            f_objTickerPlantECONDayTouchline.CopyFrom(m_objTickerPlantECONDayTouchline);
            return 0;
        }
    }
}
