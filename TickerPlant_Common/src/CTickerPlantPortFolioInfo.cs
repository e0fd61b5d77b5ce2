/*
 * Holds the parameters of one portfolio or search request: a message header, flags, codes, dates,
 * a strike price and many text fields stored as fixed-length byte arrays. Callers set the public
 * fields directly. The only member beyond the fields is the constructor, which creates the header
 * and the buffers so that byte copies into them have a target.
 */
using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Class Name: CTickerPlantPortFolioInfo
    /// </summary>
    public class CTickerPlantPortFolioInfo
    {
        public Boolean m_bIsTickerProfile;
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nSearchOrRetrieve;
        public int m_nFTCode;
        public int m_nIndexFTCode;
        public int m_nScripCode;
        public byte[] m_btCodeSymbol;
        public byte[] m_btSettlementDealType;
        public byte[] m_btSeries;
        /// <summary>
        /// m_btMktType and m_btSymbolType are single bytes, unlike the byte-array text fields
        /// around them.
        /// </summary>
        public byte m_btMktType;
        public int m_nExpiryDate;
        public int m_nExpiryDate1;
        public int m_nExpiryDate2;
        public int m_nSessionIndicator;
        public byte[] m_btOptionType;
        public double m_nStrikePrice;
        public int m_nInstrumentIdentifier;
        public byte[] m_btInstrumentIdentity;
        public byte[] m_btISINNo;
        public byte[] m_btInstrumentIndicator;
        public int m_nIdentifieroftheUnderlying;
        public byte[] m_btInstrument;
        public Boolean m_bStartWith;
        public Boolean m_bExactStatus;
        public byte[] m_btCurrencyName;
        public byte[] m_btBookIndicator;
        public int m_nSecCode;
        public byte m_btSymbolType;
        public int m_nContractType;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btSymbolDetailInfo;
        public byte[] m_btIndexName;
        public Boolean m_bIsBulkDealProfile;
        public byte[] m_btIssuerName;
        public byte[] m_btIssuerDescription;
        public int m_nInstrumentId;
        public byte[] m_btCountry;
        public byte[] m_btProductCode;
        public byte[] m_btInstrumentCodeDescription;
        /// <summary>
        /// m_btREPOIndicator is the only byte-array field the constructor leaves unallocated, so it
        /// is null until a caller assigns one.
        /// </summary>
        public byte[] m_btREPOIndicator;
        public byte[] m_btCountryName;
        public byte[] m_btFrequencyName;
        public byte[] m_btEventName;

        public CTickerPlantPortFolioInfo()
        {

            // Set to false explicitly, which matches the bool default; m_bIsBulkDealProfile is set
            // the same way below.
            m_bIsTickerProfile = false;
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // m_btCodeSymbol is the largest buffer at 513 bytes. Lengths differ from field to
            // field, and any writer must stay within each one.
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
