/*
 * A single Int32 FTCode, so each packed entry is exactly 4 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEFAOIndicesProfileReq
    {
        public Int32 FTCode;
    }
}
