/*
 * Describes one equity security in a packed message. The shared header comes first, then
 * identifiers, then trading attributes. The field order fixes every byte offset.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEEQ_SecurityDescriptor STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEEQSecurityDescriptor
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityDescription;

        public int RegularLot;
        /// <summary>
        /// After the header the offsets run as follows: FTCode at 0, Symbol at 4, Series at 15,
        /// SecurityDescription at 18, RegularLot at 44 and this byte at 48. TickSize starts at 49
        /// with no padding.
        /// </summary>
        public byte MarketType;
        public int TickSize;
        public int FaceValue;
        public long IssueCapital;
        /// <summary>
        /// A single byte between the 8-byte IssueCapital and the final int. The body after the
        /// header comes to 70 bytes.
        /// </summary>
        public byte MarketIndexParticipation;
        public int LastUpdateDateandTime;

        #endregion
    }
}
