/*
 * Packed IRD NOMD touchline record: header, contract identity, last trade, totals, open interest,
 * an IRD OHLC block, value, rate unit text, quotation size, previous close, and a single best bid
 * and best ask. It differs from the IRD touchline layout only at the end, where that record
 * carries bid and ask totals, a trade count and five levels per side instead of one.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_MCX_SE
{    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedMCXSEIRDNOMDTouchline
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
        /// <summary>
        /// Each side is one inline 8-byte level.
        /// </summary>
        public tagInfoFeedMCXSEIRDBestBid InfoFeedMCXSEIRDBestBid; 
        public tagInfoFeedMCXSEIRDBestAsk InfoFeedMCXSEIRDBestAsk;
    }

}
