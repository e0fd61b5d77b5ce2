/*
 * Plain data records for ticker plant feed messages. CTickerPlantMsgHeader holds one message
 * header, and CopyFrom moves every header field from another instance into this one.
 * CGetQuoteScripDataInfo holds one scrip record as numeric fields plus fixed-size byte buffers
 * that its constructor allocates.
 */
using System;

namespace NorbeRa
{
    /// <summary>
    /// Declares no members; the usable types are the two classes after it.
    /// </summary>
    class CCommonClasses
    {
    }

    //Class to read Tickerplant message header structure
    public class CTickerPlantMsgHeader
    {
        public Int32 m_nSegmentId;
        public Int16 m_nMsgCategory;
        public Int32 m_nInstrumentType;
        public Int32 m_nMsgCode;
        public Int32 m_nMsgTimeStamp;
        /// <summary>
        /// CopyFrom copies exactly 12 bytes into this array, so both this array and the source's
        /// must stay at least 12 bytes long, or Buffer.BlockCopy throws.
        /// </summary>
        public byte[] m_btMsgVersion;
        public Int32 m_nMsgLength;

        public CTickerPlantMsgHeader()
        {
            m_btMsgVersion = new byte[12];
        }

        /// <summary>
        /// Copies the version bytes into this object's own array rather than taking the source's
        /// array, so the two headers share no buffer afterwards and later changes to one leave the
        /// other as it was. A null source array makes BlockCopy throw.
        /// </summary>
        public void CopyFrom(CTickerPlantMsgHeader f_objTickerPlantMsgHeader)
        {
            m_nInstrumentType = f_objTickerPlantMsgHeader.m_nInstrumentType;
            m_nMsgCategory = f_objTickerPlantMsgHeader.m_nMsgCategory;
            m_nMsgCode = f_objTickerPlantMsgHeader.m_nMsgCode;
            m_nMsgLength = f_objTickerPlantMsgHeader.m_nMsgLength;
            m_nMsgTimeStamp = f_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_nSegmentId = f_objTickerPlantMsgHeader.m_nSegmentId;
            System.Buffer.BlockCopy(f_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_btMsgVersion, 0, 12); 
        }
    }

    //Class to read 34.3 message
    public class CGetQuoteScripDataInfo
    {
        public  Int32 m_nMarketLot;
        public  double m_nFaceValue;
        public  double m_nIssuedCapital;

       public  Int32 m_nQuantityFreezed;



        public  byte[] m_btNameofUnderlyingCommodity;
        public  byte[] m_btInstrumentName;
        public  Int32 m_nTenderPeriodStartDate;
        public  Int32 m_nTenderPeriodEndDate;
        public  byte[] m_btOptionType;
        public  byte[] m_btPriceQuoteUnit;
        public  byte[] m_btTradingUnit;
        public  byte[] m_btDeliveryUnit;
        public  Int32 m_nDeliveryStartDate;
        public  Int32 m_nDeliveryEndDate;
        public  Int32 m_nContractStartDate;
        public  Int32 m_nContractEndDate;
        public  Int32 m_nBookClosureStartDate;
        public  Int32 m_nBookClosureEndDate;
        public  Int32 m_nCouponRate;

        public  byte[] m_btExchangeSymbol;
        public  byte[] m_btMarketGroup;
        public  byte[] m_btMarketGroupDescription;
        public  byte[] m_btInstrumentCode;
        public  byte[] m_btInstrumentCodeDescription;
        public  byte[] m_btStub;
        public  byte[] m_btStubDescription;
        public  byte[] m_btCurrencyCode;
        public  byte[] m_btCurrencyCodeDescription;
        public  byte[] m_btCountryCode;
        public  byte[] m_btCountryCodeDescription;
        public  byte[] m_btBasisCode;
        public  byte[] m_btBasisCodeDescription;
        public  byte[] m_btProductCode;
        public  byte[] m_btLongDescription;
        public  byte[] m_btTenor;
        public  byte[] m_btISIN;
        public  Int32 m_nMaturityDate;
        public  Int32 m_nListingDate;
        public  Int32 m_nTickSize;

        /// <summary>
        /// Every byte buffer is allocated here, so none is null on a new instance. Unfilled bytes
        /// stay 0, which RemoveTrailingNullChar cuts off when a field is turned into text. All
        /// numeric fields start at 0.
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
          
        }
    }
}
