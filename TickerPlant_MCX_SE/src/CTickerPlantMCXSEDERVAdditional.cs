/*
 * Holds one Additional record for MCX_SE futures and options as public fields, fixed-length byte
 * arrays and a table of 50 indicator entries, all allocated up front by the constructor. CopyFrom
 * overwrites an existing instance from another one, field by field. It writes into the arrays and
 * nested objects this instance already owns, so one object can be refilled repeatedly without new
 * allocations. The three Get methods return constants and do not read the header. The class
 * declares no base type, so they are plain methods rather than overrides.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// This class defines Additional message structure for MCX_SE Futures & Options
    /// </summary>
    public class CTickerPlantMCXSEDERVAdditional
    {        
        /// <summary>
        /// Created once in the constructor; CopyFrom updates its fields in place, so the header
        /// reference itself does not change during a copy.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;       
        /// <summary>
        /// Fixed at 13 bytes by the constructor, and CopyFrom copies exactly 13, so a shorter array
        /// stored here or on the source makes Buffer.BlockCopy throw.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btInstrumentName;
        public int m_nUniqueIdentifier;
        public int UnderlyingUniqueIdentifier;
        public int ExpiryDate;
        public int StrikePrice;
        public byte[] OptionType;
        public int m_nPreviousToPreviousDayOI;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPreviousToPreviousDayClose;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public double m_nDecimalLocator;
        public Int16 m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        public int m_nNoOfRecords;
        /// <summary>
        /// Always 50 slots, each given an object by the constructor; m_nNoOfRecords is stored
        /// beside it, but nothing in this class sizes or bounds the table by it.
        /// </summary>
        public CTickerPlantMCXSEDERVIndicatorValues[] m_objTickerPlantIndicatorValues;
        public CTickerPlantMCXSEDERVAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // These sizes must match the counts passed to Buffer.BlockCopy in CopyFrom (13, 11 and
            // 3); for byte arrays the BlockCopy count in bytes equals the element count.
            m_btSymbol = new byte[13];
            m_btInstrumentName = new byte[11];
            OptionType = new byte[3];
            m_objTickerPlantIndicatorValues = new CTickerPlantMCXSEDERVIndicatorValues[50];
            // Every slot gets its own object so that CopyFrom can assign into each slot's fields
            // directly; a null slot would make that loop throw NullReferenceException.
            for ( int nLopIndex = 0; nLopIndex < 50; nLopIndex++ )
            {
                m_objTickerPlantIndicatorValues[nLopIndex] = new CTickerPlantMCXSEDERVIndicatorValues();
            }            
        }
        /// <summary>
        /// Returns a constant whatever the header's m_nSegmentId holds; the header value is only
        /// what was copied or set into it.
        /// </summary>
        public Int32 GetSegmentId()
        {
            return 34;
        }
        public Int32 GetInstrumentType()
        {
            // Returns 4 here, while the Capital market Additional class returns 3 from the same
            // method; segment and message code match in both.
            return 4;
        }
        public Int32 GetMsgCode()
        {
            return 1;
        }
        /// <summary>
        /// Copies the source into this instance without replacing any reference: scalars are
        /// assigned, and arrays are filled with Buffer.BlockCopy into the buffers this object
        /// already holds. The source and its arrays must be non-null and large enough. If a copy
        /// throws partway, fields assigned before it have already been overwritten.
        /// </summary>
        public void CopyFrom( CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional )
        {
            m_objTickerPlantMsgHeader.m_nSegmentId                          = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType                     = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode                            = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory						= f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp                       = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies 12 bytes of the header version buffer, so the source and target header
            // buffers must each hold at least 12.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength                          = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERVAdditional.m_btSymbol,                0, m_btSymbol,                0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERVAdditional.m_btInstrumentName,        0, m_btInstrumentName,        0, 11);
            m_nFTCode = f_objTickerPlantMCXSEDERVAdditional.m_nFTCode;          
            m_nUniqueIdentifier = f_objTickerPlantMCXSEDERVAdditional.m_nUniqueIdentifier;
            UnderlyingUniqueIdentifier = f_objTickerPlantMCXSEDERVAdditional.UnderlyingUniqueIdentifier;
            ExpiryDate = f_objTickerPlantMCXSEDERVAdditional.ExpiryDate;
            StrikePrice = f_objTickerPlantMCXSEDERVAdditional.StrikePrice;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERVAdditional.OptionType,				0, OptionType, 0, 3);
            m_nPreviousToPreviousDayOI = f_objTickerPlantMCXSEDERVAdditional.m_nPreviousToPreviousDayOI;
            m_nPrevOpenPrice = f_objTickerPlantMCXSEDERVAdditional.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantMCXSEDERVAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantMCXSEDERVAdditional.m_nPrevLowPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXSEDERVAdditional.m_nPreviousToPreviousDayClose;
            m_nPrevATP = f_objTickerPlantMCXSEDERVAdditional.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantMCXSEDERVAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantMCXSEDERVAdditional.m_nPrevSettlementPrice;
            m_nPrevOpenInterest = f_objTickerPlantMCXSEDERVAdditional.m_nPrevOpenInterest;
            m_nPrevNoOfTrades = f_objTickerPlantMCXSEDERVAdditional.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantMCXSEDERVAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantMCXSEDERVAdditional.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantMCXSEDERVAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantMCXSEDERVAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantMCXSEDERVAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantMCXSEDERVAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantMCXSEDERVAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantMCXSEDERVAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantMCXSEDERVAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantMCXSEDERVAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXSEDERVAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantMCXSEDERVAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantMCXSEDERVAdditional.m_nLifeTimeLowPrice;
            m_nDecimalLocator = f_objTickerPlantMCXSEDERVAdditional.m_nDecimalLocator;
            m_nIndicatorType = f_objTickerPlantMCXSEDERVAdditional.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantMCXSEDERVAdditional.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantMCXSEDERVAdditional.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantMCXSEDERVAdditional.m_nNoOfRecords;
            // Copies all 50 slots, not just the first m_nNoOfRecords, so source entries past the
            // record count are carried over as they are; each slot is copied field by field,
            // keeping this instance's slot objects.
            for( int nIndex = 0 ; nIndex < 50 ; nIndex++ )
            {
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues = f_objTickerPlantMCXSEDERVAdditional.m_objTickerPlantIndicatorValues[ nIndex ].m_nIndicatorValues;
            }            
        }
    }
}
