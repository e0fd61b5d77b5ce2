/*
 * Defines a touchline message that carries one bid level and one ask level, plus small holder
 * classes for the open, high, low and close rates and for a single bid or ask level. The message
 * class derives from CGeneralMessage. It reports segment 40 and message code 1 as constants, and
 * it reads its instrument type from its own header. The constructor allocates every nested object
 * and fixed-length byte buffer. CopyFrom relies on those allocations: it overwrites this
 * instance's header, rates, text buffers and bid/ask values from another instance without
 * allocating anything. The holder classes are also used by CTickerPlantNSELTouchline.
 */
using System;

namespace TickerPlant_NSEL
{
    /// <summary>
    /// Holds the four rates as Int32 values, and each starts at 0 when constructed.
    /// </summary>
    public class CTickerPlantNSELOHLC
    {
        public System.Int32 m_nNSELOpenRate;
        public System.Int32 m_nNSELHighRate;
        public System.Int32 m_nNSELLowRate;
        public System.Int32 m_nNSELCloseRate;

        public CTickerPlantNSELOHLC() { }
    }

    /// <summary>
    /// One bid level, holding a volume and a rate that both start at 0.
    /// </summary>
    public class CTickerPlantNSELBestBid
    {
        public System.Int32 m_nBestBidVolume;
        public System.Int32 m_nBestBidRate;

        public CTickerPlantNSELBestBid() { }
    }

    /// <summary>
    /// One ask level, laid out the same way as the bid level.
    /// </summary>
    public class CTickerPlantNSELBestAsk
    {
        public System.Int32 m_nBestAskVolume;
        public System.Int32 m_nBestAskRate;

        public CTickerPlantNSELBestAsk() { }
    }

    /// <summary>
    /// A touchline with a single bid object and a single ask object, where
    /// CTickerPlantNSELTouchline holds arrays of five of each.
    /// </summary>
    public class CTickerPlantNSELNOMDTouchline : TickerPlant_Common.CGeneralMessage
    {

        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public System.Int32 m_nFTCode;
        public System.Int32 m_nInstrumentIdentifier;
        public System.Int32 m_nIdentifierOfTheUnderlying;
        /// <summary>
        /// The constructor allocates 21 bytes here, and CopyFrom copies exactly 21. Replacing this
        /// array with a shorter one makes CopyFrom throw.
        /// </summary>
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
        public CTickerPlantNSELBestBid m_objTickerPlantNSELBestBid;
        public CTickerPlantNSELBestAsk m_objTickerPlantNSELBestAsk;

        /// <summary>
        /// Returns the constant 40 and does not consult the header's m_nSegmentId, even though
        /// CopyFrom copies that field.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 40;
        }//End GetSegmentId()

        public override Int32 GetInstrumentType()
        {
            // Reads through the header object, so the header must not have been replaced with
            // null.
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }//End GetInstrumentType()

        public override Int32 GetMsgCode()
        {
            // Returns the same constant 1 as CTickerPlantNSELTouchline, so the message code alone
            // does not tell the two classes apart.
            return 1;
        }//End GetMsgCode()

        /// <summary>
        /// Buffer sizes here must match the byte counts in CopyFrom: time 26, option type 3, symbol
        /// 21, rate unit 21.
        /// </summary>
        public CTickerPlantNSELNOMDTouchline()
        {
            m_objTickerPlantNSELOHLC = new CTickerPlantNSELOHLC();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantNSELBestBid = new CTickerPlantNSELBestBid();
            m_objTickerPlantNSELBestAsk = new CTickerPlantNSELBestAsk();
            m_btLastTradedTime = new byte[26];
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[21];
            m_btRateUnit = new byte[21];
        }//End CTickerPlantNSELNOMDTouchline()

        /// <summary>
        /// Performs a value copy into objects and buffers this instance already owns, so the
        /// source's arrays and nested objects are never shared. A null source, or a source built
        /// without the constructor's allocations, makes this fail with an exception partway through
        /// and leaves earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantNSELNOMDTouchline f_objTickerPlantNSELTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes, so both headers' m_btMsgVersion arrays must hold at least
            // 12 bytes or Buffer.BlockCopy throws.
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
            // Each count equals the constructor's size for that buffer. For example, the symbol is
            // 21 bytes, so a 20-byte source array would make BlockCopy throw an ArgumentException.
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, m_btLastTradedTime, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantNSELTouchline.m_btRateUnit, 0, m_btRateUnit, 0, 21);

            // Copies rate and volume into this instance's own bid and ask objects, so later
            // changes to the source's levels do not show through.
            m_objTickerPlantNSELBestBid.m_nBestBidRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid.m_nBestBidRate;
            m_objTickerPlantNSELBestBid.m_nBestBidVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid.m_nBestBidVolume;
            m_objTickerPlantNSELBestAsk.m_nBestAskRate = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk.m_nBestAskRate;
            m_objTickerPlantNSELBestAsk.m_nBestAskVolume = f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk.m_nBestAskVolume;

        }//End CopyFrom(CTickerPlantNSELNOMDTouchline f_objTickerPlantNSELTouchline)

    }
//End CTickerPlantNSELNOMDTouchline
}
