/*
 * Describes the BSE EQ/NOMD scrip detail record as a packed sequential layout, once on its own and
 * once wrapped after the shared feed message header. The wrapper inlines the detail struct, so the
 * detail fields follow the header directly with no gap.
 */
using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI #37 - BSE EQ/NOMD Scrip Detail Record
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        //StripFromHere
        public tagInfoFeedBSEEQScripDetail ScripDetail;
        //StripUpTillHere
    }

    /// <summary>
    /// TFI #37 - BSE EQ/NOMD Scrip Detail Record
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQScripDetail
    {
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ScripCode;
        /// <summary>
        /// Pack = 1 places ScripId at detail offset 8, ScripName at 21 and GroupName at 54, and
        /// each array takes exactly its SizeConst bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MarketLot;
        /// <summary>
        /// The two Int16 margins sit at offsets 61 and 63. The one-byte NDFlag at 65 then leaves
        /// the following Int32 unaligned at 66.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 AVMBuyMargin;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 AVMSellMargin;
        [MarshalAs(UnmanagedType.U1)]
        public byte NDFlag;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 NDStartDate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 NDEndDate;
        [MarshalAs(UnmanagedType.U1)]
        public byte Status;
        [MarshalAs(UnmanagedType.U1)]
        public byte OnIndex;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LastUpdateTime;
        /// <summary>
        /// Isin fills offsets 80 to 100, which makes the detail record 101 bytes in total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Isin;
        //StripUpTillHere
    }
#pragma warning restore 1591
}
