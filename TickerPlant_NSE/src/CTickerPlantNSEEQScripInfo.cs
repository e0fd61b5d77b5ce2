using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// One NSE equity scrip master record as the windows use it: the message header and the
    /// scrip detail, both created in the constructor.
    /// </summary>
    public class CTickerPlantNSEEQScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSEEQScripDetail m_objScripDetail;

        public CTickerPlantNSEEQScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantNSEEQScripDetail();
        }
    }
}
