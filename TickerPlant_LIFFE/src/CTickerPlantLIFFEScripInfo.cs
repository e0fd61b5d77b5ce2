using TickerPlant_Common;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// One LIFFE scrip master record as the terminal uses it: the header (segment 54, instrument
    /// type 1 once read from the master) and the contract's scrip detail.
    /// </summary>
    public class CTickerPlantLIFFEScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantLIFFEScripDetail m_objTickerPlantLIFFEScripDetail;

        public CTickerPlantLIFFEScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantLIFFEScripDetail = new CTickerPlantLIFFEScripDetail();
        }
    }
}
