/*
 * Sends one F&O contract's end-of-day details in a packed message. The header comes first, then
 * the contract key fields and a 31-byte name. Lot size, market type, tick size and dates follow.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    // tag_InfoFeed_NSEFAO_EODContractUpdateInfo STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOEODContractUpdateInfo
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        /// <summary>
        /// Starts at offset 33 past the header, after 4 + 7 + 11 + 4 + 4 + 3 bytes of key fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractName;

        public int RegularLot;
        /// <summary>
        /// The only single-byte field. It sits at offset 68, and the three ints after it bring the
        /// body to 81 bytes.
        /// </summary>
        public byte MarketType;
        public int TickSize;
        public int MaturityDate;
        public int LastUpdateDateAndTime;
        #endregion
    }
}
