/*
 * Mirrors one fixed-size binary record so the Marshal class can copy it to or from a byte buffer.
 * The record is a message header, then an instrument's identity, then its figures from the
 * previous session and for the week, month, 52 weeks and lifetime. Sequential layout with Pack = 1
 * leaves no padding, so the body after the header is 264 bytes. That is 49 bytes for the code and
 * three byte arrays, 4 for the two Int16 multipliers, 32 for eight Int32 values, 8 + 4 + 8 for the
 * Double, Int32, Double run, 56 for fourteen Int32 prices, 101 for SymbolDetail and 2 for
 * SessionIndicator.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedLMEAdditionalInfo
    {
        public tagInfoFeedMsgHeader         InfoFeedMsgHeader;      
        public Int32                        FTCode;                 
        /// <summary>
        /// This is a fixed 21-byte inline array, not a string. Allocate it with 21 elements before
        /// marshaling out, because a shorter embedded array makes the marshaler throw.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       Symbol;                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       ExchangeSymbol;         
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       OptionType;             
        public Int16                        PriceMultiplier;        
        public Int16                        StrikePriceMultiplier;  
        public Int32                        ContractExpiry;         
        public Int32                        StrikePrice;            
        public Int32                        PrevATP;                
        public Int32                        PrevWAP;            
        public Int32                        PrevSettlementPrice;    
        public Int32                        PrevLTP;                
        public Int32                        PrevNoOfTrades;           
        public Int32                        PrevTotalVolumeTraded;    
        /// <summary>
        /// With Pack = 1 this Double starts 85 bytes past the header, so it is not 8-byte aligned.
        /// Changing Pack would insert padding and shift every later field.
        /// </summary>
        public Double                       PrevTotalTradeValue;      
        public Int32                        WeekTotalTradedQty;       
        public Double                       WeekTotalTradeValue;      
        public Int32                        PrevOpenInterest;       
        public Int32                        PreviousOpenRate;       
        public Int32                        PreviousHighRate;       
        public Int32                        PreviousLowRate;        
        public Int32                        PrevClosePrice;         
        public Int32                        WeekClosePrice;         
        public Int32                        WeekHighPrice;          
        public Int32                        WeekLowPrice;           
        public Int32                        MonthHighPrice;         
        public Int32                        MonthLowPrice;          
        public Int32                        Week52HighPrice;        
        public Int32                        Week52LowPrice;    
        public Int32                        LifeTimeHighPrice;    
        public Int32                        LifeTimeLowPrice;    
        /// <summary>
        /// SymbolDetail is 101 raw bytes copied as they are, and turning them into text is left to
        /// whoever reads the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public Byte[]                       SymbolDetail;                           
        public Int16                        SessionIndicator;       
    }
}
