/*
 * Wraps one 19-byte index master record behind the common feed header, with Pack = 1 so no padding
 * sits between them.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedNCDEXIndexMasterInfo
    {
         public tagInfoFeedMsgHeader InfoFeedMsgHeader;       /* Information Feed Message Header */
         public tagInfoFeedNCDEXIndexMaster IndexMasterRecord;
    }; //end of tagInfoFeedNCDEXIndexMasterInfo
}
