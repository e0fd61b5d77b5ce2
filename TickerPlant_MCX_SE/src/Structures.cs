/*
 * Defines the in-memory shapes for MCXSE market data: request messages with fixed tables of 50
 * entries, touchline and additional-data messages that plug into CGeneralMessage, and plain
 * holders for OHLC, depth levels, statistics and IRD prices. Constructors pre-allocate each byte
 * buffer and nested array at a fixed size, so callers can write into elements without null checks.
 * The two CGeneralMessage subclasses report a constant segment id and message code, take their
 * instrument type from the header, and offer CopyFrom. CopyFrom copies another instance's values
 * into this one's existing buffers, so buffer sizes in constructors and lengths in CopyFrom must
 * stay in step.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    #region MCXSE Control Braoadcast
    /// <summary>
    /// One entry of a control-broadcast request; the integers start at zero and only the
    /// option-type buffer is allocated.
    /// </summary>
    public class CTickerPlantMCXSEFAOProfileReq
    {
        public Int32   m_nFTCode;
        public Int32   m_nIdentifierOfTheUnderlying;
        /// <summary>
        /// Option type is kept as raw bytes in a 3-byte buffer, so any text encoding is left to the
        /// code that fills or reads it.
        /// </summary>
        public byte[]  m_btMCXSEOptionType;
        public Int32 m_nMCXSEContractExpiry;
        public Int32 m_nMCXSEStrikePrice;
        public CTickerPlantMCXSEFAOProfileReq()
        {
            m_btMCXSEOptionType =new byte[3];
        }
    }

    /// <summary>
    /// Request message with a header, a tag, a record count and a table fixed at 50 profile
    /// entries; nothing in this class limits m_nNoOfRecords to 50 or links it to how many entries
    /// are filled.
    /// </summary>
    public class CTickerPlantMCXSEFAOCntrlBCastReqMsg
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageTag;
        public Int32 m_nNoOfRecords;
        public CTickerPlantMCXSEFAOProfileReq []m_objTickerPlantMCXSEFAOProfileReq;


        public CTickerPlantMCXSEFAOCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

            // All 50 slots get fresh objects so a caller can set fields on any entry directly;
            // slots never written keep their zero values.
            m_objTickerPlantMCXSEFAOProfileReq = new CTickerPlantMCXSEFAOProfileReq[50]; 

            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantMCXSEFAOProfileReq[i] = new CTickerPlantMCXSEFAOProfileReq();
            }        
        }
    }

    /// <summary>
    /// Holds only the code for one indices entry; the empty constructor leaves it at zero.
    /// </summary>
    public class CTickerPlantMCXSEFAOIndicesProfileReq
    {
        public Int32 m_nFTCode;

        public CTickerPlantMCXSEFAOIndicesProfileReq()
        {
        }
    }

    /// <summary>
    /// Same layout as CTickerPlantMCXSEFAOCntrlBCastReqMsg with simpler entries: a header, tag,
    /// count and a table fixed at 50, all allocated up front.
    /// </summary>
    public class CTickerPlantMCXSEFAOIndicesCntrlBCastReqMsg
    {
        public CTickerPlantMsgHeader m_objTickerPlantm_objTickerPlantMsgHeader;
        public Int16 m_nMessageTag;
        public Int32 m_nNoOfRecords;
        public CTickerPlantMCXSEFAOIndicesProfileReq[] m_objTickerPlantMCXSEFAOIndicesProfileReq;
       
        public CTickerPlantMCXSEFAOIndicesCntrlBCastReqMsg()
        {
            m_objTickerPlantm_objTickerPlantMsgHeader =new CTickerPlantMsgHeader();

            m_objTickerPlantMCXSEFAOIndicesProfileReq = new CTickerPlantMCXSEFAOIndicesProfileReq[50];

            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantMCXSEFAOIndicesProfileReq[i] = new CTickerPlantMCXSEFAOIndicesProfileReq();
            }
        }
    }
    #endregion

    #region MCXSE Market Picture
    #region Common
    /// <summary>
    /// Four integer rates with no conversion or checks; the touchline and market-statistics classes
    /// each create their own instance in their constructors.
    /// </summary>
    public class CTickerPlantMCXSEOHLC
    {
        public Int32     m_nMCXSEOpenRate;
        public Int32     m_nMCXSEHighRate;
        public Int32     m_nMCXSELowRate;
        public Int32     m_nMCXSECloseRate;

        public CTickerPlantMCXSEOHLC()
        {
        }
    }

    /// <summary>
    /// One depth level; CTickerPlantMCXSETouchline keeps five of these and CopyFrom copies them
    /// level by level.
    /// </summary>
    public class CTickerPlantMCXSEBestBid
    {
        public Int32   m_nBestBidVolume;
        public Int32   m_nBestBidRate;

        public CTickerPlantMCXSEBestBid()
        {
        }
    }

    /// <summary>
    /// Ask-side counterpart of CTickerPlantMCXSEBestBid, also held five deep by the touchline.
    /// </summary>
    public class CTickerPlantMCXSEBestAsk
    {
        public Int32   m_nBestAskVolume;
        public Int32   m_nBestAskRate;

        public CTickerPlantMCXSEBestAsk()
        {
        }
    }
    #endregion

    #region Touchline
    /// <summary>
    /// Touchline message handled through CGeneralMessage. Rates and volumes are Int32, while traded
    /// value, total bid and ask quantities and previous value and volume are Double, so arithmetic
    /// mixing them is done in double.
    /// </summary>
    public class CTickerPlantMCXSETouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Int32 m_nInstrumentIdentifier;
        public Int32 m_nIdentifierOfTheUnderlying;
        public byte[] m_btMCXSESymbol;
        public Int32 m_nMCXSEContractExpiry;
        public Int32 m_nMCXSEStrikePrice;
        public byte[] m_btMCXSEOptionType;
        public Int32 m_nMCXSELastTradedRate;
        public Int32 m_nMCXSELastTradedVolume;
        public byte[] m_btMCXSELastTradedTime;
        public Int32 m_nMCXSEAverageTradedRate;
        public Int32 m_nMCXSETotalVolumeTraded;
        public Int32 m_nMCXSEOpenInterest;

        public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;
        public Double m_nMCXSEValue;
        public byte[] m_btMCXSERateUnit;
        public Int32 m_nMCXSEQuotationSize;
        public Int32 m_nMCXSEPreviousCloseRate;
        public Double m_nTotalBidQty;
        public Double m_nTotalAskQty;

        public Int32 m_nNumberOfTrades;
        public Int32 m_nContractType;

        /// <summary>
        /// Both depth arrays hold exactly five levels created in the constructor; CopyFrom indexes
        /// 0 to 4 on both instances, so a shorter array on either side raises
        /// IndexOutOfRangeException.
        /// </summary>
        public CTickerPlantMCXSEBestBid[] m_objTickerPlantMCXSEBestBid;
        public CTickerPlantMCXSEBestAsk[] m_objTickerPlantMCXSEBestAsk;

        //New Fileds
        public Int32 m_nWeek52Highprice;
        public Int32 m_nWeek52Lowprice;
        public Int32 m_nPreviousOI;
        public byte[] m_btMCXSEDisplaySymbol;
        public Int32 m_nPrevHigh;
        public Int32 m_nPrevLow;
        public Int32 m_nPrevOpen;
        public Double m_nPrevValue;
        public Double m_nPrevVolume;

        public byte[] m_btInstrumentName;
        public Int32 m_nMCXSEMarketLot;

        public Int32 m_nMCXSETickSize;
        public Int32 m_nPreviousToPreviousDayOI;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPrevATP;
        
        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        public Int32 m_nNoOfRecords;
        /// <summary>
        /// Fixed at 50 entries; m_nNoOfRecords is stored separately and is not used to size or
        /// bound this array.
        /// </summary>
        public CTickerPlantMCXSEFAOIndicatorValues[] m_objTickerPlantIndicatorValues;

        //  Structure Constructor

        public CTickerPlantMCXSETouchline()
        {
            // Each buffer size set here is the length CopyFrom copies: symbol, rate unit and
            // display symbol 21 bytes, option type 3, last traded time 26, instrument name 7.
            // Changing a size without the matching BlockCopy count either leaves bytes uncopied or
            // makes BlockCopy throw ArgumentException.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();
                     
            m_btMCXSESymbol = new byte[21];
            m_btMCXSEOptionType = new byte[3];
            m_btMCXSELastTradedTime = new byte[26];
            m_btMCXSERateUnit = new byte[21];
            m_objTickerPlantMCXSEBestAsk = new CTickerPlantMCXSEBestAsk[5];

            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestAsk[i] = new CTickerPlantMCXSEBestAsk();
            }
            m_objTickerPlantMCXSEBestBid = new CTickerPlantMCXSEBestBid[5];

            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantMCXSEBestBid[i] = new CTickerPlantMCXSEBestBid();
            }

            m_btMCXSEDisplaySymbol = new byte[21];

            m_btInstrumentName=new byte[7];

            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEFAOIndicatorValues[50];

            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantMCXSEFAOIndicatorValues();
            }        
        }

	    #region Override member functions of CGeneralMessage

	    /// <summary>
	    /// Returns the constant 34 whatever the header holds; CTickerPlantMCXSEAdditional returns
	    /// the same value, so segment id alone does not tell the two apart.
	    /// </summary>
	    public override Int32 GetSegmentId( )
	    {
		    return(34);
	    }


	    /// <summary>
	    /// Unlike the segment id and message code, this is read from the header, so it reflects
	    /// whatever was last written to the header's m_nInstrumentType.
	    /// </summary>
	    public override Int32 GetInstrumentType( )
	    {
		    return(m_objTickerPlantMsgHeader.m_nInstrumentType);
	    }


	    /// <summary>
	    /// Returns the constant 1, which differs from the 90010 that CTickerPlantMCXSEAdditional
	    /// returns, so the message code distinguishes the two subclasses.
	    /// </summary>
	    public override Int32 GetMsgCode()
	    {
		    return(1);
	    }
	    #endregion


        /// <summary>
        /// Copies each field declared on this class, plus six header fields and the header's
        /// version bytes, from the argument into this instance. Scalars are assigned; byte buffers,
        /// OHLC, depth levels and indicator entries are written into this instance's own existing
        /// objects. Afterwards the two instances share no arrays, and changing one leaves the other
        /// intact. A null argument or a null nested member on either side makes this throw.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Copies exactly 12 version bytes, so both headers' m_btMsgVersion arrays must be at
            // least 12 bytes long or BlockCopy throws ArgumentException.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


            this.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            this.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            this.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            this.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;

            this.m_nMCXSEValue = f_objTickerPlantMCXSETouchline.m_nMCXSEValue;
            this.m_nMCXSETotalVolumeTraded = f_objTickerPlantMCXSETouchline.m_nMCXSETotalVolumeTraded;
            this.m_nMCXSEStrikePrice = f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice;
            this.m_nMCXSEQuotationSize = f_objTickerPlantMCXSETouchline.m_nMCXSEQuotationSize;
            this.m_nMCXSEPreviousCloseRate = f_objTickerPlantMCXSETouchline.m_nMCXSEPreviousCloseRate;
            this.m_nMCXSEOpenInterest = f_objTickerPlantMCXSETouchline.m_nMCXSEOpenInterest;
            this.m_nMCXSELastTradedVolume = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedVolume;
            this.m_nMCXSELastTradedRate = f_objTickerPlantMCXSETouchline.m_nMCXSELastTradedRate;
            this.m_nMCXSEContractExpiry = f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry;
            this.m_nMCXSEAverageTradedRate = f_objTickerPlantMCXSETouchline.m_nMCXSEAverageTradedRate;
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSETouchline.m_nInstrumentIdentifier;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying;
            this.m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            this.m_nNumberOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            this.m_nTotalAskQty = f_objTickerPlantMCXSETouchline.m_nTotalAskQty;
            this.m_nTotalBidQty = f_objTickerPlantMCXSETouchline.m_nTotalBidQty;

            // Example: if the source's level at index 2 has volume 500 at rate 10125, this
            // instance's existing level object at index 2 is set to 500 and 10125.
            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidVolume;
                this.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[i].m_nBestBidRate;

            }

            for (int i = 0; i < 5; i++)
            {
                this.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskVolume;
                this.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[i].m_nBestAskRate;

            }

            // The lengths 21, 21, 3 and 26 equal the constructor's allocations, so each
            // destination buffer is overwritten in full, trailing zero bytes included.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSESymbol, 0, this.m_btMCXSESymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSERateUnit, 0, this.m_btMCXSERateUnit, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType, 0, this.m_btMCXSEOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSELastTradedTime, 0, this.m_btMCXSELastTradedTime, 0, 26);

            //New FIelds
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, this.m_btMCXSEDisplaySymbol, 0, 21);

            this.m_nWeek52Highprice = f_objTickerPlantMCXSETouchline.m_nWeek52Highprice;
            this.m_nWeek52Lowprice = f_objTickerPlantMCXSETouchline.m_nWeek52Lowprice;
            this.m_nPreviousOI = f_objTickerPlantMCXSETouchline.m_nPreviousOI;
            this.m_nPrevHigh = f_objTickerPlantMCXSETouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantMCXSETouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantMCXSETouchline.m_nPrevOpen;
            this.m_nPrevValue = f_objTickerPlantMCXSETouchline.m_nPrevValue;
            this.m_nPrevVolume = f_objTickerPlantMCXSETouchline.m_nPrevVolume;
            this.m_nPrevATP = f_objTickerPlantMCXSETouchline.m_nPrevATP;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose;
            this.m_nMCXSETickSize = f_objTickerPlantMCXSETouchline.m_nMCXSETickSize;
            this.m_nContractType = f_objTickerPlantMCXSETouchline.m_nContractType;
            this.m_nMCXSEMarketLot = f_objTickerPlantMCXSETouchline.m_nMCXSEMarketLot;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btInstrumentName, 0, this.m_btInstrumentName, 0, 7);

            // The indicator header fields are plain value copies; m_nNoOfRecords is copied but not
            // consulted by the table copy below.
            this.m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_nIndicatorType;
            this.m_nFrequency = f_objTickerPlantMCXSETouchline.m_nFrequency;
            this.m_nNoOfRecords = f_objTickerPlantMCXSETouchline.m_nNoOfRecords;
            this.m_nReferenceTimeStamp = f_objTickerPlantMCXSETouchline.m_nReferenceTimeStamp;

            // All 50 entries are copied regardless of m_nNoOfRecords. With a count of 3, the other
            // 47 slots are still overwritten with the source's values, zeros included.
            for (int i = 0; i < 50; i++)
            {
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;

            }

        }
    }
    #endregion

    #region Ticker Plant Indicator Values
    /// <summary>
    /// One indicator reading: a 16-bit type and a double value. With no constructor, a new entry
    /// holds type 0 and value 0.0 until written.
    /// </summary>
    public class CTickerPlantMCXSEFAOIndicatorValues
    {
        public Int16 m_nIndicatorType;
        public Double m_nIndicatorValues;
    }
    #endregion

    #region Additional
    /// <summary>
    /// Additional-data message in the same CGeneralMessage family as the touchline. It carries
    /// previous-day, weekly, monthly, 52-week and lifetime figures plus the same 50-entry indicator
    /// table.
    /// </summary>
    public class CTickerPlantMCXSEAdditional : CGeneralMessage
    {

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public byte[] m_btMCXSESymbol;
        public Int32 m_nInstrumentIdentifier;
        public Int32 m_nIdentifierOfTheUnderlying;
        public Int32 m_nMCXSEContractExpiry;
        public Int32 m_nMCXSEStrikePrice;
        public byte[] m_btMCXSEOptionType;
        //FAO Additionals

        public Int32 m_nPreviousToPreviousDayOI;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalTradedQty;
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;

        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        public Int32 m_nNoOfRecords;
        public CTickerPlantMCXSEFAOIndicatorValues[] m_objTickerPlantIndicatorValues;

        public CTickerPlantMCXSEAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // The symbol buffer here is 16 bytes, not the 21 used by the touchline, and CopyFrom
            // copies 16, so a 21-byte touchline symbol does not fit here without truncation.
            m_btMCXSESymbol = new byte[16];

            m_btMCXSEOptionType = new byte[3];

            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEFAOIndicatorValues[50];

            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantMCXSEFAOIndicatorValues();

            }

        }


        #region Override member functions of CGeneralMessage

        public override Int32 GetSegmentId()
        {
            return (34);
        }


        public override Int32 GetInstrumentType()
        {
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }
      
        /// <summary>
        /// Returns the constant 90010, distinct from the touchline's 1, while GetSegmentId returns
        /// 34 for both.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return (90010);
        }
        #endregion

        /// <summary>
        /// Copies each field declared on this class into this instance's existing header, buffers
        /// and indicator entries. As with the touchline's CopyFrom, a null argument or nested
        /// member throws, and no arrays are shared afterwards.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {

            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // Same 12-byte version copy as the touchline, so both headers need a version array of
            // at least that length.
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            
            this.m_nFTCode = f_objTickerPlantMCXSEAdditional.m_nFTCode;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEAdditional.m_btMCXSESymbol, 0, this.m_btMCXSESymbol, 0, 16);
            this.m_nInstrumentIdentifier = f_objTickerPlantMCXSEAdditional.m_nInstrumentIdentifier;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXSEAdditional.m_nIdentifierOfTheUnderlying;
            this.m_nMCXSEStrikePrice = f_objTickerPlantMCXSEAdditional.m_nMCXSEStrikePrice;
            this.m_nMCXSEContractExpiry = f_objTickerPlantMCXSEAdditional.m_nMCXSEContractExpiry;
            this.m_nWeek52HighPrice = f_objTickerPlantMCXSEAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantMCXSEAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantMCXSEAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantMCXSEAdditional.m_nLifeTimeLowPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantMCXSEAdditional.m_nPrevOpenInterest;
            System.Buffer.BlockCopy(f_objTickerPlantMCXSEAdditional.m_btMCXSEOptionType, 0, this.m_btMCXSEOptionType, 0, 3);
            this.m_nPrevTotalTradedQty = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantMCXSEAdditional.m_nPrevTotalTradeValue;
            this.m_nPrevHighPrice = f_objTickerPlantMCXSEAdditional.m_nPrevHighPrice;
            this.m_nPrevOpenPrice = f_objTickerPlantMCXSEAdditional.m_nPrevOpenPrice;
            this.m_nPrevLowPrice = f_objTickerPlantMCXSEAdditional.m_nPrevLowPrice;
            this.m_nPrevATP = f_objTickerPlantMCXSEAdditional.m_nPrevATP;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayOI;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEAdditional.m_nPreviousToPreviousDayClose;
            this.m_nPrevWAP = f_objTickerPlantMCXSEAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantMCXSEAdditional.m_nPrevSettlementPrice;
            this.m_nPrevNoOfTrades = f_objTickerPlantMCXSEAdditional.m_nPrevNoOfTrades;
            this.m_nWeekTotalTradedQty = f_objTickerPlantMCXSEAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantMCXSEAdditional.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantMCXSEAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantMCXSEAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantMCXSEAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantMCXSEAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantMCXSEAdditional.m_nMonthLowPrice;

            this.m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_nIndicatorType;
            this.m_nFrequency = f_objTickerPlantMCXSEAdditional.m_nFrequency;
            this.m_nReferenceTimeStamp = f_objTickerPlantMCXSEAdditional.m_nReferenceTimeStamp;
            this.m_nNoOfRecords = f_objTickerPlantMCXSEAdditional.m_nNoOfRecords;

            // Copies all 50 indicator slots irrespective of m_nNoOfRecords.
            for (int i = 0; i < 50; i++)
            {
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                this.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXSEAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }

        }

    }

    #endregion

    #region Market Statistics

    /// <summary>
    /// Statistics holder with its own header, OHLC and byte buffers: symbol 21 bytes, option type 3
    /// and last updated time 26. It neither derives from CGeneralMessage nor has a CopyFrom, so
    /// copying one means assigning fields and buffers by hand.
    /// </summary>
    public class CTickerPlantMCXSEMarketStatistics
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Int32 m_nInstrumentIdentifier;
        public Int32 m_nIdentifierOfTheUnderlying;
        public byte[] m_btMCXSESymbol;
        public Int32 m_nMCXSEContractExpiry;
        public Int32 m_nMCXSEStrikePrice;
        public byte[] m_btMCXSEOptionType;
        public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;
        public Int32 m_nMCXSETotalVolumeTraded;
        public Double m_nMCXSEValue;
        public Int32 m_nMCXSEPreviousCloseRate;
        public Int32 m_nMCXSELifeTimeHighRate;
        public Int32 m_nMCXSELifeTimeLowRate;
        public Int32 m_nMCXSESettlementRate;
        public byte[] m_btMCXSELastUpdatedTime;
        public Int32 m_nMCXSENumberOfTrades;
        public Int32 m_nMCXSEOpenInterest;
        public Int32 m_nMCXSEAverageTradedRate;

        public CTickerPlantMCXSEMarketStatistics()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btMCXSESymbol = new byte[21];
            m_btMCXSEOptionType = new byte[3];
            m_btMCXSELastUpdatedTime = new byte[26];
            m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();
        }
    }
    #endregion

    #endregion

    #region MCXSE DB Controlled

    #region Touch Line
    /// <summary>
    /// Minimal record of segment, instrument type, 21-byte symbol and expiry; the integers start at
    /// zero and only the symbol buffer is allocated.
    /// </summary>
    public class CTickerPlantMCXSETouchlineData
    {
        public Int32 m_nSegmentId;
        public Int32 m_nInstrumentType;
        public byte[] m_btMCXSESymbol;
        public Int32 m_nMCXSEContractExpiry;

        public CTickerPlantMCXSETouchlineData()
        {

            m_btMCXSESymbol = new byte[21];
        }
    }
    #endregion

    #region IRD Market Picture
    #region IRD Common
    /// <summary>
    /// Same four rates as CTickerPlantMCXSEOHLC but a separate type, so values move between the two
    /// only by assigning each field.
    /// </summary>
    public class CTickerPlantMCXSEIRDOHLC
    {
        public Int32   m_nMCXSEOpenRate;
        public Int32   m_nMCXSEHighRate;
        public Int32   m_nMCXSELowRate;
        public Int32   m_nMCXSECloseRate;

        public CTickerPlantMCXSEIRDOHLC()
        {
        }
    }

    /// <summary>
    /// IRD depth level laid out like CTickerPlantMCXSEBestBid, but a distinct type that cannot be
    /// used in its place.
    /// </summary>
    public class CTickerPlantMCXSEIRDBestBid
    {
        public Int32   m_nBestBidVolume;
        public Int32   m_nBestBidRate;

        public CTickerPlantMCXSEIRDBestBid()
        {
        }
    }

    /// <summary>
    /// IRD ask level with the same two integer fields as CTickerPlantMCXSEBestAsk, both starting at
    /// zero.
    /// </summary>
    public class CTickerPlantMCXSEIRDBestAsk
    {
        public Int32   m_nBestAskVolume;
        public Int32   m_nBestAskRate;

        public CTickerPlantMCXSEIRDBestAsk()
        {
        }
    }
    #endregion
    #endregion

    #endregion

}
