/*
 * Holds one equity scrip's master data in a fixed byte layout that the interop marshaller copies
 * to and from unmanaged memory. The struct has no behaviour of its own. tagInfoFeedNSEEQScripInfo
 * places it inline after the shared message header.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    //tag_InfoFeed_NSEEQ_ScripDetail STRUCT
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEEQScripDetail
    {
        #region Fields

        /// <summary>
        /// Pack = 1 puts each field straight after the one before it with no alignment gaps. The
        /// record therefore marshals to 231 bytes, and reordering or resizing any field shifts
        /// every later offset.
        /// </summary>
        public int FTCode;
        public int Token;

        /// <summary>
        /// ByValArray embeds exactly 11 bytes inline. When the struct is marshalled out, the
        /// managed array must hold that many elements or the marshaller throws an
        /// ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;

        public short NSEEQInstrumentType;
        /// <summary>
        /// Starts at byte offset 24, which is 4 + 4 + 11 + 3 + 2 bytes from FTCode, Token, Symbol,
        /// Series and NSEEQInstrumentType.
        /// </summary>
        public long IssuedCapital;
        public short PermittedToTrade;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] CreditRating;

        public short NormalSecurityStatus;
        public short NormalMarketAllowed;
        public short OddLotSecurityStatus;
        public short OddLotMarketAllowed;
        public short SpotSecurityStatus;
        public short SpotMarketAllowed;
        public short AuctionSecurityStatus;
        public short AuctionMarketAllowed;
        public int RegularLot;
        public int PriceTick;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] SecurityDesc;

        public short IssueRate;
        public int IssueStartDate;
        public int IssuePDate;
        public int IssueMaturityDate;
        public int FreezePercent;
        public int ListingDate;
        public int ExpulsionDate;
        public int ReadmissionDate;
        public int ExDate;
        public int RecordDate;
        public int NoDeliveryStartDate;
        public int NoDeliveryEndDate;
        public int IndexParticipant;
        public short AONAllowed;
        public short MFAllowed;
        public int WarningPercent;
        public int BookClosureStartDate;
        public int BookClosureEndDate;
        public short Dividend;
        public short Rights;
        public short Bonus;
        public short Interest;
        public short AGM;
        public short EGM;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] Remarks;

        public int LastUpdateTime;
        public Byte DeleteFlag;
        /// <summary>
        /// Sits at offset 206, directly after the one-byte DeleteFlag at 205. Because of Pack = 1
        /// it is not moved up to 208.
        /// </summary>
        public int FaceValue;

        /// <summary>
        /// These 21 bytes fill offsets 210 to 230 and end the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Isin;
        #endregion
    }
}
