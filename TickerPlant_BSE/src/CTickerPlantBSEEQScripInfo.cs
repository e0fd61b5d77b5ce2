/*
 * Pairs a ticker-plant message header with a BSE equity scrip detail record; the constructor
 * creates both, so neither is null on a new object. CopyFrom fills this instance from another one,
 * copying the listed header fields and every detail field into this object's existing header and
 * detail. Byte arrays are copied element by element with fixed counts, so the two instances end up
 * sharing no arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
	/// <summary>
	/// Summary description for CTickerPlantBSEEQScripInfo.
	/// </summary>
	public class CTickerPlantBSEEQScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantBSEEQScripDetail m_objTickerPlantBSEEQScripDetail;

		public CTickerPlantBSEEQScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantBSEEQScripDetail =new CTickerPlantBSEEQScripDetail();
		}
		/// <summary>
		/// The source must be non-null and its arrays at least as long as the counts used, or
		/// BlockCopy throws; because values go into this object's own arrays, later changes to the
		/// source do not show here.
		/// </summary>
		public void CopyFrom(CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId =f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Copies 12 bytes, so both headers' m_btMsgVersion arrays must hold at least 12.
			Buffer.BlockCopy(f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
				0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			m_objTickerPlantBSEEQScripDetail.m_nFTCode=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode;
			m_objTickerPlantBSEEQScripDetail.m_nScripCode=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
			// The counts 13, 33 and 3 equal the array sizes allocated by the detail constructor,
			// so the whole arrays are copied.
			Buffer.BlockCopy(f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId,
				0, m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, 13);
			Buffer.BlockCopy(f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripName,
			  0, m_objTickerPlantBSEEQScripDetail.m_btScripName, 0, 33);
			Buffer.BlockCopy(f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName,
				0, m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, 3);
			m_objTickerPlantBSEEQScripDetail.m_nMarketLot=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nMarketLot;
			m_objTickerPlantBSEEQScripDetail.m_nAVMBuyMargin=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nAVMBuyMargin;
			m_objTickerPlantBSEEQScripDetail.m_nAVMSellMargin=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nAVMSellMargin;
			m_objTickerPlantBSEEQScripDetail.m_btNDFlag=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btNDFlag;
			m_objTickerPlantBSEEQScripDetail.m_nNDStartDate=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nNDStartDate;
			m_objTickerPlantBSEEQScripDetail.m_nNDEndDate=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nNDEndDate;
			m_objTickerPlantBSEEQScripDetail.m_btStatus=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btStatus;
			m_objTickerPlantBSEEQScripDetail.m_btOnIndex=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btOnIndex;
			m_objTickerPlantBSEEQScripDetail.LastUpdateTime=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.LastUpdateTime;
			m_objTickerPlantBSEEQScripDetail.m_nRecordNo=f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nRecordNo;

		}
	}

	/// <summary>
	/// Scrip master fields for one BSE equity instrument; the three byte fields are allocated at
	/// construction, while the numeric fields start at zero.
	/// </summary>
	public class CTickerPlantBSEEQScripDetail
	{
		public Int32 m_nFTCode;
		public Int32 m_nScripCode;
		public byte[] m_btScripId;
		public byte[] m_btScripName;
		public byte[] m_btGroupName;
		public Int32 m_nMarketLot;
		public Int16 m_nAVMBuyMargin;
		public Int16 m_nAVMSellMargin;
		public byte m_btNDFlag;
		public Int32 m_nNDStartDate;
		public Int32 m_nNDEndDate;
		public byte m_btStatus;
		public byte m_btOnIndex;
		public Int32 LastUpdateTime;
		public Int32 m_nRecordNo;


		public CTickerPlantBSEEQScripDetail()
		{
			// These sizes must stay equal to the counts CopyFrom uses, since it copies each array
			// at those lengths.
			m_btScripId = new byte[13];
			m_btScripName = new byte[33];
			m_btGroupName = new byte[3];
		}
	}
}
