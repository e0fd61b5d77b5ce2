using TickerPlant_Common;

namespace TickerPlant_TPContentsNews
{
    // This class used to store TPContents news information (used to store received news messages)
    public class CTPContentsNewsDataInfo
    {
        // This member function used to instantiate objects
        public CTPContentsNewsDataInfo()
        {
            m_objTPContentsNewsMsg = new CTPContentsNewsMsg();
        }

        // This Function used to convert Structure to the message class the windows read
        public short ConvertStructToClassInfo(tagInfoFeedTPContentsNewsMsg f_stInfoFeedTPContentsNewsMsg, CTPContentsNewsMsg f_objTPContentsNewsMsg)
        {
            if (-1 == m_objTPContentsNewsMsg.ConvertStructToClassInfo(f_stInfoFeedTPContentsNewsMsg, f_objTPContentsNewsMsg))
            {
                CErrorLog.WriteLog("TPContentsNewsDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 12);
                return -1;
            }
            return 0;
        }

        #region Variable Declaration(Public)
        // TPContents News Message class type object
        public CTPContentsNewsMsg m_objTPContentsNewsMsg;
        #endregion
    }
}
