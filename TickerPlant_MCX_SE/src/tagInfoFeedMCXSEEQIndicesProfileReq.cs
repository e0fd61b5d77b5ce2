/*
 * Names one index in a broadcast request by its four-byte FTCode alone.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQIndicesProfileReq
    {
        public Int32 FTCode;        
    }
}
