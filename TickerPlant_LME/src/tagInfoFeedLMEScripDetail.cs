/*
 * A fixed 299-byte instrument description. It is used alone inside tagInfoFeedLMEScripInfo and 50
 * at a time inside tagInfoFeedLMEMultiScripInfo. Int16 and Int32 fields alternate with Pack = 1,
 * so many of them start at odd offsets. The trailing InstrumentCode and SymbolDetailInfo arrays
 * take 21 and 201 bytes.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEScripDetail
    {
        public Int32        FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]       OptionType;
        public Int32        ExpiryDate;
        public Int32        StrikePrice;
        public Int16        StrikePriceMultiplier;
        /// <summary>
        /// CurrencyCode is an Int32 here, whereas tagInfofeedLMECurrencyCodeScripDetail stores it
        /// as a single byte, so moving values between them needs an explicit cast.
        /// </summary>
        public Int32        CurrencyCode;
        public Int32        LastUpdateTime;
        public Int16        SessionIndicator;
        public Int32        CreationTime;
        public Int16        UpdateFlag;
        public Int16        RealtimeProcessFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]       InstrumentCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
        public Byte[]       SymbolDetailInfo;
    }
}
