/*
 * Keeps an in-memory index of forward contributor scrip records and writes changed records back
 * into a fixed-record master file. Incoming records pass through UpdateTPContributorsFWDScripInfo,
 * which files each one in three hashes: a main hash of detail objects keyed "17|2|FTCode", a
 * composite-symbol-to-FTCode hash and a source-to-short-name hash. Along the way it tracks the
 * lowest and highest last-update times. Changes are queued separately by AddInChangeRecordsHash
 * and flushed by WriteTPContributorsFWDScrip, which needs the matching detail already in the main
 * hash to find each record's slot in the file. Query methods read the hashes back into
 * caller-supplied lists or objects, and Cleanup empties all four hashes.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Summary description for CTPContributorsFWDScripInfo.
	/// </summary>
	public class CTPContributorsFWDScripInfo
	{
		#region Class Members

		/// <summary>
		/// Running record counter passed by reference into each detail object's update. Loading a
		/// download list increments it once per record, while loading an upload list sets it to -1.
		/// </summary>
		private int m_nRecordNo = 0;
		/// <summary>
		/// Lowest last-update time seen. It starts at 0 and AddOrUpdate only moves it down, so a
		/// load resets it from the first record before comparing. Cleanup does not reset it.
		/// </summary>
		private int m_nMinTime = 0;
		/// <summary>
		/// Highest last-update time seen. It only rises, and Cleanup leaves it unchanged.
		/// </summary>
		private int m_nMaxLastUpdatetime = 0;

		/// <summary>
		/// Queue of changed records waiting to be written, keyed by source key, emptied by
		/// WriteTPContributorsFWDScrip once every entry has been handled.
		/// </summary>
		private Hashtable	m_objUpdatedKeyHashTable			= new Hashtable();
		/// <summary>
		/// Main index: a key "17|2|FTCode" maps to a detail object that holds the records sharing
		/// that FTCode.
		/// </summary>
		private Hashtable	m_objTPContributorsFWDScripInfoHashTable	= new Hashtable();
		/// <summary>
		/// Composite symbol, with trailing nulls removed, to FTCode. The first FTCode stored for a
		/// symbol is kept.
		/// </summary>
		private Hashtable   m_objTPContributorFWDSymbolHash     = new Hashtable();
		/// <summary>
		/// Source name to source short name. The first short name stored for a source is kept.
		/// </summary>
		private Hashtable m_objTPContributorsFWDSourceHash  = new Hashtable();
		#endregion



		#region Get Methods
		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}

		public int GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Empties the four hashes but leaves the record counter and the min and max times as they
		/// are, so the maximum time carries over into a reload.
		/// </summary>
		public short Cleanup()
		{
			m_objUpdatedKeyHashTable.Clear();
			m_objTPContributorsFWDScripInfoHashTable.Clear();
			m_objTPContributorFWDSymbolHash.Clear();
			m_objTPContributorsFWDSourceHash.Clear();
			return 0;
		}


		/// <summary>
		/// Joins the three numbers with '|' into the main-hash key, e.g. 17, 2 and 1234 give
		/// "17|2|1234", and returns 0 after setting the ref string.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorsFWDScripKey)
		{
			f_strTPContributorsFWDScripKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Returns 1 when the main hash holds the key and 0 otherwise, matching the 1/0 convention
		/// the callers test for.
		/// </summary>
		private short IsKeyExist(string f_strTPContributorsFWDScripKey)
		{
			if(false == m_objTPContributorsFWDScripInfoHashTable.ContainsKey(f_strTPContributorsFWDScripKey))
				return 0;
			else
				return 1;
		}

		/// <summary>
		/// Files one record in the main hash. The min and max times are updated first, so they
		/// reflect the record even if a later step returns -1.
		/// </summary>
		private short AddOrUpdateTPContributorsFWDScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string l_strTPContributorsFWDScripKey = "";
			if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			}			
			if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
			{
				m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			}
			// Segment and instrument type are fixed at 17 and 2 rather than taken from the record
			// header, so every record with the same FTCode lands in one detail object.
			if(-1 == CreateKey(17, 2, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorsFWDScripKey))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," AddOrUpdateTPContributorsFWDScripInfo()", "CreateKey() Failed." , 14);
				return -1;
			}
			// An existing detail receives the record through its update method, with the shared
			// counter passed by reference.
			if(1==IsKeyExist(l_strTPContributorsFWDScripKey))
			{
				CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail;
				l_objTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorsFWDScripKey];
				if(l_objTPContributorsFWDScripDetail != null)
				{
					l_objTPContributorsFWDScripDetail.UpdateTPContributorsFWDScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo,ref m_nRecordNo);
				}
			}
			else
			{
				// A first record for this FTCode gets a new detail, filled through the same update
				// call before it enters the hash.
				CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();
				if(l_objTPContributorsFWDScripDetail != null)
				{ 
					l_objTPContributorsFWDScripDetail.UpdateTPContributorsFWDScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo,ref m_nRecordNo);
					m_objTPContributorsFWDScripInfoHashTable.Add(l_strTPContributorsFWDScripKey,l_objTPContributorsFWDScripDetail);
				}
			}
			return 0;
		}

		/// <summary>
		/// Entry point for one incoming record: main hash, then symbol hash, then source hash. It
		/// stops at the first step returning -1 and leaves earlier steps applied. The symbol and
		/// source steps return 0 on every path shown.
		/// </summary>
		public short UpdateTPContributorsFWDScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			if(-1 == AddOrUpdateTPContributorsFWDScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," UpdateTPContributorsFWDScripInfo()", "AddOrUpdateTPContributorsFWDScripInfo() Failed." , 14);
				return -1;
			}

			if(-1 == AddorUpdateTPContributorFWDSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," UpdateTPContributorsFWDScripInfo()", "AddorUpdateTPContributorFWDSymbol() Failed." , 14);
				return -1;
			}
			if(-1 == AddorUpdateTPContributorFWDSource(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," UpdateTPContributorsFWDScripInfo()", "AddorUpdateTPContributorFWDSource() Failed." , 14);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Records the source's short name, both read from byte fields with trailing nulls removed.
		/// A source already present keeps its first short name, and later short names for it are
		/// ignored.
		/// </summary>
		private short AddorUpdateTPContributorFWDSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string l_strFWDsource = "";
			l_strFWDsource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);
			string l_strFWDShortName ="";
			l_strFWDShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

			if (m_objTPContributorsFWDSourceHash.Contains(l_strFWDsource))
			{}
			else
			{
				m_objTPContributorsFWDSourceHash.Add(l_strFWDsource,l_strFWDShortName);
			}

			return 0;
		}

		/// <summary>
		/// Appends every known source name to the caller's list without clearing it first, in
		/// hashtable order, which is unspecified. An empty hash adds nothing.
		/// </summary>
		public short GetTPContributorFWDSourceListInfo(ref ArrayList f_objTPContributorsFWDSourceArrayList)
		{
			if(m_objTPContributorsFWDSourceHash.Count > 0)
					f_objTPContributorsFWDSourceArrayList.AddRange(m_objTPContributorsFWDSourceHash.Keys);
			return 0;
		}

		/// <summary>
		/// Sets the ref string to the stored short name only when the source is present, and
		/// otherwise leaves the caller's value as it was. It returns 0 in both cases, so callers
		/// must preset the string to detect a miss.
		/// </summary>
		public short GetTPContributorFWDSourceShortName(string f_strSource, ref string f_strSourceShortName)
		{
			if((m_objTPContributorsFWDSourceHash.Count > 0) && (m_objTPContributorsFWDSourceHash.Contains(f_strSource)))
			{
				f_strSourceShortName  =m_objTPContributorsFWDSourceHash[f_strSource] .ToString();
			}
			return 0;
		}

		/// <summary>
		/// Maps the composite symbol to its FTCode. A null record is skipped and 0 is still
		/// returned. An existing symbol keeps the FTCode it was first stored with.
		/// </summary>
		private short AddorUpdateTPContributorFWDSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string l_strFWDSymbolKey = ""; 
			
			if (f_objTickerPlantTPContributorsFOREXScripInfo!= null)
			{
				l_strFWDSymbolKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
				
				if (1 != IsSymbolKeyExist(l_strFWDSymbolKey))
					m_objTPContributorFWDSymbolHash.Add(l_strFWDSymbolKey,f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
			}

			return 0;
		}

		/// <summary>
		/// Returns 1 when the symbol hash holds the key and 0 otherwise.
		/// </summary>
		public short IsSymbolKeyExist(string f_strSymbolKey)
		{
			if(false == m_objTPContributorFWDSymbolHash.ContainsKey(f_strSymbolKey))
				return 0;
			else
				return 1;
		}

		/// <summary>
		/// Fills the caller's object from the detail for this FTCode, passing the FTCode and
		/// composite symbol through to the detail. Returns -1 when no detail exists or when the
		/// detail's lookup returns -1, and 0 otherwise.
		/// </summary>
		public short GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{

			string l_strTPContributorsFWDScripKey = "" ;
			CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();
			if(-1 == CreateKey(17, 2, f_nFTCode, ref l_strTPContributorsFWDScripKey))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," GetTPContributorsFWDScripInfo()", "CreateKey() Failed." , 14);
				return -1;
			}
			if(1==IsKeyExist(l_strTPContributorsFWDScripKey))
			{
				l_objTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorsFWDScripKey];
				if(l_objTPContributorsFWDScripDetail != null)
				{
					if(-1 == l_objTPContributorsFWDScripDetail.GetTPContributorsFWDScripDetail(f_nFTCode,f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
					{
						return -1;
					}
				}
			}
			else
			{
				return -1;
			}

			return 0;


		}

		/// <summary>
		/// Thin wrapper over GetTPContributorsFWDAllInfoLinkList, with the arguments in the
		/// opposite order.
		/// </summary>
		public short GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
		{
			if(-1 == GetTPContributorsFWDAllInfoLinkList(ref f_objLinkListTPContributorsFWDScripMaster,f_objTickerPlantPortFolioInfo))
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs"," GetTPContributorsFWDScripInfo()", "CreateKey() Failed." , 14);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Collects, across all details, the records whose composite symbol begins with the
		/// portfolio's code symbol. Matching is a prefix test on both strings after trailing nulls
		/// are removed: a code symbol "AB" selects "AB1" and "ABX" but not "XAB", and an empty code
		/// symbol selects every record. Matches are appended to the caller's list, which is not
		/// cleared first.
		/// </summary>
		public short GetTPContributorsFWDAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			
			IDictionaryEnumerator l_ieHashaTableEnumerator;
			l_ieHashaTableEnumerator = m_objTPContributorsFWDScripInfoHashTable.GetEnumerator();

			CTPContributorsFWDScripDetail l_objTPContributorsFWDScripDetail;
			CLINKLIST l_objLinkListTPContributorsFWDDetailRecords;
			CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo;
			l_objLinkListTPContributorsFWDDetailRecords = new CLINKLIST();
			while(l_ieHashaTableEnumerator.MoveNext())
			{
				l_objTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)l_ieHashaTableEnumerator.Value;
				// A fresh temporary list per detail holds only that detail's records before
				// filtering.
				l_objLinkListTPContributorsFWDDetailRecords = new CLINKLIST();
				l_objTPContributorsFWDScripDetail.GetTPContributorsFWDDetailRecords(l_objLinkListTPContributorsFWDDetailRecords);
				for (int l_nLoopNodes = 0; l_nLoopNodes < l_objLinkListTPContributorsFWDDetailRecords.GetNoOfNodes() ; l_nLoopNodes++)
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
					if (l_nLoopNodes == 0)
					{
						l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objLinkListTPContributorsFWDDetailRecords.GetNode(l_nLoopNodes);
					}
					else
					{
						l_objTickerPlantTPContributorsFOREXScripInfo= (CTickerPlantTPContributorsFOREXScripInfo)l_objLinkListTPContributorsFWDDetailRecords.GetNode(l_nLoopNodes);
					}
					if(l_objTickerPlantTPContributorsFOREXScripInfo != null)
					{   
						string l_strSymbol		= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
						String l_strScripDetailSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

						if(l_strScripDetailSymbol.StartsWith(l_strSymbol))
						{
							f_objLinkListTPContributorsFWDScripMaster.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
						}
					}
				}
				l_objLinkListTPContributorsFWDDetailRecords.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// Appends every known composite symbol to the caller's list without clearing it first.
		/// </summary>
		public short GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
		{
			f_strArrayList.AddRange(m_objTPContributorFWDSymbolHash.Keys);
			return 0;
		}

		/// <summary>
		/// Two-step lookup: composite symbol to FTCode through the symbol hash, then FTCode to
		/// detail through the main hash. A missing symbol or key returns 0 with the caller's object
		/// untouched, so 0 alone does not mean the object was filled. Only the key build or the
		/// detail lookup returns -1.
		/// </summary>
		public short GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			IDictionaryEnumerator l_ieEnumeratorPortfolioId;
			l_ieEnumeratorPortfolioId = m_objTPContributorFWDSymbolHash.GetEnumerator();
			string f_strTickerPlantLevel1ScripDetailInfoKey = "";
			String l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			
			if(true == m_objTPContributorFWDSymbolHash.Contains(l_strCompositeSymbol))
			{
				// The stored value is the boxed int added by AddorUpdateTPContributorFWDSymbol, so
				// the unboxing cast to int matches it.
				int l_nFTCode = (int)m_objTPContributorFWDSymbolHash[l_strCompositeSymbol];
				if(-1 == CTPContributorsFWDScripInfo.CreateKey(17, 2, l_nFTCode, ref f_strTickerPlantLevel1ScripDetailInfoKey))
				{
					return -1;
				}
				if(true == m_objTPContributorsFWDScripInfoHashTable.ContainsKey(f_strTickerPlantLevel1ScripDetailInfoKey))
				{
					CTPContributorsFWDScripDetail l_objTickerPlantTPContributorsFWDScripDetail = new CTPContributorsFWDScripDetail();
					l_objTickerPlantTPContributorsFWDScripDetail = (CTPContributorsFWDScripDetail)m_objTPContributorsFWDScripInfoHashTable[f_strTickerPlantLevel1ScripDetailInfoKey];
					if(-1 == l_objTickerPlantTPContributorsFWDScripDetail.GetTPContributorsFWDScripDetail(l_nFTCode,f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXScripInfo))
					{
						return -1;
					}
				
				}
			}

			return 0;
		}

		/// <summary>
		/// Loads a list of records into all hashes in list order, walking it with the list's
		/// first/next cursor. For a download, each record is numbered by its 1-based position, so
		/// the third node gets record number 3, which the writer later maps to offset 2 × record
		/// size. For an upload, each record gets 0 and the counter is set to -1. Other transfer
		/// types keep the record numbers they arrived with. Loading stops at the first failing
		/// record, and records before it stay loaded.
		/// </summary>
		public short LoadTPContributorsFWDScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = null;
			for (int l_nLoopNodes = 0; l_nLoopNodes < f_objTPContributorsScripMasterList.GetNoOfNodes() ; l_nLoopNodes++)
			{
				if (l_nLoopNodes == 0)
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(l_objTickerPlantTPContributorsFOREXScripInfo != null)
				{
					// The minimum time is reset from the first node so that it can then move down.
					// If that node is null, the old minimum is kept.
					if(l_nLoopNodes==0)
					{
						m_nMinTime = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType==TransferType.TransferType_DownLoad)
					{             
						// The position counts null nodes too, so numbers follow list position
						// rather than the count of loaded records.
						l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_nLoopNodes + 1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType==TransferType.TransferType_UpLoad)
					{
						l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					else
					{
					}
			
					if(-1 == UpdateTPContributorsFWDScripInfo(l_objTickerPlantTPContributorsFOREXScripInfo))
					{
						CErrorLog.WriteLog("TPContributorsScripInfo.cs"," LoadTPContributorsFWDScripMasterFileInfo()", " UpdateTPContributorsFWDScripInfo() Failed." , 14);
						return -1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Repeats the numbering and time tracking of the load without touching any hash, so only
		/// the record numbers in the list, the counter and the min and max times change. It always
		/// returns 0.
		/// </summary>
		public short ModifyTimeParamForDownLoadTPContributorsFWDScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = null;
			for (int l_nLoopNodes = 0; l_nLoopNodes < f_objTPContributorsScripMasterList.GetNoOfNodes() ; l_nLoopNodes++)
			{
				if (l_nLoopNodes == 0)
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(l_objTickerPlantTPContributorsFOREXScripInfo != null)
				{
					if(l_nLoopNodes==0)
					{
						m_nMinTime = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType==TransferType.TransferType_DownLoad)
					{             
						l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_nLoopNodes + 1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType==TransferType.TransferType_UpLoad)
					{
						l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					else
					{
					}

					// Same max and min update that AddOrUpdate performs for loaded records.
					if(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
					{
						m_nMaxLastUpdatetime = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}			
					if(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
					{
						m_nMinTime = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}

				}
			}
			return 0;
		}

		/// <summary>
		/// Queues each record of the list for writing, keyed by a source key built from its
		/// header's segment and instrument type, its FTCode, composite symbol and source. A failed
		/// key build returns -1 and leaves the records before it queued.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
		{
			CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = null;
			for (int l_nLoopNodes = 0; l_nLoopNodes < f_objTPContributorsScripMasterList.GetNoOfNodes() ; l_nLoopNodes++)
			{
				if (l_nLoopNodes == 0)
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(l_objTickerPlantTPContributorsFOREXScripInfo != null)
				{
					string l_strSourceKey = "";
					if(-1 == CTPContributorsFWDScripDetail.CreateSourceKey(l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,ref l_strSourceKey))
					{
						CErrorLog.WriteLog("TPContributorsScripInfo.cs","  AddInChangeRecordsHash()","CreateSourceKey() Failed." , 14);
						return -1;
					}
					// One change per source key is queued; a later change to the same key before
					// a write replaces the queued one.
					if(false == m_objUpdatedKeyHashTable.Contains(l_strSourceKey))
					{
						m_objUpdatedKeyHashTable.Add(l_strSourceKey, l_objTickerPlantTPContributorsFOREXScripInfo);
					}
					else
					{
						m_objUpdatedKeyHashTable[l_strSourceKey] = l_objTickerPlantTPContributorsFOREXScripInfo;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Writes each queued record into its slot in the master file, using the record number held
		/// by the matching detail rather than the one the queued record carries. Any exception,
		/// including a failed seek or write, is logged and returns -1.
		/// </summary>
		public short WriteTPContributorsFWDScrip()
		{
			try
			{
				string l_strTPContributorsFWDScripFullFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH+@"\MarketViewTerminalMasters\TPContributorsFWDScripMaster.dat";
				// The stream is taken from the shared reader singleton rather than opened here.
				FileStream l_fsTPContributorsFWDScripMasterFile = CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD;
				
				IDictionaryEnumerator l_ieEnumeratorUpdatedKeyHashTable;
				l_ieEnumeratorUpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
				// Entries come in hashtable order, but each write seeks to its own offset, so the
				// order does not change what ends up in each slot.
				while(l_ieEnumeratorUpdatedKeyHashTable.MoveNext())
				{
					string l_strTPContributorsFWDScripKey = l_ieEnumeratorUpdatedKeyHashTable.Key.ToString();
					CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
					l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_ieEnumeratorUpdatedKeyHashTable.Value;
					string l_strTPContributorsFWDScripInfoKey = "";
					// This key is built from the message header's segment and instrument type,
					// while the main hash is filled using the fixed values 17 and 2. A record
					// whose header carries other values is never found and is skipped by the
					// branch below.
					if(-1 == CTPContributorsFWDScripInfo.CreateKey(l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorsFWDScripInfoKey))
					{
						CErrorLog.WriteLog("TPContributorsScripInfo.cs","  WriteTPContributorsSpotScrip()", "CreateKey() Failed." , 14);
					}
					else
					{
						if (true == m_objTPContributorsFWDScripInfoHashTable.ContainsKey(l_strTPContributorsFWDScripInfoKey))
						{
							CTPContributorsFWDScripDetail l_objTickerPlantTPContributorsFOREXScripDetail = (CTPContributorsFWDScripDetail)m_objTPContributorsFWDScripInfoHashTable[l_strTPContributorsFWDScripInfoKey];
							//Update RecordNo in Info class
							int l_nTempRecordNo = 0;
							// The detail looks the record up by source key and returns its stored
							// record number. When it returns -1, the queued record is skipped
							// without a log entry.
							if(-1 != l_objTickerPlantTPContributorsFOREXScripDetail.GetTPContributorsFWDScripDetail(l_strTPContributorsFWDScripKey, ref l_nTempRecordNo))
							{
								if(l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != l_nTempRecordNo)
								{
									l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_nTempRecordNo;
								}
								
								// The record is converted to the fixed-layout struct and
								// marshalled into a byte array of exactly Marshal.SizeOf bytes,
								// the size of one slot in the file.
								tagInfoFeedTPContributorsFOREXScripInfo st_InfoFeedTPContributorsFOREXScripInfo;
								st_InfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
								ConvertClassToStructInfo (l_objTickerPlantTPContributorsFOREXScripInfo,ref st_InfoFeedTPContributorsFOREXScripInfo);
								int l_nSize = Marshal.SizeOf(st_InfoFeedTPContributorsFOREXScripInfo);
								IntPtr l_ptrStrInfoFeedTPContributorsFOREXScripInfo;
								byte[] l_btArrInfoFeedTPContributorsFOREXScripInfo = new byte[l_nSize];
								// Unmanaged memory holds the struct just long enough to copy its
								// bytes into the managed array, and is freed right after.
								l_ptrStrInfoFeedTPContributorsFOREXScripInfo = Marshal.AllocCoTaskMem(l_btArrInfoFeedTPContributorsFOREXScripInfo.Length);
								Marshal.StructureToPtr(st_InfoFeedTPContributorsFOREXScripInfo, l_ptrStrInfoFeedTPContributorsFOREXScripInfo, true);
								Marshal.Copy(l_ptrStrInfoFeedTPContributorsFOREXScripInfo, l_btArrInfoFeedTPContributorsFOREXScripInfo, 0, l_btArrInfoFeedTPContributorsFOREXScripInfo.Length);
								Marshal.FreeCoTaskMem(l_ptrStrInfoFeedTPContributorsFOREXScripInfo);
								// Slots are 1-based: record 1 is written at offset 0 and record 3
								// at 2 × size, overwriting that slot in place. A record number
								// below 1 gives a negative offset, which Seek rejects by throwing,
								// and the catch then returns -1.
								l_fsTPContributorsFWDScripMasterFile.Seek((l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo-1)*l_nSize, SeekOrigin.Begin);
								l_fsTPContributorsFWDScripMasterFile.Write(l_btArrInfoFeedTPContributorsFOREXScripInfo,0,l_nSize);
							}
						}
						else
						{
							CErrorLog.WriteLog("TPContributorsScripInfo.cs","  WriteTPContributorsFWDpotScrip()", "Key does not exist in Hash" , 14);
							// A changed record whose key is missing from the main hash is skipped.
							// Records later in the enumeration are still written.
							continue;
						}
					}
				}
				// The change hash is cleared in one call after enumeration, because removing
				// entries while the enumerator is live throws. It is only reached when every
				// queued record was handled; an exception leaves the queue intact for the next
				// call.
				m_objUpdatedKeyHashTable.Clear();//if we use remove then getting run time exception as we delete by enumerating
				// The stream comes from the shared reader object and is disposed here, so later
				// users of that same stream must not expect it to stay open. On an exception it is
				// not disposed.
				l_fsTPContributorsFWDScripMasterFile.Dispose();
				return 0;
				
			}
			catch (Exception l_Exception)
			{
				CErrorLog.WriteLog("TPContributorsScripInfo.cs","  WriteTPContributorsSpotScrip()", l_Exception.Message , 14);
				return -1;
			}
			
		}

		/// <summary>
		/// Clears the caller's list, then appends the records of every detail in the main hash, in
		/// hashtable order.
		/// </summary>
		public short GetTPContributorsFWDScripInfo(CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
		{

			IDictionaryEnumerator l_ieEnumeratorHashTable;
			l_ieEnumeratorHashTable = m_objTPContributorsFWDScripInfoHashTable.GetEnumerator();
			
			CTPContributorsFWDScripDetail l_objTickerPlantRLevel1ScripDetailInfo;
			f_objLinkListTPContributorsFWDScripMaster.DeleteAllNodes();
			while(l_ieEnumeratorHashTable.MoveNext())
			{
				l_objTickerPlantRLevel1ScripDetailInfo = (CTPContributorsFWDScripDetail)l_ieEnumeratorHashTable.Value;
				l_objTickerPlantRLevel1ScripDetailInfo.GetTPContributorsFWDDetailRecords(f_objLinkListTPContributorsFWDScripMaster);
			}

			return 0;
		}

		/// <summary>
		/// Copies the header and scrip fields into the file struct. Each text field goes into a new
		/// array of fixed length: 12 bytes for the version, then 41, 21, 21, 7, 11, 26 and 65 for
		/// the composite symbol, exchange symbol, source, short name, short symbol, unique symbol
		/// and description. Buffer.BlockCopy throws if a source array is shorter than its length
		/// and copies nothing past it, so each class field must be at least that long. Always
		/// returns 0.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
		{
			
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12] ;
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion,0,12 );
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			

			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte [41];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol,0,41 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte [21];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol,0,21 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte [21];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source,0,21 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte [7];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName,0,7 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte [11];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol,0,11 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte [26];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol,0,26 );
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte [65];
			Buffer.BlockCopy (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description,0,65 );
			return 0;
		}

		#endregion
	}
}
