/*
 * Holds one ICEX contract record as a flat set of public fields. Prices, dates, margins, limits
 * and status are plain numbers, and text-like fields are fixed-size byte buffers. The constructor
 * only sizes those buffers, so every numeric field starts at zero until a caller fills it.
 * CTickerPlantICEXScripInfo.CopyFrom reads these fields one by one and sizes each buffer copy by
 * the lengths set here.
 */
using System;

namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXScripDetail
    {
        public int m_nFTCode;
        public Int16 m_nSecurityType;
        /// <summary>
        /// Byte-array fields are public and can be reassigned. CopyFrom copies as many bytes as the
        /// destination array holds, so a source array replaced with a shorter one makes that copy
        /// throw.
        /// </summary>
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btContractCode;
        public byte[] m_btSymbol;
        public byte[] m_btCommodityGroup;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType;
        public double m_nBasePrice;
        public byte[] m_btContractDescription;
        public byte[] m_btQuotationUnit;
        public Int32 m_nTradingLot;
        public byte[] m_btTradingUnit;
        public byte[] m_btAuctionSeries;
        public double m_nPriceTick;
        public byte[] m_btNearMonthContract;
        public byte[] m_btFarMonthContract;
        public Int32 m_nContractStartDate;
        public Int32 m_nContractEndDate;
        public Int32 m_nTenderStartDate;
        public Int32 m_nTenderEndDate;
        public Int32 m_nDeliveryStartDate;
        public Int32 m_nDeliveryEndDate;
        public Int16 m_nInitialMarginType;
        public double m_nInitialMargin;
        public double m_nInitialMarginPercentage;
        public Int16 m_nCSBenefit;
        public double m_nCSBenefitPercentage;
        public Int16 m_nDeliveryMargin;
        public double m_nDeliveryMarginPercentage;
        public Int16 m_nRegulatoryMarginMethod;
        public Int16 m_nRegulatoryMarginEnabled;
        public double m_nRegulatoryMargin;
        public double m_nRegulatoryMarginPercentage;
        public Int16 m_nAddMarginMethod;
        public Int16 m_nAdditionalMarginEnabled;
        public double m_nAdditionalMargin;
        public double m_nAdditionalMarginPercentage;
        public Int16 m_nLongMarginMethod;
        public Int16 m_nLongMarginEnabled;
        public double m_nLongMargin;
        public double m_nLongMarginPercentage;
        public Int16 m_nShortMarginMethod;
        public Int16 m_nShortMarginEnabled;
        public double m_nShortMargin;
        public double m_nShortMarginPercentage;
        public double m_nLimitforAllClient;
        public double m_nLimitforOnlyAllClient;
        public double m_nLimitforOnlyAllOwn;
        public double m_nLimitperClientAccount;
        public double m_nLimitperOwnAccount;
        public Int16 m_nStatus;
        public double m_nMultiplier;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nEnterDate;
        public Int16 m_nUpdateFlag;
        public Int32 m_nRecordNo;

        /// <summary>
        /// Gives every byte buffer its length up front so that two instances built this way have
        /// matching sizes, which the length-driven copies in CopyFrom need.
        /// </summary>
        public CTickerPlantICEXScripDetail()
        {
            m_btUniqueIdentifier = new byte[31];
            m_btContractCode = new byte[31];
            m_btSymbol = new byte[31];
            m_btCommodityGroup = new byte[31];
            // At 3 bytes, this buffer is much shorter than the 31-byte ones, so a copy into it
            // moves only 3 bytes.
            m_btOptionType = new byte[3];
            m_btContractDescription = new byte[31];
            // At 21 bytes, this buffer's size differs from the 31-byte text buffers around it.
            m_btQuotationUnit = new byte[21];
            m_btTradingUnit = new byte[31];
            m_btAuctionSeries = new byte[31];
            m_btNearMonthContract = new byte[31];
            m_btFarMonthContract = new byte[31];
        }
    }
}
