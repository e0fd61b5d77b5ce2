/*
 * Carries one tagInfoFeedNSEFAOSpreadScripDetail record placed inline straight after the shared
 * header, with packing that adds no gaps.
 */
using System.Runtime.InteropServices;


using TickerPlant_Common;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]    
    //tag_InfoFeed_NSEFAO_ASpreadScripInfo STRUCT
    public struct tagInfoFeedNSEFAOASpreadScripInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSEFAOSpreadScripDetail ScripDetail;
        #endregion
    }
}
