/*
 * Describes the packed binary layout of the BSE EQ/NOMD market picture. The shared feed header
 * comes first, and the OHLC and best buy/sell structs are inlined at their declared positions, so
 * every struct involved must keep Pack = 1 and its field order for the offsets to stay aligned
 * with the byte stream.
 */
using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI # 35 - BSE EQ/NOMD Market Picture
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQNOMDMarketPictureInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        /// <summary>
        /// Offsets counted from the end of the header are FTCode 0, ScripId 4 to 16, GroupName 17
        /// to 19 and ScripCode 20, so changing any array's SizeConst moves every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ScripCode;
        public tagInfoFeedBSEEQOHLC InfoFeedBSEOHLC;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 NoOfTrades;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TradedVolume;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TradedValue;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LastTradeQty;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LastTradeRate;
        [MarshalAs(UnmanagedType.U1)]
        public byte TradeValueFlag;
        [MarshalAs(UnmanagedType.U1)]
        public byte Trend;
        /// <summary>
        /// Pack = 1 adds no padding, so WeightedAverage starts at the unaligned offset 62, right
        /// after the one-byte TradeValueFlag at 60 and Trend at 61.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 WeightedAverage;
        public tagInfoFeedBSEEQBestBuySell BestBuySell;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PreviousCloseRate;
        // StripUpTillHere
    }
    /// <summary>
    /// These four consecutive Int32 fields make 16 bytes, which fill offsets 24 to 39 of the market
    /// picture after the header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQOHLC
    {
        //StripFromHere

        [MarshalAs(UnmanagedType.I4)]
        public Int32 OpenRate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 HighRate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LowRate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CloseRate;
        
        //StripUpTillHere
    }
#pragma warning restore 1591
}
