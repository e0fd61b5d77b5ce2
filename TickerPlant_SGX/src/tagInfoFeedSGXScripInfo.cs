using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    /// <summary>
    /// One SGX FAO scrip master record as it comes off the wire and as it lies in
    /// SGXFAOScripMaster.dat: the message header followed by the scrip detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSGXScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedSGXScripDetail ScripDetail;
    }

    /// <summary>
    /// Scrip detail of one SGX FAO contract. Text fields are fixed, null padded byte arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSGXScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21)]
        public Byte[] ExchangeSymbol;
        public int SettleDateLast;
        public int ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3)]
        public Byte[] OptionType;
        public int StrikePrice;
        public int CurrencyCode;
        public int SettlementPrice;
        public int LastUpdateTime;
        public short StrikePriceMultiplier;
        public short SessionIndicator;
        public short RealtimeProcessFlag;
        public int FirstDeliveryDate;
        public int LastDeliveryDate;
        public short CheckExpiryFlag;
    }
}
