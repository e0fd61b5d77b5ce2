/*
 * Batches index master records behind one header: NoOfRecords, then a block that always marshals
 * as ten entries, whatever count NoOfRecords carries.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMultiIndexMaster
    {        
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEIndexMaster[] IndexMasterRecord;
    }
}
