/*
 * Pairs IndexFTCode with FTCode, plus an update flag, creation time and last-update time: five
 * Int32 fields, 20 packed bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIndexFTCodeLinkMasterInfo
    {
        public Int32 IndexFTCode;
        public Int32 FTCode;
        public Int32 UpdateFlag;
        public Int32 CreationTime;
        public Int32 LastUpdateTime;
    }
}
