/*
 * Holds a touchline snapshot for one MCXSEIRD contract with a single best bid and a single best
 * ask, unlike the five-level arrays in CTickerPlantMCXSEIRDTouchline. It reports the same segment
 * id and the same touchline message code as that class, so GetMsgCode alone cannot tell the two
 * apart. CopyFrom fills every field of this class from a full CTickerPlantMCXSEIRDTouchline,
 * reading only the top level of each side of the book.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEIRDNOMDTouchline : CGeneralMessage
    {
        /// <summary>
        /// Owned by this instance; CopyFrom writes into its members rather than replacing it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public byte[] m_btMCXSESymbol;        
        public int m_nMCXSEContractExpiry;    
        public int m_nMCXSEStrikePrice;
        public byte[] m_btMCXSEOptionType;        
        public int m_nMCXSELastTradedRate;    
        public int m_nMCXSELastTradedVolume;  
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
        /// A single bid object, where the full touchline holds an array of five.
        /// </summary>
        public CTickerPlantMCXSEIRDBestBid m_objTickerPlantMCXSEIRDBestBid;
        public CTickerPlantMCXSEIRDBestAsk m_objTickerPlantMCXSEIRDBestAsk;

        /// <summary>
        /// Buffer lengths match those in CTickerPlantMCXSEIRDTouchline's constructor, so CopyFrom's
        /// fixed-length block copies fit both source and destination.
        /// </summary>
        public CTickerPlantMCXSEIRDNOMDTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEIRDOHLC = new CTickerPlantMCXSEIRDOHLC();
            m_btMCXSESymbol = new byte[21];
            m_btMCXSEOptionType = new byte[3];
            m_btMCXSELastTradedTime = new byte[26];
            m_btMCXSERateUnit = new byte[21];
            m_objTickerPlantMCXSEIRDBestAsk = new CTickerPlantMCXSEIRDBestAsk();
            m_objTickerPlantMCXSEIRDBestBid = new CTickerPlantMCXSEIRDBestBid();
        }
        public override int GetSegmentId()
        {
            return (int)E_MCXSE_CLASSES.MR_MCXSEIRD;
        }
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// Same code as the full touchline class, so callers must check the runtime type to tell
        /// the two message shapes apart.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)E_MCXSE_IRD_RECORD_CODE.MR_IDR_MCXSE_TOUCHLINE;
        } 
        /// <summary>
        /// Takes the full touchline type, not this class. A null source or source member throws
        /// NullReferenceException on first access.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12); 


            // The OHLC values are copied member by member into this instance's own OHLC object, so
            // the source's OHLC is not shared.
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


            // Only index 0 of the source's five-level arrays is read, and levels 1 to 4 are
            // dropped. For example, with source bids at rates 100, 99 and 98, only rate 100 and
            // its volume are kept.
            this.m_objTickerPlantMCXSEIRDBestBid.m_nBestBidVolume = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[0].m_nBestBidVolume;
            this.m_objTickerPlantMCXSEIRDBestBid.m_nBestBidRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestBid[0].m_nBestBidRate;

            this.m_objTickerPlantMCXSEIRDBestAsk.m_nBestAskVolume = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[0].m_nBestAskVolume;
            this.m_objTickerPlantMCXSEIRDBestAsk.m_nBestAskRate = f_objTickerPlantMCXSEIRDTouchline.m_objTickerPlantMCXSEIRDBestAsk[0].m_nBestAskRate;
            
            // The lengths 21, 21, 3 and 26 equal the allocations in both constructors. A source
            // buffer shorter than these throws ArgumentException after all the numeric fields have
            // already been overwritten.
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSESymbol, 0, this.m_btMCXSESymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSERateUnit, 0, this.m_btMCXSERateUnit, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, 0, this.m_btMCXSEOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSEIRDTouchline.m_btMCXSELastTradedTime, 0, this.m_btMCXSELastTradedTime, 0, 26);
        }

    }

}
