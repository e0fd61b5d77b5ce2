using System;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// A CROMS scrip master entry is a header followed by one instrument detail record, as
    /// CCCILCROMSScripInfo fills it from the CCILCROMSScripMaster table.
    /// </summary>
    public class CTickerPlantCCILCROMSScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILCROMSScripDetail m_objTickerPlantCCILCROMSScripDetail;

        public CTickerPlantCCILCROMSScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantCCILCROMSScripDetail = new CTickerPlantCCILCROMSScripDetail();
        }
    }

    /// <summary>
    /// Detail for one repo instrument. Text fields are fixed byte buffers one byte longer than the
    /// field width, so a value of full width keeps a terminating null.
    /// </summary>
    public class CTickerPlantCCILCROMSScripDetail
    {
        public int m_nFTCode;
        public Byte[] m_btInstrumentIdentifier;
        public Byte[] m_btREPOIndicator;
        public Byte[] m_btSettlementIndicator;
        public Byte[] m_btTenorIdentifier;
        public Byte[] m_btBookIndicator;
        public Byte[] m_btMarketIndicator;
        public Byte[] m_btInstrumentDescription;
        public Byte[] m_btInstrumentIndicator;
        public int m_nSettlementDate;
        public double m_nPriceMultiplier;
        //Maturity date in seconds (the table holds minutes)
        public long m_nMaturityDate;
        public double m_nPreviousClosePrice;
        public Byte[] m_btInstrumentStatus;
        public int m_nLastUpdateTime;
        public Byte m_btSymbolType;

        public CTickerPlantCCILCROMSScripDetail()
        {
            m_btInstrumentIdentifier = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_IDENTIFIER_LEN + 1];
            m_btREPOIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_REPO_INDICATOR_LEN + 1];
            m_btSettlementIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_SETTLEMENT_INDICATOR_LEN + 1];
            m_btTenorIdentifier = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_TENOR_IDENTIFIER_LEN + 1];
            m_btBookIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_BOOK_INDICATOR_LEN + 1];
            m_btMarketIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_MARKET_INDICATOR_LEN + 1];
            m_btInstrumentDescription = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_DESCRIPTION_LEN + 1];
            m_btInstrumentIndicator = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_INDICATOR_LEN + 1];
            m_btInstrumentStatus = new Byte[CCCILConstants.INFOFEED_CCIL_CROMS_INSTRUMENT_STATUS_LEN + 1];
        }
    }
}
