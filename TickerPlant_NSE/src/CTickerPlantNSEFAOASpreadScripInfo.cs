using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// One NSE F&amp;O spread contract master record as the windows use it: the message header
    /// and the two-leg spread detail, both created in the constructor.
    /// </summary>
    public class CTickerPlantNSEFAOASpreadScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSEFAOSpreadScripDetail m_objNSEFAOSpreadScripDetail;

        public CTickerPlantNSEFAOASpreadScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objNSEFAOSpreadScripDetail = new CTickerPlantNSEFAOSpreadScripDetail();
        }
    }
}
