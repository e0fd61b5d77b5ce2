/*
 * Describes one CME touchline record as a fixed byte layout, so a raw feed buffer can be
 * marshalled straight into these fields in declaration order.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_CME
{
    /// <summary>
    /// Pack = 1 leaves no padding, so each field starts right after the previous one; reordering or
    /// resizing any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedCMETouchline
    {
	    public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
	    public int FTCode;
	    /// <summary>
	    /// Stored inline as 21 bytes rather than as a reference.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] Symbol;
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] ExchangeSymbol;
	    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] OptionType;
	    public short PriceMultiplier;
	    public short StrikePriceMultiplier;
	    public int ContractExpiry;
	    public int StrikePrice;
	    public int BidVolume;
	    public int BidRate;
	    public int AskVolume;
	    public int AskRate;
	    public int PercentNetChange;
	    public int VWAP;
	    public int NetChange;
	    public int LastTradedRate;
	    public int LastTradedVolume;
	    public int LastTradedTime;
	    public int TotalVolumeTraded;
	    public int LimitHighPrice;
	    public int LimitLowPrice;
	    public int OpenInterest;
	    public int PreviousCloseRate;
	    /// <summary>
	    /// Embedded inline, so its size sets the offsets of the three fields after it.
	    /// </summary>
	    public tagInfoFeedCMEOHLC InfoFeedCMEOHLC;
	    public short SessionIndicator;
	    public int SettlementPrice;
        public int SettlementDate;
    };
}
