/*
 * Carries one mutual fund touchline quote as a CGeneralMessage: header, fund and scheme names,
 * scheme type and category, dates, NAV and prices, and scheme and ISIN codes. The constructor
 * sizes each byte buffer at its ENUM_MF maximum plus one. CopyFrom relies on those sizes to copy
 * one record into another field by field, so the target keeps its own header and arrays.
 */
#region "Directives"

using System;
using TickerPlant_Common;

#endregion

namespace TickerPlant_MutualFund 
{
	public class CTickerPlantMFTouchline:CGeneralMessage
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nFTCode;
		public byte[] m_btMutualFundName;
		public byte[] m_btSchemeName;
		public short m_nSchemeType;
		public short m_nSchemeCategory;
		public int m_nLaunchDate;
		public int m_nLastTradedDate;
		public double m_nPriceMultiplier;
		public int m_nCurrentNAV;
		public int m_nBuyPrice;
		public int m_nSellPrice;
		public int m_nPreviousDayNAV;
		public int m_nLastTradeTimeStamp;
		public byte[] m_btTPSchemeCode;
		public byte[] m_btISINCode;

		public CTickerPlantMFTouchline()
		{
			// The header is created here so that CopyFrom can write into its fields instead of
			// replacing it.
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			// Each buffer holds its ENUM_MF maximum plus one byte. CopyFrom copies exactly that
			// many, so a source array shorter than that makes Buffer.BlockCopy throw.
			m_btMutualFundName = new byte[(int)ENUM_MF.TICKERPLANT_MAX_MF_COMPANY + 1];
			m_btSchemeName = new byte[(int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_NAME + 1];
			m_btTPSchemeCode = new byte[(int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_CODE +1];
			m_btISINCode = new byte[(int)ENUM_MF.TICKERPLANT_MAX_MF_ISIN_CODE + 1];
		}
		/// <summary>
		/// Mutual fund quotes report the feed's mutual fund segment (28), the one their stores key on.
		/// </summary>
		public override int GetSegmentId()
		{
			return (int)ENUM_SEGMENTS.TICKERPLANT_CM;
		}
		/// <summary>
		/// Reads the instrument type from the header rather than returning a fixed value, so it
		/// reflects whatever was last stored there.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}
		public override int GetMsgCode()
		{
			// Returns the fixed update code regardless of the header's own m_nMsgCode.
			return (int)ENUM_MSG_CODE.TICKERPLANT_UPDATE_MSG;
		}
		public void CopyFrom(CTickerPlantMFTouchline f_objTickerPlantMutualFundTouchline)
		{
			// Header fields are copied into this object's own header instead of sharing the
			// source's header, so later changes to the source do not reach this copy.
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Only the source's version buffer is null-checked. The 12 bytes go into the
			// destination header's existing buffer, which must be non-null and at least 12 bytes
			// long, or Buffer.BlockCopy throws.
			if (f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion != null)
			{
				Buffer.BlockCopy
				(f_objTickerPlantMutualFundTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 
					m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}
			m_nFTCode = f_objTickerPlantMutualFundTouchline.m_nFTCode;
			m_nBuyPrice = f_objTickerPlantMutualFundTouchline.m_nBuyPrice;
			m_nCurrentNAV = f_objTickerPlantMutualFundTouchline.m_nCurrentNAV;
			m_nLastTradedDate = f_objTickerPlantMutualFundTouchline.m_nLastTradedDate;
			m_nLastTradeTimeStamp = f_objTickerPlantMutualFundTouchline.m_nLastTradeTimeStamp;
			m_nLaunchDate = f_objTickerPlantMutualFundTouchline.m_nLaunchDate;
			m_nPreviousDayNAV = f_objTickerPlantMutualFundTouchline.m_nPreviousDayNAV;
			m_nPriceMultiplier = f_objTickerPlantMutualFundTouchline.m_nPriceMultiplier;
			m_nSchemeCategory = f_objTickerPlantMutualFundTouchline.m_nSchemeCategory;
			m_nSchemeType = f_objTickerPlantMutualFundTouchline.m_nSchemeType;
			m_nSellPrice = f_objTickerPlantMutualFundTouchline.m_nSellPrice;
			// The four byte buffers are copied in full, extra byte included; both source and
			// destination must be at least the ENUM_MF maximum plus one long.
			Buffer.BlockCopy(f_objTickerPlantMutualFundTouchline.m_btMutualFundName, 0,
				m_btMutualFundName, 0,
				((int)ENUM_MF.TICKERPLANT_MAX_MF_COMPANY + 1));
			Buffer.BlockCopy(f_objTickerPlantMutualFundTouchline.m_btSchemeName, 0, m_btSchemeName
				, 0, ((int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_NAME + 1));
			Buffer.BlockCopy(f_objTickerPlantMutualFundTouchline.m_btTPSchemeCode, 0, m_btTPSchemeCode,
				0, ((int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_CODE + 1));
			Buffer.BlockCopy(f_objTickerPlantMutualFundTouchline.m_btISINCode, 0, m_btISINCode, 0, 
				((int)ENUM_MF.TICKERPLANT_MAX_MF_ISIN_CODE + 1));
		}
	}
}
