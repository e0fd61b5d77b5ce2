/*
 * Defines plain record types for scrip data in EQ, DER and DEBT layouts. Each info type pairs a
 * message header with a detail object, and its constructor creates both. Each detail type holds
 * numeric fields plus fixed-length byte arrays. CopyFrom on the EQ and DER info types overwrites
 * an existing instance in place: it assigns primitive values and copies byte arrays by content
 * with Buffer.BlockCopy at fixed lengths. The fixed byte counts in each CopyFrom must stay in step
 * with the array sizes the detail constructors allocate. The DEBT detail type is only a field
 * holder with a constructor.
 */
using System;
using TickerPlant_Common; 

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Wraps one EQ scrip record as a header plus an EQ detail. The constructor allocates both,
    /// because CopyFrom writes into their fields and never creates them.
    /// </summary>
    public class CTickerPlantMCXSEEQScripInfo
    {
        /// <summary>
        /// Created once in the constructor and never replaced by CopyFrom, so a reference taken to
        /// this header still points at the current data after later copies.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Same lifetime as the header: CopyFrom fills this object's fields and arrays but never
        /// swaps in a new detail object.
        /// </summary>
        public CTickerPlantMCXSEEQScripDetail m_objScripDetail;
        public CTickerPlantMCXSEEQScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantMCXSEEQScripDetail();
        }

        /// <summary>
        /// Overwrites this instance with the argument's values, in place. Every write lands in
        /// objects and arrays this instance already owns, so afterwards the two instances share no
        /// arrays and changing one leaves the other alone. A null argument fails on the first read
        /// with a NullReferenceException. If any Buffer.BlockCopy throws, fields assigned before it
        /// already hold the new values and later ones keep the old, leaving a mixed record.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEEQScripInfo  f_objTickerPlantMCXSEEQScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies the version bytes by content rather than sharing the array. Both header
            // arrays must hold at least 12 bytes, or Buffer.BlockCopy throws ArgumentException.
            // Any destination bytes past index 11 are left unchanged.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;            

            // Numeric fields are copied by plain assignment, so their order among themselves has
            // no effect. A field added to the detail type but not listed here keeps its old value
            // in the destination.
            m_objScripDetail.m_nBasePrice = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nDecimalLocator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nDecimalLocator;
            m_objScripDetail.m_nFaceValue = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFaceValue;
            m_objScripDetail.m_nFreeFloatCapital = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFreeFloatCapital;
            m_objScripDetail.m_nFTCode = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nGeneralDenominator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralDenominator;
            m_objScripDetail.m_nGeneralNumerator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nGeneralNumerator;
            m_objScripDetail.m_nIssuedCapital = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nIssuedCapital;
            m_objScripDetail.m_nLastModifiedDate = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastModifiedDate;
            m_objScripDetail.m_nLastTradingDate = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastTradingDate;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nLotDenominator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotDenominator;
            m_objScripDetail.m_nLotNumerator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotNumerator;
            m_objScripDetail.m_nLotSize = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLotSize;
            m_objScripDetail.m_nLowerDailyPriceRange = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nLowerDailyPriceRange;
            m_objScripDetail.m_nMarketType = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType;
            m_objScripDetail.m_nMCXSEInstrumentType = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMCXSEInstrumentType;
            m_objScripDetail.m_nMinimumLot = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMinimumLot;
            m_objScripDetail.m_nPermitTrading = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPermitTrading;
            m_objScripDetail.m_nPriceDenominator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceDenominator;
            m_objScripDetail.m_nPriceQuoteQuantity = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            m_objScripDetail.m_nProductStartDate = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nProductStartDate;
            m_objScripDetail.m_nTermsofDailyPriceRange = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
            m_objScripDetail.m_nTickSize = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize;
            m_objScripDetail.m_nTrade2TradeIndicator = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTrade2TradeIndicator;
            m_objScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
            m_objScripDetail.m_nUniqueIdentifier = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUniqueIdentifier;
            m_objScripDetail.m_nUpperDailyPriceRange = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nUpperDailyPriceRange;

            // Each count must fit both source and destination arrays, or the copy throws. These
            // counts are 13, 13, 26, 3, 13, 6 and 4. They equal the sizes the DER detail
            // constructor gives its same-named arrays.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objScripDetail.m_btCreditRating, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objScripDetail.m_btInstrumentCode, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objScripDetail.m_btInstrumentDescription, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, m_objScripDetail.m_btInstrumentSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objScripDetail.m_btISINNumber, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objScripDetail.m_btPriceQuoteUnit, 0, 6);
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btTradingCurrency, 0, m_objScripDetail.m_btTradingCurrency, 0, 4);
            // The record number is copied last, after the arrays. The DER detail type has no
            // record-number field, so the DER copy has no counterpart to this line.
            m_objScripDetail.m_nRecordNo = f_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nRecordNo;
        }
    }

    /// <summary>
    /// Holds one DER scrip record. Compared with the fields the EQ copy handles, it adds expiry
    /// date, strike price, option type, instrument name, instrument end date-time and product
    /// month. It has no record number.
    /// </summary>
    public class CTickerPlantMCXSEDERScripDetail
    {
        public Int32 m_nFTCode;
        public Int32 m_nUniqueIdentifier;
        public Byte[] m_btInstrumentCode;
        public Byte[] m_btInstrumentSeries;
        public Int16 m_nMCXSEInstrumentType;
        public Int16 m_nPermitTrading;
        public Int32 m_nProductStartDate;
        public Int32 m_nLastTradingDate;
        public Int32 m_nLotSize;
        public Int32 m_nTickSize;
        public Byte[] m_btInstrumentDescription;
        public Int16 m_nTrade2TradeIndicator;
        public Int32 m_nLastModifiedDate;
        public Int16 m_nMinimumLot;
        public Int32 m_nUnderlyingUniqueIdentifier;
        public Byte[] m_btInstrumentName;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public Byte[] m_btOptionType;
        public Byte[] m_btPriceQuoteUnit;
        public Int32 m_nPriceQuoteQuantity;
        public Int16 m_nTermsofDailyPriceRange;
        /// <summary>
        /// The daily price range limits are Double, while the base price just below is Int32. Any
        /// arithmetic that mixes them converts the Int32 to Double.
        /// </summary>
        public Double m_nUpperDailyPriceRange;
        public Double m_nLowerDailyPriceRange;
        public Int32 m_nBasePrice;
        public Double m_nPriceDenominator;
        public Double m_nGeneralNumerator;
        public Double m_nGeneralDenominator;
        public Double m_nLotNumerator;
        public Double m_nLotDenominator;
        public Double m_nDecimalLocator;
        public Double m_nIssuedCapital;
        public Int32 m_nFaceValue;
        public Double m_nFreeFloatCapital;
        public Byte[] m_btISINNumber;
        public Byte[] m_btCreditRating;
        public Int32 m_nInstrumentEndDateTime;
        public Byte[] m_btTradingCurrency;
        public Byte[] m_btProductMonth;
        public Int32 m_nLastUpdateTime;

        /// <summary>
        /// Allocates all ten byte-array fields, zero-filled, so no array field of a new instance is
        /// null. The lengths must match the counts used in the DER CopyFrom. For example,
        /// description is 26 on both sides, and instrument name and product month are 11 each. A
        /// shorter array here would make that copy throw.
        /// </summary>
        public CTickerPlantMCXSEDERScripDetail()
        {
            m_btInstrumentCode = new Byte[13];
            m_btInstrumentSeries = new Byte[3];
            m_btInstrumentDescription = new Byte[26];
            // Eleven bytes for the instrument name. Product month below uses the same length, and
            // both are copied with a count of 11.
            m_btInstrumentName = new Byte[11];
            m_btOptionType = new Byte[3];
            m_btPriceQuoteUnit = new Byte[6];
            m_btISINNumber = new Byte[13];
            m_btCreditRating = new Byte[13];
            m_btTradingCurrency = new Byte[4];
            m_btProductMonth = new Byte[11];
        }
    }

    /// <summary>
    /// Wraps one DER scrip record as a header plus a DER detail. The pairing and lifetime match the
    /// EQ info type: both parts are created here and reused by every CopyFrom.
    /// </summary>
    public class CTickerPlantMCXSEDERScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMCXSEDERScripDetail m_objScripDetail;
        /// <summary>
        /// Both parts must exist before CopyFrom runs, because it writes through them without
        /// allocating.
        /// </summary>
        public CTickerPlantMCXSEDERScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantMCXSEDERScripDetail();
        }
        /// <summary>
        /// Same in-place copy as the EQ version, here covering every field of the DER detail in
        /// declaration order. This includes the expiry, strike, option type, name, end date-time
        /// and product month fields the EQ copy does not touch. A null argument or a too-short
        /// source array throws part way through, leaving earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Copies the 12 version bytes by content. Both header arrays need at least 12 bytes,
            // or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            m_objScripDetail.m_nFTCode = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nUniqueIdentifier = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUniqueIdentifier;
            // Array copies sit between scalar assignments in field order. Each count equals the
            // length the DER constructor allocates, so copying between two constructor-built
            // instances stays in bounds.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objScripDetail.m_btInstrumentCode, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, m_objScripDetail.m_btInstrumentSeries, 0, 3);
            m_objScripDetail.m_nMCXSEInstrumentType = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMCXSEInstrumentType;
            m_objScripDetail.m_nPermitTrading = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPermitTrading;
            m_objScripDetail.m_nProductStartDate = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate;
            m_objScripDetail.m_nLastTradingDate = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastTradingDate;
            m_objScripDetail.m_nLotSize = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotSize;
            m_objScripDetail.m_nTickSize = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objScripDetail.m_btInstrumentDescription, 0, 26);
            m_objScripDetail.m_nTrade2TradeIndicator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTrade2TradeIndicator;
            m_objScripDetail.m_nLastModifiedDate = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastModifiedDate;
            m_objScripDetail.m_nMinimumLot = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nMinimumLot;
            m_objScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
            // The name uses 11 bytes, the same as the constructor allocation. A source array
            // replaced by a shorter one would make this call throw ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objScripDetail.m_btInstrumentName, 0, 11);
            m_objScripDetail.m_nExpiryDate = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objScripDetail.m_btPriceQuoteUnit, 0, 6);
            m_objScripDetail.m_nPriceQuoteQuantity = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            m_objScripDetail.m_nTermsofDailyPriceRange = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
            m_objScripDetail.m_nUpperDailyPriceRange = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUpperDailyPriceRange;
            m_objScripDetail.m_nLowerDailyPriceRange = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLowerDailyPriceRange;
            m_objScripDetail.m_nBasePrice = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nPriceDenominator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nPriceDenominator;
            m_objScripDetail.m_nGeneralNumerator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralNumerator;
            m_objScripDetail.m_nGeneralDenominator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nGeneralDenominator;
            m_objScripDetail.m_nLotNumerator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotNumerator;
            m_objScripDetail.m_nLotDenominator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLotDenominator;
            m_objScripDetail.m_nDecimalLocator = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator;
            m_objScripDetail.m_nIssuedCapital = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nIssuedCapital;
            m_objScripDetail.m_nFaceValue = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue;
            m_objScripDetail.m_nFreeFloatCapital = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFreeFloatCapital;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objScripDetail.m_btISINNumber, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objScripDetail.m_btCreditRating, 0, 13);
            m_objScripDetail.m_nInstrumentEndDateTime = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nInstrumentEndDateTime;
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btTradingCurrency, 0, m_objScripDetail.m_btTradingCurrency, 0, 4);
            // Product month is copied at its full 11 bytes, and the last-update time follows as
            // the final field.
            Buffer.BlockCopy(f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btProductMonth, 0, m_objScripDetail.m_btProductMonth, 0, 11);
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nLastUpdateTime;
        }
    }

    /// <summary>
    /// Holds one DEBT scrip record. Beyond the DER layout it adds margin-rate, settlement,
    /// single-transaction limit, matching, platform and record-number fields. It has no expiry,
    /// strike or option type.
    /// </summary>
    public class CTickerPlantMCXSEDEBTScripDetail
    {
        public int m_nFTCode;
        public int m_nUniqueInstrumentIdentifier;
        public byte[] m_btInstrumentCode;
        public byte[] m_btInstrumentSeries;
        public Int16 m_nExchangeInstrumentType;
        public Int16 m_nPermitTrading;
        public int m_nProductStartDate;
        public int m_nLotSize;
        public int m_nTickSize;
        public byte[] m_btInstrumentDescription;
        public Int16 m_nTrade2TradeIndicator;
        public Int16 m_nFeedFlag;
        public int m_nLastModifiedDate;
        public byte[] m_btInstrumentStatusFlag;
        public byte[] m_btInstrumentInfo;
        public Int16 m_nMinimumLot;
        public byte[] m_btUnderlyingAssetGroup;
        public byte[] m_btNameofUnderlyingAsset;
        /// <summary>
        /// This identifier is Int64, while the DER and EQ layouts declare the same-named field as
        /// Int32. Assigning this value to a DER field needs an explicit cast, and values outside
        /// the Int32 range would be lost.
        /// </summary>
        public Int64 m_nUnderlyingUniqueIdentifier;
        public byte[] m_btInstrumentName;
        public Int32 m_nMaturityDate;
        public int m_nExchangeSegmentId;
        public byte[] m_btPriceQuoteUnit;
        public int m_nPriceQuoteQuantity;
        public Int16 m_nTermsofDailyPriceRange;
        public double m_nUpperDailyPriceRange;
        public double m_nLowerDailyPriceRange;
        public Int16 m_nSettlementMethod;
        public Int16 m_nTermsofInitialMargin;
        public double m_nBuyInitialMarginRate;
        public int m_nBasePrice;
        public int m_nMaximumSingleTransactionQuantity;
        public double m_nMaximumSingleTransactionValue;
        public Int16 m_nInstrumentClass;
        public double m_nPriceNumerator;
        public byte[] m_btSpecification;
        public double m_nPriceDenominator;
        public double m_nGeneralNumerator;
        public double m_nGeneralDenominator;
        public double m_nLotNumerator;
        public double m_nLotDenominator;
        public double m_nDecimalLocator;
        public byte[] m_btSeriesSettlementType;
        public int m_nFaceValue;
        public byte[] m_btCorporateActionReason;
        public byte[] m_btISINNumber;
        public double m_nSellInitialMarginRate;
        public byte[] m_btCreditRating;
        public Int16 m_nMarketVerticle;
        public Int16 m_nTermsofSpecialMargin;
        public double m_nBuySpecialMarginRate;
        public double m_nSellSpecialMarginRate;
        public Int16 m_nGroupId;
        public Int16 m_nMatchingType;
        public byte[] m_btValueMethod;
        public Int16 m_nSLBMEligibility;
        public int m_nLastUpdateTime;
        public byte[] m_btPlatFormType;
        public byte[] m_btPlatFormDescription;
        public int m_nRecordNo;

        /// <summary>
        /// Creates only six of the byte-array fields, each at a fixed length. The other byte arrays
        /// (status flag, info, asset group, asset name, instrument name, specification, settlement
        /// type, corporate action reason, value method and both platform fields) start as null.
        /// Indexing them or copying into them with Buffer.BlockCopy fails until an array is
        /// assigned.
        /// </summary>
        public CTickerPlantMCXSEDEBTScripDetail()
        {
            m_btInstrumentCode = new Byte[13];
            m_btInstrumentSeries = new Byte[3];
            m_btInstrumentDescription = new Byte[26];
            // The price quote unit here is 21 bytes, against 6 in the DER constructor. Copying
            // this array into a DER detail must use a count of at most 6, while copying the other
            // way fills only the first 6 of these 21 bytes.
            m_btPriceQuoteUnit = new Byte[21];
            m_btISINNumber = new Byte[13];
            m_btCreditRating = new Byte[13];
        }
    }
}
