/*
 * Mirrors one touchline record and copies it to or from a buffer with no padding. It holds a
 * header, the instrument's identity, change and last-trade figures, OHLC, session and five best
 * bid/ask levels. The body after the header is 192 bytes: 112 up to SessionIndicator plus 5 × 16
 * for the levels. The whole record, header included, repeats 50 times inside
 * tagInfoFeedLMEMultiTouchlineInfo.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMETouchline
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
        /// This one byte leaves PreviousCloseRate 90 bytes past the header and every Int32 and
        /// Int16 field after it unaligned, so the layout depends on this exact order.
        /// </summary>
        public Byte                     TickIndicator;          
        public Int32                    PreviousCloseRate;      
        public tagInfoFeedLMEOHLC       InfoFeedLMEOHLC;        
        public Int16                    SessionIndicator;       
        /// <summary>
        /// Five 16-byte levels are stored inline, so allocate the array with five elements before
        /// marshaling out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedLMEBestBidAsk[] InfoFeedLMEBestBidAsk;  
    }
}
