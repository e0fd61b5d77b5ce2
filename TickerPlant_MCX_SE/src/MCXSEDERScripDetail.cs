/*
 * Defines the packed byte layout of a derivatives scrip-detail record and of the message that
 * carries it after the common header. With sequential layout and Pack = 1, fields sit back to back
 * in declaration order with no padding, so the detail record spans 253 bytes. The wrapper is the
 * header's marshalled size plus those 253 bytes. Character data is held in fixed-length byte
 * arrays rather than strings, so marshalling applies no text encoding.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Pack = 1 removes alignment padding, so adding, dropping, reordering or resizing any field
    /// moves every field after it; for example InstrumentName starts at byte 82 and LastUpdateTime
    /// at byte 249.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERScripDetail
    {
        public Int32 FTCode;
        public Int32 UniqueIdentifier;
        /// <summary>
        /// Each ByValArray field is an inline block of exactly SizeConst bytes, and a default
        /// instance of the struct leaves these arrays null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentCode[13]     
        public Byte[] InstrumentCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentSeries[3]     
        public Byte[] InstrumentSeries;
        public Int16 MCXSEInstrumentType;
        public Int16 PermitTrading;
        public Int32 ProductStartDate;
        public Int32 LastTradingDate;
        public Int32 LotSize;
        public Int32 TickSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR InstrumentDescription[26]     
        public Byte[] InstrumentDescription;
        public Int16 Trade2TradeIndicator;
        public Int32 LastModifiedDate;
        public Int16 MinimumLot;
        public Int32 UnderlyingUniqueIdentifier;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public Byte[] InstrumentName;

        public Int32 ExpiryDate;
        public Int32 StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[] OptionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR PriceQuoteUnit[6]   
        public Byte[] PriceQuoteUnit;
        public Int32 PriceQuoteQuantity;
        public Int16 TermsofDailyPriceRange;
        public double UpperDailyPriceRange;
        public double LowerDailyPriceRange;
        public Int32 BasePrice;
        /// <summary>
        /// These six eight-byte doubles, PriceDenominator through DecimalLocator, run back to back
        /// from byte 136 to byte 183.
        /// </summary>
        public double PriceDenominator;
        public double GeneralNumerator;
        public double GeneralDenominator;
        public double LotNumerator;
        public double LotDenominator;
        public double DecimalLocator;
        public double IssuedCapital;
        public Int32 FaceValue;
        public double FreeFloatCapital;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR ISINNumber[13]    
        public Byte[] ISINNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR CreditRating[13]    
        public Byte[] CreditRating;
        public Int32 InstrumentEndDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR TradingCurrency[4]     
        public Byte[] TradingCurrency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR ProductMonth[11] 
        public Byte[] ProductMonth;
        public Int32 LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEDERScripInfo
    {
        /// <summary>
        /// The header comes first and the 253-byte detail is embedded inline right after it, so the
        /// detail starts at an offset equal to the header's marshalled size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEDERScripDetail ScripDetail;
    }
}
