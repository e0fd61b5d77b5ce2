/*
 * Holds one contract's previous-day, 52 week, lifetime and indicator figures as a CGeneralMessage,
 * so code that handles general messages can ask it for a segment, instrument type and message
 * code. Identity fields (code, instrument, symbol, expiry, strike, option type, market type) sit
 * beside the figures. The constructor fills every indicator slot, so readers can write into the
 * array without null checks.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// Previous-day, 52 week, lifetime and indicator figures of one NCX contract, kept by the FAO
    /// and IRD additional stores and joined into each touchline. The header's message code tells
    /// FAO (MC_NCX_FAO_ADDITIONAL_INFORMATION) from IRD (MC_NCX_IRD_ADDITIONAL_INFORMATION).
    /// </summary>
    public class CTickerPlantNCXFAOAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public Int32 m_nFTCode;
        /// <summary>
        /// Each byte buffer is one byte longer than its length constant.
        /// </summary>
        public byte[] m_btInstrument = new byte[CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1];
        public byte[] m_btSymbol = new byte[CNCXConstants.INFOFEED_NCXFAO_ADDITIONAL_SYMBOL_LEN + 1];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1];
        public byte m_btMarketType;
        public Int32 m_nPreviousToPreviousDayOI;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPrevTotalTradedQty;
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;
        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        public Int32 m_nNoOfRecords;
        /// <summary>
        /// Fixed at 50 slots; nothing in this class ties that count to m_nNoOfRecords.
        /// </summary>
        public CTickerPlantNCXFAOIndicatorValues[] m_objTickerPlantIndicatorValues = new CTickerPlantNCXFAOIndicatorValues[50];

        public CTickerPlantNCXFAOAdditional()
        {
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantNCXFAOIndicatorValues();
            }
        }

        /// <summary>
        /// Reports the FAO segment for FAO and IRD records alike, so the segment alone cannot tell
        /// them apart.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)enuSegmentIndex.NCXFAOSEGMENT;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Unlike the touchline and open interest classes, which return a fixed code, this one
        /// reads the code from the header.
        /// </summary>
        public override int GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }
}
