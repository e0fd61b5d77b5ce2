/*
 * Keeps an in-memory master of NSEL spot scrip records and keeps it in step with a binary master
 * file made of fixed-size records. The records are grouped in a Hashtable of CNSELSPOTScripDetail
 * objects, keyed by "40|1|FTCode". Records enter through LoadNSELSPOTScripMasterFileInfo or
 * UpdateNSELSPOTScripInfo, which both lead to AddOrUpdateNSELSPOTScrip, and that method tracks the
 * lowest and highest last-update times seen. Changed records are gathered separately by
 * AddInChangeRecordsHash and later written in place by WriteNSELSPOTScrip, which seeks to each
 * record's slot in the shared master FileStream; WriteOptimumNSELSPOTScrip instead rewrites the
 * whole file through a temporary copy and reopens that shared stream. Most lookups enumerate the
 * master table and flatten each detail's records into CLINKLIST nodes before matching by
 * instrument code, FTCode or instrument identifier. Most methods return 0 on success and -1 on
 * failure, logging through CErrorLog.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{
	/// <summary>
	/// Two Hashtables hold the state: the master table, filled by AddOrUpdateNSELSPOTScrip, and the
	/// change table, filled by AddInChangeRecordsHash and emptied by a WriteNSELSPOTScrip pass that
	/// finishes. Their keys differ: the master key carries only segment 40, instrument type 1 and
	/// the FTCode, while the change key is built by CNSELSPOTScripDetail.CreateKey, which also
	/// receives the instrument identifier and code.
	/// </summary>
	public class CNSELSPOTScripInfo
	{  
		#region Private Members
		/// <summary>
		/// Maps a key from CreateKey to the CNSELSPOTScripDetail that gathers the records with that
		/// FTCode; entries are only added here and only Cleanup removes them.
		/// </summary>
		private Hashtable m_objNSELSPOTScripInfoHashtable = new Hashtable();
		/// <summary>
		/// Record counter passed by reference into each CNSELSPOTScripDetail update. The load
		/// methods set it to 0 before a REBUILD, add one per record during a REBUILD and set it to
		/// -1 for each record in a CALCULATE.
		/// </summary>
		private int m_nRecordNo;
		/// <summary>
		/// Pending changes keyed by the detail's five-part key. WriteNSELSPOTScrip writes them to
		/// file and clears the table only after its whole loop has run.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
		/// <summary>
		/// Lowest last-update time seen. It starts at 0 and AddOrUpdateNSELSPOTScrip only lowers
		/// it, so the load methods first seed it from the first list node when that node is not
		/// null.
		/// </summary>
		private int m_nMinTime;
		/// <summary>
		/// Highest last-update time seen; it starts at 0, only rises and is not reset by Cleanup.
		/// </summary>
		private int m_nMaxLastUpdatetime;
		#endregion

		#region Public Methods
		/// <summary>
		/// Empties both tables; the record counter and the minimum and maximum update times keep
		/// their values.
		/// </summary>
		public Int16 Cleanup()
		{
			m_objNSELSPOTScripInfoHashtable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			return 0;
		}

		public Int32 GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}

		public Int32 GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}

		/// <summary>
		/// Inserts or refreshes one record. The time bounds are widened first, then the record is
		/// handed to the detail under its FTCode key; a new detail is created and added when the
		/// key is absent. m_nRecordNo goes by reference, so the detail may read and change the
		/// shared counter.
		/// </summary>
		Int16 AddOrUpdateNSELSPOTScrip(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
		{
			string l_strNSELSPOTScripKey="";
			// Equal times change neither bound; for example, with a minimum of 900 and a maximum
			// of 1500, a record at 1600 raises only the maximum and one at 800 lowers only the
			// minimum.
			if(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime=f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime;
			}
			if(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
			{
				m_nMinTime = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime;
			}		
			
			// Segment 40 and instrument type 1 are fixed, so only the FTCode separates entries;
			// FTCode 123 gives the key "40|1|123", and every record with that FTCode shares one
			// detail.
			if(-1==CreateKey(40,1,f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode,ref l_strNSELSPOTScripKey))
			{
				CErrorLog.WriteLog("NSELScripInfo.cs"," AddOrUpdateNSELSPOTScrip()","CreateKey() Failed.",49);
				return -1;
			}	
				
			CNSELSPOTScripDetail l_objNSELSPOTScripDetail;
			
			// An existing detail is updated in place; its object stays in the table, so no
			// re-insert is needed.
			if(1==IsKeyExist(l_strNSELSPOTScripKey))
			{
				l_objNSELSPOTScripDetail = (CNSELSPOTScripDetail) m_objNSELSPOTScripInfoHashtable[l_strNSELSPOTScripKey];
				if(l_objNSELSPOTScripDetail!=null)
				{
					l_objNSELSPOTScripDetail.UpdateNSELSPOTScripDetail(f_objTickerPlantNSELScripInfo,ref m_nRecordNo);
				}
			}
			else
			{
				// The new detail is updated before it is added, so every detail in the table has
				// received at least one record.
				l_objNSELSPOTScripDetail = new CNSELSPOTScripDetail();
				if(l_objNSELSPOTScripDetail!=null)
				{
					l_objNSELSPOTScripDetail.UpdateNSELSPOTScripDetail(f_objTickerPlantNSELScripInfo,ref m_nRecordNo);
					m_objNSELSPOTScripInfoHashtable.Add(l_strNSELSPOTScripKey,l_objNSELSPOTScripDetail);
				}
			}
			return 0;
		}

		/// <summary>
		/// Joins the three numbers with '|', for example (40, 1, 123) gives "40|1|123"; it is
		/// static and is also used by WriteNSELSPOTScrip to map a changed record back to its
		/// detail.
		/// </summary>
		public static Int16 CreateKey(Int32 f_nSegmentId,Int32 f_nInstrumentType,Int32 f_nFTCode,ref string f_strNSELSPOTScripKey)
		{
			f_strNSELSPOTScripKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Returns 1 when the master table has the key and 0 otherwise, standing in for a bool.
		/// </summary>
		private Int16 IsKeyExist(string f_strNSELSPOTScripKey)
		{
			if(false==m_objNSELSPOTScripInfoHashtable.ContainsKey(f_strNSELSPOTScripKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Public entry for a single record; it wraps AddOrUpdateNSELSPOTScrip with a log line and
		/// passes its -1 through.
		/// </summary>
		public Int16 UpdateNSELSPOTScripInfo(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
		{
			if(-1==AddOrUpdateNSELSPOTScrip(f_objTickerPlantNSELScripInfo))
			{
				CErrorLog.WriteLog("NSELScripInfo.cs"," UpdateNSELSPOTScripInfo()","AddOrUpdateNSELSPOTScrip() Failed.",49);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Finds a record by instrument code. Each detail's records are read into a CLINKLIST, and
		/// each code, with trailing null characters removed, is compared with the symbol by
		/// string.Equals, which is exact and case-sensitive. On a match the caller's reference is
		/// replaced; otherwise it is left as passed in. The method returns -1 only when a
		/// GetNSELDetailRecords call returns -1.
		/// </summary>
		public Int16 GetNSELSPOTScripInfo(string f_strSymbol,ref CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
		{	
			CLINKLIST l_objNSELFutScripLinkList = new CLINKLIST();
			CNSELSPOTScripDetail l_objNSELSPOTScripDetail=new CNSELSPOTScripDetail();
			IDictionaryEnumerator l_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			while(l_objDictionaryEnumerator.MoveNext())
			{
				l_objNSELSPOTScripDetail = (CNSELSPOTScripDetail)l_objDictionaryEnumerator.Value;
				if(-1==l_objNSELSPOTScripDetail.GetNSELDetailRecords(l_objNSELFutScripLinkList))
				{
					return -1;
				}
				int l_nLoopVar=0;
				for(l_nLoopVar=0;l_nLoopVar<l_objNSELFutScripLinkList.GetNoOfNodes();l_nLoopVar++)
				{
					CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)l_objNSELFutScripLinkList.GetNode((int)l_nLoopVar);
					string l_strSymbol="";
					l_strSymbol = CCommonFunctions.RemoveTrailingNullChar((byte []) l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_btInstrumentCode);
					
					if(l_strSymbol.Equals(f_strSymbol))
					{
						f_objTickerPlantNSELScripInfo= l_objTickerPlantNSELSPOTScripInfo;
						break;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Direct lookup by FTCode: the FTCode selects the detail through the master key. The
		/// detail's GetNSELSPOTScripDetail then receives the FTCode, the instrument identifier, the
		/// symbol bytes and the caller's object, and a -1 from it is returned as is.
		/// </summary>
		public Int16 GetNSELSPOTScripInfo(Int32 f_nFTCode,Int32 f_nInstrumentIdentifier,byte [] f_btSymbol,CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
		{	
			string l_strNSELSPOTScripKey="";
			CNSELSPOTScripDetail l_objNSELSPOTScripDetail=new CNSELSPOTScripDetail();
			if(-1==CreateKey(40,1,f_nFTCode,ref l_strNSELSPOTScripKey))
			{
				CErrorLog.WriteLog("NSELScripInfo.cs"," GetNSELSPOTScripInfo()","CreateKey() Failed.",49);
				return -1;
			}	

			if(1==IsKeyExist(l_strNSELSPOTScripKey))
			{
				l_objNSELSPOTScripDetail = (CNSELSPOTScripDetail) m_objNSELSPOTScripInfoHashtable[l_strNSELSPOTScripKey];
				if(l_objNSELSPOTScripDetail!=null)
				{
					if(-1==	l_objNSELSPOTScripDetail.GetNSELSPOTScripDetail(f_nFTCode,f_nInstrumentIdentifier,f_btSymbol,f_objTickerPlantNSELScripInfo))
					{
						return -1;
					}
				}
			}
			else
			{
				// An FTCode with no master entry returns -1 without writing to the error log,
				// unlike the key-creation branch above.
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns the records whose instrument code starts with the portfolio's code symbol, and
		/// only when the portfolio expiry date is 0. The ref list is pointed at the filtered list,
		/// so the list object the caller passed in is not filled.
		/// </summary>
		public Int16 GetNSELSPOTScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListNSELSPOTScripMaster)
		{
			CLINKLIST l_objLinkListForScrip = new CLINKLIST();
			CLINKLIST l_objFilteredLinkList=new CLINKLIST() ;
			if(-1==GetNSELAllInfoLinkList(f_strSymbolInfoKey,ref l_objLinkListForScrip,f_objTickerPlantPortFolioInfo,l_objFilteredLinkList))
			{
				CErrorLog.WriteLog("NSELScripInfo.cs","GetNSELSPOTScripInfo()","GetNSELAllInfoLinkList() Failed.",49);
				return -1;
			}
			
			f_objLinkListNSELSPOTScripMaster=l_objFilteredLinkList;
			return 0;
		}

		/// <summary>
		/// GetNSELSPOTLinkList appends the non-null records to the caller's list and every record
		/// to a local list. The ref is then pointed at the local list, so the result can hold null
		/// nodes that the caller's own list does not.
		/// </summary>
		public Int16 GetNSELSPOTScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListNSELSPOTScripMaster,bool f_bExactStatus)
		{
			CLINKLIST l_objLinkListInfoAllFutScrip = new CLINKLIST();
			CLINKLIST l_objLinkListFutScrip = new CLINKLIST();			
			
			if(-1==GetNSELSPOTLinkList(ref f_objLinkListNSELSPOTScripMaster,f_objTickerPlantPortFolioInfo,l_objLinkListFutScrip,f_bExactStatus))
			{
				CErrorLog.WriteLog("NSELScripInfo.cs","GetNSELSPOTScripInfo()","GetNSELAllInfoLinkList() Failed.",48);
				return -1;
			}
			f_objLinkListNSELSPOTScripMaster=l_objLinkListFutScrip;
			return 0;
		}

		/// <summary>
		/// Every hashtable entry is read, and the order of the entries is undefined for a
		/// Hashtable.
		/// </summary>
		public Int16 GetNSELSPOTLinkList(ref CLINKLIST f_objLinkListNSELSPOTScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,CLINKLIST f_objFilteredLinkList,bool f_bExactStatus)
		{
			IDictionaryEnumerator m_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objLinkListForScrip = new CLINKLIST();
			while(m_objDictionaryEnumerator.MoveNext())
			{
				CNSELSPOTScripDetail l_objNSELSPOTScripDetail=(CNSELSPOTScripDetail)m_objDictionaryEnumerator.Value;
				// A fresh list per detail keeps one detail's records from mixing with the next
				// detail's records in this loop.
				l_objLinkListForScrip = new CLINKLIST();
				l_objNSELSPOTScripDetail.GetNSELDetailRecords(l_objLinkListForScrip);
				CTickerPlantNSELScripInfo l_objTickerPlantNSELFutScripInfo;
				
				for(int l_nLoopVar=0;l_nLoopVar<l_objLinkListForScrip.GetNoOfNodes();l_nLoopVar++)
				{
					l_objTickerPlantNSELFutScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELFutScripInfo=(CTickerPlantNSELScripInfo)l_objLinkListForScrip.GetNode(l_nLoopVar);

					if(l_objTickerPlantNSELFutScripInfo!=null)
					{
						f_objLinkListNSELSPOTScripMaster.AddNode(l_objTickerPlantNSELFutScripInfo);
					}
					Int32 l_nDate  = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
					// Unlike the master list above, this list gets every node, null ones included.
					f_objFilteredLinkList.AddNode(l_objTickerPlantNSELFutScripInfo);
				}
				// The node list is emptied once all of its nodes have been read.
				l_objLinkListForScrip.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// Reads every detail's records into the master list and copies only those that pass the
		/// portfolio filter into the filtered list.
		/// </summary>
		public Int16 GetNSELAllInfoLinkList(string f_strSymbolInfoKey, ref CLINKLIST f_objLinkListNSELSPOTScripMaster,CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,CLINKLIST f_objFilteredLinkList)
		{
			IDictionaryEnumerator m_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objLinkListForScrip = new CLINKLIST();
			while(m_objDictionaryEnumerator.MoveNext())
			{
				CNSELSPOTScripDetail l_objNSELSPOTScripDetail=(CNSELSPOTScripDetail)m_objDictionaryEnumerator.Value;
				l_objLinkListForScrip = new CLINKLIST();
				l_objNSELSPOTScripDetail.GetNSELDetailRecords(l_objLinkListForScrip);
				CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo;
				for(int l_nLoopVar=0;l_nLoopVar<l_objLinkListForScrip.GetNoOfNodes();l_nLoopVar++)
				{
					l_objTickerPlantNSELSPOTScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)l_objLinkListForScrip.GetNode(l_nLoopVar);

					if(l_objTickerPlantNSELSPOTScripInfo!=null)
					{
						f_objLinkListNSELSPOTScripMaster.AddNode(l_objTickerPlantNSELSPOTScripInfo);
					}
					string l_strTemp = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
					Int32 l_nInstrumentIdentifier= Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nInstrumentIdentifier);
					string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_btInstrumentCode);
					Int32 l_nScripCode=Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nScripCode);
					string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
					string l_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
					Int32 l_nCount= f_objLinkListNSELSPOTScripMaster.GetNoOfNodes();
					string l_strTempDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
					Int32 l_nScripCount=f_objLinkListNSELSPOTScripMaster.GetNoOfNodes();
					// The expiry date is an Int32, so the test passes only for a zero date. The
					// record then passes when its trimmed instrument code starts with the trimmed
					// portfolio code symbol: the symbol "ABC" admits the codes "ABC" and "ABCD"
					// but not "AB", and an empty symbol admits every record. A non-zero expiry
					// leaves the filtered list untouched.
					if(((l_strTempDate=="")||(l_strTempDate=="0")))
					{
						if(l_strSymbol.StartsWith(l_strTemp)==true)
						{
							f_objFilteredLinkList.AddNode(l_objTickerPlantNSELSPOTScripInfo);
						}
					}
				}
				l_objLinkListForScrip.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// Appends to the caller's list each distinct trimmed instrument code, and only when the
		/// instrument type is exactly "Spot". Codes already in the list, whether from earlier calls
		/// or from this one, are not added again, so the list acts as an ordered set, and each
		/// check is a linear scan of it.
		/// </summary>
		public Int16 GetNSELSPOTSymbol(string f_sInstrumentType, ref ArrayList f_strArrayListSymbol)
		{
			IDictionaryEnumerator l_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objFutureRecordsLinkList = new CLINKLIST();
			ArrayList l_objSymbolList=new ArrayList();
			while(l_objDictionaryEnumerator.MoveNext())
			{
				CNSELSPOTScripDetail l_objFutScripDetail=(CNSELSPOTScripDetail)l_objDictionaryEnumerator.Value;
				l_objFutureRecordsLinkList = new CLINKLIST();
				l_objFutScripDetail.GetNSELDetailRecords(l_objFutureRecordsLinkList);
				CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo;
				for(int l_nLoopVar=0;l_nLoopVar<l_objFutureRecordsLinkList.GetNoOfNodes();l_nLoopVar++)
				{
					l_objTickerPlantNSELSPOTScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)l_objFutureRecordsLinkList.GetNode(l_nLoopVar);

					if(l_objTickerPlantNSELSPOTScripInfo!=null)
					{
						// Modification for  duplicate symbol in ticker.
						bool l_bSymbolflag=false;
						bool l_bEquityflag=false;
						// The foreach casts each element to string, so the caller's list must hold
						// only strings or an InvalidCastException is thrown.
						foreach(string l_strTemp in f_strArrayListSymbol)
						{
							if(l_strTemp == CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_btInstrumentCode))
							{
								l_bSymbolflag=true;
								break;
							}
						}
						// The type test gives the same answer for every record, so with any other
						// type every record is still read but none is added.
						if(f_sInstrumentType=="Spot")
							l_bEquityflag=true;
						if(!l_bSymbolflag)
						{
							if(l_bEquityflag)
							{
								f_strArrayListSymbol.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_btInstrumentCode));
							}
						}
						
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Sets the caller's reference to the last record, in enumeration order, whose trimmed code
		/// equals the symbol; with no match the reference stays as passed. Hashtable order is
		/// undefined, so when several records share a code, which one is returned is not fixed.
		/// </summary>
		public Int16 GetNSELSPOTQuickWatch(string f_strSymbol,ref CTickerPlantNSELScripInfo f_objTickerPlantNSELSPOTScripInfo)
		{
			IDictionaryEnumerator l_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objFutureRecordsLinkList = new CLINKLIST();
			ArrayList l_objSymbolList=new ArrayList();
			while(l_objDictionaryEnumerator.MoveNext())
			{
				CNSELSPOTScripDetail l_objFutScripDetail=(CNSELSPOTScripDetail)l_objDictionaryEnumerator.Value;
				l_objFutureRecordsLinkList = new CLINKLIST();
				l_objFutScripDetail.GetNSELDetailRecords(l_objFutureRecordsLinkList);
				CTickerPlantNSELScripInfo l_objTickerPlantNSELScripInfo;
				for(int l_nLoopVar=0;l_nLoopVar<l_objFutureRecordsLinkList.GetNoOfNodes();l_nLoopVar++)
				{
					l_objTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELScripInfo=(CTickerPlantNSELScripInfo)l_objFutureRecordsLinkList.GetNode(l_nLoopVar);

					if(l_objTickerPlantNSELScripInfo!=null)
					{
						if(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode).Equals(f_strSymbol))
						{
							f_objTickerPlantNSELSPOTScripInfo=l_objTickerPlantNSELScripInfo;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Copies quote fields from the record that matches the FTCode, the trimmed symbol and the
		/// instrument identifier together. There is no break, so a later match overwrites an
		/// earlier one, and with no match the caller's object keeps its values.
		/// </summary>
		public Int16 GetNSELSPOTGetQuoteScripDataInfo(Int32 f_nFTCode,Int32 f_nInstrumentIdentifier,byte [] f_btSymbol,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			IDictionaryEnumerator l_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			CLINKLIST l_objFutureRecordsLinkList = new CLINKLIST();
			ArrayList l_objSymbolList=new ArrayList();
			while(l_objDictionaryEnumerator.MoveNext())
			{
				CNSELSPOTScripDetail l_objFutScripDetail=(CNSELSPOTScripDetail)l_objDictionaryEnumerator.Value;
				l_objFutureRecordsLinkList = new CLINKLIST();
				l_objFutScripDetail.GetNSELDetailRecords(l_objFutureRecordsLinkList);
				CTickerPlantNSELScripInfo l_objTickerPlantNSELScripInfo;
				for(int l_nLoopVar=0;l_nLoopVar<l_objFutureRecordsLinkList.GetNoOfNodes();l_nLoopVar++)
				{
					l_objTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELScripInfo=(CTickerPlantNSELScripInfo)l_objFutureRecordsLinkList.GetNode(l_nLoopVar);
					
					string l_strTemp = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode);
					string l_strTemp1 = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

					if((l_objTickerPlantNSELScripInfo!=null)&&(l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode==f_nFTCode) && (l_strTemp==l_strTemp1) &&(l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier == f_nInstrumentIdentifier ))
					{
						f_objGetQuoteScripDataInfo.m_nContractStartDate												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nContractStartDate;
						f_objGetQuoteScripDataInfo.m_nTickSize														= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTickSize;
						f_objGetQuoteScripDataInfo.m_nDeliveryStartDate												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryStartDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryEndDate												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryEndDate;
						f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodEndDate;
						// The byte arrays are assigned, not copied, so afterward the quote object
						// and the stored record refer to the same array instances.
						f_objGetQuoteScripDataInfo.m_btInstrumentCode												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode;
						f_objGetQuoteScripDataInfo.m_btTradingUnit													= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btTradingUnit;
						f_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription									= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDescription;
						f_objGetQuoteScripDataInfo.m_btInstrumentName												= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentName;
						f_objGetQuoteScripDataInfo.m_btDeliveryUnit													= l_objTickerPlantNSELScripInfo.m_objScripDetail.m_btDeliveryUnit;
						
					}

				}
			}
			return 0;

		}
		
		/// <summary>
		/// Loads a list of records into the master table in list order. The transfer type decides
		/// the numbering: REBUILD resets the counter and numbers records by list position from 1,
		/// CALCULATE sets each record number to 0 and the counter to -1, and any other type keeps
		/// the numbers the records already carry. The first failed update stops the load with -1,
		/// and the records added before it stay in the table.
		/// </summary>
		public Int16 LoadNSELSPOTScripMasterFileInfo(CLINKLIST f_objNSELSPOTScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo=null;
			int l_nNoOfRecords=0;
			int l_nCount=0;
			if(TransferType.REBUILD==f_enumTransferType)
			{
				m_nRecordNo=0;
			}
			l_nNoOfRecords=f_objNSELSPOTScripMasterList.GetNoOfNodes();
			for(l_nCount=0;l_nCount<l_nNoOfRecords;l_nCount++)
			{
				if(0==l_nCount)
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetNextNode();
				}
				if(null != l_objTickerPlantNSELSPOTScripInfo)
				{
									
					if(0==l_nCount)
					{
						// Seeding from the first node makes the minimum check in
						// AddOrUpdateNSELSPOTScrip start from this list's data instead of 0 or an
						// earlier load.
						m_nMinTime = l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					if(TransferType.REBUILD == f_enumTransferType)
					{
						// List position, not the count of non-null nodes, sets the number: with
						// the nodes A, null, C the numbers are 1 and 3, while this line adds one
						// to the counter only for A and C.
						l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo = l_nCount+1;
						m_nRecordNo++;
					}
					else
					{
						if(TransferType.CALCULATE == f_enumTransferType)
						{
							// CALCULATE sets record number 0 and counter -1 again before every
							// update.
							l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo = 0;
							m_nRecordNo=-1;
						}											
					}
					
					if(-1==UpdateNSELSPOTScripInfo(l_objTickerPlantNSELSPOTScripInfo))
					{
						CErrorLog.WriteLog("NSELScripInfo.cs","LoadNSELSPOTScripMasterFileInfo()","UpdateNSELSPOTScripInfo() Failed.",49);
						return -1;
					}
				}				
			}
			return 0;
		}

		/// <summary>
		/// Walks the list with the same numbering and minimum seeding as
		/// LoadNSELSPOTScripMasterFileInfo but adds nothing to the master table. Only the record
		/// numbers on the list's own objects, the counter and the minimum and maximum update times
		/// change.
		/// </summary>
		public Int16 ModifyTimeParamForDownLoadNSELSPOTScripMasterFileInfo(CLINKLIST f_objNSELSPOTScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo=null;
			int l_nNoOfRecords=0;
			int l_nCount=0;
			if(TransferType.REBUILD==f_enumTransferType)
			{
				m_nRecordNo=0;
			}

			l_nNoOfRecords=f_objNSELSPOTScripMasterList.GetNoOfNodes();
			for(l_nCount=0;l_nCount<l_nNoOfRecords;l_nCount++)
			{
				if(0==l_nCount)
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetNextNode();
				}
				if(null != l_objTickerPlantNSELSPOTScripInfo)
				{
					if(0==l_nCount)
					{
						m_nMinTime = l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					if(TransferType.REBUILD == f_enumTransferType)
					{
						l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo = l_nCount+1;
						m_nRecordNo++;
					}
					else
					{
						if(TransferType.CALCULATE == f_enumTransferType)
						{
							l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo = 0;
							m_nRecordNo=-1;
						}											
					}
					// AddOrUpdateNSELSPOTScrip is not called here, so the bounds are widened
					// directly.
					if(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
					{
						m_nMaxLastUpdatetime=l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					if(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime < m_nMinTime)
					{
						m_nMinTime = l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nLastUpdateTime;
					}
					
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Records each listed change under the detail's five-part key so that WriteNSELSPOTScrip
		/// can later find its slot; nothing is written to file and the master table is not touched.
		/// Null nodes are skipped, and a key failure returns -1 after the earlier nodes have
		/// already been stored.
		/// </summary>
		public Int16 AddInChangeRecordsHash(CLINKLIST f_objNSELSPOTScripMasterList)
		{
			CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo=null;
			int l_nNoOfRecords=0,l_nCount=0;
			l_nNoOfRecords=f_objNSELSPOTScripMasterList.GetNoOfNodes();

			for(l_nCount=0;l_nCount<l_nNoOfRecords;l_nCount++)
			{
				if(0==l_nCount)
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)f_objNSELSPOTScripMasterList.GetNextNode();
				}
				if(null != l_objTickerPlantNSELSPOTScripInfo)
				{
					string l_strNSELSPOTScripKey = "";
					if(-1 == CNSELSPOTScripDetail.CreateKey(40,1,l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nFTCode,l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nInstrumentIdentifier,l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_btInstrumentCode,ref l_strNSELSPOTScripKey))
					{
						CErrorLog.WriteLog("NSELScripInfo.cs","  AddInChangeRecordsHash()","CreateKey() Failed.",49);
						return -1;
					}
					// The latest change for a key replaces any earlier change to the same key in
					// the same batch until the change table is written and cleared.
					if(false ==m_objUpdatedKeyHashTable.Contains(l_strNSELSPOTScripKey))
					{
						m_objUpdatedKeyHashTable.Add(l_strNSELSPOTScripKey,l_objTickerPlantNSELSPOTScripInfo);
					}
					else
					{
						m_objUpdatedKeyHashTable[l_strNSELSPOTScripKey]=l_objTickerPlantNSELSPOTScripInfo;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Writes each pending change into its fixed-size slot in the master file. For each change,
		/// the FTCode selects the detail and the detail maps the change key to a record number. The
		/// record is then marshalled to the byte image of a tagInfoFeedNSELScripInfo and written at
		/// offset (number - 1) × struct size: record 3 with a 500-byte struct lands at byte 1000.
		/// The stream is not flushed or closed here.
		/// </summary>
		public Int16 WriteNSELSPOTScrip()
		{
			CTickerPlantNSELScripInfo l_objTickerPlantNSELSPOTScripInfo = null;
			try
			{
				string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\NSELSPOTScripMaster.dat";
				// The stream is fetched on each call because WriteOptimumNSELSPOTScrip disposes
				// the shared instance and replaces it.
				FileStream l_objScripFileStream = CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT;
			
				IDictionaryEnumerator l_objDictionaryEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
				while(l_objDictionaryEnumerator.MoveNext())
				{
					string l_strTempKey = l_objDictionaryEnumerator.Key.ToString();
					l_objTickerPlantNSELSPOTScripInfo = new CTickerPlantNSELScripInfo();
					l_objTickerPlantNSELSPOTScripInfo=(CTickerPlantNSELScripInfo)l_objDictionaryEnumerator.Value;

					string l_strNSELSPOTScripKey="";
					if(-1==CreateKey(40,1,l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nFTCode,ref l_strNSELSPOTScripKey))
					{
						CErrorLog.WriteLog("NSELScripInfo.cs","  WriteNSELSPOTScrip()","CreateKey() Failed.",49);
						continue;
					}	
				
					if(m_objNSELSPOTScripInfoHashtable.ContainsKey(l_strNSELSPOTScripKey))
					{
						CNSELSPOTScripDetail l_objNSELSPOTScripDetail = (CNSELSPOTScripDetail) m_objNSELSPOTScripInfoHashtable[l_strNSELSPOTScripKey];						
						int l_nRecordNo=0;
						// When the detail returns -1, the change is skipped without a log entry
						// and does not reach the file.
						if(-1!=l_objNSELSPOTScripDetail.GetNSELSPOTScripDetail(l_strTempKey,ref l_nRecordNo))
						{
							if(l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo!=l_nRecordNo)
							{
								// The detail's number is copied onto the change before the seek
								// uses it, so the slot comes from the master data and not from
								// whatever number the change carried.
								l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo=l_nRecordNo;
							}

							tagInfoFeedNSELScripInfo l_stInfoFeedNSELScripinfo=new tagInfoFeedNSELScripInfo();
							
							ConvertClassToStructInfo(l_objTickerPlantNSELSPOTScripInfo,ref l_stInfoFeedNSELScripinfo);
							
							// Marshal.SizeOf gives the struct's unmanaged size, which is the
							// length of every slot in the file.
							int l_nSize = Marshal.SizeOf(l_stInfoFeedNSELScripinfo);
							byte[] l_btBuff = new byte[l_nSize];
							// The struct is marshalled into unmanaged memory and copied back into
							// a managed array to get its exact unmanaged byte image; the block is
							// freed before the write.
							IntPtr l_intpBuff = Marshal.AllocCoTaskMem(l_btBuff.Length);
							Marshal.StructureToPtr(l_stInfoFeedNSELScripinfo, l_intpBuff, true);
							Marshal.Copy(l_intpBuff, l_btBuff, 0, l_btBuff.Length);
							Marshal.FreeCoTaskMem(l_intpBuff);
							l_objScripFileStream.Seek((l_objTickerPlantNSELSPOTScripInfo.m_objScripDetail.m_nRecordNo-1)*l_nSize,SeekOrigin.Begin);
							l_objScripFileStream.Write(l_btBuff,0,l_nSize);
						}
					}
					else
					{
						// A changed record with no master entry is logged and skipped, and the
						// remaining changed records are still written.
						CErrorLog.WriteLog("NSELScripInfo.cs","  WriteNSELSPOTScrip()","Key does not exist in Hash",49);
						continue;
					}
				}
				// Reached only when the loop ends without an exception. Changes skipped above are
				// discarded with the written ones, while an exception leaves the whole table in
				// place so the next call goes over the same changes again.
				m_objUpdatedKeyHashTable.Clear();
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog("NSELScripInfo.cs","  WriteNSELSPOTScrip()",e.Message,49);
				return -1;
			}
			return 0;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Copies each header and scrip field into the marshalling struct. Each byte field gets a
		/// new array of fixed length (12 for the version, 14 for the code, 101 for the
		/// specification, and so on), and exactly that many bytes are copied. A longer source keeps
		/// only its first bytes, for example 14 of a 20-byte code; a shorter or null source makes
		/// Buffer.BlockCopy throw, and both writers catch and log that.
		/// </summary>
		private Int16 ConvertClassToStructInfo(CTickerPlantNSELScripInfo f_objTickerPlantNSELFutScripInfo,ref tagInfoFeedNSELScripInfo f_stInfoFeedNSELScripinfo)
		{
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.SegmentId			= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.InstrumentType		= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCategory			= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCode				= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgTimeStamp		= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion			= new byte[12];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion,0,12);
			f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgLength			= f_objTickerPlantNSELFutScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;


			f_stInfoFeedNSELScripinfo.ScripDetail.FTCode					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nFTCode;
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentIdentifier		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentType			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nInstrumentType;
			f_stInfoFeedNSELScripinfo.ScripDetail.PermitTrading				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nPermitTrading;
			f_stInfoFeedNSELScripinfo.ScripDetail.ContractStartDate			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nContractStartDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.LastTradingDate			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nLastTradingDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.LotSize					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nLotSize;
			f_stInfoFeedNSELScripinfo.ScripDetail.TickSize					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTickSize;
			f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryStartDate			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nDeliveryStartDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryEndDate			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nDeliveryEndDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.IndexFlag					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nIndexFlag;
			f_stInfoFeedNSELScripinfo.ScripDetail.DefaultIndex				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nDefaultIndex;
			f_stInfoFeedNSELScripinfo.ScripDetail.GroupIndex				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nGroupIndex;
			f_stInfoFeedNSELScripinfo.ScripDetail.FeedFlag					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nFeedFlag;
			f_stInfoFeedNSELScripinfo.ScripDetail.LastModifiedDate			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nLastModifiedDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.MinimumLot				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nMinimumLot;
			f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodStartDate		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTenderPeriodStartDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodEndDate		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTenderPeriodEndDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.IdentifieroftheUnderlying	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
			f_stInfoFeedNSELScripinfo.ScripDetail.OriginalExpiryDate		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nOriginalExpiryDate;
			f_stInfoFeedNSELScripinfo.ScripDetail.StrikePrice				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nStrikePrice;
			f_stInfoFeedNSELScripinfo.ScripDetail.CALevel					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nCALevel;
			f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteQuantity		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
			f_stInfoFeedNSELScripinfo.ScripDetail.TermsofDailyPriceRange	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
			f_stInfoFeedNSELScripinfo.ScripDetail.DailyPriceRange			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nDailyPriceRange;
			f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodIndicator		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTenderPeriodIndicator;
			f_stInfoFeedNSELScripinfo.ScripDetail.SettlementMethod			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nSettlementMethod;
			f_stInfoFeedNSELScripinfo.ScripDetail.TermsofMargin				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTermsofMargin;
			f_stInfoFeedNSELScripinfo.ScripDetail.MarginRate				= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nMarginRate;
			f_stInfoFeedNSELScripinfo.ScripDetail.BasePrice					= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nBasePrice;
			f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionQuantity	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity;
			f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionValue	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue;
			f_stInfoFeedNSELScripinfo.ScripDetail.NearMonthInstrumentIdentifier	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier;
			f_stInfoFeedNSELScripinfo.ScripDetail.FarMonthInstrumentIdentifier	= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier;
			f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnitFactor			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nTradingUnitFactor;
			f_stInfoFeedNSELScripinfo.ScripDetail.PriceNumerator			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nPriceNumerator;
			f_stInfoFeedNSELScripinfo.ScripDetail.PriceDenominator			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nPriceDenominator;
			f_stInfoFeedNSELScripinfo.ScripDetail.GeneralNumerator			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nGeneralNumerator;
			f_stInfoFeedNSELScripinfo.ScripDetail.GeneralDenominator		= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nGeneralDenominator;
			f_stInfoFeedNSELScripinfo.ScripDetail.LastUpdateTime			= f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_nLastUpdateTime;
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode	= new byte[14];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btInstrumentCode,0,f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode,0,14);
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription		= new byte[26];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btInstrumentDescription,0,f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription,0,26);
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDeleted			= new byte[1];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btInstrumentDeleted,0,f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDeleted,0,1);
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentInfo			= new byte[41];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btInstrumentInfo,0,f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentInfo,0,41);
			f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup			= new byte[26];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btCommodityGroup,0,f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup,0,26);
			f_stInfoFeedNSELScripinfo.ScripDetail.NameofUnderlyingCommodity = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity,0,f_stInfoFeedNSELScripinfo.ScripDetail.NameofUnderlyingCommodity,0,11);
			f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName			= new byte[7];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btInstrumentName,0,f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName,0,7);
			f_stInfoFeedNSELScripinfo.ScripDetail.OptionType				= new byte[3];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btOptionType,0,f_stInfoFeedNSELScripinfo.ScripDetail.OptionType,0,3);
			f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteUnit			= new byte[6];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btPriceQuoteUnit,0,f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteUnit,0,6);
			f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnit				= new byte[6];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btTradingUnit,0,f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnit,0,6);
			f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit				= new byte[6];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btDeliveryUnit,0,f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit,0,6);
			f_stInfoFeedNSELScripinfo.ScripDetail.Specification				= new byte[101];
			Buffer.BlockCopy(f_objTickerPlantNSELFutScripInfo.m_objScripDetail.m_btSpecification,0,f_stInfoFeedNSELScripinfo.ScripDetail.Specification,0,101);

			return 0;
		}

		/// <summary>
		/// Empties the given list, then appends every detail's records in the master table's
		/// enumeration order.
		/// </summary>
		public Int16 GetNSELSPOTScripInfo(CLINKLIST f_objLinkListNSELSPOTScripMaster)
		{
			CNSELSPOTScripDetail l_objFutScripDetail;
			IDictionaryEnumerator l_objDictionaryEnumerator = m_objNSELSPOTScripInfoHashtable.GetEnumerator();
			f_objLinkListNSELSPOTScripMaster.DeleteAllNodes();
			while(l_objDictionaryEnumerator.MoveNext())
			{
				l_objFutScripDetail =  (CNSELSPOTScripDetail) l_objDictionaryEnumerator.Value;
				l_objFutScripDetail.GetNSELDetailRecords(f_objLinkListNSELSPOTScripMaster);
			}
			return 0;
		}

		/// <summary>
		/// Rewrites the whole master file from the in-memory table. Records are marshalled back to
		/// back into a temporary file, in list order and without using their m_nRecordNo values.
		/// The shared stream on the master file is then disposed, the temporary file is copied over
		/// the master, and the shared stream is reopened read/write before the temporary file is
		/// deleted.
		/// </summary>
		public Int16 WriteOptimumNSELSPOTScrip()
		{
			CTickerPlantNSELScripInfo l_objScripInfo = new CTickerPlantNSELScripInfo();
			string l_strTempFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\TempNSELSPOTScripMaster.dat";
			string l_strWatchFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\NSELSPOTScripMaster.dat";
			
			// The stream below uses FileMode.CreateNew, which throws if the file exists, so any
			// leftover temporary file is deleted first.
			if(File.Exists(l_strTempFilePath))
			{
				File.Delete(l_strTempFilePath);
			}

			// This open is outside the try, so a failure here reaches the caller as an exception
			// rather than as -1.
			FileStream l_objTempScripFileStream = new System.IO.FileStream(l_strTempFilePath,FileMode.CreateNew,FileAccess.Write);
			// True while the shared master stream is disposed and not yet reopened; the catch uses
			// it to restore the stream.
			bool l_bMasterStreamClosed = false;
			try
			{
				CLINKLIST l_objNSELFutScripMasterList = new CLINKLIST();
				if(-1==GetNSELSPOTScripInfo(l_objNSELFutScripMasterList))
				{
					CErrorLog.WriteLog("NSELScripInfo.cs","  WriteOptimumNSELSPOTScrip()","GetNSELSPOTScripInfo() Failed.",49);
					l_objTempScripFileStream.Close();
					File.Delete(l_strTempFilePath);
					return -1;
				}
				int l_nNoOfRecords=l_objNSELFutScripMasterList.GetNoOfNodes();
								
				// With an empty table no record is written, the temporary file stays empty and the
				// copy leaves the master file empty.
				for(int count=0;count<l_nNoOfRecords;count++)
				{
					if(0==count)
					{
						l_objScripInfo = (CTickerPlantNSELScripInfo)l_objNSELFutScripMasterList.GetFirstNode();
					}
					else
					{
						l_objScripInfo = (CTickerPlantNSELScripInfo)l_objNSELFutScripMasterList.GetNextNode();
					}
									
					tagInfoFeedNSELScripInfo l_stInfoFeedNSELScripinfo=new tagInfoFeedNSELScripInfo();
							
					ConvertClassToStructInfo(l_objScripInfo,ref l_stInfoFeedNSELScripinfo);
							
					int l_nSize = Marshal.SizeOf(l_stInfoFeedNSELScripinfo);
					byte [] l_btBuff = new byte[l_nSize];
					IntPtr l_intpBuff = Marshal.AllocCoTaskMem(l_btBuff.Length);
					Marshal.StructureToPtr(l_stInfoFeedNSELScripinfo, l_intpBuff, true);
					Marshal.Copy(l_intpBuff, l_btBuff, 0, l_btBuff.Length);
					Marshal.FreeCoTaskMem(l_intpBuff);

					l_objTempScripFileStream.Write(l_btBuff,0,l_nSize);
				}
				l_objTempScripFileStream.Close();
				// The shared stream is disposed before the copy overwrites the file that stream
				// has open.
				CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT.Dispose();
				l_bMasterStreamClosed = true;

				System.IO.File.Copy(l_strTempFilePath,l_strWatchFilePath,true);
				// The stream is reopened on the same path under TERMINAL_APP_STARTUP_PATH used for
				// the copy.
				CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT = new System.IO.FileStream(l_strWatchFilePath, FileMode.OpenOrCreate,FileAccess.ReadWrite);
				// Cleared right after the reopen, so an exception in the delete below does not
				// lead the catch to reopen a second time.
				l_bMasterStreamClosed = false;
				System.IO.File.Delete(l_strTempFilePath);
				return 0;
			}
			catch(Exception e)
			{
				l_objTempScripFileStream.Close();
				// Reopens the master stream only if it is still disposed, so later
				// WriteNSELSPOTScrip calls have a stream to use; a failed reopen is logged and the
				// method still returns -1.
				if(l_bMasterStreamClosed)
				{
					try
					{
						CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT = new System.IO.FileStream(l_strWatchFilePath, FileMode.OpenOrCreate,FileAccess.ReadWrite);
					}
					catch(Exception ex)
					{
						CErrorLog.WriteLog("NSELScripInfo.cs","WriteOptimumNSELSPOTScrip()",ex.Message,49);
					}
				}
				// File.Delete does nothing when the path is missing, so this line also runs when
				// the temporary file was never filled or is already gone.
				System.IO.File.Delete(l_strTempFilePath);
				CErrorLog.WriteLog("NSELScripInfo.cs","WriteOptimumNSELSPOTScrip()",e.Message,49);
				return -1;
			}
		}
		#endregion
	}
}
