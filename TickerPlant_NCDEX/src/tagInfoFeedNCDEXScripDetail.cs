/*
 * Lays out one 364-byte scrip master record with no header of its own. tagInfoFeedNCDEXScripInfo
 * carries one of these after the feed header, and tagInfoFeedNCDEXMultiScripInfo carries ten.
 * Field order and the SizeConst values alone fix every byte offset. Reordering, resizing or
 * inserting a field shifts every field after it and breaks the match with the wire layout.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_NCDEX
{
    /// <summary>
    /// Pack = 1 removes alignment padding, so odd-sized arrays leave later numbers unaligned:
    /// CALevel starts at byte 52 and IssueStartDate at byte 90.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack=1)]
    public struct tagInfoFeedNCDEXScripDetail
    {                                
        /// <summary>
        /// The three leading ints fill bytes 0 to 11.
        /// </summary>
        public int FTCode;
        public int Token;
        public int AssetToken;

        /// <summary>
        /// Text fields are raw fixed-width byte arrays rather than strings, so CharSet.Ansi does
        /// not change them. InstrumentName takes bytes 12 to 18, and Symbol takes bytes 19 to 29.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentName ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] Symbol ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Series ;

        /// <summary>
        /// Reserved blocks carry no field data here but must keep their sizes, since they position
        /// everything after them; this one spans bytes 33 to 37.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Reserved ;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved1 ;
        /// <summary>
        /// Each status and allowed pair is two shorts, and a three-byte reserved gap follows each
        /// pair, so this group runs from byte 52 to byte 89.
        /// </summary>
        public short CALevel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved2  ;
        public short PermittedToTrade;
        public short IssueRate;
        public short NormalSecurityStatus;
        public short NormalMarketAllowed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved33;
        public short OddLotSecurityStatus;
        public short OddLotMarketAllowed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved331 ;

        public short SpotSecurityStatus;
        public short SpotMarketAllowed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved332 ;
        public short AuctionSecurityStatus;
        public short AuctionMarketAllowed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved333 ;
        public int IssueStartDate;
        public int InterestPaymentDate;
        public int IssueMaturityDate;
        public int MarginPercentage;
        public int MinimumLotQuantity;
        public int BoardLotQuantity;
        public int TickSize;
        /// <summary>
        /// The three Int64 fields take eight bytes each, covering bytes 118 to 141.
        /// </summary>
        public Int64 IssuedCapital;
        public Int64 FreezeQuantity;
        public Int64 WarningQuantity;
        public int ListingDate;
        public int ExpulsionDate;
        public int ReadmissionDate;
        public int RecordDate;
        public int NoDeliveryStartDate;
        public int NoDeliveryEndDate;
        public int LowPriceRange;
        public int HighPriceRange;
        public int ExDate;
        public int BookClosureStartDate;
        public int BookClosureEndDate;
        public int LocalDBUpdateDateTime;
        public int ExcerciseStartDate;
        public int ExcerciseEndDate;
        public short TickerSelection;
        public short OldTokenNumber;

        /// <summary>
        /// CreditRating (13 bytes), Name (26) and Remarks (25) are fixed-width text blocks starting
        /// at bytes 202, 215 and 245.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] CreditRating ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] Name ;
        public byte AGMEGM;
        public byte InterestDividend;
        public byte RightsBonus;
        public byte MFAON;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public byte[] Remarks ;
        public byte ExStyle;
        public byte ExAllowed;
        public byte ExRejectionAllowed;
        public byte PlAllowed;
        public byte CheckSum;
        public byte IsCorporateAdjusted ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] SymbolForAsset ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] InstrumentOfAsset ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] PriceUnit ;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] QtyUnit ;
        /// <summary>
        /// PriceNum and PriceDen are two separate ints at bytes 336 and 340; nothing in this struct
        /// combines them.
        /// </summary>
        public int PriceNum;
        public int PriceDen;
        public int DeliveryLotQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] DeliveryUnit ;
        public int BasePrice;
        /// <summary>
        /// DeleteFlag is the final byte, at offset 363, so a record is 364 bytes. Ten records in
        /// tagInfoFeedNCDEXMultiScripInfo take 3640 bytes after its header and count.
        /// </summary>
        public byte DeleteFlag;
        
    }// end of struct tagNCDEXScripDetail
}
