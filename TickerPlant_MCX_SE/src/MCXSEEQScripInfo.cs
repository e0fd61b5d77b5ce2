/*
 * Defines the packed layout of an equity scrip-detail record and of the message that carries it
 * after the common header. Fields run back to back in declaration order with no padding, giving a
 * 222-byte record. Compared with the derivatives scrip detail, it adds a two-byte MarketType right
 * after FTCode. It has no InstrumentName, ExpiryDate, StrikePrice, OptionType or ProductMonth, so
 * fields with the same name sit at different offsets in the two records.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQScripDetail
    {
        public Int32 FTCode;
        /// <summary>
        /// MarketType is only two bytes and packing adds no padding, so UniqueIdentifier lands at
        /// the unaligned offset 6.
        /// </summary>
        public Int16 MarketType;
        public Int32 UniqueIdentifier;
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
        /// <summary>
        /// PriceQuoteUnit follows UnderlyingUniqueIdentifier directly here, starting at offset 84.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]  // Previous(View16Infotick) : CHAR PriceQuoteUnit[6]   
        public Byte[] PriceQuoteUnit;
        public Int32 PriceQuoteQuantity;
        public Int16 TermsofDailyPriceRange;
        public double UpperDailyPriceRange;
        public double LowerDailyPriceRange;
        public Int32 BasePrice;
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
        /// <summary>
        /// LastUpdateTime occupies the final four bytes of the record, bytes 218 to 221.
        /// </summary>
        public Int32 LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEEQScripInfo
    {
        /// <summary>
        /// The header comes first, so the 222-byte detail begins at the header's marshalled size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMCXSEEQScripDetail ScripDetail;
    }
}
