/*
 * Holds one Touchline snapshot for MCX_SE futures and options: identity fields, five bid and five
 * ask entries, trade fields, an OHLC object, previous-day and 52-week figures, several
 * fixed-length byte arrays and a 50-entry indicator table. The constructor allocates every array
 * and nested object at its fixed size. CopyFrom refills an existing instance from another by
 * writing into those same objects, so one instance can be refilled again and again. The class
 * derives from CGeneralMessage and overrides the three Get methods with constants, so code holding
 * the base type gets segment, instrument type and message code without reading the header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// This class defines Touchline message structure for MCX_SE Futures & Options
    /// </summary>
    public class CTickerPlantMCXSEDERVTouchline:CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nContractType;
        public int m_nUniqueIdentifier;
        public int m_nUnderlyingUniqueIdentifier;
        public byte[] m_btSymbol;
        public Int16 m_nReserved1;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public double m_nDecimalLocator;
        /// <summary>
        /// Indices 0 to 4: the constructor creates five entries, and CopyFrom copies exactly five,
        /// taking volume and rate for each.
        /// </summary>
        public CTickerPlantMCXSEBestBid[] m_objTickerPlantMCXSEBestBid;
        public CTickerPlantMCXSEBestAsk[] m_objTickerPlantMCXSEBestAsk;
        public int m_nLTP;
        public int m_nLTQ;
        /// <summary>
        /// 31 bytes, kept as raw bytes and moved with Buffer.BlockCopy in CopyFrom; nothing here
        /// parses or converts them.
        /// </summary>
        public byte[] m_btLTT;
        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        /// <summary>
        /// Allocated once; CopyFrom copies its four rate fields into it instead of replacing the
        /// reference.
        /// </summary>
        public CTickerPlantMCXSEOHLC m_objTickerPlantMCXSEOHLC;
        public double m_nValue;
        public byte[] m_btPQU;
        public double m_nQL;
        public int m_nPCP;
        public double m_nTBQ;
        public double m_nTSQ;
        public int m_nNumberOfTrades;
        public int m_nIsSpreadToken;
        public byte[] m_btInstrumentName;
        public byte[] m_btReserved2;
        public byte[] m_btProductMonth;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public int m_nFaceValue;
        public byte[] m_btISIN;
        public byte[] m_btSectorName;
        public byte[] m_btCompanyName;
        public int m_nTickSize;
        public int m_nPreviousOI;
        public int m_nProductStartDate;
        public int m_nPrevATP;
        public int m_nPreviousToPreviousDayOI;
        public int m_nPreviousToPreviousDayClose;
        /// <summary>
        /// A short, the same width as the Int16 m_nIndicatorType in each indicator entry.
        /// </summary>
        public short m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        public int m_nNoOfRecords;
        /// <summary>
        /// Fixed at 50 entries whatever m_nNoOfRecords says; the count is copied alongside but is
        /// not used here to size or bound the table.
        /// </summary>
        public CTickerPlantMCXSEDERVIndicatorValues[] m_objTickerPlantIndicatorValues;
        public CTickerPlantMCXSEDERVTouchline()
        {
            // Nested objects must exist before any copy runs, because CopyFrom dereferences the
            // header, the OHLC object and every bid, ask and indicator entry; a null in any of
            // them throws NullReferenceException.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMCXSEOHLC = new CTickerPlantMCXSEOHLC();
            m_btSymbol = new byte[13];
            m_btOptionType = new byte[3];
            m_objTickerPlantMCXSEBestAsk = new CTickerPlantMCXSEBestAsk[5];
            for ( int nLopIndex = 0; nLopIndex < 5; nLopIndex++ )
            {
                m_objTickerPlantMCXSEBestAsk[ nLopIndex ] = new CTickerPlantMCXSEBestAsk();
            }
            m_objTickerPlantMCXSEBestBid = new CTickerPlantMCXSEBestBid[5];
            for ( int nLopIndex = 0; nLopIndex < 5; nLopIndex++ )
            {
                m_objTickerPlantMCXSEBestBid[nLopIndex] = new CTickerPlantMCXSEBestBid();
            }
            // The byte lengths below are the counts CopyFrom passes to Buffer.BlockCopy (31, 21,
            // 11, 3, 11, 13, 101, 101). Shrinking one without changing its count makes the copy
            // throw. Growing one copies only the first count bytes and leaves the rest of the
            // target's old bytes.
            m_btLTT = new byte[31];
            m_btPQU = new byte[21];
            m_btInstrumentName = new byte[11];
            m_btReserved2 = new byte[3];
            m_btProductMonth = new byte[11];
            m_btISIN = new byte[13];
            m_btCompanyName = new byte[101];
            m_btSectorName = new byte[101];
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEDERVIndicatorValues[50];
            for (int nCounter = 0; nCounter < 50; nCounter++)
            {
                m_objTickerPlantIndicatorValues[nCounter] = new CTickerPlantMCXSEDERVIndicatorValues();
            }
        }
        /// <summary>
        /// Overrides the CGeneralMessage member; it returns a constant and ignores the header's
        /// m_nSegmentId, which is only copied data.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 34;
        }
        public override Int32 GetInstrumentType()
        {
            return 4;
        }
        public override Int32 GetMsgCode()
        {
            return 1;
        }
        /// <summary>
        /// Refills this instance from the source in place: scalars are assigned, byte arrays are
        /// copied with Buffer.BlockCopy into this instance's own arrays, and nested objects are
        /// updated field by field. No array or entry object ends up shared with the source. The
        /// source must be fully populated, as one built by the constructor is. A shorter source
        /// array makes Buffer.BlockCopy throw ArgumentException after earlier fields have already
        /// changed.
        /// </summary>
        public void CopyFrom( CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline )
        {
            m_objTickerPlantMsgHeader.m_nSegmentId						  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType					  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp						  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength							  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgCode							  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory						  = f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            // 12 bytes of header version are copied, so both header buffers must be at least that
            // long.
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,	   0, m_objTickerPlantMsgHeader.m_btMsgVersion,		    0, 12 );

            // The OHLC object is updated field by field and keeps this instance's reference, so
            // anyone holding that object sees the new rates.
            m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEOpenRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSELowRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSEHighRate;
            m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate;
           
            m_nFTCode = f_objTickerPlantMCXSETouchline.m_nFTCode;
            m_nContractType = f_objTickerPlantMCXSETouchline.m_nContractType;
            m_nUniqueIdentifier = f_objTickerPlantMCXSETouchline.m_nUniqueIdentifier;
            m_nUnderlyingUniqueIdentifier = f_objTickerPlantMCXSETouchline.m_nUnderlyingUniqueIdentifier;
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btSymbol,				        0,	
							 m_btSymbol,	                                            0,	13);
            m_nReserved1 = f_objTickerPlantMCXSETouchline.m_nReserved1;
            m_nExpiryDate = f_objTickerPlantMCXSETouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantMCXSETouchline.m_nStrikePrice;
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btOptionType,				   0,
							 m_btOptionType,	                                       0,	3);
            m_nDecimalLocator = f_objTickerPlantMCXSETouchline.m_nDecimalLocator;
            // The bid and ask loops each cover indices 0 to 4 and copy volume and rate, so a
            // source array with fewer than five entries throws IndexOutOfRangeException.
            for( int f_nLopIndex = 0; f_nLopIndex < 5; f_nLopIndex++ )
            {
                m_objTickerPlantMCXSEBestBid[ f_nLopIndex ].m_nBestBidVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[ f_nLopIndex ].m_nBestBidVolume;
                m_objTickerPlantMCXSEBestBid[ f_nLopIndex ].m_nBestBidRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestBid[ f_nLopIndex ].m_nBestBidRate;
            }
            for( int f_nLopIndex = 0; f_nLopIndex < 5; f_nLopIndex++ )
            {
                m_objTickerPlantMCXSEBestAsk[ f_nLopIndex ].m_nBestAskVolume = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[ f_nLopIndex ].m_nBestAskVolume;
                m_objTickerPlantMCXSEBestAsk[ f_nLopIndex ].m_nBestAskRate = f_objTickerPlantMCXSETouchline.m_objTickerPlantMCXSEBestAsk[ f_nLopIndex ].m_nBestAskRate;
            }
            m_nLTP = f_objTickerPlantMCXSETouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantMCXSETouchline.m_nLTQ;
            // All 31 bytes are copied whatever their content; no length or terminator is looked
            // for.
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btLTT,				           0,
							 m_btLTT,	                                             0,	31);
            m_nATP = f_objTickerPlantMCXSETouchline.m_nATP;
            m_nTTQ = f_objTickerPlantMCXSETouchline.m_nTTQ;
            m_nOI = f_objTickerPlantMCXSETouchline.m_nOI;
            
            m_nValue = f_objTickerPlantMCXSETouchline.m_nValue;
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btPQU,				           0,
							 m_btPQU,	                                             0,	21);
            m_nQL = f_objTickerPlantMCXSETouchline.m_nQL;
            m_nPCP = f_objTickerPlantMCXSETouchline.m_nPCP;
            m_nTBQ = f_objTickerPlantMCXSETouchline.m_nTBQ;
            m_nTSQ = f_objTickerPlantMCXSETouchline.m_nTSQ;
            m_nNumberOfTrades = f_objTickerPlantMCXSETouchline.m_nNumberOfTrades;
            m_nIsSpreadToken = f_objTickerPlantMCXSETouchline.m_nIsSpreadToken;
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btInstrumentName,				   0,
							 m_btInstrumentName,	                                    0,	11);
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btReserved2,				       0,
							 m_btReserved2,	                                           0,	3);
            Buffer.BlockCopy( f_objTickerPlantMCXSETouchline.m_btProductMonth,				   0,
							 m_btProductMonth,	                                       0,	11);
            m_nPrevHigh = f_objTickerPlantMCXSETouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantMCXSETouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantMCXSETouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantMCXSETouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantMCXSETouchline.m_nPrevVolume;
            
            m_nWeek52LowPrice = f_objTickerPlantMCXSETouchline.m_nWeek52LowPrice;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52LowMsgTimeStamp;
            m_nWeek52HighPrice = f_objTickerPlantMCXSETouchline.m_nWeek52HighPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXSETouchline.m_nWeek52HighMsgTimeStamp;

            m_nTickSize = f_objTickerPlantMCXSETouchline.m_nTickSize;
            m_nFaceValue = f_objTickerPlantMCXSETouchline.m_nFaceValue;
            // Full buffers of 13, 101 and 101 bytes are copied; a source array shorter than any of
            // these makes the call throw at that point.
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btISIN, 0, m_btISIN, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btCompanyName, 0, m_btCompanyName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXSETouchline.m_btSectorName, 0, m_btSectorName, 0, 101);
            
            m_nPreviousOI = f_objTickerPlantMCXSETouchline.m_nPreviousOI;
            m_nProductStartDate = f_objTickerPlantMCXSETouchline.m_nProductStartDate;
            m_nPrevATP = f_objTickerPlantMCXSETouchline.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSETouchline.m_nPreviousToPreviousDayOI;
            m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantMCXSETouchline.m_nFrequency;
            m_nNoOfRecords = f_objTickerPlantMCXSETouchline.m_nNoOfRecords;
            m_nReferenceTimeStamp = f_objTickerPlantMCXSETouchline.m_nReferenceTimeStamp;
            // All 50 indicator slots are copied, including ones beyond m_nNoOfRecords, each by its
            // type and value fields into this instance's existing slot objects.
            for( int nIndex = 0 ; nIndex < 50 ; nIndex++ )
            {
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues = f_objTickerPlantMCXSETouchline.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues;
            }
        }
    }
}
