using System;
namespace NorbeRa
{
	/// <summary>
	/// Summary description for CTickerPlantDGCXScripInfo.
	/// </summary>
	public class CTickerPlantDGCXScripInfo
	{
		/// <summary>
		/// Pairs a feed message header with one contract detail. Both are created in the
		/// constructor, so they are never null after construction.
		/// </summary>
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;					/* Ticker Plant Message Header */
		public CTickerPlantDGCXScripDetail m_objTickerPlantDGCXScripDetail;		/* Ticker Plant Scrip Detail */
		public CTickerPlantDGCXScripInfo()
		{
			m_objTickerPlantDGCXScripDetail = new CTickerPlantDGCXScripDetail();
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}

		/// <summary>
		/// Copies field by field, so later changes to the source do not affect this object.
		/// Buffer.BlockCopy copies a fixed count of bytes and throws if either array is shorter
		/// than that count.
		/// </summary>
		public void CopyFrom(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)	
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			// The header version buffer must hold at least 12 bytes in both objects.
			Buffer.BlockCopy (f_objTickerPlantDGCXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			
			m_objTickerPlantDGCXScripDetail.m_nFTCode = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btRecordType, 0, 
				m_objTickerPlantDGCXScripDetail.m_btRecordType, 0, 8);
			
			m_objTickerPlantDGCXScripDetail.m_nInstrumentID = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nInstrumentID;
			m_objTickerPlantDGCXScripDetail.m_nUniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nUniqueIdentifier;
			m_objTickerPlantDGCXScripDetail.m_nUnderlyingUniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nUnderlyingUniqueIdentifier;

			
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btContractCode, 0,
				m_objTickerPlantDGCXScripDetail.m_btContractCode, 0, 12);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btCommodityAsset, 0,
				m_objTickerPlantDGCXScripDetail.m_btCommodityAsset, 0, 12);
			// The group, description and remarks copies move 27 bytes each; both sides need at
			// least that capacity.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btCommodityGroup, 0,
				m_objTickerPlantDGCXScripDetail.m_btCommodityGroup, 0, 27);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btOptionType, 0,
				m_objTickerPlantDGCXScripDetail.m_btOptionType, 0, 3);
			

			m_objTickerPlantDGCXScripDetail.m_nStrikePrice = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nStrikePrice;
			m_objTickerPlantDGCXScripDetail.m_nExpiryDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nExpiryDate;
			m_objTickerPlantDGCXScripDetail.m_nBasePrice = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nBasePrice;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btContractDescription, 0,
				m_objTickerPlantDGCXScripDetail.m_btContractDescription, 0, 27);

			m_objTickerPlantDGCXScripDetail.m_nQuotationUnit = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nQuotationUnit;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btQuotationMetric, 0,
				m_objTickerPlantDGCXScripDetail.m_btQuotationMetric, 0, 7);
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btReserved1, 0,
				m_objTickerPlantDGCXScripDetail.m_btReserved1, 0, 7);
			
			m_objTickerPlantDGCXScripDetail.m_nReserved2 = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nReserved2;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btReserved3, 0,
				m_objTickerPlantDGCXScripDetail.m_btReserved3, 0, 7);
			
			m_objTickerPlantDGCXScripDetail.m_nReserved4 = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nReserved4;
			m_objTickerPlantDGCXScripDetail.m_nTradableLot = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTradableLot;
			m_objTickerPlantDGCXScripDetail.m_nPriceTick = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nPriceTick;
			m_objTickerPlantDGCXScripDetail.m_nNearMonthContract = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nNearMonthContract;
			m_objTickerPlantDGCXScripDetail.m_nFarMonthContract = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nFarMonthContract;
			m_objTickerPlantDGCXScripDetail.m_nContractStartDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nContractStartDate;
			m_objTickerPlantDGCXScripDetail.m_nContractEndDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nContractEndDate;
			m_objTickerPlantDGCXScripDetail.m_nTenderStartDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTenderStartDate;
			m_objTickerPlantDGCXScripDetail.m_nTenderEndDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTenderEndDate;
			m_objTickerPlantDGCXScripDetail.m_nDeliveryStartDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nDeliveryStartDate;
			m_objTickerPlantDGCXScripDetail.m_nDeliveryEndDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nDeliveryEndDate;
			m_objTickerPlantDGCXScripDetail.m_nExpiryProcessDate = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nExpiryProcessDate;

			m_objTickerPlantDGCXScripDetail.m_btMarginIndicator = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btMarginIndicator;
			m_objTickerPlantDGCXScripDetail.m_nRegularBuyMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRegularBuyMargin;
			m_objTickerPlantDGCXScripDetail.m_nRegularSellMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRegularSellMargin;
			m_objTickerPlantDGCXScripDetail.m_nSpecialBuyMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nSpecialBuyMargin;
			m_objTickerPlantDGCXScripDetail.m_nSpecialSellMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nSpecialSellMargin;
			m_objTickerPlantDGCXScripDetail.m_nTenderBuyMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTenderBuyMargin;
			m_objTickerPlantDGCXScripDetail.m_nTenderSellMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTenderSellMargin;
			m_objTickerPlantDGCXScripDetail.m_nDeliveryBuyMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nDeliveryBuyMargin;
			m_objTickerPlantDGCXScripDetail.m_nDeliverySellMargin = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nDeliverySellMargin;
			m_objTickerPlantDGCXScripDetail.m_nLimitForAllClient = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLimitForAllClient;
			m_objTickerPlantDGCXScripDetail.m_nLimitForOnlyAllClient = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLimitForOnlyAllClient;
			m_objTickerPlantDGCXScripDetail.m_nLimitForOnlyAllOwn = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLimitForOnlyAllOwn;
			m_objTickerPlantDGCXScripDetail.m_nLimitPerClientAccount = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLimitPerClientAccount;
			m_objTickerPlantDGCXScripDetail.m_nLimitPerOwnAccount = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLimitPerOwnAccount;
			m_objTickerPlantDGCXScripDetail.m_btReserved5= f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btReserved5;
			m_objTickerPlantDGCXScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btRecordDeleted;
			
			
			m_objTickerPlantDGCXScripDetail.m_btRecordDeleted = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btRecordDeleted;
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btRemarks, 0,
				m_objTickerPlantDGCXScripDetail.m_btRemarks, 0, 27);
			m_objTickerPlantDGCXScripDetail.m_nPriceNumerator = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nPriceNumerator;
			m_objTickerPlantDGCXScripDetail.m_nPriceDenominator =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nPriceDenominator;
			m_objTickerPlantDGCXScripDetail.m_nGeneralNumerator =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nGeneralNumerator;
			m_objTickerPlantDGCXScripDetail.m_nGeneralDenominator =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nGeneralDenominator;
			m_objTickerPlantDGCXScripDetail.m_nRealTimeProcessFlag =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRealTimeProcessFlag;


			// Only 31 bytes of the display symbol are moved; any bytes beyond that in this object
			// keep their earlier contents.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btDisplaySymbol, 0,
				m_objTickerPlantDGCXScripDetail.m_btDisplaySymbol, 0, 31);
			// Description copies 101 bytes, the full buffer length used by the related detail
			// record.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btDescription, 0,
				m_objTickerPlantDGCXScripDetail.m_btDescription, 0, 101);
			// Spread month copies 26 bytes; any bytes after that keep their earlier contents.
			Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_btSpreadMonth, 0,
				m_objTickerPlantDGCXScripDetail.m_btSpreadMonth, 0, 26);
			
			m_objTickerPlantDGCXScripDetail.m_nTPPrecision =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nTPPrecision;
			m_objTickerPlantDGCXScripDetail.m_nLastUpdateTime =f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nLastUpdateTime;
		}
	}
}
