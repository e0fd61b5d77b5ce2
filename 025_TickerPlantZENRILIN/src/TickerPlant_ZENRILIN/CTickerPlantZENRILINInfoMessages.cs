namespace TickerPlant_ZENRILIN
{
    /// <summary>
    /// Download requests carry the header plus the last update time the requester already holds.
    /// </summary>
    public class CTickerPlantZENRILINScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nLastUpdateTime;
        public CTickerPlantZENRILINScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }     
    }

    public class CTickerPlantZENRILINIndexMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nLastUpdateTime;
        public CTickerPlantZENRILINIndexMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }     
    }    
    
    /// <summary>
    /// Holds up to 10 scrip detail records; m_nNumberOfRecords says how many of the slots are in
    /// use.
    /// </summary>
    public class CTickerPlantZENRILINMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nNumberOfRecords;
        public CTickerPlantZENRILINScripDetail[] m_objTickerPlantScripDetail;
        public CTickerPlantZENRILINMultiScripInfo()
        {
            // All 10 slots are filled up front so a reader can write into any slot without a null
            // check; the array is never resized.
            m_objTickerPlantScripDetail = new CTickerPlantZENRILINScripDetail[10];
            for (int i = 0; i < 10; i++)
            {
                m_objTickerPlantScripDetail[i] = new CTickerPlantZENRILINScripDetail();
            }
        }
    }
}
