/*
 * Pairs a 16-byte message header with a 4-byte LastUpdateTime. Only the header is built in the
 * constructor, so the time starts at zero.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILRBINDSCALLMONEYScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes 0-15
        public int LastUpdateTime; //4 Bytes

        public CTickerPlantCCILRBINDSCALLMONEYScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }
    }
}
