/*
 * Lays out the BSE indicator response: the shared header, a packed fixed part, and then an inline
 * table of type/value pairs.
 */
using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI #40 - BSE Indicator Response Message
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEIndicatorResponseMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 IndicatorType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Frequency;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ReferenceTimeStamp;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 NoOfRecords;
        /// <summary>
        /// The table always holds 50 slots, whatever NoOfRecords says. Each pair is 2 + 8 = 10
        /// bytes under Pack = 1, so the table takes 500 bytes starting at offset 18, for 518 bytes
        /// after the header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedBSEIndicatorValues[] BSEIndicatorValues;
        //StripUpTillHere
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEIndicatorValues
    {
        //StripFromHere
        [MarshalAs(UnmanagedType.I2)]
        public Int16 IndicatorType;
        /// <summary>
        /// The Double directly follows the Int16, with no padding between them.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public Double IndicatorValues;

        //StripUpTillHere
    }
#pragma warning restore 1591
}
