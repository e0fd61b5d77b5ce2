/*
 * Message type for an Indian touchline: a header, the identifying FT code and symbol, indicator
 * values, timing fields and fixed-size byte-array text fields. Its overrides report segment 38,
 * instrument type 1 and message code 1, the same segment and instrument type that
 * CECOINDIndianTouchlineDetail builds into its keys. The constructor allocates every byte array at
 * a fixed length. CopyFrom copies field by field into those existing arrays and header object,
 * which is how the touchline store keeps copies that do not share arrays with the incoming
 * message.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CTickerPlantECONDayIndianTouchline : CGeneralMessage
    {
        /// <summary>
        /// CopyFrom assigns into this header object rather than replacing it.
        /// </summary>
        public CTickerPlantMsgHeader  m_objTickerPlantMsgHeader;
        public int                    m_nFTCode;                             
        /// <summary>
        /// Symbol bytes; their text is part of the CECOINDIndianTouchlineDetail key, so the update
        /// and later lookups must carry the same symbol.
        /// </summary>
        public byte[]                 m_btSymbol;
        public int                    m_nIndicatorActual;
        public int                    m_nIndicatorForecast;
        public int                    m_nIndicatorPrevious;      
        public int                    m_nNetChange;
        public int                    m_nPercentChange;
        public int                    m_nPriceMultiplier;
        public int                    m_nIndicatorCode;
        public byte[]                 m_btIndicatorPeriodName;
        public byte[]                 m_btIndicatorFrequencyName;
        public int                    m_nLastUpdateTime;
        public byte[]                 m_btSymbolDescription;
        public byte[]                 m_btParentSymbol;
        public byte[]                 m_btParentSymbolDescription;
        public byte[]                 m_btIndicatorShortName;
        public byte[]                 m_btIndicatorLongName;
        public double                 m_nWeight;
        public int                    m_nIndicatorDate;
        public byte[]                 m_btIndicatorLocation;              
        public byte[]                 m_btIndicatorCurrencySymbol;             
        public byte[]                 m_btFootNotes;                            
        public byte[]                 m_btSource;                               
        
        /// <summary>
        /// 38 matches the segment id hard-coded in the CECOINDIndianTouchlineDetail keys.
        /// </summary>
        public override int GetSegmentId()
        {
            return 38;
        }
        
        /// <summary>
        /// 1 matches the instrument type in those keys; the world touchline keys use 2.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 1;
        }

        public override int GetMsgCode()
        {
            return 1;
        }
        
        /// <summary>
        /// Each byte array gets the fixed length that CopyFrom later copies, so a source built by
        /// this constructor has enough bytes for every copy.
        /// </summary>
        public CTickerPlantECONDayIndianTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[33];
            m_btIndicatorPeriodName = new byte[31];
            m_btIndicatorFrequencyName = new byte[51];
            m_btSymbolDescription = new byte[65];
            m_btParentSymbol = new byte[65];
            m_btParentSymbolDescription = new byte[129];
            m_btIndicatorShortName = new byte[21];
            m_btIndicatorLongName = new byte[101];
            m_btIndicatorLocation = new byte[26];
            m_btIndicatorCurrencySymbol = new byte[6];
            m_btFootNotes = new byte[201];
            m_btSource = new byte[51];
        }

        /// <summary>
        /// Copies six header fields, every scalar field and every byte array declared in this class
        /// from the argument; the target keeps its own header object and arrays, so later changes
        /// to the source do not reach the copy.
        /// </summary>
        public void CopyFrom(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayTouchline)
        {
          // Only these six header fields are copied; any other state on the header object is left
          // as it was.
          m_objTickerPlantMsgHeader.m_nInstrumentType =  f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
          m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
          m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
          m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
          m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
          m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
          m_nFTCode = f_objTickerPlantECONDayTouchline.m_nFTCode;
          m_nIndicatorActual = f_objTickerPlantECONDayTouchline.m_nIndicatorActual;
          m_nIndicatorForecast = f_objTickerPlantECONDayTouchline.m_nIndicatorForecast;
          m_nIndicatorPrevious = f_objTickerPlantECONDayTouchline.m_nIndicatorPrevious;
          m_nNetChange = f_objTickerPlantECONDayTouchline.m_nNetChange;
          m_nPercentChange = f_objTickerPlantECONDayTouchline.m_nPercentChange;
          m_nPriceMultiplier = f_objTickerPlantECONDayTouchline.m_nPriceMultiplier;
          m_nIndicatorCode = f_objTickerPlantECONDayTouchline.m_nIndicatorCode;
          m_nLastUpdateTime = f_objTickerPlantECONDayTouchline.m_nLastUpdateTime;
          m_nWeight = f_objTickerPlantECONDayTouchline.m_nWeight;
          m_nIndicatorDate = f_objTickerPlantECONDayTouchline.m_nIndicatorDate;
          // Buffer.BlockCopy copies exactly the constructor's lengths; a source array shorter than
          // that, such as one reassigned to a smaller array, makes it throw ArgumentException, and
          // bytes past that length in a longer array are not copied.
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btSymbol, 0, m_btSymbol, 0, 33);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorPeriodName, 0, m_btIndicatorPeriodName, 0, 31);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorFrequencyName, 0, m_btIndicatorFrequencyName, 0, 51);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 65);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btParentSymbol, 0, m_btParentSymbol, 0, 65);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btParentSymbolDescription, 0, m_btParentSymbolDescription, 0, 129);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorShortName, 0, m_btIndicatorShortName, 0, 21);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorLongName, 0, m_btIndicatorLongName, 0, 101);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorLocation, 0, m_btIndicatorLocation, 0, 26);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btIndicatorCurrencySymbol, 0, m_btIndicatorCurrencySymbol, 0, 6);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btFootNotes, 0, m_btFootNotes, 0, 201);
          Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btSource, 0, m_btSource, 0, 51);

        }
    }
}
