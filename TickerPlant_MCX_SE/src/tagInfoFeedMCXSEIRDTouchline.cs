/*
 * Packed IRD touchline record: header, contract identity, last-trade rate, volume and time text,
 * average rate, total volume, open interest, an IRD OHLC block, value, rate unit text, quotation
 * size, previous close, bid and ask totals as doubles, a trade count, and fixed best-bid and
 * best-ask blocks. Pack = 1 places each field directly after the previous one, so the 26-byte time
 * field puts MCXSEAverageTradedRate 30 bytes past the start of MCXSELastTradedVolume.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDTouchline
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
        public tagInfoFeedMCXSEIRDOHLC InfoFeedMCXSEIRDOHLC;
        public double MCXSEValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] MCXSERateUnit; 
        public Int32 MCXSEQuotationSize; 
        public Int32 MCXSEPreviousCloseRate; 
        public double TotalBidQty;
        public double TotalAskQty;
        public Int32 NumberOfTrades;
        /// <summary>
        /// Each side always marshals as five entries, however many levels carry data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEIRDBestBid[] InfoFeedMCXSEIRDBestBid; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedMCXSEIRDBestAsk[] InfoFeedMCXSEIRDBestAsk;
    }

}
