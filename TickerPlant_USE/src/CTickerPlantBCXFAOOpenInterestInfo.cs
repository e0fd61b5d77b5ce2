/*
 * Holds one open-interest record for a contract: identifying fields, fixed-size byte fields, and
 * the open-interest quantity, value and change. The constructor allocates the header and four byte
 * buffers. CopyFrom fills them from another instance, so the copy shares no arrays with its
 * source. The segment id and message code are constants, but GetInstrumentType reads the header,
 * so it reflects whatever CopyFrom or a caller stored there.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_USE
{
	public class CTickerPlantBCXFAOOpenInterestInfo : CGeneralMessage
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nScripCode;
		public int m_nFTCode;
		public int m_nAssetToken;
		public int m_nExpiryDate;
		public int m_nStrikePrice;
		public byte[] m_btOptionType;
		public byte[] m_btSymbol;
		public byte[] m_btInstrumentTypeName;
		public int m_nOpenInterestQty;
		/// <summary>
		/// Declared long, unlike the other numeric fields, and CopyFrom copies it as a 64-bit value
		/// with no narrowing.
		/// </summary>
		public long m_nOpenInterestValue;
		public int m_nOpenInterestChg;
		public byte[] m_btFiller;

		public CTickerPlantBCXFAOOpenInterestInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_btSymbol = new byte[11];
			m_btOptionType = new byte[3];
			m_btInstrumentTypeName = new byte[7];
			m_btFiller = new byte[5];
		}
		public override int GetSegmentId()
		{
			return(36);
		}
		public override int GetInstrumentType()
		{
			// Reads the header on each call, so the result changes after CopyFrom updates
			// m_nInstrumentType.
			return(m_objTickerPlantMsgHeader.m_nInstrumentType);
		}
		public override int GetMsgCode()
		{
			return(7);
		}
		/// <summary>
		/// Overwrites this instance's fields in place, so the arrays need at least the
		/// constructor's sizes of 3, 11, 7 and 5 bytes. The instrument type name is copied last. If
		/// an earlier BlockCopy throws on a short or null source array, the name keeps its old
		/// bytes while the earlier fields already hold the new values.
		/// </summary>
		public void CopyFrom(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			
			m_nScripCode = f_objTickerPlantBCXFAOOpenInterestInfo.m_nScripCode;
			m_nFTCode = f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode;
			m_nAssetToken = f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken;
			m_nExpiryDate = f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate;
			m_nStrikePrice = f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType,0,m_btOptionType,0,3);
			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol,0,m_btSymbol,0,11);
			m_nOpenInterestQty = f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestQty;
			m_nOpenInterestValue = f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestValue;
			m_nOpenInterestChg = f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestChg;
			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btFiller,0,m_btFiller,0,5);

			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol,0,m_btSymbol,0,11);
			Buffer.BlockCopy(f_objTickerPlantBCXFAOOpenInterestInfo.m_btInstrumentTypeName,0,m_btInstrumentTypeName,0,7);
		}
	}
}
