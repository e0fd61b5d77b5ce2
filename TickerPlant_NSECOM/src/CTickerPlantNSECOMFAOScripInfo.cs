/*
 * Pairs a message header with a scrip detail record and copies one such pair into another. The
 * constructor creates both parts, so CopyFrom can write straight into them. CopyFrom copies every
 * header field but only a subset of the detail fields, and any detail field it skips keeps its
 * earlier value on the destination.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for CTickerPlantNSECOMFAOScripInfo.
	/// </summary>
	public class CTickerPlantNSECOMFAOScripInfo
	{
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSECOMFAOScripDetail m_objTickerPlantScripDetail;

		public CTickerPlantNSECOMFAOScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantScripDetail = new CTickerPlantNSECOMFAOScripDetail();
		}

        /// <summary>
        /// Both objects need their header and detail created, as the constructor does. The
        /// destination keeps its own arrays and receives byte copies of the source's contents.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Expects m_btMsgVersion to be at least 12 bytes in both headers, or BlockCopy throws
            // ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Only selected detail fields are copied from here on. Best buy and sell entries, the
            // status fields, remarks and the date fields other than issue start date are left as
            // they were.
            m_objTickerPlantScripDetail.m_nAssetToken = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken;
            m_objTickerPlantScripDetail.m_nToken = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken;
            m_objTickerPlantScripDetail.m_btMarketType = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btMarketType;


            m_objTickerPlantScripDetail.m_nBasePrice = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice;
            m_objTickerPlantScripDetail.m_nExpiryDate = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
            m_objTickerPlantScripDetail.m_nFreezeQuantity = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity;
            m_objTickerPlantScripDetail.m_nFTCode = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            m_objTickerPlantScripDetail.m_nStrikePrice = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
            m_objTickerPlantScripDetail.m_nTickSize = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
            m_objTickerPlantScripDetail.m_nMinimumLotQuantity = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity;
            // The byte counts 24, 11, 7 and 3 match the array sizes
            // CTickerPlantNSECOMFAOScripDetail's constructor allocates, so a detail whose arrays
            // were replaced with shorter ones makes these calls throw.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btCommoditySpecs, 0, m_objTickerPlantScripDetail.m_btCommoditySpecs,0,24);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objTickerPlantScripDetail.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objTickerPlantScripDetail.m_btInstrumentName, 0, 7);
            m_objTickerPlantScripDetail.m_nIssueStartDate = f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate;
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objTickerPlantScripDetail.m_btOptionType, 0, 3);
        }
	}
}
