/*
 * Pairs the common feed header with one GBOT contract detail record, the managed counterpart of
 * tagInfoFeedGBOTScripInfo. The constructor creates both parts. CopyFrom fills this instance from
 * another in place: header fields first, then the detail's numeric and single-byte fields, then
 * its byte buffers by fixed-length block copies, then the record number. The destination never
 * takes the source's header object, detail object or byte arrays, so later writes to the source do
 * not reach them.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// One GBOT contract as the terminal holds it, after the BFX part's CTickerPlantBFXScripInfo.
    /// </summary>
    public class CTickerPlantGBOTScripInfo
    {
        #region Variables
        /// <summary>
        /// Created by the constructor and never reassigned by CopyFrom, which writes into it field
        /// by field.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Detail record, likewise allocated once and filled in place.
        /// </summary>
        public CTickerPlantGBOTScripDetail m_objGBOTFAOScripDetail;
        #endregion

        #region Constructors
        /// <summary>
        /// Both parts must exist before CopyFrom runs, because it writes through them without null
        /// checks. An instance whose header or detail is null throws NullReferenceException there.
        /// </summary>
        public CTickerPlantGBOTScripInfo()
        {
            m_objGBOTFAOScripDetail = new CTickerPlantGBOTScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the header and the listed detail fields from the source. A null source, or one
        /// whose header or detail is null, throws NullReferenceException. Detail fields not
        /// assigned below keep the destination's current values, so a field added to
        /// CTickerPlantGBOTScripDetail is carried over only after a line for it is added here.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // BlockCopy needs both m_btMsgVersion arrays to hold at least 12 bytes, or it throws
            // ArgumentException. A null array throws ArgumentNullException.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Numeric fields are copied by value one at a time, so their order among themselves
            // does not matter.
            m_objGBOTFAOScripDetail.m_nFTCode = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode;
            m_objGBOTFAOScripDetail.m_nInstrumentId = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId;
            m_objGBOTFAOScripDetail.m_nUniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier;
            m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            m_objGBOTFAOScripDetail.m_nStrikePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice;
            m_objGBOTFAOScripDetail.m_nContractExpiry = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;
            m_objGBOTFAOScripDetail.m_nBasePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBasePrice;
            m_objGBOTFAOScripDetail.m_nQuotationQty = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nQuotationQty;
            m_objGBOTFAOScripDetail.m_nReserved1 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved1;
            m_objGBOTFAOScripDetail.m_nReserved2 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved2;
            m_objGBOTFAOScripDetail.m_nReserved4 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved4;
            m_objGBOTFAOScripDetail.m_nTradableLot = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot;
            m_objGBOTFAOScripDetail.m_nPriceTick = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceTick;
            m_objGBOTFAOScripDetail.m_nNearMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nNearMonthProduct;
            m_objGBOTFAOScripDetail.m_nFarMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFarMonthProduct;
            m_objGBOTFAOScripDetail.m_nProductStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductStartDate;
            m_objGBOTFAOScripDetail.m_nProductEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductEndDate;
            m_objGBOTFAOScripDetail.m_nTenderStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderStartDate;
            m_objGBOTFAOScripDetail.m_nTenderEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderEndDate;
            m_objGBOTFAOScripDetail.m_nDeliveryStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryStartDate;
            m_objGBOTFAOScripDetail.m_nDeliveryEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryEndDate;
            m_objGBOTFAOScripDetail.m_nExpiryProcessDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nExpiryProcessDate;
            m_objGBOTFAOScripDetail.m_nRegularBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularBuyMargin;
            m_objGBOTFAOScripDetail.m_nRegularSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularSellMargin;
            m_objGBOTFAOScripDetail.m_nSpecialBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialBuyMargin;
            m_objGBOTFAOScripDetail.m_nSpecialSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialSellMargin;
            m_objGBOTFAOScripDetail.m_nTenderBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderBuyMargin;
            m_objGBOTFAOScripDetail.m_nTenderSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderSellMargin;
            m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin;
            m_objGBOTFAOScripDetail.m_nDeliverySellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliverySellMargin;
            m_objGBOTFAOScripDetail.m_nLimitForAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForAllClient;
            m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient;
            m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn;
            m_objGBOTFAOScripDetail.m_nLimitPerClientAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerClientAccount;
            m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount;
            m_objGBOTFAOScripDetail.m_nPriceNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceNumerator;
            m_objGBOTFAOScripDetail.m_nPriceDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceDenominator;
            m_objGBOTFAOScripDetail.m_nGeneralNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralNumerator;
            m_objGBOTFAOScripDetail.m_nGeneralDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralDenominator;
            m_objGBOTFAOScripDetail.m_nLotNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotNumerator;
            m_objGBOTFAOScripDetail.m_nLotDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotDenominator;
            m_objGBOTFAOScripDetail.m_nDecimalLocator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDecimalLocator;
            m_objGBOTFAOScripDetail.m_nBlockDeal = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBlockDeal;
            m_objGBOTFAOScripDetail.m_nDeliveryWeight = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryWeight;
            m_objGBOTFAOScripDetail.m_nLastUpdateTime = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
            // The three single-byte flags are copied as values, not as buffers.
            m_objGBOTFAOScripDetail.m_btMarginIndicator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btMarginIndicator;
            m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed;
            m_objGBOTFAOScripDetail.m_btRecordDeleted = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordDeleted;

            // Each count equals the size the detail constructor allocates, for example 26 for
            // m_btUnderlyingGroup and 4 for each currency field, so each call copies the whole
            // buffer. A buffer resized without updating its count here either throws
            // ArgumentException or leaves trailing bytes uncopied.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType, 0, m_objGBOTFAOScripDetail.m_btRecordType, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductCode, 0, m_objGBOTFAOScripDetail.m_btProductCode, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingAsset, 0, m_objGBOTFAOScripDetail.m_btUnderlyingAsset, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup, 0, m_objGBOTFAOScripDetail.m_btUnderlyingGroup, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType, 0, m_objGBOTFAOScripDetail.m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductDescription, 0, m_objGBOTFAOScripDetail.m_btProductDescription, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btQuotationUnit, 0, m_objGBOTFAOScripDetail.m_btQuotationUnit, 0, 6);
            // The reserved buffer is copied like the others, so whatever bytes it holds pass
            // through unchanged.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btReserved3, 0, m_objGBOTFAOScripDetail.m_btReserved3, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRemarks, 0, m_objGBOTFAOScripDetail.m_btRemarks, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btTradingCurrencyCode, 0, m_objGBOTFAOScripDetail.m_btTradingCurrencyCode, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSettlingCurrency, 0, m_objGBOTFAOScripDetail.m_btSettlingCurrency, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDeliveryUnit, 0, m_objGBOTFAOScripDetail.m_btDeliveryUnit, 0, 6);

            // m_nRecordNo has no same-named field in tagInfoFeedGBOTScripDetail. This
            // object-to-object copy is how it passes between instances.
            m_objGBOTFAOScripDetail.m_nRecordNo = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo;
        }
        #endregion
    }
}
