/*
 * Holds one economic-calendar event as a mutable record: integer ids, flags and times alongside
 * fixed-length byte buffers for text fields, all allocated in the constructor.
 * CTickerPlantECONDayScripInfo pairs it with a message header and copies it field by field.
 */
using System;

namespace TickerPlant_ECOIND
{
    public class CTickerPlantECONDayScripDetail
    {
        // Widths of the country (as of the frequency and unique symbol, 50 + 1) and event name (100 + 1) fields below,
        // which the main program (046) copies into a touchline of the same widths.
        public const int INFOFEED_ECOIND_MAX_COUNTRY_NAME_SIZE = CECOINDConstants.INFOFEED_ECON_EVENT_COUNTRY_NAME_LEN + 1;
        /// <summary>
        /// The constructor sizes m_btEventCountryName and m_btEventName with the literals 51 and
        /// 101, not with these constants, so changing a width in one place needs the same change in
        /// the other.
        /// </summary>
        public const int INFOFEED_ECOIND_MAX_EVENT_NAME_SIZE = CECOINDConstants.INFOFEED_ECON_EVENT_NAME_LEN + 1;
        public Int32 m_nFTCode;
        public byte[] m_btEventTypeIdList;
        public byte[] m_btEventCategory;
        public byte[] m_btEventCountryName;
        public byte[] m_btEventLocation;
        public byte[] m_btEventCurrencySymbol;
        public Int32 m_nEventHeaderId;
        public Int32 m_nEventFlag;
        public byte[] m_btEventImportance;
        public byte[] m_btEventUnitName;
        public byte[] m_btEventFrequencyName;
        public Int32 m_nEventReportFlag;
        public byte[] m_btEventReportFSNNo;
        public Int32 m_nEventNewsFlag;
        public Int32 m_nEventSectorCode;
        public Int32 m_nEventHouseCode;
        public Int32 m_nEventRepeatFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nUpdateFlag;
        public Int32 m_nSerialNo;
        public byte[] m_btFootNotes;
        public byte[] m_btEventName;
        public byte[] m_btEventDescription;
        public byte[] m_btUniqueSymbol;
        public Int32 m_nRecordNo; 
       /// <summary>
       /// Every length here is repeated as the count in CTickerPlantECONDayScripInfo.CopyFrom; a
       /// shorter array makes that Buffer.BlockCopy throw ArgumentException.
       /// </summary>
       public CTickerPlantECONDayScripDetail()
        {
            m_btEventTypeIdList     = new byte[21];
            m_btEventCategory       = new byte[201];
            m_btEventCountryName    = new byte[51];
            m_btEventLocation       = new byte[26];
            m_btEventCurrencySymbol = new byte[6];
            m_btEventImportance     = new byte[21];
            m_btEventUnitName       = new byte[51];
            m_btEventFrequencyName  = new byte[51];
            m_btEventReportFSNNo    = new byte[21];   
            m_btFootNotes           = new byte[201];
            m_btEventName           = new byte[101];
            // At 3001 bytes this is the largest buffer, and CopyFrom copies all of it on each
            // call.
            m_btEventDescription    = new byte[3001];
            m_btUniqueSymbol        = new byte[51];
        } 
    }
}
