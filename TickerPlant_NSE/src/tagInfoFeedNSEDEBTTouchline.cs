/*
 * Declares the byte layout of a debt touchline message for interop marshaling. A common header
 * comes first, then the contract identity, five buy and five sell price levels, the trade totals
 * and an OHLC block. The three sub-structs are embedded inline.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Wire layout of the NSE debt market touchline, packed with no padding. The five best buy and
    /// five best sell levels and the OHLC block are laid out inline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// Instrument and Symbol are fixed 7- and 11-byte buffers. Changing either SizeConst shifts
        /// the offset of every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 MaturityDate;
        public Int32 IssueDate;
        public Int32 SettlementDay;
        public byte MarketType;
        /// <summary>
        /// Each side takes five inline 8-byte entries, 40 bytes in all, with price before quantity
        /// in each entry.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedNSEDEBTBestBuy[] InfoFeedNSEDEBTBestBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedNSEDEBTBestSell[] InfoFeedNSEDEBTBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        public byte SecurityStatus;
        public tagInfoFeedNSEDEBTOHLC InfoFeedNSEDEBTOHLC;
        public Int32 AverageTradedPrice;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        /// <summary>
        /// With Pack = 1, this 8-byte double sits unaligned, directly after TotalSellQty.
        /// </summary>
        public Double TotalTurnover;
        public Int32 PreviousClosePrice;
    }

    /* Sub Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTBestBuy
    {
        public Int32 BestBuyOrderPrice;
        public Int32 BestBuyOrderQty;
    }

    /* Sub Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTBestSell
    {
        public Int32 BestSellOrderPrice;
        public Int32 BestSellOrderQty;
    }

    /* Sub Structure */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEDEBTOHLC
    {
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
    }
}
