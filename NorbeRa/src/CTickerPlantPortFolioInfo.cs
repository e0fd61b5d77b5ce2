/*
 * Holds the parameters of one portfolio or search request as public fields, with no behaviour of
 * its own. The constructor creates the message header, sets both profile flags to false and
 * allocates each text field as a fixed-size byte buffer whose unused bytes stay zero. Every
 * byte-array field is allocated except m_btREPOIndicator, which stays null until a caller sets it.
 */
using System;

namespace NorbeRa
{
    /// <summary>
    /// CTickerPlantPortFolioInfo.
    /// </summary>
    public class CTickerPlantPortFolioInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nSearchOrRetrieve;
        public Int32 m_nFTCode;
        public Int32 m_nIndexFTCode;
        public Int32 m_nScripCode;
        /// <summary>
        /// Code symbol as null-padded bytes. The FWD lookup trims the trailing nulls and uses the
        /// result as a prefix filter on composite symbols.
        /// </summary>
        public byte[] m_btCodeSymbol;
        public byte[] m_btSettlementDealType;
        public byte[] m_btSeries;
        public byte m_btMktType;
        public Int32 m_nExpiryDate;
        public Int32 m_nSessionIndicator;
        public byte[] m_btOptionType;
        public Double m_nStrikePrice;
        public Int32 m_nInstrumentIdentifier;
        public byte[] m_btInstrumentIdentity;
        public byte[] m_btISINNo;
        public byte[] m_btInstrumentIndicator;
        public Int32 m_nIdentifieroftheUnderlying;
        public byte[] m_btInstrument;
        public bool m_bStartWith;
        public bool m_bExactStatus;
        public byte[] m_btCurrencyName;
        public byte[] m_btBookIndicator;
        public Int32 m_nSecCode;
        public byte m_btSymbolType;
        public int m_nContractType;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btSymbolDetailInfo;
        public byte[] m_btIndexName;
        public bool m_bIsBulkDealProfile;
        public byte[] m_btIssuerName;
        public byte[] m_btIssuerDescription;
        public int m_nInstrumentId;
        public byte[] m_btCountry;
        public byte[] m_btProductCode;
        public byte[] m_btInstrumentCodeDescription;
        public byte[] m_btREPOIndicator;
        public byte[] m_btCountryName;
        public byte[] m_btFrequencyName;
        public byte[] m_btEventName;
        public bool m_bIsTickerProfile;

        public CTickerPlantPortFolioInfo()
        {
            m_bIsTickerProfile = false;
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // 513 bytes, much larger than the other text buffers. Callers that copy a code symbol
            // in must stay within this length.
            m_btCodeSymbol = new byte[513];
            m_btSeries = new byte[3];
            m_btOptionType = new byte[3];
            m_btInstrument = new byte[7];
            m_btCurrencyName = new byte[26];
            m_btSettlementDealType = new byte[5];
            m_btBookIndicator = new byte[5];

            m_btInstrumentIdentity = new byte[21];
            m_btInstrumentIndicator = new byte[5];
            m_btExchangeSymbol = new byte[21];
            m_btSymbolDetailInfo = new byte[101];
            m_btIndexName = new byte[21];
            m_bIsBulkDealProfile = false;
            m_btIssuerName = new byte[31];
            m_btIssuerDescription = new byte[51];
            m_btISINNo = new byte[101];
            m_btCountry = new byte[51];
            m_btProductCode = new byte[51];
            m_btInstrumentCodeDescription = new byte[101];
            m_btCountryName = new byte[51];
            m_btFrequencyName = new byte[51];
            m_btEventName = new byte[101];
        }
    }
}
