/*
 * Fixed-layout record that a NOMD market picture message's bytes are marshalled into or out of,
 * field by field in declared order with no padding (Pack = 1). Each field's offset is therefore
 * the sum of the sizes of the fields before it.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    /// <summary>
    /// NOMD form of tagInfoFeedBCXFAOMarketPictureDetail: the same fields in the same order, with one best buy/sell entry in
    /// place of the array; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBCXFAONOMDMarketPictureInfo
    {
        /// <summary>
        /// The header comes first. Adding, removing, reordering or resizing any field below shifts
        /// the offset of every later field and breaks the match with the message bytes.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int AssetToken;
        /// <summary>
        /// ByValArray arrays are stored inline at their SizeConst length. Fill them with exactly
        /// that many bytes before marshalling the struct out, or marshalling fails.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public int ExpiaryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public tagInfoFeedBCXFAOOHLC InfoFeedBCXFAOOHLC;
        public int NoOfTrades;
        public int TradedVolume;
        public int TradedValue;
        public int LastTradeQty;
        public int LastTradeRate;
        public int TotalBuyQty;
        public int TotalSellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] TradeValueFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] Trend;
        /// <summary>
        /// Reserved fields still take up their bytes, which keeps every later offset in line with
        /// the message.
        /// </summary>
        public short ReservedField;
        public int LowerCircuitLimit;
        public int UpperCircuitLimit;
        public int WeightedAverage;
        public short MarketType;
        public short SessionNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] LTPTimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] ReserveField1;
        public short ReserveField2;
        public short NumOfPricePoint;
        public int PreviousCloseRate;
        public int ReservedField3;
        public int IndicativeEquilibriumPrice;
        public int IndicativeEquilibriumQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] SixLakhFlag;
        /// <summary>
        /// This best buy/sell entry is marshalled inline as the last field, so its own layout sets
        /// the struct's total size.
        /// </summary>
        public tagInfoFeedBCXFAOBestBuySell BestBuySell;
    }
}
