/*
 * Marshalling layouts for reading money-market scrip master records byte for byte.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MoneyMarket
{
    /// <summary>
    /// One record of the money-market scrip master file: the header followed by the detail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsScripInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedMoneyMarketsScripDetail ScripDetail;
    }

    /// <summary>
    /// With Pack = 1 the detail is 54 bytes: 4 for FTCode, 21 and 21 for the two symbol arrays, 4
    /// for LastUpdateTime and 2 for each flag. The byte arrays keep any trailing nulls from the
    /// record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMoneyMarketsScripDetail
    {
        public System.Int32 FTCode;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] Symbol;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public System.Byte[] ExchangeSymbol;

        public System.Int32 LastUpdateTime;
        public System.Int16 UpdateFlag;
        public System.Int16 RealtimeProcessFlag;
    }
}
