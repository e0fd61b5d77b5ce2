/*
 * Pairs a message header with a FOREX contributor scrip detail and copies another instance into
 * this one. CopyFrom hands the header to the header's own CopyFrom and assigns each numeric detail
 * field. It byte-copies every text array into this object's arrays, so the two instances share no
 * buffers.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Summary description for CTickerPlantTPContributorsFOREXScripInfo.
	/// </summary>
	public class CTickerPlantTPContributorsFOREXScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantTPContributorsFOREXScripDetail m_objScripDetail;
		
		/// <summary>
		/// Both parts are created here because CopyFrom writes into them without null checks.
		/// </summary>
		public CTickerPlantTPContributorsFOREXScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objScripDetail = new CTickerPlantTPContributorsFOREXScripDetail();

		}

		/// <summary>
		/// The source must have both parts and all seven arrays allocated. Each BlockCopy count
		/// equals the length the detail constructor allocates, so whole arrays are copied, trailing
		/// zeros included. A shorter source array makes BlockCopy throw ArgumentException.
		/// </summary>
		public void CopyFrom(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader);
			
			m_objScripDetail.m_nCityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
			m_objScripDetail.m_nContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
			m_objScripDetail.m_nConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
			m_objScripDetail.m_nFTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
			m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			// Price multiplier is a long in the detail, so all 64 bits carry over.
			m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
			m_objScripDetail.m_nRegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
			m_objScripDetail.m_nRecordNo = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
			
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 
				m_objScripDetail.m_btDescription, 0, 65);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 
				m_objScripDetail.m_btCompositeSymbol, 0, 41);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 
				m_objScripDetail.m_btExchangeSymbol, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 
				m_objScripDetail.m_btSource, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 
				m_objScripDetail.m_btSourceShortName, 0, 7);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 
				m_objScripDetail.m_btShortSymbol, 0, 11);
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 
				m_objScripDetail.m_btUniqueSymbol, 0, 26);
		}
	}
}
