/*
 * Defines the index master record (FT code, 21-byte name, last update time) and three message
 * shapes built on it. They are a single record with header and copy support, a batch of ten
 * preallocated records with a separate count, and a request carrying only a header and a last
 * update time.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEIndexMaster
	{
		public int m_nFTCode;
		public byte[] m_btMCXSEIndexName;
		public int m_nLastUpdateTime;

		public CTickerPlantMCXSEIndexMaster()
		{
			this.m_btMCXSEIndexName = new byte[21];
		}
	}

	public class CTickerPlantMCXSEIndexMasterInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantMCXSEIndexMaster m_objTickerPlantIndexMasterRecord;

		public CTickerPlantMCXSEIndexMasterInfo()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objTickerPlantIndexMasterRecord = new CTickerPlantMCXSEIndexMaster();
		}

		/// <summary>
		/// Copies field values into this instance's own header and record objects rather than
		/// taking the argument's. Only the header fields named here are written, so any other
		/// header field keeps its current value. The 21-byte name copy runs last, so if it throws,
		/// every other field is already updated.
		/// </summary>
		public void CopyFrom(CTickerPlantMCXSEIndexMasterInfo f_objTickerPlantMCXSEIndexMasterInfo)
		{
			this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			Buffer.BlockCopy(f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			this.m_objTickerPlantIndexMasterRecord.m_nLastUpdateTime = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantIndexMasterRecord.m_nLastUpdateTime;
			this.m_objTickerPlantIndexMasterRecord.m_nFTCode = f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantIndexMasterRecord.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantMCXSEIndexMasterInfo.m_objTickerPlantIndexMasterRecord.m_btMCXSEIndexName, 0, this.m_objTickerPlantIndexMasterRecord.m_btMCXSEIndexName, 0, 21);
		}
	}

	public class CTickerPlantMCXSEMultiIndexMaster
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nNoOfRecords;
		public CTickerPlantMCXSEIndexMaster[] m_objTickerPlantIndexMasterRecord;   //Max number of record =10	

		/// <summary>
		/// All ten slots are filled with fresh records, so indexing 0 to 9 never hits null;
		/// m_nNoOfRecords is independent of the array and starts at 0.
		/// </summary>
		public CTickerPlantMCXSEMultiIndexMaster()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objTickerPlantIndexMasterRecord = new CTickerPlantMCXSEIndexMaster[10];
			for (int i = 0; i < 10; i++)
			{
				this.m_objTickerPlantIndexMasterRecord[i] = new CTickerPlantMCXSEIndexMaster();
			}
		}
	}

	public class CTickerPlantMCXSEIndexMasterDownloadReq
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nLastUpdateTime;
		/// <summary>
		/// Only the header is allocated; m_nLastUpdateTime stays 0 until the caller sets it.
		/// </summary>
		public CTickerPlantMCXSEIndexMasterDownloadReq()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
		}
	}
}
