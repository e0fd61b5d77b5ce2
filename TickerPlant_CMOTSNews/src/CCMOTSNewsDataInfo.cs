using TickerPlant_Common;

namespace TickerPlant_CMOTSNews
{
    // This class used to store CMOTS news information (used to store received news messages)
    public class CCMOTSNewsDataInfo
    {
        // This member function used to instantiate objects
        public CCMOTSNewsDataInfo()
        {
            m_objTickerPlantCMOTSNewsMsg = new CTickerPlantCMOTSNewsMsg();
        }

        // This Function used to convert Structure to the message class the windows read
        public short ConvertStructToClassInfo(tagInfoFeedCMOTSNewsMsg f_stInfoFeedCMOTSNewsMsg, CTickerPlantCMOTSNewsMsg f_objTickerPlantCMOTSNewsMsg)
        {
            if (-1 == m_objTickerPlantCMOTSNewsMsg.ConvertStructToClassInfo(f_stInfoFeedCMOTSNewsMsg, f_objTickerPlantCMOTSNewsMsg))
            {
                CErrorLog.WriteLog(CCMOTSNewsConstants.TERMINAL_FILE_NAME_CMOTSNEWS_DATAINFO, " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 12);
                return -1;
            }
            return 0;
        }

        #region Variable Declaration(Public)
        // Ticker plant CMOTS News Message class type object
        public CTickerPlantCMOTSNewsMsg m_objTickerPlantCMOTSNewsMsg;
        #endregion
    }
}
