/*
 * Packed market statistics message: header, contract identity, an OHLC block, total volume, a
 * double value, previous close, lifetime high and low, settlement rate, 26-byte update-time text,
 * trade count, open interest and average rate. After the header it repeats the
 * MarketStatisticsDetail fields in the same order, so MarketStatisticsInfo, which is the header
 * plus one detail, has the same byte layout as this struct.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMarketStatistics
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 InstrumentIdentifier; 
        public Int32 IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSESymbol;
        public Int32 MCXSEContractExpiry; 
        public Int32 MCXSEStrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSEOptionType;
        public tagInfoFeedMCXSEOHLC InfoFeedMCXSEOHLC;
        public Int32 MCXSETotalVolumeTraded;
        public double MCXSEValue;
        public Int32 MCXSEPreviousCloseRate; 
        public Int32 MCXSELifeTimeHighRate; 
        public Int32 MCXSELifeTimeLowRate; 
        public Int32 MCXSESettlementRate; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSELastUpdatedTime;
        public Int32 MCXSENumberOfTrades;
        public Int32 MCXSEOpenInterest; 
        public Int32 MCXSEAverageTradedRate;
    }
}
