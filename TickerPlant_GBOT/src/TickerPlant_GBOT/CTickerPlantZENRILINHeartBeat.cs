/*
 * Heartbeat message carrying only a header, which the constructor creates so it is non-null right
 * after construction.
 */
namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTHeartBeat
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public CTickerPlantGBOTHeartBeat()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

    }
}
