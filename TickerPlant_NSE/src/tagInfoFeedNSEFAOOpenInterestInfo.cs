/*
 * Sends open interest for one F&O contract in a packed message. The contract key comes first, then
 * the market type and session timestamps. Four open interest and strike pairs follow, then a
 * reserved tail.
 */
using System.Runtime.InteropServices;

using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOOpenInterestInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;

        /// <summary>
        /// Here Symbol precedes Instrument, the reverse of the touchline and statistics layouts.
        /// The shared key fields therefore sit at different offsets in this message.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        public int OpenInterest;
        public byte MarketType;
        public int NSEMsgTimeStamp;
        public int BusinessTimeStamp;
        public short SessionID;
        public int MarketStartTime;
        public int MarketEndTime;
        /// <summary>
        /// Eight ints fill offsets 56 to 87 past the header.
        /// </summary>
        public int HighestCEOpenInterest;
        public int HighestCEStrikePrice;
        public int SecondHighestCEOpenInterest;
        public int SecondHighestCEStrikePrice;
        public int HighestPEOpenInterest;
        public int HighestPEStrikePrice;
        public int SecondHighestPEOpenInterest;
        public int secondHighestPEStrikePrice;

        /// <summary>
        /// These 21 reserved bytes bring the body to 109 bytes. When marshalled out, the array must
        /// hold exactly 21 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ReservedField;

        #endregion
    }
}
