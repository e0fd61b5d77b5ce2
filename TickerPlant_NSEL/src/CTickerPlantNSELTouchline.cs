/*
 * Defines a touchline message with five bid levels, five ask levels and aggregate bid, ask and
 * trade counts, built on CGeneralMessage. The constructor allocates the header, the
 * open/high/low/close holder and four fixed-length byte buffers. It also fills both five-slot
 * level arrays with objects, so every slot is non-null. CopyFrom overwrites an existing instance
 * from another in place, copying numbers and byte ranges into the destination's own objects.
 * CNSELSPOTTouchline keeps one instance of this class as its snapshot and moves data in and out
 * only through CopyFrom.
 */
using System;

namespace TickerPlant_NSEL
{
    public class CTickerPlantNSELTouchline : TickerPlant_Common.CGeneralMessage
    {

        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public System.Int32 m_nFTCode;
        public System.Int32 m_nInstrumentIdentifier;
        public System.Int32 m_nIdentifierOfTheUnderlying;
        public byte[] m_btSymbol;
        public System.Int32 m_nContractExpiry;
        public System.Int32 m_nStrikePrice;
        public byte[] m_btOptionType;
        public System.Int32 m_nLastTradedRate;
        public System.Int32 m_nLastTradedVolume;
        public byte[] m_btLastTradedTime;//Date
        public System.Int32 m_nAverageTradedRate;
        public System.Int32 m_nTotalVolumeTraded;
        public System.Int32 m_nOpenInterest;
        public CTickerPlantNSELOHLC m_objTickerPlantNSELOHLC;
        public System.Int32 m_nValue;
        public byte[] m_btRateUnit;
        public System.Int32 m_nQuotationSize;
        public System.Int32 m_nPreviousCloseRate;
        /// <summary>
        /// Aggregate totals, held alongside the five individual levels and copied with them.
        /// </summary>
        public System.Int32 m_nTotalBidQty;
        public System.Int32 m_nTotalAskQty;
        public System.Int32 m_nNumberOfTrades;
        /// <summary>
        /// Both arrays have length 5. That count is also hard-coded in the constructor loops and in
        /// both CopyFrom loops, so all of these must change together.
        /// </summary>
        public CTickerPlantNSELBestBid[] m_objTickerPlantNSELBestBid;
        public CTickerPlantNSELBestAsk[] m_objTickerPlantNSELBestAsk;

        /// <summary>
        /// Same constant segment 40 as the single-level touchline class. The header's own
        /// m_nSegmentId is ignored here.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 40;
        }//End GetSegmentId()

        public override Int32 GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }//End GetInstrumentType()

        public override Int32 GetMsgCode()
        {
            // Returns the constant 1, independent of the header's m_nMsgCode.
            return 1;
        }//End GetMsgCode()

        public CTickerPlantNSELTouchline()
        {
            m_objTickerPlantNSELOHLC = new CTickerPlantNSELOHLC();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            // Creating the arrays leaves all five slots null until the loops below fill them.
            // Without those loops, CopyFrom would throw at the first level.
            m_objTickerPlantNSELBestBid = new CTickerPlantNSELBestBid[5] ;
            m_objTickerPlantNSELBestAsk = new CTickerPlantNSELBestAsk[5] ;
            // Sizes must match CopyFrom's byte counts: symbol 21, option type 3, time 26, rate
            // unit 21.
            m_btSymbol = new byte[21];
            m_btOptionType = new byte[3];
            m_btLastTradedTime = new byte[26];
            m_btRateUnit = new byte[21];

            for (int Count = 0; Count < 5; Count++)
            {
                m_objTickerPlantNSELBestBid[Count] = new CTickerPlantNSELBestBid() ;
            }// End for()

            for (int Count = 0; Count < 5; Count++)
            {
                m_objTickerPlantNSELBestAsk[Count] = new CTickerPlantNSELBestAsk() ;
            }// End for()
        }//End CTickerPlantNSELTouchline()

        /// <summary>
        /// Copies every value field, buffer and level from the argument into this instance's
        /// existing storage, so nothing is shared afterwards. The argument must be non-null and
        /// fully built: its arrays need at least five non-null level objects and buffers at least
        /// as long as the counts below, or this throws partway and leaves some fields already
        /// overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Requires at least 12 bytes in both headers' m_btMsgVersion, or Buffer.BlockCopy
            // throws.
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objTickerPlantNSELOHLC.m_nNSELOpenRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate;
            m_objTickerPlantNSELOHLC.m_nNSELHighRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate;
            m_objTickerPlantNSELOHLC.m_nNSELLowRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate;
            m_objTickerPlantNSELOHLC.m_nNSELCloseRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate;
            m_nFTCode = f_objTickerPlantNSELTouchline.m_nFTCode;
            m_nInstrumentIdentifier = f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying;
            m_nContractExpiry = f_objTickerPlantNSELTouchline.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantNSELTouchline.m_nStrikePrice;
            m_nLastTradedRate = f_objTickerPlantNSELTouchline.m_nLastTradedRate;
            m_nLastTradedVolume = f_objTickerPlantNSELTouchline.m_nLastTradedVolume;
            m_nAverageTradedRate = f_objTickerPlantNSELTouchline.m_nAverageTradedRate;
            m_nTotalVolumeTraded = f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded;
            m_nOpenInterest = f_objTickerPlantNSELTouchline.m_nOpenInterest;
            m_nValue = f_objTickerPlantNSELTouchline.m_nValue;
            m_nQuotationSize = f_objTickerPlantNSELTouchline.m_nQuotationSize;
            m_nPreviousCloseRate = f_objTickerPlantNSELTouchline.m_nPreviousCloseRate;
            m_nTotalBidQty = f_objTickerPlantNSELTouchline.m_nTotalBidQty;
            m_nTotalAskQty = f_objTickerPlantNSELTouchline.m_nTotalAskQty;
            m_nNumberOfTrades = f_objTickerPlantNSELTouchline.m_nNumberOfTrades;
            // Byte counts equal the constructor sizes. A source symbol array shorter than 21 bytes
            // would make this call throw an ArgumentException.
            System.Buffer.BlockCopy (f_objTickerPlantNSELTouchline.m_btSymbol , 0 , m_btSymbol , 0 , 21) ;
            System.Buffer.BlockCopy (f_objTickerPlantNSELTouchline.m_btOptionType , 0 , m_btOptionType , 0 , 3) ;
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btRateUnit, 0, m_btRateUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, m_btLastTradedTime, 0, 26);

            // Copies the rate and volume of each of the five bid levels into this instance's level
            // objects at the same index, keeping the source's order. For example, the source's
            // slot 2 goes to this slot 2.
            for (int Count = 0; Count < 5; Count++)
            {
                m_objTickerPlantNSELBestBid[Count].m_nBestBidRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[Count].m_nBestBidRate;
                m_objTickerPlantNSELBestBid[Count].m_nBestBidVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[Count].m_nBestBidVolume;
            }// End for()

            // Same per-index copy for the five ask levels. The source's ask array needs five
            // non-null entries, just like the bid array.
            for (int Count = 0; Count < 5; Count++)
            {
                m_objTickerPlantNSELBestAsk[Count].m_nBestAskRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[Count].m_nBestAskRate;
                m_objTickerPlantNSELBestAsk[Count].m_nBestAskVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[Count].m_nBestAskVolume;
            }// End for()


        }//End CopyFrom(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)

    }//End CTickerPlantNSELTouchline
}
