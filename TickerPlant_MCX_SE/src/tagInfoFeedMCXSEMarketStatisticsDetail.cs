/*
 * One market statistics entry with no header: contract identity, an OHLC block, total volume, a
 * double value, previous close, lifetime range, settlement rate, 26 update-time bytes, trade
 * count, open interest and average rate. It is embedded once in MarketStatisticsInfo and ten times
 * in MultiMarketStatisticsInfo, so any change to a field alters both of those layouts.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{   
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEMarketStatisticsDetail
    {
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
