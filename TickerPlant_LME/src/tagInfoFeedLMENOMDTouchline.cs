/*
 * Mirrors a single touchline record, copied to or from a buffer with Pack = 1 and no padding. It
 * holds a header, the instrument's identity, last-trade and change figures, OHLC and one best
 * bid/ask level. It matches tagInfoFeedLMETouchline field for field up to SessionIndicator. It
 * differs only in embedding one bid/ask struct instead of an array of five, so its body after the
 * header is 128 bytes rather than 192.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMENOMDTouchline
    {
        public tagInfoFeedMsgHeader     InfoFeedMsgHeader;      
        public Int32                    FTCode;                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   Symbol;                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   ExchangeSymbol;         
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                   OptionType;             
        public Int16                    PriceMultiplier;        
        public Int16                    StrikePriceMultiplier;  
        public Int32                    ContractExpiry;         
        public Int32                    StrikePrice;            
        public Int32                    PercentNetChange;       
        public Int32                    NetChange;              
        public Int32                    LastTradedRate;         
        public Int32                    LastTradedVolume;       
        public Int32                    LastTradedTime;         
        public Int32                    TotalVolumeTraded;      
        public Int32                    OpenInterest;           
        /// <summary>
        /// This single byte places PreviousCloseRate 90 bytes past the header, off 4-byte
        /// alignment. Inserting or resizing a field here shifts every field that follows.
        /// </summary>
        public Byte                     TickIndicator;          
        public Int32                    PreviousCloseRate;      
        public tagInfoFeedLMEOHLC       InfoFeedLMEOHLC;        
        public Int16                    SessionIndicator;       
        public tagInfoFeedLMEBestBidAsk InfoFeedLMEBestBidAsk;  
    }
}
