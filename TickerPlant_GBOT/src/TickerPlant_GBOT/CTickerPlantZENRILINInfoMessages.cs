/*
 * Defines two download request messages, each a header plus a last-update time, and a multi-record
 * scrip message. That message holds a count and ten pre-built scrip detail entries, each
 * constructed up front so no slot starts null.
 */
namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTScripMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        /// <summary>
        /// The only payload field besides the header. The index request below has the same shape
        /// but is a distinct type.
        /// </summary>
        public int m_nLastUpdateTime;
        public CTickerPlantGBOTScripMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }     
    }

    public class CTickerPlantGBOTIndexMasterDownloadReq
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nLastUpdateTime;
        public CTickerPlantGBOTIndexMasterDownloadReq()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }     
    }    
    
    public class CTickerPlantGBOTMultiScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nNumberOfRecords;
        public CTickerPlantGBOTScripDetail[] m_objTickerPlantScripDetail;
        public CTickerPlantGBOTMultiScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            // Ten entries are created up front. m_nNumberOfRecords is neither set here nor
            // compared with the array length.
            m_objTickerPlantScripDetail = new CTickerPlantGBOTScripDetail[10];
            for (int i = 0; i < 10; i++)
            {
                m_objTickerPlantScripDetail[i] = new CTickerPlantGBOTScripDetail();
            }
        }
    }
}
