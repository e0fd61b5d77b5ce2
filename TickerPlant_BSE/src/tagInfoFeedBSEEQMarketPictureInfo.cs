using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSE
{
    /// <summary>
    /// BSE EQ market picture (touchline with five best buy/sell levels): the common header followed by
    /// the detail, packed with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQMarketPictureInfo
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedBSEEQMarketPictureDetail MarketPictureDetail;
    }

    /// <summary>
    /// Body of the BSE EQ market picture, in the order of CTickerPlantBSEEQMarketPictureDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQMarketPictureDetail
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        public Int32 ScripCode;
        public tagInfoFeedBSEEQOHLC InfoFeedBSEOHLC;
        public Int32 NoOfTrades;
        public Int32 TradedVolume;
        public Int32 TradedValue;
        public Int32 LastTradeQty;
        public Int32 LastTradeRate;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public byte TradeValueFlag;
        public byte Trend;
        public Int32 LowerCircuitLimit;
        public Int32 UpperCircuitLimit;
        public Int32 WeightedAverage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public tagInfoFeedBSEEQBestBuySell[] BestBuySell;
        public Int32 PreviousCloseRate;
    }

    /// <summary>
    /// One best buy/sell level: rate and quantity of each side, in the order of
    /// CTickerPlantBSEEQBestBuySell.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQBestBuySell
    {
        public Int32 BuyRate;
        public Int32 BuyQty;
        public Int32 SellRate;
        public Int32 SellQty;
    }
}
