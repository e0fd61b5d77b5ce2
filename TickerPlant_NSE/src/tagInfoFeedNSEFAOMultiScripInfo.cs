/*
 * Carries the header, a record count and a fixed block of ten tagInfoFeedNSEFAOScripDetail
 * entries. The marshaller embeds all ten by value.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEFAO_MultiScripInfo STRUCT
    public struct tagInfoFeedNSEFAOMultiScripInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int NumberOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public tagInfoFeedNSEFAOScripDetail[] ScripDetail;

        #endregion
    }
}
