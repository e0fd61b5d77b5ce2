/*
 * Holds only a message header, which the constructor allocates so the field starts out non-null.
 */
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXEndOfFeed
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNCDEXEndOfFeed()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }
}
