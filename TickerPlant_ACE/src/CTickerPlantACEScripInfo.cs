/*
 * Pairs a message header with a scrip detail record; the constructor allocates both, so an
 * instance is ready for CopyFrom. CopyFrom makes this instance match another by assigning the
 * listed scalar fields and block-copying each byte array into this instance's own arrays.
 * Afterwards the two objects still have separate header, detail and array objects.
 */
using System;

// ticker feed structure
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    public class CTickerPlantACEScripInfo
    {
        /// <summary>
        /// The header object belongs to this instance; CopyFrom writes into it field by field and
        /// never replaces the reference.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// The detail object belongs to this instance and CopyFrom fills it in place the same way.
        /// </summary>
        public CTickerPlantACEScripDetail m_objScripDetail;
        /// <summary>
        /// Both members are allocated here because CopyFrom dereferences them without null checks.
        /// </summary>
        public CTickerPlantACEScripInfo()
        {
            m_objScripDetail = new CTickerPlantACEScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        #region Public Method

        /// <summary>
        /// The source, its header, its detail and their arrays must all be non-null. A null throws
        /// partway through, after earlier fields are already overwritten, so a failure can leave
        /// this instance partly updated. Copying an instance onto itself leaves every value
        /// unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {

           
            // Unlike CACEFAOAdditionalInfo.ConvertStructToClassInfo, this copies the header's
            // message length and takes the message code from the source.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes of version; both arrays must be at least that long or
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                             m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                             12);

            // Copies the contract's identity and pricing fields first; the remaining scalars cover
            // dates, margin settings and limits, each copied as stored with no validation or
            // conversion.
            m_objScripDetail.m_nFTCode = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nSecurityType = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType;
            m_objScripDetail.m_nExpiryDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStrikePrice;
            m_objScripDetail.m_nBasePrice = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nTradingLot = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTradingLot;
            m_objScripDetail.m_nPriceTick = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceTick;

            m_objScripDetail.m_nContractStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractStartDate;
            m_objScripDetail.m_nContractEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractEndDate;
            m_objScripDetail.m_nTenderStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderStartDate;
            m_objScripDetail.m_nTenderEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderEndDate;
            m_objScripDetail.m_nDeliveryStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            m_objScripDetail.m_nDeliveryEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            // The margin groups (initial, regulatory, additional, long, short, cash) each carry
            // several related fields. A field added to the detail class needs a matching line
            // here, or this instance keeps its old value for that field after the copy.
            m_objScripDetail.m_nInitialMarginType = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginType;
            m_objScripDetail.m_nInitialMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMargin;
            m_objScripDetail.m_nInitialMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginPercentage;
            m_objScripDetail.m_nCSBenefit = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefit;
            m_objScripDetail.m_nCSBenefitPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefitPercentage;
            m_objScripDetail.m_nDeliveryMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMargin;
            m_objScripDetail.m_nDeliveryMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage;
            m_objScripDetail.m_nRegulatoryMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod;
            m_objScripDetail.m_nRegulatoryMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled;
            m_objScripDetail.m_nRegulatoryMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMargin;
            m_objScripDetail.m_nRegulatoryMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage;
            m_objScripDetail.m_nAddMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAddMarginMethod;
            m_objScripDetail.m_nAdditionalMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled;
            m_objScripDetail.m_nAdditionalMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMargin;
            m_objScripDetail.m_nAdditionalMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage;
            m_objScripDetail.m_nLongMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginMethod;
            m_objScripDetail.m_nLongMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginEnabled;
            m_objScripDetail.m_nLongMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMargin;
            m_objScripDetail.m_nLongMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginPercentage;
            m_objScripDetail.m_nShortMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginMethod;
            m_objScripDetail.m_nShortMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginEnabled;
            m_objScripDetail.m_nShortMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMargin;
            m_objScripDetail.m_nShortMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginPercentage;
            m_objScripDetail.m_nCashMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMargin;
            m_objScripDetail.m_nCashMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginEnabled;
            m_objScripDetail.m_nCashMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginMethod;
            m_objScripDetail.m_nCashMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginPercentage;
            m_objScripDetail.m_nLimitforAllClient = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforAllClient;
            m_objScripDetail.m_nLimitforOnlyAllClient = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient;
            m_objScripDetail.m_nLimitforOnlyAllOwn = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn;
            m_objScripDetail.m_nLimitperClientAccount = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperClientAccount;
            m_objScripDetail.m_nLimitperOwnAccount = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperOwnAccount;
            // Status, multiplier, price band and last update time are copied as plain values like
            // the rest.
            m_objScripDetail.m_nStatus = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStatus;
            m_objScripDetail.m_nMultiplier = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nMultiplier;
            m_objScripDetail.m_nPriceBandPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceBandPercentage;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
            // Byte array lengths are fixed: 26 for the security type name, 3 for option type and
            // 31 for every other text field. Each source and destination array must be at least
            // its count long, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0,
                             m_objScripDetail.m_btSecurityTypeNAme, 0,
                             26);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0,
                             m_objScripDetail.m_btUniqueIdentifier, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityId, 0,
                             m_objScripDetail.m_btSecurityId, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, 0,
                             m_objScripDetail.m_btSymbol, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btCommodityGroup, 0,
                             m_objScripDetail.m_btCommodityGroup, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType, 0,
                             m_objScripDetail.m_btOptionType, 0,
                             3);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btContractDescription, 0,
                             m_objScripDetail.m_btContractDescription, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btQuotationUnit, 0,
                             m_objScripDetail.m_btQuotationUnit, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btTradingUnit, 0,
                             m_objScripDetail.m_btTradingUnit, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btAuctionSeries, 0,
                             m_objScripDetail.m_btAuctionSeries, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btNearMonthContract, 0,
                             m_objScripDetail.m_btNearMonthContract, 0,
                             31);
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btFarMonthContract, 0,
                             m_objScripDetail.m_btFarMonthContract, 0,
                             31);
            // This is the last copy; nothing is returned, so a caller learns of a failure only
            // through an exception.
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0,
                             m_objScripDetail.m_btBaseDeliveryCenter, 0,
                             31);

        }

        #endregion Public Method
    }
}
