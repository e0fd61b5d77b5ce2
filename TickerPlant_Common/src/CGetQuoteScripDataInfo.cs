/*
 * Holds one scrip's quote details as public fields that callers fill and read directly, with no
 * behaviour of its own. Text values are kept as raw byte arrays whose lengths are fixed by the
 * constructor, while counts, prices and dates are plain numeric fields. Code that copies bytes
 * into these arrays must stay within those lengths.
 */
namespace TickerPlant_Common
{
    /// <summary>
    /// Class Name: CGetQuoteScripDataInfo
    /// </summary>
    public class CGetQuoteScripDataInfo
    {
        public int m_nMarketLot;
        public double m_nFaceValue;
        public double m_nIssuedCapital;
        public int m_nQuantityFreezed;
        /// <summary>
        /// The byte-array fields hold text as raw bytes, and their lengths come from the
        /// constructor, not from these declarations.
        /// </summary>
        public byte[] m_btNameofUnderlyingCommodity;
        public byte[] m_btInstrumentName;
        public int m_nTenderPeriodStartDate;
        public int m_nTenderPeriodEndDate;
        public byte[] m_btOptionType;
        public byte[] m_btPriceQuoteUnit;
        public byte[] m_btTradingUnit;
        public byte[] m_btDeliveryUnit;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        public int m_nContractStartDate;
        public int m_nContractEndDate;
        public int m_nBookClosureStartDate;
        public int m_nBookClosureEndDate;
        public int m_nCouponRate;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btMarketGroup;
        public byte[] m_btMarketGroupDescription;
        public byte[] m_btInstrumentCode;
        public byte[] m_btInstrumentCodeDescription;
        public byte[] m_btStub;
        public byte[] m_btStubDescription;
        public byte[] m_btCurrencyCode;
        public byte[] m_btCurrencyCodeDescription;
        /// <summary>
        /// m_btCountryCode and m_btCountryCodeDescription are not allocated by the constructor, so
        /// they stay null until a caller assigns arrays to them.
        /// </summary>
        public byte[] m_btCountryCode;
        public byte[] m_btCountryCodeDescription;
        public byte[] m_btBasisCode;
        public byte[] m_btBasisCodeDescription;
        public byte[] m_btProductCode;
        public byte[] m_btLongDescription;
        public byte[] m_btTenor;
        public byte[] m_btISIN;
        public int m_nMaturityDate;
        public int m_nListingDate;
        public byte[] m_btCommSpecs;
        public int m_nTickSize;

        /// <summary>
        /// Allocates each of the other byte-array fields at a fixed length so callers can copy into
        /// them without allocating. New arrays are zero-filled, so any text a reader does not
        /// overwrite stays as zero bytes.
        /// </summary>
        public CGetQuoteScripDataInfo()
        {
            m_btDeliveryUnit = new byte[6];
            m_btInstrumentName = new byte[7];
            m_btNameofUnderlyingCommodity = new byte[11];
            m_btOptionType = new byte[3];
            m_btTradingUnit = new byte[6];
            m_btPriceQuoteUnit = new byte[6];
            m_btExchangeSymbol = new byte[21];
            m_btMarketGroup = new byte[3];
            m_btMarketGroupDescription = new byte[51];
            m_btInstrumentCode = new byte[4];
            m_btInstrumentCodeDescription = new byte[101];
            m_btStub = new byte[6];
            m_btStubDescription = new byte[101];
            m_btCurrencyCode = new byte[4];
            m_btCurrencyCodeDescription = new byte[51];
            m_btBasisCode = new byte[11];
            m_btBasisCodeDescription = new byte[51];
            m_btProductCode = new byte[51];
            m_btLongDescription = new byte[101];
            m_btTenor = new byte[21];
            m_btISIN = new byte[21];
            m_btCommSpecs = new byte[25];
        }
    }
}
