/*
 * Packed statistics record: the shared header, the contract key, the trade fields, an embedded
 * 16-byte OHLC block and the closing figures, for 203 bytes after the header.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagInfoFeedACEMarketStatistics
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedACEMarketStatistics
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int LTP;
        public int LTQ;
        /// <summary>
        /// LTT is a 31-byte buffer here, not an int.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LTT;
        public int VWAP;
        public int TTQ;
        public int OI;
        public tagInfoFeedACEOHLC InfoFeedACEOHLC;
        /// <summary>
        /// Although private, this field is still marshaled, so it holds 8 bytes between the OHLC
        /// block and PCP; removing it would shift every later field.
        /// </summary>
        private double Value;
        public int PCP;
        public int LifeTimeHighRate;
        public int LifeTimeLowRate;
        public int SettlementRate;
        public int NumberOfTrades;
        /// <summary>
        /// Starts at offset 172 after the header and ends the record; the array must match its
        /// 31-byte SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] LastUpdatedTime;
    }
}
