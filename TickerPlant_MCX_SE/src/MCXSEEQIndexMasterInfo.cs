/*
 * Describes an index master record, made of FTCode, a 13-byte IndexName and LastUpdateTime and
 * packed to 21 bytes, along with a message that places that record right after the common header.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndexMaster
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR IndexName[13]    
        public Byte[] IndexName;
        public Int32 LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndexMasterInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEEQIndexMaster IndexMasterRecord;
    }
}
