/*
 * Lays out a corporate-action record for one security: its identifiers, capital, lot and rate
 * figures, a run of date ints, eight single-byte flags and a 26-byte (0x1a) description.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQCorporateAction
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// Symbol takes 11 bytes here rather than the 16 used in tagInfoFeedNSEEQAdditionalInfo, so
        /// symbol handling cannot assume one fixed length across these records.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=11, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public short NSEEQInstrumentType;
        /// <summary>
        /// This is an 8-byte long, unlike the 4-byte int fields after it.
        /// </summary>
        public long IssueCapital;
        public int FaceValue;
        public int MarketLot;
        public int DividendorInterestRate;
        public int RecordDate;
        public int BookClosureStartDate;
        public int BookClosureEndDate;
        public int ExDate;
        public int NoDeliveryStartDate;
        public int NoDeliveryEndDate;
        /// <summary>
        /// The eight flag bytes from here through CorpDataType sit back to back, with no padding
        /// under Pack=1.
        /// </summary>
        public byte Dividend;
        public byte RightsFlag;
        public byte BonusFlag;
        public byte InterestFlag;
        public byte AGMflag;
        public byte EGMflag;
        public byte OthersFlag;
        public byte CorpDataType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x1a, ArraySubType=UnmanagedType.U1)]
        public byte[] CorporateActionDescription;
    }
}
