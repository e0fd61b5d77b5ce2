/*
 * Pairs a message header with a scrip detail record for one contract and copies both from another
 * instance. The constructor creates its own header and detail objects. CopyFrom writes into them
 * field by field, copying numbers by value and byte fields into the existing buffers with
 * Buffer.BlockCopy, so the copy shares no arrays with its source. Unlike the additional-info and
 * open-interest classes, it does not derive from CGeneralMessage and exposes no segment id or
 * message code.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_USE
{
	public class CTickerPlantBCXFAOScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		/// <summary>
		/// Created in the constructor and never replaced. CopyFrom relies on its byte arrays
		/// already existing with at least the lengths it copies.
		/// </summary>
		public CTickerPlantBCXFAOScripDetail m_objTickerPlantBCXFAOScripDetail;
		public CTickerPlantBCXFAOScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantBCXFAOScripDetail = new CTickerPlantBCXFAOScripDetail();
		}
		/// <summary>
		/// A null source, or a null detail inside it, throws NullReferenceException. A byte array
		/// shorter than the count copied makes Buffer.BlockCopy throw ArgumentException and stops
		/// the copy midway. Earlier fields are then updated and later ones unchanged.
		/// </summary>
		public void CopyFrom(CTickerPlantBCXFAOScripInfo f_objTickerPlantBCXFAOScripInfo)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			
			m_objTickerPlantBCXFAOScripDetail.m_nFTCode = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode;
			m_objTickerPlantBCXFAOScripDetail.m_nScripCode = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nScripCode;
			m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken;
			// The byte counts here set the minimum sizes of both the source's and this instance's
			// arrays: 7 for the instrument type name, 11 for the symbol and 3 for the option type.
			Buffer.BlockCopy( f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName,0,m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName,0, 7);
            Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, 11);
			m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate;
			m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btPrecision,0,m_objTickerPlantBCXFAOScripDetail.m_btPrecision,0,2);
			m_objTickerPlantBCXFAOScripDetail.m_nPartionId = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nPartionId;
			m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate;
			m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate;
			
			// ProductId is assigned the source's m_nFTCode, not the source's ProductId, so the
			// source's ProductId is not carried over. For example, a source with ProductId 9 and
			// m_nFTCode 5 passes 5.
			m_objTickerPlantBCXFAOScripDetail.ProductId = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode;
			m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize;
			m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity;
			m_objTickerPlantBCXFAOScripDetail.m_nTickSize = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nTickSize;
			
			m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId;
			m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate;
			m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate;
			m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier;
			// The instrument name is the longest byte field copied, at 27 bytes. The contract type
			// and delete flag that follow take 2 bytes each.
			Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName,0,m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName,0,27);
			m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btContractType,0,m_objTickerPlantBCXFAOScripDetail.m_btContractType,0,2);
			m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag,0,m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag,0,2);
			m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime;
		}
	}
}
