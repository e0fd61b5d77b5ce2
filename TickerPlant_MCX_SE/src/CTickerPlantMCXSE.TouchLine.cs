/*
 * Holds a full touchline snapshot for one MCXSEIRD contract: identity, last trade, cumulative
 * volume and value, OHLC, five levels of best bids and asks, bid and ask totals, and
 * previous-session and 52-week figures. As a CGeneralMessage it reports a fixed segment id and the
 * touchline message code, and reads the instrument type from its header. The constructor builds
 * every nested object and buffer once, and CopyFrom then overwrites them in place.
 * CTickerPlantMCXSEIRDNOMDTouchline also reads from this type through its own CopyFrom.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEIRDTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
		public int m_nIdentifierOfTheUnderlying;
		/// <summary>
		/// A 21-byte buffer. Both CopyFrom methods copy exactly 21 bytes from it.
		/// </summary>
		public byte[] m_btMCXSESymbol;     
		public int m_nMCXSEContractExpiry;
		public int m_nMCXSEStrikePrice;
        public byte[] m_btMCXSEOptionType;
        public int m_nMCXSELastTradedRate;
        public int m_nMCXSELastTradedVolume;
        /// <summary>
        /// The last traded time is held as a 26-byte buffer rather than a number, and is copied
        /// byte for byte.
        /// </summary>
        public byte[] m_btMCXSELastTradedTime;
        public int m_nMCXSEAverageTradedRate;
        public int m_nMCXSETotalVolumeTraded;
        public int m_nMCXSEOpenInterest;        
		public CTickerPlantMCXSEIRDOHLC m_objTickerPlantMCXSEIRDOHLC;
        public double m_nMCXSEValue;
        public byte[] m_btMCXSERateUnit;        
		public int m_nMCXSEQuotationSize;
        public int m_nMCXSEPreviousCloseRate;
        /// <summary>
        /// The bid and ask totals are doubles, unlike the int volume fields above.
        /// </summary>
        public double m_nTotalBidQty;
        public double m_nTotalAskQty;
        public int m_nNumberOfTrades;
        public int m_nContractType;
        /// <summary>
        /// Five price levels per side. Index 0 is the only level that
        /// CTickerPlantMCXSEIRDNOMDTouchline.CopyFrom reads.
        /// </summary>
        public CTickerPlantMCXSEIRDBestBid[] m_objTickerPlantMCXSEIRDBestBid;
        public CTickerPlantMCXSEIRDBestAsk[] m_objTickerPlantMCXSEIRDBestAsk;
        public int m_nWeek52Highprice;
        public int m_nWeek52Lowprice;
        public int m_nPreviousOI;
        public byte[] m_btMCXSEDisplaySymbol;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        /// <summary>
        /// Both loops fill every one of the five slots, so CopyFrom can dereference each level
        /// without a null check.
        /// </summary>
        public CTickerPlantMCXSEIRDTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEIRDOHLC = new CTickerPlantMCXSEIRDOHLC();
            m_btMCXSESymbol = new byte[21];
            m_btMCXSEOptionType = new byte[3];
            m_btMCXSELastTradedTime = new byte[26];
            m_btMCXSERateUnit = new byte[21];

            m_objTickerPlantMCXSEIRDBestAsk = new CTickerPlantMCXSEIRDBestAsk[5];
            for (int nCount = 0; nCount < 5; nCount++)
            {
                m_objTickerPlantMCXSEIRDBestAsk[nCount] = new CTickerPlantMCXSEIRDBestAsk();
            }

            m_objTickerPlantMCXSEIRDBestBid = new CTickerPlantMCXSEIRDBestBid[5];
            for (int nCount = 0; nCount < 5; nCount++)
            {
                m_objTickerPlantMCXSEIRDBestBid[nCount] = new CTickerPlantMCXSEIRDBestBid();
            }

            m_btMCXSEDisplaySymbol = new byte[21];
        }

        /// <summary>
        /// Returns the same constant for every instance.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)E_MCXSE_CLASSES.MR_MCXSEIRD;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns a fixed enum value, not the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)E_MCXSE_IRD_RECORD_CODE.MR_IDR_MCXSE_TOUCHLINE;
        }

        /// <summary>
        /// Overwrites this instance field by field and reuses its own buffers and nested objects,
        /// so no references are shared with the source. The source must be fully constructed, since
        /// a null source or null nested member throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // Header members are copied one at a time into this instance's header.
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Exactly 12 bytes are copied, so both version buffers must hold at least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);         

            this.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEOpenRate;
            this.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSELowRate;
            this.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSEHighRate;
            this.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDOHLC.m_nMCXSECloseRate;
            this.m_nMCXSEValue = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEValue;
            this.m_nMCXSETotalVolumeTraded = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSETotalVolumeTraded;
            this.m_nMCXSEStrikePrice = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice;
            this.m_nMCXSEQuotationSize = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEQuotationSize;
            this.m_nMCXSEPreviousCloseRate = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEPreviousCloseRate;
            this.m_nMCXSEOpenInterest = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEOpenInterest;
            this.m_nMCXSELastTradedVolume = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedVolume;
            this.m_nMCXSELastTradedRate = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSELastTradedRate;
            this.m_nMCXSEContractExpiry = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry;
            this.m_nMCXSEAverageTradedRate = f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEAverageTradedRate;
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSEIRDTouchline.m_nInstrumentIdentifier;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying;
            this.m_nFTCode = f_objTickerPlantMCXSEIRDTouchline.m_nFTCode;
            // These four fields exist only in this class and have no counterpart in the NOMD
            // touchline.
            this.m_nNumberOfTrades = f_objTickerPlantMCXSEIRDTouchline.m_nNumberOfTrades;
            this.m_nContractType = f_objTickerPlantMCXSEIRDTouchline.m_nContractType;
            this.m_nTotalAskQty = f_objTickerPlantMCXSEIRDTouchline.m_nTotalAskQty;
            this.m_nTotalBidQty = f_objTickerPlantMCXSEIRDTouchline.m_nTotalBidQty;

            // Copies five levels by index, so both bid and ask arrays must hold at least five
            // non-null entries, or an IndexOutOfRangeException or NullReferenceException is
            // thrown. Level i in the source always lands in level i here, which keeps price order
            // intact.
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidVolume = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidVolume;
                this.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[i].m_nBestBidRate;

            }

            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskVolume = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskVolume;
                this.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[i].m_nBestAskRate;
            }
            
            // Each copy length equals the allocation in the constructor. A shorter source buffer
            // throws ArgumentException after the numeric and book fields have already been
            // written.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSESymbol, 0, this.m_btMCXSESymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSERateUnit, 0, this.m_btMCXSERateUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, 0, this.m_btMCXSEOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, this.m_btMCXSELastTradedTime, 0, 26);

            // The 52-week, previous-OI and previous-session fields are copied after the buffers,
            // so any failure above leaves them with their old values.
            this.m_nWeek52Highprice = f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Highprice;
            this.m_nWeek52Lowprice = f_objTickerPlantMCXSEIRDTouchline.m_nWeek52Lowprice;
            this.m_nPreviousOI     = f_objTickerPlantMCXSEIRDTouchline.m_nPreviousOI;
            // Copies exactly 21 bytes, matching the constructor's allocation and the scrip
            // detail's display symbol length.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEDisplaySymbol, 0, this.m_btMCXSEDisplaySymbol, 0, 21);
            this.m_nPrevHigh = f_objTickerPlantMCXSEIRDTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantMCXSEIRDTouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantMCXSEIRDTouchline.m_nPrevOpen;
            // The previous value and volume are doubles and are copied as-is, with no conversion.
            this.m_nPrevValue = f_objTickerPlantMCXSEIRDTouchline.m_nPrevValue;
            this.m_nPrevVolume = f_objTickerPlantMCXSEIRDTouchline.m_nPrevVolume;

        }
    }
}
