/*
 * Keeps an in-memory table of index master records, each held in a CBFXIndexMaster under a
 * "segment|instrument type|FTCode" key, and syncs it with a binary master file made of fixed-size
 * marshalled records. GetBFXIndexMasterFileInfo reads the file into a list, and
 * LoadBFXIndexMasterFileInfo passes each node to AddorUpdateBFXIndexDetail, which gives record
 * numbers and tracks the smallest and largest last-update times. Changed keys are gathered by
 * AddInChangeRecordsHash, and WriteBFXIndex writes only those records back, each at the file slot
 * given by its record number. The other methods are lookups and filtered listings over the same
 * table.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
	/// <summary>
	/// Summary description for CBFXIndexMasterInfo.
	/// </summary>
	public class CBFXIndexMasterInfo
	{
		/// <summary>
		/// Keys queued by AddInChangeRecordsHash for the next WriteBFXIndex. Each value equals its
		/// key, and the table is cleared only after a write succeeds.
		/// </summary>
		private Hashtable	m_objUpdatedKeyHashTable			= new Hashtable();

		/// <summary>
		/// Maps each key to the instrument id of the first record added under it. Later updates
		/// never replace it.
		/// </summary>
		private Hashtable	m_objBFXInstrumentIDHashtable 	= new Hashtable();

		/// <summary>
		/// Main store that maps each key string to the CBFXIndexMaster holding that record's
		/// current data.
		/// </summary>
		private Hashtable	m_objBFXIndexMasterHashtable	= new Hashtable();
		
		/// <summary>
		/// Highest record number handed out so far during a snap load. It is -1 after an init load,
		/// which stops AddorUpdateBFXIndexDetail from numbering new records.
		/// </summary>
		private int m_nRecordNo;

		/// <summary>
		/// Lowest LastUpdateTime seen. It is seeded from the first node of each load, so before any
		/// load the comparison runs against 0.
		/// </summary>
		private int m_nMinTime;

		private int m_nMaxLastUpdatetime;
		
		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}

		public int GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}

		/// <summary>
		/// Copies every header and index-detail field from the marshalled struct into the class
		/// form. The three byte buffers are block-copied at fixed lengths, so the destination
		/// arrays must already be at least that long. Always returns 0.
		/// </summary>
		private short ConvertStructToClassInfo(  tagInfoFeedBFXIndexMasterInfo	 f_stInfoFeedBFXIndexMasterinfo
			, CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo
			)
		{
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId			= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType		= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory			= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode				= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgTimeStamp;
			Buffer.BlockCopy(f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, GlobalDefines.CONST_BUFFER_12);
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength			= f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgLength;
			
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode			= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.FTCode;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime		= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.CreationTime;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder		= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexOrder;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType	= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.InstrumentType;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId		= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.InstrumentId;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId			= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.SegmentId;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag		= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.UpdateFlag;
			f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime	= f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.LastUpdateTime;
			Buffer.BlockCopy(f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexName, 0, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, GlobalDefines.CONST_BUFFER_51);
			Buffer.BlockCopy(f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexLName, 0, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName, 0, GlobalDefines.CONST_BUFFER_101);
			
			return(0);
		}

		public short GetBFXIndexMasterFileInfo( string f_strFileName,CLINKLIST f_objBFXIndexMasterList)
		{
			FileStream		objFileStreamScripMaster = null;
			object			stObject;
			
			tagInfoFeedBFXIndexMasterInfo stInfoFeedBFXIndexMasterinfo = new tagInfoFeedBFXIndexMasterInfo();
			// The masters folder lives under the application startup path and is created on
			// demand, so a first run finds an empty file instead of failing.
			string sStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

			//create directory if not exist
			if(sStartUpPath != null && !Directory.Exists(sStartUpPath)) 
			{
				Directory.CreateDirectory(sStartUpPath);
			}
			if(!sStartUpPath.EndsWith("\\"))
			{
				sStartUpPath = sStartUpPath + "\\";
			}
			string f_strFilePath = sStartUpPath + f_strFileName;

			// A missing file is created empty, so the read loop below runs zero times and the list
			// stays empty.
			if(!File.Exists(f_strFilePath))
			{
				objFileStreamScripMaster = new FileStream(f_strFilePath, FileMode.CreateNew);
				objFileStreamScripMaster.Close();
			}

			objFileStreamScripMaster = new FileStream(f_strFilePath, FileMode.Open, FileAccess.Read);
			BinaryReader objBinaryReader = new BinaryReader(objFileStreamScripMaster);
			// The read buffer is exactly one marshalled record long, so each pass of the loop
			// decodes one record.
			byte[] btScripMasterStructArrayFromBinFile = new byte[Marshal.SizeOf(stInfoFeedBFXIndexMasterinfo)];

			while(objFileStreamScripMaster.Read(btScripMasterStructArrayFromBinFile, 0, btScripMasterStructArrayFromBinFile.Length) > 0)
			{
				stInfoFeedBFXIndexMasterinfo = new tagInfoFeedBFXIndexMasterInfo();

				CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo
					= new CTickerPlantBFXIndexMasterInfo();

				IntPtr pnt ;
				// Each record takes the raw bytes through unmanaged memory so PtrToStructure can
				// rebuild the struct's marshalled fields. DestroyStructure frees the memory those
				// fields allocated before FreeCoTaskMem frees the block itself.
				pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagInfoFeedBFXIndexMasterInfo)));
				Marshal.Copy(btScripMasterStructArrayFromBinFile, 0, pnt, Marshal.SizeOf(typeof(tagInfoFeedBFXIndexMasterInfo)));

				stObject = Marshal.PtrToStructure(pnt, typeof(tagInfoFeedBFXIndexMasterInfo));
				stInfoFeedBFXIndexMasterinfo = (tagInfoFeedBFXIndexMasterInfo)stObject;
				Marshal.DestroyStructure(pnt, typeof(tagInfoFeedBFXIndexMasterInfo));

				ConvertStructToClassInfo(stInfoFeedBFXIndexMasterinfo,objTickerPlantBFXIndexMasterInfo);

				//***Add in Link List
				f_objBFXIndexMasterList.AddNode(objTickerPlantBFXIndexMasterInfo);

				Marshal.FreeCoTaskMem(pnt);
			}
			
			objBinaryReader.Close();
			objFileStreamScripMaster.Close();
			return(0);
		}
		
		/// <summary>
		/// Feeds every list node, in list order, into the in-memory table. The first -1 from
		/// AddorUpdateBFXIndexDetail stops the load and returns -1, leaving earlier nodes already
		/// stored.
		/// </summary>
		public short LoadBFXIndexMasterFileInfo(CLINKLIST f_objBFXIndexMasterList, TransferType f_enumTransferType)
		{
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo = null;
			int nNoOfNodes = f_objBFXIndexMasterList.GetNoOfNodes();
			
			for (int nNodeCount=0;nNodeCount<nNoOfNodes;nNodeCount++)
			{
				// The list is walked with GetFirstNode and then GetNextNode, so the list's cursor
				// must not be moved by other calls during this loop.
				if(nNodeCount == 0)
				{
					objTickerPlantBFXIndexMasterInfo = (CTickerPlantBFXIndexMasterInfo) f_objBFXIndexMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantBFXIndexMasterInfo = (CTickerPlantBFXIndexMasterInfo) f_objBFXIndexMasterList.GetNextNode();
				}

				if(objTickerPlantBFXIndexMasterInfo != null)
				{
					if(nNodeCount == 0)
					{
						// The first node seeds the minimum time, and AddorUpdateBFXIndexDetail
						// then lowers it for any earlier LastUpdateTime.
						m_nMinTime = objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
					}
					// SNAP_TRANSFER numbers records by list position, so node 0 becomes record 1
					// and so on, and m_nRecordNo ends at the node count. INIT_TRANSFER sets record
					// 0 and m_nRecordNo -1. Other transfer types leave both as they are.
					if (f_enumTransferType == TransferType.SNAP_TRANSFER)
					{
						objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo = nNodeCount+1;
						m_nRecordNo = nNodeCount+1;
					}
					else if(f_enumTransferType == TransferType.INIT_TRANSFER)
					{
						objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo=0;
						m_nRecordNo = -1;
					}

					if(-1 == AddorUpdateBFXIndexDetail(objTickerPlantBFXIndexMasterInfo))
					{
						CErrorLog.WriteLog("BFXDataInfo.cs", " LoadBFXIndexMasterFileInfo()"
							, " AddorUpdateBFXIndexDetail() Failed.", 41);
						return(-1);
					}
				}
			}

			return(0);
		}
		
		/// <summary>
		/// Adds a new record or replaces an existing one under its key, and widens the min/max
		/// LastUpdateTime range first. Returns -1 only if key creation fails, otherwise 0.
		/// </summary>
		public short AddorUpdateBFXIndexDetail(CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
		{
			string strBFXIndexKey	= "";

			if(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime 
				> this.m_nMaxLastUpdatetime)
			{
				this.m_nMaxLastUpdatetime = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			}
			if(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime 
				< this.m_nMinTime)
			{
				this.m_nMinTime = f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			}

			if(-1 == CreateKey(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId
				, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType
				, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode
				, ref strBFXIndexKey))
			{
				CErrorLog.WriteLog("BFXIndexMasterInfo.cs", "  AddorUpdateBFXIndexDetail()"
					, " CreateKey() Failed.", 41);
				return(-1);
			}


			CBFXIndexMaster objBFXIndexMaster;

			// For an existing key, the stored record number is copied onto the incoming record
			// before the update. This way a later WriteBFXIndex rewrites the same file slot
			// instead of a new one.
			if(1 == IsKeyExist(strBFXIndexKey))
			{
				objBFXIndexMaster = (CBFXIndexMaster)m_objBFXIndexMasterHashtable[strBFXIndexKey];

				if(objBFXIndexMaster != null)
				{
					CTickerPlantBFXIndexMasterInfo	objTickerPlantBFXIndexMasterInfo 	= new CTickerPlantBFXIndexMasterInfo();

					objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);

					f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo 	= objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo;
				
					objBFXIndexMaster.UpdateBFXIndex(f_objTickerPlantBFXIndexMasterInfo);
				}
			}
			else
			{
				objBFXIndexMaster = new CBFXIndexMaster();

				if(objBFXIndexMaster != null)
				{
					// A new key whose record number is 0 gets the next number after m_nRecordNo,
					// unless an init load set that to -1. For example, after a snap load of 3
					// records a new key becomes record 4.
					if((f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo == 0) && (m_nRecordNo !=-1) )
					{
						f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo = ++m_nRecordNo;
					}
					objBFXIndexMaster.UpdateBFXIndex(f_objTickerPlantBFXIndexMasterInfo);

					//Add in HashTable
					m_objBFXIndexMasterHashtable.Add(strBFXIndexKey,objBFXIndexMaster);
				}
			}

			//to prevent duplicate
			if(!m_objBFXInstrumentIDHashtable.Contains(strBFXIndexKey))
			{
				m_objBFXInstrumentIDHashtable.Add(strBFXIndexKey, f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId);
			}

			return(0);
		}
		
		/// <summary>
		/// Builds the key as segment, instrument type and FTCode joined by "|". For example, 2, 1
		/// and 1005 give "2|1|1005". Always returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBFXIndexIndexKey)
		{
			f_strBFXIndexIndexKey = f_nSegmentId.ToString() + "|" 
				+ f_nInstrumentType.ToString() + "|" 
				+ f_nFTCode.ToString();
			return(0);			
		}

		private short IsKeyExist(string f_strBFXIndexIndexKey)
		{
			if (m_objBFXIndexMasterHashtable.ContainsKey(f_strBFXIndexIndexKey))
			{
				return(1);
			}
			return(0);
		}

		/// <summary>
		/// Empties the record store and the instrument-id table. The pending-change table, record
		/// counter and min/max times are left as they are.
		/// </summary>
		public short Cleanup()
		{
			m_objBFXIndexMasterHashtable.Clear();

			m_objBFXInstrumentIDHashtable.Clear();

			return(0);
		}

		/// <summary>
		/// Fills the caller's object from the record stored under the key built from the three ids.
		/// It returns -1 when FTCode is 0 (after logging) or when the key is not stored, and 0
		/// otherwise.
		/// </summary>
		public short GetBFXIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode
			, CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
		{
			string strBFXIndexKey	= "";

			CBFXIndexMaster objBFXIndexMaster = new CBFXIndexMaster();

			//handle special case
			if(f_nFTCode == 0)
			{
				CErrorLog.WriteLog("BFXIndexMasterInfo.cs"," GetBFXIndexMasterRecord()"
					," GetBFXIndexMasterRecord() Failed.", 41);
				
				return(-1);
			}

			if(-1 == CreateKey(f_nSegmentId, f_nInstrumenttype, f_nFTCode, ref strBFXIndexKey))
			{
				CErrorLog.WriteLog("BFXIndexMasterInfo.cs", "  GetBFXIndexMasterRecord()"
					, " CreateKey() Failed.", 41);
				return(-1);
			}

			if(1 == IsKeyExist(strBFXIndexKey))
			{
				objBFXIndexMaster = (CBFXIndexMaster)m_objBFXIndexMasterHashtable[strBFXIndexKey];

				if(objBFXIndexMaster != null)
					objBFXIndexMaster.GetBFXIndex(f_objTickerPlantBFXIndexMasterInfo);
			}
			else
			{
				return(-1);
			}

			return(0);
		}

		/// <summary>
		/// for Expiry List
		/// </summary>
		public short GetBFXIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBFXIndexMaster)
		{
			string strName = "";
			string strSymbol = "";
			CBFXIndexMaster objBFXIndexMaster;
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo;
			
			IDictionaryEnumerator myEnumerator = this.m_objBFXIndexMasterHashtable.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				objBFXIndexMaster = (CBFXIndexMaster) myEnumerator.Value;
				objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);

				//String comparison
				strName = System.Text.Encoding.ASCII.GetString(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName);
				strSymbol = System.Text.Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

				if(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1 
					&& strName.StartsWith(strSymbol) 
					&& f_objTickerPlantPortFolioInfo.m_nInstrumentId == objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId)
				{
					f_objLinkListBFXIndexMaster.AddNode(objTickerPlantBFXIndexMasterInfo);				
				}
			}

			return(0);
		}

		/// <summary>
		/// Appends a fresh copy of every stored record to the list. The order follows hashtable
		/// enumeration and is not defined.
		/// </summary>
		public short GetBFXIndexMasterInfo(CLINKLIST f_objLinkListBFXIndexMaster)
		{
			CBFXIndexMaster objBFXIndexMaster;
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo;
			
			IDictionaryEnumerator myEnumerator = this.m_objBFXIndexMasterHashtable.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				objBFXIndexMaster = (CBFXIndexMaster) myEnumerator.Value;
				objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);
				f_objLinkListBFXIndexMaster.AddNode(objTickerPlantBFXIndexMasterInfo);
			}

			return(0);
		}

		/// <summary>
		/// Adds the null-trimmed name of each record with header instrument type 1 and the given
		/// instrument id. Duplicate names are not filtered out.
		/// </summary>
		public short GetBFXFAOIndexNames(int f_nInstrumentId, ref ArrayList f_ArrayListBFXIndexMaster)
		{
			CBFXIndexMaster objBFXIndexMaster;
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo;
			
			IDictionaryEnumerator myEnumerator = this.m_objBFXIndexMasterHashtable.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				objBFXIndexMaster = (CBFXIndexMaster) myEnumerator.Value;
				objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);
				if(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1 && f_nInstrumentId == objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId)
				{
					f_ArrayListBFXIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName));
				}
			}

			return(0);
		}


		/// <summary>
		/// Same as GetBFXFAOIndexNames but with no instrument-id filter, so every record with
		/// header instrument type 1 contributes its name.
		/// </summary>
		public short GetBFXSpotIndexNames(ArrayList f_ArrayListBFXIndexMaster)
		{
			CBFXIndexMaster objBFXIndexMaster;
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo;
			
			IDictionaryEnumerator myEnumerator = this.m_objBFXIndexMasterHashtable.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				objBFXIndexMaster = (CBFXIndexMaster) myEnumerator.Value;
				objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);

				if(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
				{
					f_ArrayListBFXIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName));
				}
			}

			return(0);
		}

		/// <summary>
		/// Scans every record for an exact match between the symbol and the null-trimmed index
		/// name. If several match, the last one in hashtable order wins. Returns 0 whether or not a
		/// match was found, so an unchanged reference is the only sign of a miss.
		/// </summary>
		public short GetBFXIndexMasterRecord(string f_strSymbol
			, ref CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
		{
			CBFXIndexMaster objBFXIndexMaster;
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo;
			
			IDictionaryEnumerator myEnumerator = this.m_objBFXIndexMasterHashtable.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				objBFXIndexMaster = (CBFXIndexMaster) myEnumerator.Value;
				objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo);

				if(f_strSymbol.Equals(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName)))
				{
					f_objTickerPlantBFXIndexMasterInfo = objTickerPlantBFXIndexMasterInfo;
				}
			}

			return(0);
		}

		/// <summary>
		/// Only queues keys, each at most once. The records themselves are not stored here, so the
		/// table must already hold the updated data before WriteBFXIndex runs.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objBFXIndexMasterList)
		{
			CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo = null;
			int nNoOfNodes = f_objBFXIndexMasterList.GetNoOfNodes();
			
			for (int nNodeCount=0;nNodeCount<nNoOfNodes;nNodeCount++)
			{
				if(nNodeCount == 0)
				{
					objTickerPlantBFXIndexMasterInfo = (CTickerPlantBFXIndexMasterInfo) f_objBFXIndexMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantBFXIndexMasterInfo = (CTickerPlantBFXIndexMasterInfo) f_objBFXIndexMasterList.GetNextNode();
				}

				if(objTickerPlantBFXIndexMasterInfo != null)
				{
					string BFXIndexKey ="";
					if(-1 == CreateKey(objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId
						, objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType
						, objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode, ref BFXIndexKey))
					{
						CErrorLog.WriteLog("BFXIndexMasterInfo.cs", " AddInChangeRecordsHash()"
							,"CreateKey() Failed.", 41);
						return(-1);
					}
					if(!m_objUpdatedKeyHashTable.Contains(BFXIndexKey))
					{
						m_objUpdatedKeyHashTable.Add(BFXIndexKey, BFXIndexKey);
					}
				}
			}

			return(0);
		}

		public short CheckFileSizeIntegrity(long f_nFileSize)
		{

			// Accepts a file length that is a whole multiple of the marshalled record size,
			// including 0. For example, a file of three complete records passes, while one with a
			// partial trailing record returns -1.
			if( (f_nFileSize % Marshal.SizeOf(new tagInfoFeedBFXIndexMasterInfo())) == 0)
			{
				return(0);
			}
			else
			{
				return(-1);
			}
		}

		/// <summary>
		/// Writes each queued key's current record into the existing master file at offset (record
		/// number - 1) times the record size, so record 4 lands after three records. Keys no longer
		/// in the store are skipped.
		/// </summary>
		public short WriteBFXIndex()
		{
			string strIndexMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BFXIndexMaster.dat";
			
			byte[] btBFXScripMasterStruct;
			FileStream ReceiveFileScripMaster = new FileStream(strIndexMasterFile, FileMode.Open, FileAccess.Write);

			try
			{
				// One object is reused for every queued key, and GetBFXIndex overwrites it on each
				// pass.
				CTickerPlantBFXIndexMasterInfo objTickerPlantBFXIndexMasterInfo = new CTickerPlantBFXIndexMasterInfo();
				IDictionaryEnumerator myEnumerator = this.m_objUpdatedKeyHashTable.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					string strKey = myEnumerator.Value.ToString();

					if(m_objBFXIndexMasterHashtable.ContainsKey(strKey))
					{
						CBFXIndexMaster objBFXIndexMaster = (CBFXIndexMaster)m_objBFXIndexMasterHashtable[strKey];
						if (-1!= objBFXIndexMaster.GetBFXIndex(objTickerPlantBFXIndexMasterInfo))
						{
							tagInfoFeedBFXIndexMasterInfo stInfoFeedBFXIndexMasterinfo;

							stInfoFeedBFXIndexMasterinfo = new tagInfoFeedBFXIndexMasterInfo();

							ConvertClassTostructInfo(objTickerPlantBFXIndexMasterInfo, ref stInfoFeedBFXIndexMasterinfo);

							int		nStructSize = Marshal.SizeOf(stInfoFeedBFXIndexMasterinfo);

							IntPtr	pnt;

							btBFXScripMasterStruct = new byte[nStructSize];
							pnt = Marshal.AllocCoTaskMem(btBFXScripMasterStruct.Length);
							Marshal.StructureToPtr(stInfoFeedBFXIndexMasterinfo, pnt, true);
							Marshal.Copy(pnt,btBFXScripMasterStruct, 0, btBFXScripMasterStruct.Length);
							Marshal.FreeCoTaskMem(pnt);

							ReceiveFileScripMaster.Seek(((objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo-1) * nStructSize), SeekOrigin.Begin);

							ReceiveFileScripMaster.Write(btBFXScripMasterStruct, 0, nStructSize);
						}
					}
				}

				ReceiveFileScripMaster.Close();
				// The queue is cleared only on success. After an exception it keeps its keys, so a
				// later call writes them again.
				m_objUpdatedKeyHashTable.Clear();
				return (0);
			}
			catch(Exception)
			{
				//close file when exception occurs
				ReceiveFileScripMaster.Close();
				return(-1);
			}
		}
		
		/// <summary>
		/// The reverse of ConvertStructToClassInfo. The struct's byte arrays are allocated here at
		/// their fixed lengths before copying, because a new struct starts with null arrays. Always
		/// returns 0.
		/// </summary>
		private short ConvertClassTostructInfo(   CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo
			, ref tagInfoFeedBFXIndexMasterInfo f_stInfoFeedBFXIndexMasterinfo
			)
		{
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.SegmentId			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.InstrumentType		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgCategory		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgCode			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgTimeStamp		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgVersion			= new byte[GlobalDefines.CONST_BUFFER_12];
			Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgVersion, 0, GlobalDefines.CONST_BUFFER_12);
			
			f_stInfoFeedBFXIndexMasterinfo.InfoFeedMsgHeader.MsgLength			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.FTCode				= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.CreationTime		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexOrder			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.InstrumentType		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.InstrumentId		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.SegmentId			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.UpdateFlag			= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.LastUpdateTime		= f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexName			= new byte[GlobalDefines.CONST_BUFFER_51];
			Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexName,0, GlobalDefines.CONST_BUFFER_51);
			f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexLName			= new byte[GlobalDefines.CONST_BUFFER_101];
			Buffer.BlockCopy(f_objTickerPlantBFXIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName,0, f_stInfoFeedBFXIndexMasterinfo.IndexMasterDetail.IndexLName,0,GlobalDefines.CONST_BUFFER_101);

			return(0);
		}
		
		/// <summary>
		/// Sets the output to 0 first, so a missing key gives 0 along with a -1 return.
		/// </summary>
		public short GetIndexInstrumentID(string f_strBFXKey, ref int f_nInstrumentID)
		{
			f_nInstrumentID = 0;
			if (m_objBFXInstrumentIDHashtable.ContainsKey(f_strBFXKey))
			{
				f_nInstrumentID = (int)m_objBFXInstrumentIDHashtable[f_strBFXKey];
			}
			else
			{
				return(-1);
			}
			return(0);
			
		}
		
	}
}
