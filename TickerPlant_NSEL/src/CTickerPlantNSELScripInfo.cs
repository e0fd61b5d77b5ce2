/*
 * Holds one instrument's contract record, CTickerPlantNSELScripDetail, together with a message
 * header in CTickerPlantNSELScripInfo. The detail class is a set of public numeric fields and byte
 * buffers whose lengths are fixed in its constructor. The wrapper's constructor allocates both
 * parts. CopyFrom then fills an existing instance from another one field by field and buffer by
 * buffer, so each instance keeps its own arrays and objects. The byte counts in CopyFrom repeat
 * the constructor's sizes, so the two must change together.
 */
using System;

namespace TickerPlant_NSEL
{
    /// <summary>
    /// Numeric fields mix Int16, Int32 and Int64 widths. A value stored in one must fit that
    /// field's width, and CopyFrom moves each value between fields of the same type, so no
    /// conversion happens there.
    /// </summary>
    public class CTickerPlantNSELScripDetail
    {
        public System.Int32 m_nFTCode;
        public System.Int32 m_nInstrumentIdentifier;
        /// <summary>
        /// Allocated as 14 bytes and copied as 14 bytes by CopyFrom.
        /// </summary>
        public byte[] m_btInstrumentCode;
        public System.Int16 m_nInstrumentType;
        public System.Int16 m_nPermitTrading;
        /// <summary>
        /// Dates in this record are plain Int32 values, and this file does not interpret or convert
        /// them.
        /// </summary>
        public System.Int32 m_nContractStartDate;
        public System.Int32 m_nLastTradingDate;
        public System.Int32 m_nLotSize;
        public System.Int32 m_nTickSize;
        public byte[] m_btInstrumentDescription;
        public System.Int32 m_nDeliveryStartDate;
        public System.Int32 m_nDeliveryEndDate;
        public System.Int16 m_nIndexFlag;
        public System.Int16 m_nDefaultIndex;
        public System.Int16 m_nGroupIndex;
        public System.Int16 m_nFeedFlag;
        public System.Int32 m_nLastModifiedDate;
        /// <summary>
        /// One-byte buffer that CopyFrom does not copy, so a copied record keeps its own value
        /// here.
        /// </summary>
        public byte[] m_btInstrumentDeleted;
        public byte[] m_btInstrumentInfo;
        public System.Int16 m_nMinimumLot;
        public System.Int32 m_nTenderPeriodStartDate;
        public System.Int32 m_nTenderPeriodEndDate;
        public byte[] m_btCommodityGroup;
        public byte[] m_btNameofUnderlyingCommodity;
        public System.Int32 m_nIdentifieroftheUnderlying;
        public byte[] m_btInstrumentName;
        public System.Int32 m_nOriginalExpiryDate;
        public System.Int32 m_nStrikePrice;
        public byte[] m_btOptionType;
        public System.Int16 m_nCALevel;
        public byte[] m_btPriceQuoteUnit;
        public System.Int32 m_nPriceQuoteQuantity;
        public System.Int16 m_nTermsofDailyPriceRange;
        /// <summary>
        /// This field and the other Int64 fields below (margin rate, maximum single transaction
        /// value, trading unit factor and the numerator/denominator pairs) are 64-bit, while most
        /// prices and quantities are Int32.
        /// </summary>
        public System.Int64 m_nDailyPriceRange;
        public System.Int16 m_nTenderPeriodIndicator;
        public System.Int16 m_nSettlementMethod;
        public System.Int16 m_nTermsofMargin;
        public System.Int64 m_nMarginRate;
        public System.Int32 m_nBasePrice;
        public System.Int32 m_nMaximumSingleTransactionQuantity;
        public System.Int64 m_nMaximumSingleTransactionValue;
        public System.Int32 m_nNearMonthInstrumentIdentifier;
        public System.Int32 m_nFarMonthInstrumentIdentifier;
        public byte[] m_btTradingUnit;
        public System.Int64 m_nTradingUnitFactor;
        public byte[] m_btDeliveryUnit;
        /// <summary>
        /// Numerator and denominator are stored as separate integers. Nothing in this file divides
        /// them, so a zero denominator passes through unchecked.
        /// </summary>
        public System.Int64 m_nPriceNumerator;
        public byte[] m_btSpecification;
        public System.Int64 m_nPriceDenominator;
        public System.Int64 m_nGeneralNumerator;
        public System.Int64 m_nGeneralDenominator;
        public System.Int32 m_nLastUpdateTime;
        /// <summary>
        /// Set neither by the constructor nor by CopyFrom, so it starts at 0 and a copy keeps the
        /// destination's own value.
        /// </summary>
        public Int32 m_nRecordNo;

        /// <summary>
        /// Allocates the twelve byte buffers. Every numeric field is left at its default of 0.
        /// </summary>
        public CTickerPlantNSELScripDetail()
        {
            m_btInstrumentCode = new byte[14];
            m_btInstrumentDescription = new byte[26];
            m_btInstrumentInfo = new byte[41];
            m_btCommodityGroup = new byte[26];
            m_btNameofUnderlyingCommodity = new byte[11];
            m_btInstrumentName = new byte[7];
            m_btOptionType = new byte[3];
            m_btPriceQuoteUnit = new byte[6];
            m_btTradingUnit = new byte[6];
            m_btDeliveryUnit = new byte[6];
            m_btSpecification = new byte[101];
            m_btInstrumentDeleted = new byte[1];
        }//End CTickerPlantNSELScripDetail()
    }//End CTickerPlantNSELScripDetail

    /// <summary>
    /// Pairs a header with a detail record. Unlike the touchline classes, it does not derive from
    /// CGeneralMessage.
    /// </summary>
    public class CTickerPlantNSELScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSELScripDetail m_objScripDetail;

        /// <summary>
        /// Both parts must exist before CopyFrom runs, because CopyFrom writes into them rather
        /// than replacing them.
        /// </summary>
        public CTickerPlantNSELScripInfo()
        {
            m_objScripDetail = new CTickerPlantNSELScripDetail();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }//End CTickerPlantNSELScripInfo

        /// <summary>
        /// Overwrites this record in place from the argument. A null argument, or one whose buffers
        /// are shorter than the counts below, throws partway through and leaves the fields already
        /// written changed.
        /// </summary>
        public void CopyFrom(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both headers' version arrays must have at least 12 bytes for this BlockCopy to
            // succeed.
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Numeric fields are copied first and byte buffers last. The order has no effect on
            // the result, because each assignment is independent.
            m_objScripDetail.m_nFTCode = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nInstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
            m_objScripDetail.m_nInstrumentType = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentType;
            m_objScripDetail.m_nPermitTrading = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPermitTrading;
            m_objScripDetail.m_nContractStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nContractStartDate;
            m_objScripDetail.m_nLastTradingDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastTradingDate;
            m_objScripDetail.m_nLotSize = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLotSize;
            m_objScripDetail.m_nTickSize = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTickSize;
            m_objScripDetail.m_nDeliveryStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            m_objScripDetail.m_nDeliveryEndDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryEndDate;

            m_objScripDetail.m_nIndexFlag = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIndexFlag;
            m_objScripDetail.m_nDefaultIndex = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDefaultIndex;
            m_objScripDetail.m_nGroupIndex = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGroupIndex;
            m_objScripDetail.m_nFeedFlag = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFeedFlag;
            m_objScripDetail.m_nLastModifiedDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastModifiedDate;
            m_objScripDetail.m_nMinimumLot = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMinimumLot;
            m_objScripDetail.m_nTenderPeriodStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodStartDate;
            m_objScripDetail.m_nTenderPeriodEndDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodEndDate;
            m_objScripDetail.m_nIdentifieroftheUnderlying = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;

            m_objScripDetail.m_nOriginalExpiryDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nOriginalExpiryDate;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nStrikePrice;
            m_objScripDetail.m_nCALevel = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nCALevel;
            m_objScripDetail.m_nPriceQuoteQuantity = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            m_objScripDetail.m_nTermsofDailyPriceRange = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
            m_objScripDetail.m_nDailyPriceRange = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDailyPriceRange;
            m_objScripDetail.m_nTenderPeriodIndicator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodIndicator;
            m_objScripDetail.m_nSettlementMethod = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nSettlementMethod;
            m_objScripDetail.m_nTermsofMargin = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofMargin;
            m_objScripDetail.m_nMarginRate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMarginRate;
            m_objScripDetail.m_nBasePrice = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nMaximumSingleTransactionQuantity = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity;
            m_objScripDetail.m_nMaximumSingleTransactionValue = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue;
            m_objScripDetail.m_nNearMonthInstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier;
            m_objScripDetail.m_nFarMonthInstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier;

            m_objScripDetail.m_nTradingUnitFactor = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTradingUnitFactor;
            m_objScripDetail.m_nPriceNumerator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceNumerator;
            m_objScripDetail.m_nPriceDenominator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceDenominator;
            m_objScripDetail.m_nGeneralNumerator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralNumerator;
            m_objScripDetail.m_nGeneralDenominator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralDenominator;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime;
            // Each count matches the constructor's allocation: code 14, description 26, info 41,
            // commodity group 26.
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objScripDetail.m_btInstrumentCode, 0, 14);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objScripDetail.m_btInstrumentDescription, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objScripDetail.m_btInstrumentInfo, 0, 41);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objScripDetail.m_btCommodityGroup, 0, 26);

            // The underlying commodity name is 11 bytes and the instrument name 7, as allocated in
            // the constructor.
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objScripDetail.m_btNameofUnderlyingCommodity, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objScripDetail.m_btInstrumentName, 0, 7);

            // Option type is 3 bytes and price quote unit 6 bytes, both matching the constructor.
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objScripDetail.m_btPriceQuoteUnit, 0, 6);

            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objScripDetail.m_btTradingUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objScripDetail.m_btDeliveryUnit, 0, 6);
            // The 101-byte specification is the largest buffer. m_btInstrumentDeleted and
            // m_nRecordNo are not copied.
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btSpecification, 0, m_objScripDetail.m_btSpecification, 0, 101);
        }//End CopyFrom(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
    }//End CTickerPlantNSELScripInfo
}
