/*
 * Request with a header and a last-update time for a REPO scrip master download; the constructor
 * creates only the header, and LastUpdateTime starts at 0.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILREPOScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int LastUpdateTime;

        public CTickerPlantCCILREPOScripMasterDownloadReq()
        {
            this.m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }
    }
}
