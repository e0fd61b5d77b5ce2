/*
 * Wraps one scrip detail record together with its message header and lets one instance take on the
 * values of another. CopyFrom writes field by field into the header and detail objects this
 * instance already owns instead of swapping references, so afterwards the two instances share
 * neither those objects nor any block-copied byte array. It runs in a fixed order: header scalars
 * and version bytes first, then the detail's scalar fields, then its byte arrays, with the record
 * number last.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantMCXSEScripDetail m_objTickerPlantScripDetail;

		/// <summary>
		/// Creates both owned objects up front; CopyFrom depends on them being non-null because it
		/// writes into them and never allocates.
		/// </summary>
		public CTickerPlantMCXSEScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantScripDetail = new CTickerPlantMCXSEScripDetail();
		}
		/// <summary>
		/// Copies each listed value from the argument into this instance. A null argument, or a
		/// source whose header or detail is null, raises NullReferenceException at the first line.
		/// The call is not atomic: if a later step throws, every field written before it keeps the
		/// new value and the rest keep the old ones, so a failed copy can leave a mix of both
		/// records.
		/// </summary>
		public void CopyFrom(CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
		{
			// Header fields are assigned one at a time; any header field not named in these lines
			// keeps this instance's current value.
			this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			// Buffer.BlockCopy copies exactly 12 bytes from offset 0 to offset 0. Both version
			// arrays must hold at least 12 bytes or it throws ArgumentException; if the
			// destination is longer, say 16 bytes, bytes 12 to 15 keep their old contents.
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			// None of these scalar lines reads another, so they can be reordered freely. All of
			// them finish before any byte array is touched, which means a failing block copy
			// further down still leaves these scalars updated.
			this.m_objTickerPlantScripDetail.m_nTradingUnitFactor = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTradingUnitFactor;
			this.m_objTickerPlantScripDetail.m_nTickSize = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
			this.m_objTickerPlantScripDetail.m_nTermsofMargin = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofMargin;
			this.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTermsofDailyPriceRange;
			this.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodStartDate;
			this.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodIndicator;
			this.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTenderPeriodEndDate;
			this.m_objTickerPlantScripDetail.m_nStrikePrice = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
			this.m_objTickerPlantScripDetail.m_nSettlementMethod = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nSettlementMethod;
			this.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceQuoteQuantity;
			this.m_objTickerPlantScripDetail.m_nPriceNumerator = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceNumerator;
			this.m_objTickerPlantScripDetail.m_nPriceDenominator = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPriceDenominator;
			this.m_objTickerPlantScripDetail.m_nPermitTrading = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nPermitTrading;
			this.m_objTickerPlantScripDetail.m_nOriginalExpiryDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
			this.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nNearMonthInstrumentIdentifier;
			this.m_objTickerPlantScripDetail.m_nMinimumLot = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMinimumLot;
			this.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMCXSEInstrumentType;
			this.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionValue;
			this.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMaximumSingleTransactionQuantity;
			this.m_objTickerPlantScripDetail.m_nMarginRate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nMarginRate;
			this.m_objTickerPlantScripDetail.m_nLotSize = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLotSize;
			this.m_objTickerPlantScripDetail.m_nLastUpdateTime = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime;
			this.m_objTickerPlantScripDetail.m_nLastTradingDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastTradingDate;
			this.m_objTickerPlantScripDetail.m_nLastModifiedDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nLastModifiedDate;
			this.m_objTickerPlantScripDetail.m_nInstrumentIdentifier = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nInstrumentIdentifier;
			this.m_objTickerPlantScripDetail.m_nIndexFlag = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIndexFlag;
			this.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
			this.m_objTickerPlantScripDetail.m_nGroupIndex = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGroupIndex;
			this.m_objTickerPlantScripDetail.m_nGeneralNumerator = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralNumerator;
			this.m_objTickerPlantScripDetail.m_nGeneralDenominator = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nGeneralDenominator;
			this.m_objTickerPlantScripDetail.m_nFTCode = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
			this.m_objTickerPlantScripDetail.m_nFeedFlag = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFeedFlag;
			this.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFarMonthInstrumentIdentifier;
			this.m_objTickerPlantScripDetail.m_nDeliveryStartDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryStartDate;
			this.m_objTickerPlantScripDetail.m_nDeliveryEndDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDeliveryEndDate;
			this.m_objTickerPlantScripDetail.m_nDefaultIndex = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDefaultIndex;
			this.m_objTickerPlantScripDetail.m_nDailyPriceRange = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nDailyPriceRange;
			this.m_objTickerPlantScripDetail.m_nContractStartDate = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nContractStartDate;
			this.m_objTickerPlantScripDetail.m_nCALevel = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nCALevel;
			this.m_objTickerPlantScripDetail.m_nBasePrice = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nBasePrice;

			// Each byte-array field is copied with a fixed count rather than the array's own
			// length, for example 101 bytes for m_btSpecification and 6 for m_btTradingUnit.
			// Source and destination each need at least that many bytes: a shorter array throws
			// ArgumentException, and a longer one keeps its bytes past the count unchanged.
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, this.m_objTickerPlantScripDetail.m_btTradingUnit, 0, 6);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btSpecification, 0, this.m_objTickerPlantScripDetail.m_btSpecification, 0, 101);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, this.m_objTickerPlantScripDetail.m_btPriceQuoteUnit, 0, 6);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, this.m_objTickerPlantScripDetail.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, this.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity, 0, 11);

			// Counts here differ per field (7, 41, 26, 14, 6 and 26 bytes). Changing the size an
			// array is allocated with requires changing the matching count here, or the copy
			// either throws or leaves trailing bytes from the previous record behind.
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, this.m_objTickerPlantScripDetail.m_btInstrumentName, 0, 7);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, this.m_objTickerPlantScripDetail.m_btInstrumentInfo, 0, 41);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, this.m_objTickerPlantScripDetail.m_btInstrumentDescription, 0, 26);
			// The instrument-deleted value is assigned directly and sits between the array copies,
			// so it is updated only if the name, info and description copies above succeed.
			this.m_objTickerPlantScripDetail.m_btInstrumentDeleted = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentDeleted;
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, this.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, 14);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, this.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, 6);
			Buffer.BlockCopy(f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, this.m_objTickerPlantScripDetail.m_btCommodityGroup, 0, 26);
			// The record number is written last, so it changes only when every block copy above
			// has succeeded.
			this.m_objTickerPlantScripDetail.m_nRecordNo = f_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nRecordNo;

		}
	}
}
