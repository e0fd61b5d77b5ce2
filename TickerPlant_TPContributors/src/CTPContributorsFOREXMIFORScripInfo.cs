/*
 * Keeps an in-memory master of scrip records, grouped by FTCode, and writes changed records back
 * into fixed-size slots of a shared file. LoadTPContributorsFOREXMIFORScripMasterFileInfo numbers
 * incoming records and passes each one to UpdateTPContributorsFOREXMIFORScripInfo. That method
 * files the record in a per-FTCode detail object and also indexes composite symbol to FTCode and
 * source to short name. Reads go by FTCode, by composite symbol through that index, or by a
 * portfolio symbol prefix. AddInChangeRecordsHash queues changed records, and
 * WriteTPContributorsFOREXMIFORScrip flushes the queue, taking each slot number from the detail
 * object. Earliest and latest last update times are tracked across loads.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_TPContributors
{
	public class CTPContributorsFOREXMIFORScripInfo
	{
		#region private Variables

		/// <summary>
		/// Running record counter passed by reference into each detail object's update. A NORMAL
		/// load increments it once per record, and a FULL load sets it to -1.
		/// </summary>
		private int m_nRecordNo;
		/// <summary>
		/// Earliest LastUpdateTime seen. It starts at 0 and is only reseeded from the first record
		/// of a load or modify pass, so until then only negative times lower it.
		/// </summary>
		private int m_nMinTime;
		/// <summary>
		/// Latest LastUpdateTime seen. It starts at 0, so only positive times raise it, and nothing
		/// here resets it, not even Cleanup.
		/// </summary>
		private int m_nMaxLastUpdatetime;

		/// <summary>
		/// Pending writes: maps the source key from
		/// CTPContributorsFOREXMIFORScripDetail.CreateSourceKey to the latest record for it.
		/// AddInChangeRecordsHash fills it and a WriteTPContributorsFOREXMIFORScrip pass that
		/// finishes empties it.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable			= new Hashtable();
		/// <summary>
		/// Main store: maps a CreateKey string to the CTPContributorsFOREXMIFORScripDetail that
		/// holds every record for that FTCode.
		/// </summary>
		private Hashtable m_objTPContributorsFOREXMIFORScripInfoHashTable		= new Hashtable();
		/// <summary>
		/// Maps a composite symbol, with trailing nulls removed, to the boxed int FTCode of the
		/// first record seen with that symbol. This turns a symbol lookup into a main-store key.
		/// </summary>
		private Hashtable m_objTPContributorFOREXMIFORSymbolHash			= new Hashtable();
		/// <summary>
		/// Maps a source name to the short name of the first record seen with that source.
		/// </summary>
		private Hashtable m_objTPContributorsFOREXMIFORSourceHash			= new Hashtable();
		#endregion

		#region	public Member Functions
		
		public int GetMaxLastUpdateTime()
		{
			return 	m_nMaxLastUpdatetime;
		}
		public int GetMinLastUpdateTime()
		{
			return	m_nMinTime;
		}
		/// <summary>
		/// Joins the three numbers with '|', so 17, 4 and 1001 give "17|4|1001". The key is handed
		/// back through the ref parameter and 0 is returned.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTPContributorsFOREXMIFORScripKey)
		{
			f_strTPContributorsFOREXMIFORScripKey = f_nSegmentId.ToString()+"|"+f_nInstrumentType.ToString()+"|"+f_nFTCode.ToString();

			return 0;
			
		}
		/// <summary>
		/// Returns 1 when the main store has the key and 0 otherwise, to match the 1== tests in its
		/// callers.
		/// </summary>
		private short IsKeyExist(string f_strTPContributorsFOREXMIFORScripKey)
		{
			if (m_objTPContributorsFOREXMIFORScripInfoHashTable.ContainsKey(f_strTPContributorsFOREXMIFORScripKey)==false)
				return 0;
			else
				return 1;
		}
		/// <summary>
		/// Empties only the main store; the symbol, source and pending-write tables and both time
		/// bounds keep their contents.
		/// </summary>
		public short Cleanup()
		{
			m_objTPContributorsFOREXMIFORScripInfoHashTable.Clear();

			return 0;
		}
	
		/// <summary>
		/// Widens the time bounds first, then keys the record by FTCode with segment 17 and
		/// instrument type 4 fixed rather than read from the header. Records that differ only in
		/// header segment or type therefore share one detail object.
		/// </summary>
		private short AddOrUpdateTPContributorsFOREXMIFORScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string					strKey="";
			
			if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime>m_nMaxLastUpdatetime)
				m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime<m_nMinTime)
				m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;     

			if(-1 == CreateKey(17,4,f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,ref strKey))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsFOREXMIFORScripInfo()", "CreateKey() Failed.", 14);
				return -1;
			}

			CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail	=	null;

			// An existing detail object absorbs the record. Otherwise a new one is updated before
			// it is added, so the table never holds a detail that has seen no record.
			if (1==IsKeyExist(strKey))
			{
				objTPContributorsFOREXMIFORScripDetail   =	(CTPContributorsFOREXMIFORScripDetail)m_objTPContributorsFOREXMIFORScripInfoHashTable[strKey];

				if (objTPContributorsFOREXMIFORScripDetail!=null)
				{
					objTPContributorsFOREXMIFORScripDetail.UpdateTPContributorsFOREXMIFORScripDetail (f_objTickerPlantTPContributorsFOREXScripInfo,ref m_nRecordNo);
				} 

			}
			else
			{
				objTPContributorsFOREXMIFORScripDetail=	new CTPContributorsFOREXMIFORScripDetail();
				if(objTPContributorsFOREXMIFORScripDetail!=null)
				{
					objTPContributorsFOREXMIFORScripDetail.UpdateTPContributorsFOREXMIFORScripDetail (f_objTickerPlantTPContributorsFOREXScripInfo,ref m_nRecordNo);
					m_objTPContributorsFOREXMIFORScripInfoHashTable.Add(strKey,objTPContributorsFOREXMIFORScripDetail);
				}
	
			}

			return 0;
		}

		/// <summary>
		/// Public entry for one record: the main store first, then the symbol index, then the
		/// source index. A -1 from an earlier step returns before the later indexes see the record.
		/// </summary>
		public short UpdateTPContributorsFOREXMIFORScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			

			if(-1==AddOrUpdateTPContributorsFOREXMIFORScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIFORScripInfo()", "AddOrUpdateTPContributorsFOREXMIFORScripInfo() Failed.", 14);
				return -1;
			}				
			
			
			if(-1 == AddorUpdateTPContributorFOREXMIFORSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIFORScripInfo()", "AddorUpdateTPContributorFOREXMIFORSymbol() Failed.", 14);
				return -1;
			}
			
			if(-1 == AddorUpdateTPContributorFOREXMIFORSource(f_objTickerPlantTPContributorsFOREXScripInfo))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " UpdateTPContributorsFOREXMIFORScripInfo()", "AddorUpdateTPContributorFOREXMIFORSource() Failed.", 14);  
				return -1;
			}


			return 0;
		}
		
		/// <summary>
		/// Both strings come from fixed byte fields with trailing null characters stripped, so a
		/// padded name and the same name without padding count as one source.
		/// </summary>
		private short AddorUpdateTPContributorFOREXMIFORSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{

			string strSource                        = "";
			strSource								= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);

			string strSourceShortName               = "";
			strSourceShortName						= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

			// Checking first keeps the first short name and avoids Hashtable.Add, which throws on
			// a key already present.
			if(!m_objTPContributorsFOREXMIFORSourceHash.Contains(strSource))
				m_objTPContributorsFOREXMIFORSourceHash.Add(strSource,strSourceShortName);

			return 0;
			
		}

		/// <summary>
		/// Appends the distinct source names to the caller's list without clearing it. Hashtable
		/// key order is undefined, so the order of the names is too. The list must already exist.
		/// </summary>
		public short GetTPContributorFOREXMIFORSourceListInfo(ref ArrayList f_objTPContributorsFOREXMIFORSourceArrayList)
		{
			if(m_objTPContributorsFOREXMIFORSourceHash.Count>0)
			{
				f_objTPContributorsFOREXMIFORSourceArrayList.AddRange( m_objTPContributorsFOREXMIFORSourceHash.Keys);
			}
			return 0;
		}
	
		/// <summary>
		/// When the source is unknown, the ref argument keeps whatever the caller put in it, and 0
		/// is returned either way. Pre-set it to a value that means "not found".
		/// </summary>
		public short GetTPContributorFOREXMIFORSourceShortName(string f_strSource, ref string  f_strSourceShortName)    
		{
			if(m_objTPContributorsFOREXMIFORSourceHash.Count>0 && m_objTPContributorsFOREXMIFORSourceHash.Contains(f_strSource))
			{
				f_strSourceShortName= m_objTPContributorsFOREXMIFORSourceHash[f_strSource].ToString();
			}
			return 0;
		}

		/// <summary>
		/// A null record is passed over with 0. Otherwise the first FTCode for a composite symbol
		/// stays, and a later record with the same symbol but another FTCode does not replace it.
		/// </summary>
		private short AddorUpdateTPContributorFOREXMIFORSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string strSymbol = "";

			if(f_objTickerPlantTPContributorsFOREXScripInfo != null)
			{
				strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

				// The existence check keeps Hashtable.Add from throwing on a symbol that is
				// already indexed.
				if(IsSymbolKeyExist(strSymbol) != 1)
					m_objTPContributorFOREXMIFORSymbolHash.Add(strSymbol,f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
			}

			return 0;
		}

		private short IsSymbolKeyExist(string f_strSymbolKey)
		{
			if (m_objTPContributorFOREXMIFORSymbolHash.ContainsKey(f_strSymbolKey)==false)
				return 0;
			else
				return 1;
		}

		/// <summary>
		/// Looks up by FTCode under the fixed 17/4 key and lets the detail object fill the caller's
		/// record for the given composite symbol. It returns -1 if the FTCode has no entry or the
		/// detail lookup fails, and 0 without filling anything if the stored entry is null.
		/// </summary>
		public short GetTPContributorsFOREXMIFORScripInfo(int f_nFTCode,byte[] f_btCompositeSymbol,CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string strKey="";
			CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail = new CTPContributorsFOREXMIFORScripDetail();

			if(-1 == CreateKey(17,4,f_nFTCode,ref strKey))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " GetTPContributorsFOREXMIFORScripInfo()", "CreateKey() Failed.", 14);
				return -1;
			}

			if (1==IsKeyExist(strKey))
			{
				objTPContributorsFOREXMIFORScripDetail   =	(CTPContributorsFOREXMIFORScripDetail)m_objTPContributorsFOREXMIFORScripInfoHashTable[strKey];

				if (objTPContributorsFOREXMIFORScripDetail!=null)
				{
					if(-1 == objTPContributorsFOREXMIFORScripDetail.GetTPContributorsFOREXMIFORScripDetail(f_nFTCode,f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXScripInfo))
						return -1;
				} 
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Forwards to GetTPContributorsFOREXMIFORAllInfoLinkList with the two arguments in that
		/// method's order.
		/// </summary>
		public short GetTPContributorsFOREXMIFORScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTPContributorsFOREXMIFORScripMaster)
		{
			if(-1 == GetTPContributorsFOREXMIFORAllInfoLinkList(ref f_objLinkListTPContributorsFOREXMIFORScripMaster,f_objTickerPlantPortFolioInfo))
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " GetTPContributorsFOREXMIFORAllInfoLinkList()", "CreateKey() Failed.", 14);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// For every detail object, gathers its records into a scratch list, then appends to the
		/// caller's list those whose composite symbol starts with the portfolio's code symbol. The
		/// caller's list is not cleared first.
		/// </summary>
		public short GetTPContributorsFOREXMIFORAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsFOREXMIFORScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			IDictionaryEnumerator objIDictionaryEnumerator=(IDictionaryEnumerator)m_objTPContributorsFOREXMIFORScripInfoHashTable.GetEnumerator();
			CLINKLIST objLinkListTPContributorsFOREXMIFORScripRecords = new CLINKLIST();

			while(objIDictionaryEnumerator.MoveNext()==true)
			{
				CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo;
				
				CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail =(CTPContributorsFOREXMIFORScripDetail)objIDictionaryEnumerator.Value;

				objLinkListTPContributorsFOREXMIFORScripRecords	= new CLINKLIST();
				objTPContributorsFOREXMIFORScripDetail.GetTPContributorsFOREXMIFORDetailRecords(objLinkListTPContributorsFOREXMIFORScripRecords);

				for(int nLoop=0;nLoop<objLinkListTPContributorsFOREXMIFORScripRecords.GetNoOfNodes();nLoop++)
				{
					objTickerPlantTPContributorsFOREXScripInfo	= new CTickerPlantTPContributorsFOREXScripInfo();

					if(nLoop==0)
					{
						objTickerPlantTPContributorsFOREXScripInfo =(CTickerPlantTPContributorsFOREXScripInfo)objLinkListTPContributorsFOREXMIFORScripRecords.GetNode(nLoop);
					}
					else
					{
						objTickerPlantTPContributorsFOREXScripInfo =(CTickerPlantTPContributorsFOREXScripInfo) objLinkListTPContributorsFOREXMIFORScripRecords.GetNode(nLoop);

					}

					if (objTickerPlantTPContributorsFOREXScripInfo!=null)
					{
						string strSymbol                      = "";
						// Both symbols have trailing nulls stripped before the prefix test. A
						// portfolio symbol "AB" keeps "AB" and "ABC" but not "XAB", and an empty
						// portfolio symbol keeps every record.
						strSymbol		                      = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
						
						string strRecProSymbol                = "";
						strRecProSymbol						  = CCommonFunctions.RemoveTrailingNullChar( objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
						
						if(strRecProSymbol.StartsWith(strSymbol))
						{
							f_objLinkListTPContributorsFOREXMIFORScripMaster.AddNode(objTickerPlantTPContributorsFOREXScripInfo);	 
						}
					}
				}

				objLinkListTPContributorsFOREXMIFORScripRecords.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// Appends every known composite symbol to the caller's list, which is not cleared; the
		/// order follows the Hashtable and is undefined.
		/// </summary>
		public short GetTPContributorFOREXMIFORSymbol(ref ArrayList f_strArrayList)
		{

			f_strArrayList.AddRange(m_objTPContributorFOREXMIFORSymbolHash.Keys);
			return 0;
		}
		
		/// <summary>
		/// Two-step lookup: the trimmed symbol gives an FTCode through the symbol index, then the
		/// FTCode gives the detail object through the main store. It returns 0 both on success and
		/// when the symbol or key is unknown, leaving the caller's record unfilled. Only a failing
		/// detail lookup gives -1.
		/// </summary>
		public short GetTPContributorFOREXMIFORScripInfo(byte[] f_btCompositeSymbol,CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);      

			if(m_objTPContributorFOREXMIFORSymbolHash.Contains(strSymbol))
			{
				
				string strKey="";
				// The unbox to int matches what AddorUpdateTPContributorFOREXMIFORSymbol stores,
				// the record's int FTCode.
				int nFTCode = (int)m_objTPContributorFOREXMIFORSymbolHash[strSymbol];

				if(-1 == CreateKey(17,4,nFTCode,ref strKey))
				{
					return -1;
				}

				if(m_objTPContributorsFOREXMIFORScripInfoHashTable.ContainsKey(strKey))
				{
					
					CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail = new CTPContributorsFOREXMIFORScripDetail();
					objTPContributorsFOREXMIFORScripDetail = (CTPContributorsFOREXMIFORScripDetail)m_objTPContributorsFOREXMIFORScripInfoHashTable[strKey];

					if(-1 == objTPContributorsFOREXMIFORScripDetail.GetTPContributorsFOREXMIFORScripDetail(nFTCode,f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXScripInfo))
						return -1;
			
				}
			}
			return 0;
		}

		/// <summary>
		/// Loads a whole list into the stores, numbering records by transfer type. It stops at the
		/// first record that fails, and the records before it stay applied.
		/// </summary>
		public short LoadTPContributorsFOREXMIFORScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList,TransferType f_enumTransferType)
		{
			int nCount=f_objTPContributorsScripMasterList.GetNoOfNodes();
			CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
		
			for(int nLoop=0;nLoop<nCount;nLoop++)
			{
				// Index 0 uses GetFirstNode and each later index uses GetNextNode, so nCount calls
				// visit the nodes in order from the start of the list.
				if(nLoop==0)
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(objTickerPlantTPContributorsFOREXScripInfo!=null)
				{
					// The minimum is reseeded from the first node only; if that node is null, the
					// previous minimum carries over.
					if(nLoop==0)
					{
						m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}

					// NORMAL numbers records by position from 1, so the third node gets 3, which
					// later becomes the file offset (3-1)*size. FULL gives every record 0 and sets
					// the counter to -1. Any other type leaves both untouched.
					if(f_enumTransferType==TransferType.NORMAL)
					{
						objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo	= nLoop+1;
						m_nRecordNo++;
					}
					else if (f_enumTransferType==TransferType.FULL)
					{
						objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo	= 0;
						m_nRecordNo = -1;
					}
					else
					{
					}

					if(-1 == UpdateTPContributorsFOREXMIFORScripInfo(objTickerPlantTPContributorsFOREXScripInfo))
					{
						CErrorLog.WriteLog ("TPContributorsScripInfo.cs", " LoadTPContributorsFOREXMIFORScripMasterFileInfo()", " UpdateTPContributorsFOREXMIFORScripInfo() Failed.", 14);
						return -1;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Runs the same numbering and time tracking as the load but stores nothing. It only
		/// rewrites m_nRecordNo on the caller's records and moves the two time bounds.
		/// </summary>
		public short ModifyTimeParamForDownLoadTPContributorsFOREXMIFORScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TransferType f_enumTransferType)
		{
			int nCount=f_objTPContributorsScripMasterList.GetNoOfNodes();
			CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
		
			for(int nLoop=0;nLoop<nCount;nLoop++)
			{
				if(nLoop==0)
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(objTickerPlantTPContributorsFOREXScripInfo!=null)
				{
					if(nLoop==0)
					{
						m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}

					if(f_enumTransferType==TransferType.NORMAL)
					{
						objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo	= nLoop+1;
						m_nRecordNo++;
					}
					else if (f_enumTransferType==TransferType.FULL)
					{
						objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo	= 0;
						m_nRecordNo = -1;
					}
					else
					{
					}

					if(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime>m_nMaxLastUpdatetime)
						m_nMaxLastUpdatetime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
					if(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime<m_nMinTime)
						m_nMinTime = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;     
				}
			}

			return 0;
		}

		/// <summary>
		/// Queues records for writing under a source key built from header segment, instrument
		/// type, FTCode, composite symbol and source. A later record with the same key replaces the
		/// earlier one, so only the last version per key is written.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
		{
			int nCount=f_objTPContributorsScripMasterList.GetNoOfNodes();
			CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = null;
		
			for(int nLoop=0;nLoop<nCount;nLoop++)
			{
				if(nLoop==0)
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo) f_objTPContributorsScripMasterList.GetNextNode();
				}

				if(objTickerPlantTPContributorsFOREXScripInfo!=null)
				{
					string strKey = "";

					// A key failure returns -1 at once: records before it stay queued and records
					// after it are not queued.
					if(-1 == CTPContributorsFOREXMIFORScripDetail.CreateSourceKey(objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,ref strKey))
					{
						CErrorLog.WriteLog ("TPContributorsScripInfo.cs", "  AddInChangeRecordsHash()", "CreateSourceKey() Failed.", 14);
						return -1;
					}
					else
					{
						if(!m_objUpdatedKeyHashTable.Contains(strKey))
						{
							m_objUpdatedKeyHashTable.Add(strKey,objTickerPlantTPContributorsFOREXScripInfo);
						}
						else
						{
							m_objUpdatedKeyHashTable[strKey] = objTickerPlantTPContributorsFOREXScripInfo;
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Flushes queued records to the shared file. Each record is matched to its detail object,
		/// takes its slot number from there, is marshalled to bytes and is written at that slot.
		/// Any exception returns -1.
		/// </summary>
		public short WriteTPContributorsFOREXMIFORScrip()
		{
			try
			{
				// The stream belongs to the CGetTPContributorsFOREXMIFORScripFromFile singleton;
				// this method neither opens nor closes it.
				FileStream lReadFileTPContributorsFOREXScrip = CGetTPContributorsFOREXMIFORScripFromFile.GetObj_CGetTPContributorsFOREXMIFORScripFromFile().l_ReadFileTPContributorsFOREXMIFOR;

				IDictionaryEnumerator Myenumerator	=	(IDictionaryEnumerator)m_objUpdatedKeyHashTable.GetEnumerator();
				
				while ( Myenumerator.MoveNext() )		
				{
					Object Key		=	Myenumerator.Key;
					string strKey	=	Key.ToString(); 
					CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
					objTickerPlantTPContributorsFOREXScripInfo	=	(CTickerPlantTPContributorsFOREXScripInfo)Myenumerator.Value;

					string strTPContributorsFOREXMIFORScripKey = "";

					// The main-store key is rebuilt from the record's header, not from the fixed
					// 17 and 4 used when storing. A queued record is therefore found only if its
					// header carries those values.
					if(-1 == CreateKey(objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,ref strTPContributorsFOREXMIFORScripKey))
					{
						// A key failure is only logged; that record is not written and the loop
						// moves on.
						CErrorLog.WriteLog ("TPContributorsScripInfo.cs", "  WriteTPContributorsFOREXMIFORScrip()", "CreateKey() Failed.", 14);
					}
					else
					{
						if(m_objTPContributorsFOREXMIFORScripInfoHashTable.ContainsKey(strTPContributorsFOREXMIFORScripKey)==true)
						{

							CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail = (CTPContributorsFOREXMIFORScripDetail)m_objTPContributorsFOREXMIFORScripInfoHashTable[strTPContributorsFOREXMIFORScripKey];
						
							int nRecordNo = 0;
							// The detail object supplies the slot number for this source key. A -1
							// skips the record without a log entry, and a different number
							// overwrites the one on the queued record itself.
							if (-1!=objTPContributorsFOREXMIFORScripDetail.GetTPContributorsFOREXMIFORScripDetail(strKey,ref nRecordNo))
							{
								if(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != nRecordNo)
								{
									objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo	= nRecordNo;
								}

								tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo;					
								stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

								ConvertClassToStructInfo(objTickerPlantTPContributorsFOREXScripInfo,ref stInfoFeedTPContributorsFOREXScripInfo);

								// The marshalled struct size is the slot length, so every record
								// takes the same number of bytes. The struct goes through a
								// CoTaskMem buffer into a managed array, and the buffer is freed
								// right after the copy.
								int nSize		= Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo);
								
								IntPtr i;
								byte[] arr		= new byte[nSize];
								i				= Marshal.AllocCoTaskMem(arr.Length);
								Marshal.StructureToPtr(stInfoFeedTPContributorsFOREXScripInfo,i,true);
								Marshal.Copy(i,arr,0,arr.Length);
								Marshal.FreeCoTaskMem(i);

								// Slot numbers start at 1: record 1 is written at offset 0 and
								// record 4 at 3 * nSize. A number of 0 would give a negative
								// offset, which FileStream.Seek rejects with an exception that
								// ends in the catch below.
								lReadFileTPContributorsFOREXScrip.Seek((objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo-1)*nSize,SeekOrigin.Begin);
								lReadFileTPContributorsFOREXScrip.Write(arr,0,nSize);
						
							}
						}
						else
						{
							// A changed record whose key is missing from the main store is
							// skipped; records later in the enumeration are still written.
							CErrorLog.WriteLog ("TPContributorsScripInfo.cs", "  WriteTPContributorsCrossCurrencyScrip()", "Key does not exist in Hash", 14); 
							continue;
						}
					}
				}				
				// The pending set is cleared only when every entry was handled; an exception
				// leaves it filled, so the next call tries all of those records again.
				m_objUpdatedKeyHashTable.Clear();
				return 0;
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog ("TPContributorsScripInfo.cs", "  WriteTPContributorsFOREXMIFORScrip()", ex.Message, 14);
				return -1;
			}
		}

		/// <summary>
		/// Clears the caller's list, then appends every record of every detail object with no
		/// filtering. Unlike GetTPContributorsFOREXMIFORAllInfoLinkList, earlier list contents are
		/// lost.
		/// </summary>
		public short GetTPContributorsFOREXMIFORScripInfo(CLINKLIST f_objLinkListTPContributorsFOREXMIFORScripMaster)
		{
			
			CTPContributorsFOREXMIFORScripDetail objTPContributorsFOREXMIFORScripDetail;
			IDictionaryEnumerator objIDictionaryEnumerator=(IDictionaryEnumerator)m_objTPContributorsFOREXMIFORScripInfoHashTable.GetEnumerator();
			
			f_objLinkListTPContributorsFOREXMIFORScripMaster.DeleteAllNodes();

			while(objIDictionaryEnumerator.MoveNext()==true)
			{
				objTPContributorsFOREXMIFORScripDetail =(CTPContributorsFOREXMIFORScripDetail)objIDictionaryEnumerator.Value;

				objTPContributorsFOREXMIFORScripDetail.GetTPContributorsFOREXMIFORDetailRecords(f_objLinkListTPContributorsFOREXMIFORScripMaster);
			}
			return 0;
		}

		/// <summary>
		/// Copies header and detail fields into the interop struct. Each byte field gets a new
		/// array of fixed length, and BlockCopy copies exactly that many bytes. A source array
		/// shorter than its target (12, 41, 21, 21, 7, 11, 26 or 65 bytes) throws
		/// ArgumentException, which WriteTPContributorsFOREXMIFORScrip catches. Bytes beyond those
		/// lengths are not copied.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
		{
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId     = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType= f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory		= f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode			= f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp     = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;								
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion		= new byte[12];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion,0,12);								
			f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength		= f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;		

			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode				= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode		= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier	= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode					= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime			= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier		= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode				= f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
			
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol		= new byte[41];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol,0,41);                        
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol			= new byte[21];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol,0,21);							
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source					= new byte[21];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source,0,21);																
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName		= new byte[7];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName,0,7);														
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol			= new byte[11];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol,0,11);															
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol			= new byte[26];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol,0,26);		
			f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description			= new byte[65];
			Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription,0,f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description,0,65);

			return 0;
		}

		#endregion
	}
}
