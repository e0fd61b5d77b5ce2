/*
 * Request carrying a header and a last-update time for a benchmark index master download; only the
 * header is created, and LastUpdateTime starts at 0.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILBenchMarkIndexScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 LastUpdateTime;

        public CTickerPlantCCILBenchMarkIndexScripMasterDownloadReq()
        {
            this.m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }
    }
}
