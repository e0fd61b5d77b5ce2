/*
 * Holds one scrip record as a message header plus a detail object, and makes a value copy of
 * another instance. The constructor allocates both nested objects. CopyFrom needs them to exist on
 * both sides, because it writes into this instance's header and detail rather than replacing them.
 * CopyFrom copies six header fields and the 12-byte version, then the detail's numeric fields,
 * three m_bt fields by assignment, twelve byte buffers by Buffer.BlockCopy with fixed counts, and
 * finally the record number.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Unlike the touchline class, this type declares no base class and no segment or message code
    /// methods, so callers reach its data through the two public fields.
    /// </summary>
    public class CTickerPlantBFXScripInfo
    {
        #region Variables
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Must stay non-null on both instances: CopyFrom reads and writes through it with no null
        /// check, so a null here throws NullReferenceException at the first detail assignment.
        /// </summary>
        public CTickerPlantBFXScripDetail m_objBFXFAOScripDetail;
        #endregion

        #region Constructors
        /// <summary>
        /// Allocation order has no effect on CopyFrom; both objects only have to exist before it
        /// runs. Any byte buffers inside the detail come from its own constructor, and they must be
        /// at least as long as the counts CopyFrom passes to Buffer.BlockCopy.
        /// </summary>
        public CTickerPlantBFXScripInfo()
        {
            m_objBFXFAOScripDetail = new CTickerPlantBFXScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies field by field into objects this instance already owns, so the source can be
        /// reused or changed afterwards without affecting this copy's buffers. The argument, its
        /// header and its detail must be non-null. On an exception, fields copied before the
        /// failing step keep their new values and the rest keep their old ones.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
        {
            // Copies header fields singly so the header stays this instance's own object;
            // assigning the reference would make both records share one header.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // The 12-byte count must not exceed either version array, or Buffer.BlockCopy throws
            // ArgumentException before any detail field is copied.
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // These are plain value fields, and their order among themselves does not matter,
            // since each assignment writes a different field.
            m_objBFXFAOScripDetail.m_nFTCode = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode;
            m_objBFXFAOScripDetail.m_nInstrumentId = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId;
            m_objBFXFAOScripDetail.m_nUniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUniqueIdentifier;
            m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            m_objBFXFAOScripDetail.m_nStrikePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice;
            m_objBFXFAOScripDetail.m_nContractExpiry = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry;
            m_objBFXFAOScripDetail.m_nBasePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBasePrice;
            m_objBFXFAOScripDetail.m_nQuotationQty = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nQuotationQty;
            // Copies reserved fields like any other value, so whatever they hold carries over
            // unchanged.
            m_objBFXFAOScripDetail.m_nReserved1 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved1;
            m_objBFXFAOScripDetail.m_nReserved2 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved2;
            m_objBFXFAOScripDetail.m_nReserved4 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved4;
            m_objBFXFAOScripDetail.m_nTradableLot = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTradableLot;
            m_objBFXFAOScripDetail.m_nPriceTick = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceTick;
            m_objBFXFAOScripDetail.m_nNearMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nNearMonthProduct;
            m_objBFXFAOScripDetail.m_nFarMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFarMonthProduct;
            m_objBFXFAOScripDetail.m_nProductStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductStartDate;
            m_objBFXFAOScripDetail.m_nProductEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductEndDate;
            m_objBFXFAOScripDetail.m_nTenderStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderStartDate;
            m_objBFXFAOScripDetail.m_nTenderEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderEndDate;
            m_objBFXFAOScripDetail.m_nDeliveryStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryStartDate;
            m_objBFXFAOScripDetail.m_nDeliveryEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryEndDate;
            m_objBFXFAOScripDetail.m_nExpiryProcessDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nExpiryProcessDate;
            m_objBFXFAOScripDetail.m_nRegularBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularBuyMargin;
            m_objBFXFAOScripDetail.m_nRegularSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularSellMargin;
            m_objBFXFAOScripDetail.m_nSpecialBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialBuyMargin;
            m_objBFXFAOScripDetail.m_nSpecialSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialSellMargin;
            m_objBFXFAOScripDetail.m_nTenderBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderBuyMargin;
            m_objBFXFAOScripDetail.m_nTenderSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderSellMargin;
            m_objBFXFAOScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryBuyMargin;
            m_objBFXFAOScripDetail.m_nDeliverySellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliverySellMargin;
            m_objBFXFAOScripDetail.m_nLimitForAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForAllClient;
            m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient;
            m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn;
            m_objBFXFAOScripDetail.m_nLimitPerClientAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerClientAccount;
            m_objBFXFAOScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerOwnAccount;
            m_objBFXFAOScripDetail.m_nPriceNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceNumerator;
            m_objBFXFAOScripDetail.m_nPriceDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceDenominator;
            m_objBFXFAOScripDetail.m_nGeneralNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralNumerator;
            m_objBFXFAOScripDetail.m_nGeneralDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralDenominator;
            m_objBFXFAOScripDetail.m_nLotNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotNumerator;
            m_objBFXFAOScripDetail.m_nLotDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotDenominator;
            m_objBFXFAOScripDetail.m_nDecimalLocator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDecimalLocator;
            m_objBFXFAOScripDetail.m_nBlockDeal = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBlockDeal;
            m_objBFXFAOScripDetail.m_nDeliveryWeight = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryWeight;
            m_objBFXFAOScripDetail.m_nLastUpdateTime = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
            // Copies these three by plain assignment rather than Buffer.BlockCopy, so the
            // destination takes the source's value as it is.
            m_objBFXFAOScripDetail.m_btMarginIndicator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btMarginIndicator;
            m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed;
            m_objBFXFAOScripDetail.m_btRecordDeleted = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordDeleted;

            // Each count is a fixed number of bytes: 7 for record type, 11 for product code and
            // underlying asset, 26 for underlying group, product description and remarks, 6 for
            // quotation unit, reserved and delivery unit, 4 for the two currency fields, and 3 for
            // option type. A destination array longer than its count keeps its extra trailing
            // bytes, and a shorter array on either side throws.
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordType, 0, m_objBFXFAOScripDetail.m_btRecordType, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductCode, 0, m_objBFXFAOScripDetail.m_btProductCode, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingAsset, 0, m_objBFXFAOScripDetail.m_btUnderlyingAsset, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup, 0, m_objBFXFAOScripDetail.m_btUnderlyingGroup, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType, 0, m_objBFXFAOScripDetail.m_btOptionType, 0, 3);
            // For example, if the source description holds 10 text bytes followed by 16 other
            // bytes, all 26 are copied. No text from the destination's previous description
            // survives within those 26 bytes.
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductDescription, 0, m_objBFXFAOScripDetail.m_btProductDescription, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btQuotationUnit, 0, m_objBFXFAOScripDetail.m_btQuotationUnit, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btReserved3, 0, m_objBFXFAOScripDetail.m_btReserved3, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRemarks, 0, m_objBFXFAOScripDetail.m_btRemarks, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btTradingCurrencyCode, 0, m_objBFXFAOScripDetail.m_btTradingCurrencyCode, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSettlingCurrency, 0, m_objBFXFAOScripDetail.m_btSettlingCurrency, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDeliveryUnit, 0, m_objBFXFAOScripDetail.m_btDeliveryUnit, 0, 6);

            // Copied after the buffers, but its position does not change the result. It only
            // matters if an earlier BlockCopy throws, in which case the record number keeps its
            // old value.
            m_objBFXFAOScripDetail.m_nRecordNo = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo;
        }
        #endregion
    }
}
