/*
 * Carries one 231-byte equity scrip record after the shared message header, with no padding
 * between the two.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEEQ_ScripInfo STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEEQScripInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEEQScripDetail ScripDetail;

        #endregion
    }
}
