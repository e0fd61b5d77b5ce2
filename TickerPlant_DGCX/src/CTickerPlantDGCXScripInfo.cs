/*
 * Pairs a ticker plant message header with a DGCX scrip detail and copies another instance into
 * this one. The constructor creates both parts, so CopyFrom writes into existing objects without
 * allocating. Value fields are assigned directly. Byte arrays are copied with Buffer.BlockCopy
 * into this object's own arrays, so the two instances never share a buffer. Any field that
 * CopyFrom does not name keeps this object's current value.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CTickerPlantDGCXScripInfo.
	/// </summary>
	public class CTickerPlantDGCXScripInfo
	{
		public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;					/* Ticker Plant Message Header */
		public CTickerPlantDGCXScripDetail m_objLorvaDexDGCXScripDetail;		/* Ticker Plant Scrip Detail */
		/// <summary>
		/// CopyFrom dereferences both members without null checks, so they must exist before it
		/// runs.
		/// </summary>
		public CTickerPlantDGCXScripInfo()
		{
			m_objLorvaDexDGCXScripDetail = new CTickerPlantDGCXScripDetail();
			m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
		}

		/// <summary>
		/// The source must be fully built too, since its header, detail and every copied array are
		/// read without checks. Each BlockCopy moves a fixed byte count from offset 0, so the
		/// source array and this object's array must each hold at least that many bytes, or
		/// BlockCopy throws ArgumentException. Bytes past the count keep this object's earlier
		/// contents.
		/// </summary>
		public void CopyFrom(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)	
		{
			// The header is copied field by field here rather than through a method on the header.
			m_objLorvaDexMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
			m_objLorvaDexMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory;
			m_objLorvaDexMsgHeader.m_nMsgCode = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
			m_objLorvaDexMsgHeader.m_nMsgLength = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;
			m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			m_objLorvaDexMsgHeader.m_nSegmentId = f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
			// Only the first 12 bytes of the version buffer are copied.
			Buffer.BlockCopy (f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
			
			m_objLorvaDexDGCXScripDetail.m_nFTCode = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode;
			// Record type copies 8 bytes.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, 
				m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, 8);
			
			m_objLorvaDexDGCXScripDetail.m_nInstrumentID = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
			m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier;
			m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;

			
			// Contract code and commodity asset copy 12 bytes each, and commodity group copies 27.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode, 0,
				m_objLorvaDexDGCXScripDetail.m_btContractCode, 0, 12);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0,
				m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0, 12);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0,
				m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, 27);
			// Option type copies 3 bytes.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0,
				m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, 3);
			

			m_objLorvaDexDGCXScripDetail.m_nStrikePrice = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice;
			m_objLorvaDexDGCXScripDetail.m_nExpiryDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
			m_objLorvaDexDGCXScripDetail.m_nBasePrice = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nBasePrice;
			// Contract description copies 27 bytes, the same count as commodity group and remarks.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0,
				m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0, 27);

			m_objLorvaDexDGCXScripDetail.m_nQuotationUnit = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nQuotationUnit;
			// Quotation metric, reserved 1 and reserved 3 each copy 7 bytes.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0,
				m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0, 7);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved1, 0,
				m_objLorvaDexDGCXScripDetail.m_btReserved1, 0, 7);
			
			m_objLorvaDexDGCXScripDetail.m_nReserved2 = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved2;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved3, 0,
				m_objLorvaDexDGCXScripDetail.m_btReserved3, 0, 7);
			
			m_objLorvaDexDGCXScripDetail.m_nReserved4 = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved4;
			m_objLorvaDexDGCXScripDetail.m_nTradableLot = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot;
			m_objLorvaDexDGCXScripDetail.m_nPriceTick = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick;
			m_objLorvaDexDGCXScripDetail.m_nNearMonthContract = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nNearMonthContract;
			m_objLorvaDexDGCXScripDetail.m_nFarMonthContract = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFarMonthContract;
			m_objLorvaDexDGCXScripDetail.m_nContractStartDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate;
			m_objLorvaDexDGCXScripDetail.m_nContractEndDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractEndDate;
			m_objLorvaDexDGCXScripDetail.m_nTenderStartDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate;
			m_objLorvaDexDGCXScripDetail.m_nTenderEndDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate;
			m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate;
			m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate;
			m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate;

			m_objLorvaDexDGCXScripDetail.m_btMarginIndicator = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btMarginIndicator;
			m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin;
			m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin;
			m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin;
			m_objLorvaDexDGCXScripDetail.m_nSpecialSellMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialSellMargin;
			m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin;
			m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin;
			m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin;
			m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin;
			m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient;
			m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient;
			m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn;
			m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount;
			m_objLorvaDexDGCXScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerOwnAccount;
			m_objLorvaDexDGCXScripDetail.m_btReserved5= f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved5;
			m_objLorvaDexDGCXScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted;
			
			
			m_objLorvaDexDGCXScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted;
			// Remarks copies 27 bytes.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRemarks, 0,
				m_objLorvaDexDGCXScripDetail.m_btRemarks, 0, 27);
			m_objLorvaDexDGCXScripDetail.m_nPriceNumerator = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceNumerator;
			m_objLorvaDexDGCXScripDetail.m_nPriceDenominator =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceDenominator;
			m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator;
			m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator;
			m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag;


			// Display symbol copies 31 bytes, description 101 and spread month 26; the detail
			// arrays on both sides must be at least this long.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0,
				m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, 31);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0,
				m_objLorvaDexDGCXScripDetail.m_btDescription, 0, 101);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0,
				m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0, 26);
			
			// The copy ends with precision and last update time; any detail field not named above
			// keeps this object's value.
			m_objLorvaDexDGCXScripDetail.m_nTPPrecision =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision;
			m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime =f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
		}
	}
}
