using TickerPlant_Common;

namespace TickerPlant_NorviNor
{
    // This class used to store ticker news headlines and story information(used to store received headline and story information)
    public class CNorviNorDataInfo
    {
        // This member function used to instantiate objects
        public CNorviNorDataInfo()
        {
            // Create a CNorviNorMsg class type object and store that object reference to the m_objNorviNorMsg
            m_objNorviNorMsg = new CNorviNorMsg();
        }

        // This Function used to convert Structure to the message class the windows read
        public short ConvertStructToClassInfo(tagInfoFeedNorviNorMsg f_stInfoFeedNorviNorMsg, CNorviNorMsg f_objNorviNorMsg)
        {
            // The member object only performs the copy; the fields are written into f_objNorviNorMsg
            if (-1 == m_objNorviNorMsg.ConvertStructToClassInfo(f_stInfoFeedNorviNorMsg, f_objNorviNorMsg))
            {
                CErrorLog.WriteLog("NorviNorDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 12);
                return -1;
            }

            return 0;
        }

        #region Variable Declaration(Public)
        // Ticker news message class type object
        public CNorviNorMsg m_objNorviNorMsg;
        #endregion
    }
}
