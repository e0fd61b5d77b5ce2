/*
 * Packed NOMD touchline record: header, contract identity, last-trade rate, volume and 26-byte
 * time text, average rate, total volume, open interest, an OHLC block, a double value, rate unit
 * text, quotation size, previous close, then one best bid and one best ask. Its field order
 * matches the IRD NOMD touchline, but it embeds the non-IRD OHLC, best bid and best ask types, so
 * the two layouts agree byte for byte only while those types match their IRD counterparts.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSENOMDTouchline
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
        public Int32 MCXSELastTradedRate; 
        public Int32 MCXSELastTradedVolume; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSELastTradedTime; 
        public Int32 MCXSEAverageTradedRate; 
        public Int32 MCXSETotalVolumeTraded; 
        public Int32 MCXSEOpenInterest; 
        public tagInfoFeedMCXSEOHLC InfoFeedMCXSEOHLC; 
        public double MCXSEValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSERateUnit; 
        public Int32 MCXSEQuotationSize; 
        public Int32 MCXSEPreviousCloseRate; 
        public tagInfoFeedMCXSEBestBid InfoFeedMCXSEBestBid; 
        public tagInfoFeedMCXSEBestAsk InfoFeedMCXSEBestAsk;
    }

}
