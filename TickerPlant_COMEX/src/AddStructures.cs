using System;
using System.Runtime.InteropServices;
using System.Data.Common;
using System.Data.SqlClient;
using TickerPlant_Common;

namespace TickerPlant_COMEX
{
    /// <summary>
    /// Pack = 1 removes all padding, so field order and size are exactly the wire layout.
    /// Reordering, inserting or retyping a field shifts every later offset and misreads the raw
    /// feed message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXAdditionalInfo            // 'S'
    {
        /// <summary>
        /// The header comes first in every message struct here, so it sits at offset 0 of the raw
        /// bytes.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;                                // Fix Field 55152
        
        /// <summary>
        /// ByValArray fixes the length at SizeConst bytes inline. Any array assigned before
        /// marshalling out must be allocated with exactly this length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                               // Fix Field 55

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;                       // Fix Field 3039

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                           // Fix Field 3044

        /// <summary>
        /// With Pack = 1 this double starts at offset header + 49 (4 + 21 + 21 + 3) and is not
        /// 8-byte aligned. Keep it that way, because the feed layout depends on it.
        /// </summary>
        public Double PriceMultiplier;                       // Fix Field 55154
        public Double StrikePriceMultiplier;                 // Fix Field 55153
        // Equivalent to x.Expire in Windows Ticker Plant
        public Int32 ContractExpiry;                        // Fix Field 201
        public Int32 StrikePrice;                           // Fix Field 202
        public Int32 PrevATP;                               // Fix Field 65060
        public Int32 PrevWAP;                               // Fix Field 6751
        public Int32 PrevSettlementPrice;                   // Fix Field 730
        public Int32 PrevLTP;                               // Fix Field 6457
        public Int32 PrevNoOfTrades;                        // Fix Field 6350
        public Int32 PrevTotalVolumeTraded;                 // Fix Field 6949
        public Double PrevTotalTradeValue;                   // Fix Field 6192
        public Int32 WeekTotalTradedQty;                    // Fix Field 6583
        public Double WeekTotalTradeValue;                   // Fix Field	29020
        public Int32 PrevOpenInterest;                      // Fix Field 775
        public Int32 PreviousOpenRate;                      // Fix Field 5120	
        public Int32 PreviousHighRate;                      // Fix Field 333
        public Int32 PreviousLowRate;                       // Fix Field 332
        public Int32 PrevClosePrice;                        // Fix Field 6756
        public Int32 WeekClosePrice;                        // Fix Field 398
        public Int32 WeekHighPrice;                         // Fix Field 321
        public Int32 WeekLowPrice;                          // Fix Field 6383
        public Int32 MonthHighPrice;                        // Fix Field 6559
        public Int32 MonthLowPrice;                         // Fix Field 6560
        public Int32 Week52HighPrice;                       // Fix Field 6569
        public Int32 Week52LowPrice;                        // Fix Field 6570
        public Int32 LifeTimeHighPrice;                     // Fix Field 6590
        public Int32 LifeTimeLowPrice;                      // Fix Field 6591
        /// <summary>
        /// The two Int16 fields at the end add 4 bytes. Widening either one to Int32 changes the
        /// total message size.
        /// </summary>
        public Int16 TPPrecision;                           // Application Specific
        public Int16 SessionIndicator;                      // Fix Field 100

    }

    /// <summary>
    /// This block is 24 bytes (six Int32 fields). The NOMD touchline embeds one copy and the
    /// touchline embeds an array of them, so any change here resizes both messages.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXBestBidAsk                // No Message Type, Combined into various Scrip level Messages
    {
        public Int32 BidVolume;                             // Fix Field 550
        public Int32 BidRate;                               // Fix Field 402
        public Int32 AskVolume;                             // Fix Field 547
        public Int32 AskRate;                               // Fix Field 403
        public Int32 BidOrder;                              // For NFO, its FAKE
        public Int32 AskOrder;                              // For NFO, its FAKE
    }

    /// <summary>
    /// The request always carries 50 profile slots inline, whatever NoOfRecords holds, so its
    /// marshalled size is constant.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXFAOCntrlBCastReqMsg       // 'p'
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// MessageTag is 2 bytes, so NoOfRecords starts 2 bytes after the header, with no gap
        /// because of Pack = 1.
        /// </summary>
        public Int16 MessageTag;
        public Int32 NoOfRecords;                           //Fix Field 267
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCOMEXFAOProfileReq[] COMEXFAOProfileReq; // Max Allowed by Feed
    }

    /// <summary>
    /// Each profile entry is 25 bytes: a 4-byte FTCode followed by 21 symbol bytes, with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXFAOProfileReq
    { 
        public Int32 FTCode;                                // Fix Field 55152
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;                       // Fix Field 3039
    }

    /// <summary>
    /// This shares its leading fields with the 'R' touchline up to SessionIndicator. After that it
    /// differs: it holds a single best bid/ask instead of an array of 10. Offsets from that point
    /// on are not interchangeable between the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXNOMDTouchline             // 'W'
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public Int32 FTCode;                                // Fix Field 55152
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                               // Fix Field 55

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;                       // Fix Field 3039

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                           // Fix Field 3044

        public Double PriceMultiplier;                       // Fix Field 55154
        
        public Double StrikePriceMultiplier;                 // Fix Field 55153
        
        public Int32 ContractExpiry;                        // Fix Field 200 and 201
        
        public Int32 StrikePrice;                           // Fix Field 202

        public Int32 PercentNetChange;                      // Fix Field 5346
        
        public Int32 VWAP;                                  // Fix Field 6350

        public Int32 NetChange;                             // Fix FIeld 6391
       
        public Int32 LastTradedRate;                        // Fix Field 31
        
        public Int32 LastTradedVolume;                      // Fix Field 1020
        // Last Trade since 1800 Hrs
        public Int32 LastTradedTime;                        // Fix Field 52
        // Volume Traded Since 1800 Hrs
        public Int32 TotalVolumeTraded;                     // Fix Field 6949

        public Int32 LimitHighPrice;                        // Fix Field 6557

        public Int32 LimitLowPrice;                         // Fix Field 6558
        
        public Int32 OpenInterest;                          // Fix Field 775
        
        public Int32 PreviousCloseRate;                     // Fix Field 6142

        /// <summary>
        /// The embedded OHLC struct is placed inline as 16 bytes, between PreviousCloseRate and
        /// SessionIndicator.
        /// </summary>
        public tagInfoFeedCOMEXOHLC InfoFeedCOMEXOHLC;      // No Message Type, Combined Into various Scrip level Messages

        /// <summary>
        /// The 2-byte Int16 here leaves every later Int32 unaligned under Pack = 1. Its position
        /// must match the feed.
        /// </summary>
        public Int16 SessionIndicator;                      // 100

        /// <summary>
        /// This is embedded by value, so the 24 bytes of bid/ask data sit directly after
        /// SessionIndicator.
        /// </summary>
        public tagInfoFeedCOMEXBestBidAsk InfoFeedCOMEXBestBidAsk;

        public Int32 SettlementPrice;                       // Fix Field 730

        public Int32 SettlementDate;                        // Fix Field 6222
    }

    /// <summary>
    /// Four Int32 fields make 16 bytes. This struct is reused inside both touchline layouts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXOHLC                      // No Message Type, Combined Into various Scrip level Messages
    {
        public Int32 OpenRate;                              // Fix Field 135
        
        public Int32 HighRate;                              // Fix Field 136

        public Int32 LowRate;                               // Fix Field 137
        
        public Int32 CloseRate;                             // Fix Field 140
    }

    /// <summary>
    /// This struct totals 97 bytes with Pack = 1. For example, 4 + 21 + 21 + 4 + 4 = 54 bytes
    /// precede OptionType, so StrikePriceMultiplier lands at offset 73.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXScripDetail 
    {
        public Int32 FTCode;                                // Fix Field 55152
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                               // Fix Field 55

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;                       // Fix Field 3039

        public Int32 SettleDateLast;                        // Fix Field 14

        public Int32 ExpiryDate;                            // Fix Field 17

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                           // Fix Field 777

        public Int32 StrikePrice;                           // Fix Field 202

        public Int32 CurrencyCode;                          // Fix Field 15

        public Int32 SettlementPrice;                       // Fix Field 730

        public Int32 LastUpdateTime;                        // Fix Field 60

        /// <summary>
        /// This field is a double here, in contrast to the Int32 prices around it. It takes 8
        /// bytes, starting at offset 73 within this struct.
        /// </summary>
        public double StrikePriceMultiplier;                 // Fix Field 55153

        public Int16 SessionIndicator;                      // Fix Field 100

        public Int16 RealtimeProcessFlag;                   // Fix Field 6544

        public Int32 FirstDeliveryDate;                     // Fix Field 6549

        public Int32 LastDeliveryDate;                      // Fix Field 6550

        public Int16 IsBenchMarkContract;                   // Fix Field 469

        public Int16 TPPrecision;                           // Application Specific
    }

    /// <summary>
    /// The scrip info message is the header followed immediately by the 97-byte scrip detail, with
    /// no fields between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXScripInfo      // '3'
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        
        /// <summary>
        /// The detail is embedded by value, not by reference, so its bytes are part of this
        /// message's contiguous layout.
        /// </summary>
        public tagInfoFeedCOMEXScripDetail ScripDetail;

    }

    /// <summary>
    /// Everything up to SessionIndicator matches the 'W' layout. After that this message holds 10
    /// inline best bid/ask entries before the settlement fields, so SettlementPrice sits much
    /// further into the message than in 'W'.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCOMEXTouchline             // 'R'
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;

        public Int32 FTCode;                                // Fix Field 55152

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                               // Fix Field 55

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;                       // Fix Field 3039

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                           // Fix Field 3044

        public Double PriceMultiplier;                       // Fix Field 55154
        
        public Double StrikePriceMultiplier;                 // Fix Field 55153
        
        public Int32 ContractExpiry;                        // Fix Field 200 and 201
        
        public Int32 StrikePrice;                           // Fix Field 202

        public Int32 PercentNetChange;                      // Fix Field 5346
        
        public Int32 VWAP;                                  // Fix Field 6350
        
        public Int32 NetChange;                             // Fix FIeld 6391
        
        public Int32 LastTradedRate;                        // Fix Field 31
        
        public Int32 LastTradedVolume;                      // Fix Field 1020
        
        public Int32 LastTradedTime;                        // Fix Field 52
        
        public Int32 TotalVolumeTraded;                     // Fix Field 6949
        
        public Int32 LimitHighPrice;                        // Fix Field 6557
        
        public Int32 LimitLowPrice;                         // Fix Field 6558

        public Int32 OpenInterest;                          // Fix Field 775

        public Int32 PreviousCloseRate;                     // Fix Field 6142

        public tagInfoFeedCOMEXOHLC InfoFeedCOMEXOHLC;      // No Message Type, Combined Into various Scrip level Messages

        public Int16 SessionIndicator;                      // 100

        /// <summary>
        /// The slot count is fixed at 10, and the array must be allocated with exactly 10 entries
        /// before marshalling out. SettlementPrice follows directly after the last entry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedCOMEXBestBidAsk[] InfoFeedCOMEXBestBidAsk;           // No Message Type, Combined Into various Scrip level Messages

        public Int32 SettlementPrice;                       // Fix Field 730

        public Int32 SettlementDate;                        // Fix Field 6222
    }
}
