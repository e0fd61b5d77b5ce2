/*
 * One index master record made of an Int32 FTCode, 21 inline name bytes and an Int32
 * LastUpdateTime, 29 bytes under Pack = 1.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIndexMaster
    {        
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEIndexName;
        public Int32 LastUpdateTime;
    }
}
