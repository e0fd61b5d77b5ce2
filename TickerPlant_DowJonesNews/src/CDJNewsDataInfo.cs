using TickerPlant_Common;

namespace TickerPlant_DowJonesNews
{
    // This class used to store dow jones headlines and story information(used to store received headline and story information)
    public class CDJNewsDataInfo
    {
        // This member function used to instantiate objects
        public CDJNewsDataInfo()
        {
            // Create an CTickerPlantDJNewsMsg class type object and store that object reference to the m_objCTickerPlantDJNewsMsg
            m_objTickerPlantDJNewsMsg = new CTickerPlantDJNewsMsg();
        }

        // This Function used to convert Structure to CDataInfo Class
        public short ConvertStructToClassInfo(tagInfoFeedDJNewsMsg f_stInfoFeedDJNewsMsg, CTickerPlantDJNewsMsg f_objTickerPlantDJNewsMsg)
        {
            // The member object only performs the copy; the fields are written into
            // f_objTickerPlantDJNewsMsg, so the caller's object receives the data, not
            // m_objTickerPlantDJNewsMsg. A return of -1 from the inner conversion is the only
            // failure this branch detects.
            if (-1 == m_objTickerPlantDJNewsMsg.ConvertStructToClassInfo(f_stInfoFeedDJNewsMsg, f_objTickerPlantDJNewsMsg))
            {
                // Log the failure with this file and method name before reporting it to the
                // caller.
                CErrorLog.WriteLog("DJNewsDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 12);
                // -1 tells the caller the message object was not filled and should not be used.
                return -1;
            }

            // 0 means every field copy in the inner conversion completed.
            return 0;
        }

        #region Variable Declaration(Public)
        // Ticker plant DJ News Message class type object
        public CTickerPlantDJNewsMsg m_objTickerPlantDJNewsMsg;
        #endregion
    }
}
