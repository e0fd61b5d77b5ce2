/*
 * Pairs a 16-byte message header with a 4-byte last update time, giving 20 bytes as 16 + 4. The
 * time starts at zero until it is set.
 */
using System;

namespace TickerPlant_CCIL
{
    //Total length 20 Bytes
    public class CTickerPlantCCILCBLOScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes 0-15
        public Int32 m_nLastUpdateTime; //4 Bytes
        public CTickerPlantCCILCBLOScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }
    }
}
