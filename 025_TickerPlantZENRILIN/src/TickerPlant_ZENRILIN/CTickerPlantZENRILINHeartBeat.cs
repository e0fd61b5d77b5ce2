namespace TickerPlant_ZENRILIN
{
    /// <summary>
    /// Heartbeat carries only the message header.
    /// </summary>
    public class CTickerPlantZENRILINHeartBeat
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public CTickerPlantZENRILINHeartBeat()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

    }
}
