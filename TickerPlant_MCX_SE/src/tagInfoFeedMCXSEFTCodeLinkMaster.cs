/*
 * One link record made of an Int32 FTCode, 21 inline symbol bytes and an Int32 LastUpdateTime, 29
 * bytes in all under Pack = 1.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFTCodeLinkMaster
    {        
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSESymbol; 
        public Int32 LastUpdateTime;
    }
}
