/*
 * Pairs an EQ index master record (FT code, 13-byte name, last update time, record number) with a
 * message header, and copies one such pair into another field by field.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEEQIndexMaster
	{
		public int m_nFTCode;
		public byte[] m_btIndexName;
		public int m_nLastUpdateTime;
		public int m_nRecordNo;

		public CTickerPlantMCXSEEQIndexMaster()
		{
			this.m_btIndexName = new byte[13];
		}
	}

	public class CTickerPlantMCXSEEQIndexMasterInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantMCXSEEQIndexMaster m_objIndexMasterRecord;

		public CTickerPlantMCXSEEQIndexMasterInfo()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objIndexMasterRecord = new CTickerPlantMCXSEEQIndexMaster();
		}

		/// <summary>
		/// Writes into the header and record objects this instance already owns, so no reference is
		/// shared with the argument afterwards. A null argument throws NullReferenceException
		/// before anything is written. A name array shorter than 13 bytes on either side makes
		/// BlockCopy throw after the header, FT code and update time have already been copied.
		/// </summary>
		public void CopyFrom(CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
		{
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            this.m_objIndexMasterRecord.m_nFTCode = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
            this.m_objIndexMasterRecord.m_nLastUpdateTime = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime;
            // When both name arrays are still the constructor's 13-byte ones, copying 13 bytes
            // replaces the whole buffer: a 5-byte name followed by zeros in the source leaves the
            // same 5 bytes and zeros here.
            Buffer.BlockCopy(f_objTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, this.m_objIndexMasterRecord.m_btIndexName, 0, 13);
            this.m_objIndexMasterRecord.m_nRecordNo = f_objTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nRecordNo;

		}
	}
}
