/*
 * Holds one DGCX scrip record as public fields: fixed-length byte arrays for text, and integers
 * for codes, prices, dates, margins and limits. Nothing here validates or converts values, so
 * units and formats are only as the field comments state. The last field, m_nRecordNo, gives the
 * record's position in the scrip file rather than a contract property, and CDGCXFAOScrip stores
 * and restores it around each file read.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    public class CTickerPlantDGCXScripDetail
    {
        public Int32 m_nFTCode;        
        /// <summary>
        /// Each byte array is created zero-filled at its fixed length, so text shorter than the
        /// array ends in zero bytes unless whoever fills it overwrites them.
        /// </summary>
        public byte[] m_btRecordType = new byte[8];
        public Int32 m_nInstrumentID;		// From Exchange
        public Int32 m_nUniqueIdentifier;
        public Int32 m_nUnderlyingUniqueIdentifier;
        public byte[] m_btContractCode = new byte[12];// ZincFeb04
        public byte[] m_btCommodityAsset = new byte[12];// ZincFeb04
        public byte[] m_btCommodityGroup = new byte[27];// Base Metal
        public byte[] m_btOptionType = new byte[3];
        /// <summary>
        /// Prices kept in paise are whole numbers, so 12550 here stands for 125.50.
        /// </summary>
        public Int32 m_nStrikePrice;	// In paise	
        /// <summary>
        /// A ddmmyy date stored as an integer loses a leading zero: a day below 10 gives a
        /// five-digit value, so any parsing must pad it back to six digits first.
        /// </summary>
        public Int32 m_nExpiryDate;		// Format ddmmyy
        public Int32 m_nBasePrice;		// In paise
        public byte[] m_btContractDescription = new byte[27];//London Metal Exchange - Zinc (CFEb 04)
        public Int32 m_nQuotationUnit;
        public byte[] m_btQuotationMetric = new byte[7];

        public byte[] m_btReserved1 = new byte[7];
        public Int32 m_nReserved2;
        public byte[] m_btReserved3 = new byte[7];
        public Int32 m_nReserved4;
        public Int32 m_nTradableLot;		// In Lots	
        public Int32 m_nPriceTick;		// In paise
        public Int32 m_nNearMonthContract;
        public Int32 m_nFarMonthContract;

        public Int32 m_nContractStartDate;	// Format ddmmyy
        public Int32 m_nContractEndDate;	// Format ddmmyy
        public Int32 m_nTenderStartDate;	// For Commodities - Format ddmmyy
        public Int32 m_nTenderEndDate;	// For Commodities - Format ddmmyy
        public Int32 m_nDeliveryStartDate;	// For Commodities - Format ddmmyy
        public Int32 m_nDeliveryEndDate;	// For Commodities - Format ddmmyy
        public Int32 m_nExpiryProcessDate;	// Format ddmmyy

        public byte m_btMarginIndicator;
        public Int32 m_nRegularBuyMargin;
        public Int32 m_nRegularSellMargin;
        public Int32 m_nSpecialBuyMargin;
        public Int32 m_nSpecialSellMargin;
        public Int32 m_nTenderBuyMargin;
        public Int32 m_nTenderSellMargin;
        public Int32 m_nDeliveryBuyMargin;
        public Int32 m_nDeliverySellMargin;

        public Int32 m_nLimitForAllClient;
        public Int32 m_nLimitForOnlyAllClient;
        public Int32 m_nLimitForOnlyAllOwn;
        public Int32 m_nLimitPerClientAccount;
        public Int32 m_nLimitPerOwnAccount;

        public byte m_btReserved5;
        public byte m_btRecordDeleted;
        public byte[] m_btRemarks = new byte[27];

        public Int32 m_nPriceNumerator;    // Extra
        public Int32 m_nPriceDenominator;    // Extra
        public Int32 m_nGeneralNumerator;    // Extra
        public Int32 m_nGeneralDenominator;    // Extra
        public Int16 m_nRealTimeProcessFlag;    // Extra

        public byte[] m_btDisplaySymbol = new byte[31];
        public byte[] m_btDescription=new byte[101];
        public byte[] m_btSpreadMonth = new byte[26];
        public Int16 m_nTPPrecision;

        public Int32 m_nLastUpdateTime;

        public byte[] m_btDeliveryUnit = new byte[6];
        public byte[] m_btQuotationUnit = new byte[6];

        /// <summary>
        /// CDGCXFAOScrip copies this value out as the file position and writes it back after
        /// loading, so it must hold the record's position when passed to UpdateDGCXFAOScrip.
        /// </summary>
        public Int32 m_nRecordNo;
    }
}
