using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// NOMD form of tagInfoFeedNCXIRDTouchline (as tagInfoFeedBFXFAONOMDTouchline is of the BFX touchline): the same
    /// fields in the same order without the total buy/sell quantities, one best buy/sell entry in place
    /// of the array; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
        public tagInfoFeedNCXIRDBestBuy InfoFeedNCXIRDBestBuy;
        public tagInfoFeedNCXIRDBestSell InfoFeedNCXIRDBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        public byte SecurityStatus;
        public tagInfoFeedNCXIRDOHLC InfoFeedNCXIRDOHLC;
        public Int32 PreviousClosePrice;
        public Int32 AverageTradedPrice;
        public Int32 TotalTurnover;
        public Int32 ChangeInOI;
        public Int32 NetChangeInOI;
        public Int64 CumOIForAllExp;
        public Int64 CumVolForAllExp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_TOUCHLINE_RESERVED, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved;
    }
}
