/*
 * Holds one DGCX FNO scrip record as a message header plus a detail object, and overwrites every
 * field of this record with the values of another one. The constructor allocates both parts, and
 * CopyFrom then writes into them in place. Scalar fields are assigned directly, and each byte
 * buffer is filled by Buffer.BlockCopy with a fixed count. Because those bytes land in this
 * instance's own arrays, changing the source's buffers afterwards does not change the copy. The
 * counts and the field order follow tagInfoFeedDGCXFNOScripDetail in exceldraw.cs, so the two
 * files have to change together.
 */
using System;

namespace NorbeRa
{
    /// <summary>
    /// Managed form of the scrip record, in which each text or reserved block is held in its own
    /// byte array rather than as a string.
    /// </summary>
    public class CTickerPlantDGCXFNOScripInfo
    {
        /// <summary>
        /// Created by the constructor and never reassigned here. CopyFrom fills this object's
        /// fields in place, so any code already holding this header sees the copied values.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Also created once and filled in place by CopyFrom, so a reference taken before a copy
        /// stays valid after it.
        /// </summary>
        public CTickerPlantDGCXFNOScripDetail m_objTickerPlantDGCXFNOScripDetail;

        /// <summary>
        /// Both parts must exist before CopyFrom runs, because it writes through them without null
        /// checks. Until then, a new instance holds whatever defaults those classes' constructors
        /// set.
        /// </summary>
        public CTickerPlantDGCXFNOScripInfo()
        {
            m_objTickerPlantDGCXFNOScripDetail = new CTickerPlantDGCXFNOScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

        }
        /// <summary>
        /// Copies the header first, then the detail in the same order that
        /// tagInfoFeedDGCXFNOScripDetail declares its fields. A null argument, or a source whose
        /// header or detail is null, ends in a NullReferenceException. Nothing is rolled back: if a
        /// later step throws, the fields already copied stay overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantDGCXFNOScripInfo f_objTickerPlantDGCXFNOScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The version bytes are copied instead of the array reference. A count of 12 larger
            // than either header's m_btMsgVersion length makes BlockCopy throw an
            // ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);


            m_objTickerPlantDGCXFNOScripDetail.m_nFTCode = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode;
            // Each count from here on equals the SizeConst of the matching array in
            // tagInfoFeedDGCXFNOScripDetail: 16 here, 33 for Symbol and 251 for the long text
            // blocks. A buffer filled from that struct is therefore copied whole, and resizing a
            // field means editing both places.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, m_objTickerPlantDGCXFNOScripDetail.m_btInstrument, 0, 16);
            m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId;
            // Reserved blocks are copied as well, so the copy matches the source byte for byte in
            // every slot of the record and not only in the named ones.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, m_objTickerPlantDGCXFNOScripDetail.m_btReserved1, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0, 33);
            // Both identifier blocks are 65 bytes, the same size as the near-month and far-month
            // blocks further down.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingUniqueIdentifier, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, m_objTickerPlantDGCXFNOScripDetail.m_btCommodityAsset, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, m_objTickerPlantDGCXFNOScripDetail.m_btNameOfInstrument, 0, 251);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, 3);
            // Prices and dates are copied as the raw integers held in the detail. No scaling by
            // the numerator, denominator or multiplier fields happens here.
            m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice;
            m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nAdjustedClosingPrice;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, m_objTickerPlantDGCXFNOScripDetail.m_btInstrumentName, 0, 251);
            m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractMultiplier;
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, m_objTickerPlantDGCXFNOScripDetail.m_btUnderlyingQuantityUnit, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, m_objTickerPlantDGCXFNOScripDetail.m_btContractDescription, 0, 251);
            m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nOrderBookID;
            // Six reserved bytes, matching Reserved2 in the interop struct, which sits between
            // OrderBookID and ContractSize.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, m_objTickerPlantDGCXFNOScripDetail.m_btReserved2, 0, 6);
            m_objTickerPlantDGCXFNOScripDetail.m_nContractSize = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractSize;
            m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceTick;

            // The near-month and far-month blocks are copied with the same count, 65, each
            // matching its SizeConst.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, m_objTickerPlantDGCXFNOScripDetail.m_btNearMonthContract, 0, 65);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, m_objTickerPlantDGCXFNOScripDetail.m_btFarMonthContract, 0, 65);
            // The six date fields are copied in the order contract, tender, delivery, each as a
            // start and then an end value.
            m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nContractEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryStartDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryEndDate;
            m_objTickerPlantDGCXFNOScripDetail.m_nReserved3 = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nReserved3;

            // Assigned rather than block-copied. In tagInfoFeedDGCXFNOScripDetail, the matching
            // MarginIndicator, Reserved4 and RecordDeleted fields are single bytes, not arrays.
            m_objTickerPlantDGCXFNOScripDetail.m_btMarginIndicator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btMarginIndicator;
            // The eight margin values and the five limit values that follow are plain integers
            // copied one by one, with no checks on range or sign.
            m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRegularSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nSpecialSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTenderSellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliveryBuyMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nDeliverySellMargin;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForAllClient;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllClient;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitForOnlyAllOwn;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerClientAccount;
            m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLimitPerOwnAccount;
            m_objTickerPlantDGCXFNOScripDetail.m_btReserved4 = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btReserved4;
            m_objTickerPlantDGCXFNOScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btRecordDeleted;
            // DeliveryMonth is 31 bytes, an odd size like most blocks in this record, so the count
            // cannot be derived from a neighbouring field.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDeliveryMonth, 0, 31);

            // Numerator and denominator pairs are copied as stored, without being reduced or
            // validated.
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceNumerator;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceDenominator;
            m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralNumerator;
            m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nGeneralDenominator;
            m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nRealTimeProcessFlag;
            // DisplaySymbol and SpreadMonth use 33 bytes, like Symbol, while Description uses 101.
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, 33);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, m_objTickerPlantDGCXFNOScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, m_objTickerPlantDGCXFNOScripDetail.m_btSpreadMonth, 0, 33);
            // These three are shorts in the interop struct, two bytes each, unlike the surrounding
            // int fields.
            m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTPPrecision;
            m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nPriceMultiplier;
            m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier;
            // Copied last, matching its place as the final field of the interop layout.
            m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime = f_objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nLastUpdateTime;


        }

    }
}
