/*
 * Bundles a record count with an array of index additional-info records. The constructor fills all
 * ten slots with fresh instances, so every slot starts non-null and can be filled in place.
 */
namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTFAOMultiIndexAdditionalInfo
    {
        private TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantInfoFeedMsgHeader = null;
        public int m_nNumberOfRecords;        
        public CTickerPlantGBOTIndexAdditionalInfo[] m_objGBOTXIndexAdditionalInfo;
        public CTickerPlantGBOTFAOMultiIndexAdditionalInfo()
        {
            m_objTickerPlantInfoFeedMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            // Ten slots are fixed here. m_nNumberOfRecords is a separate public field that this
            // code never sets or checks against the array length.
            m_objGBOTXIndexAdditionalInfo = new CTickerPlantGBOTIndexAdditionalInfo[10];
            for (int i = 0; i < 10; i++)
            {
                m_objGBOTXIndexAdditionalInfo[i] = new CTickerPlantGBOTIndexAdditionalInfo();
            }
        }
    }
}
