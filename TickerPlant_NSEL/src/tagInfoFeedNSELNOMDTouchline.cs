using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{
    /// <summary>
    /// NOMD form of tagInfoFeedNSELTouchline (as tagInfoFeedBFXFAONOMDTouchline is of the BFX touchline): the same
    /// fields in the same order without the total buy/sell quantities, one best buy/sell entry in place
    /// of the array; 046 (CNetworkToHostConversion) turns it into the full touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSELNOMDTouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int InstrumentIdentifier;
        public int IdentifierOfTheUnderlying;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] Symbol;
        public int ContractExpiry;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
        public int LastTradedRate;
        public int LastTradedVolume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public byte[] LastTradedTime;
        public int AverageTradedRate;
        public int TotalVolumeTraded;
        public int OpenInterest;
        public tagInfoFeedNSELOHLC InfoFeedNSELOHLC;
        public int Value;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] RateUnit;
        public int QuotationSize;
        public int PreviousCloseRate;
        public tagInfoFeedNSELBestBid InfoFeedNSELBestBid;
        public tagInfoFeedNSELBestAsk InfoFeedNSELBestAsk;
    }
}
