/*
 * Pairs a shared ticker-plant message header with one ICEX contract detail record, and lets one
 * instance take on another's values. The constructor builds both parts, so a new instance never
 * holds null parts. CopyFrom overwrites the existing header and detail objects field by field
 * instead of swapping references. The target therefore keeps its own byte arrays, and later
 * changes to the source's buffers do not show through. The copy runs in a fixed order and stops at
 * the first failing step, so a failure can leave the target partly updated.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXScripInfo
    {
        /// <summary>
        /// The header is a type from the common ticker-plant library. CopyFrom writes into this
        /// object, so it must not be null when CopyFrom runs.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantICEXScripDetail m_objScripDetail;

        /// <summary>
        /// Allocates the detail first and then the header. Each part is a separate object, so two
        /// instances share no state unless a caller assigns one part to both.
        /// </summary>
        public CTickerPlantICEXScripInfo()
        {
            m_objScripDetail = new CTickerPlantICEXScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Works only on this instance's existing objects. A null argument, or a null part in
        /// either instance, throws NullReferenceException. If that happens at the first header
        /// read, nothing has changed yet. Byte fields go through Buffer.BlockCopy. That call throws
        /// on a null array, or when the stated count runs past either array's end. By that point,
        /// the earlier fields have already been overwritten. Calling it with the instance itself as
        /// the source leaves the values unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            // Header scalars are plain value assignments. They cannot fail once both header
            // objects exist.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 bytes of the version buffer, not the array's length. Both header
            // version arrays must hold at least 12 bytes, or BlockCopy throws ArgumentException
            // after the header scalars are already copied.
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Detail scalars are copied before any detail buffer, so a later buffer failure still
            // leaves these values updated on the target.
            m_objScripDetail.m_nBasePrice = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nFTCode = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nSecurityType = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nSecurityType;
            m_objScripDetail.m_nExpiryDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nExpiryDate;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStrikePrice;
            m_objScripDetail.m_nTradingLot = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTradingLot;
            m_objScripDetail.m_nPriceTick = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nPriceTick;
            m_objScripDetail.m_nContractStartDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractStartDate;
            m_objScripDetail.m_nContractEndDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nContractEndDate;
            m_objScripDetail.m_nTenderStartDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderStartDate;
            m_objScripDetail.m_nTenderEndDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nTenderEndDate;
            m_objScripDetail.m_nDeliveryStartDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            m_objScripDetail.m_nDeliveryEndDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            m_objScripDetail.m_nInitialMarginType = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginType;
            m_objScripDetail.m_nInitialMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMargin;
            m_objScripDetail.m_nInitialMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nInitialMarginPercentage;
            m_objScripDetail.m_nCSBenefit = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefit;
            m_objScripDetail.m_nCSBenefitPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nCSBenefitPercentage;
            m_objScripDetail.m_nDeliveryMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMargin;
            m_objScripDetail.m_nDeliveryMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage;
            m_objScripDetail.m_nRegulatoryMarginMethod = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod;
            m_objScripDetail.m_nRegulatoryMarginEnabled = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled;
            m_objScripDetail.m_nRegulatoryMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMargin;
            m_objScripDetail.m_nRegulatoryMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage;
            m_objScripDetail.m_nAddMarginMethod = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAddMarginMethod;
            m_objScripDetail.m_nAdditionalMarginEnabled = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled;
            m_objScripDetail.m_nAdditionalMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMargin;
            m_objScripDetail.m_nAdditionalMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage;
            m_objScripDetail.m_nLongMarginMethod = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginMethod;
            m_objScripDetail.m_nLongMarginEnabled = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginEnabled;
            m_objScripDetail.m_nLongMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMargin;
            m_objScripDetail.m_nLongMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLongMarginPercentage;
            m_objScripDetail.m_nShortMarginMethod = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginMethod;
            m_objScripDetail.m_nShortMarginEnabled = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginEnabled;
            m_objScripDetail.m_nShortMargin = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMargin;
            m_objScripDetail.m_nShortMarginPercentage = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nShortMarginPercentage;
            m_objScripDetail.m_nLimitforAllClient = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforAllClient;
            m_objScripDetail.m_nLimitforOnlyAllClient = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient;
            m_objScripDetail.m_nLimitforOnlyAllOwn = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn;
            m_objScripDetail.m_nLimitperClientAccount = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperClientAccount;
            m_objScripDetail.m_nLimitperOwnAccount = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLimitperOwnAccount;
            m_objScripDetail.m_nStatus = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nStatus;
            m_objScripDetail.m_nMultiplier = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nMultiplier;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nEnterDate = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nEnterDate;
            m_objScripDetail.m_nUpdateFlag = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nUpdateFlag;
            // Each buffer copy uses the destination's length as the count. For two instances built
            // by the detail constructor, this copies 31 bytes here and 3 bytes for the option
            // type. If the source array was swapped for a shorter one, such as 20 bytes against
            // this 31-byte buffer, BlockCopy throws ArgumentException and the copies that follow
            // are skipped.
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objScripDetail.m_btCommodityGroup, 0, m_objScripDetail.m_btCommodityGroup.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, m_objScripDetail.m_btUniqueIdentifier, 0, m_objScripDetail.m_btUniqueIdentifier.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractCode, 0, m_objScripDetail.m_btContractCode, 0, m_objScripDetail.m_btContractCode.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btSymbol, 0, m_objScripDetail.m_btSymbol, 0, m_objScripDetail.m_btSymbol.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btContractDescription, 0, m_objScripDetail.m_btContractDescription, 0, m_objScripDetail.m_btContractDescription.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btQuotationUnit, 0, m_objScripDetail.m_btQuotationUnit, 0, m_objScripDetail.m_btQuotationUnit.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objScripDetail.m_btTradingUnit, 0, m_objScripDetail.m_btTradingUnit.Length);
            // Copies 3 bytes when both option-type buffers keep their constructor size.
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType.Length);
            Buffer.BlockCopy(f_objTickerPlantICEXScripInfo.m_objScripDetail.m_btAuctionSeries, 0, m_objScripDetail.m_btAuctionSeries, 0, m_objScripDetail.m_btAuctionSeries.Length);
            // The record number is assigned after the buffer copies. If any buffer copy throws,
            // the target keeps its old record number alongside the newly copied scalars.
            m_objScripDetail.m_nRecordNo = f_objTickerPlantICEXScripInfo.m_objScripDetail.m_nRecordNo;
        }
    }
}
