/*
 * Caches precious metal scrip records in memory in a Hashtable that maps a composite string key to
 * a CPreciousMetalScrip. UpdatePreciousMetalScripDetail adds or refreshes an entry. A new entry
 * takes the next record number from a caller-owned counter, while an existing entry keeps its
 * stored number. Lookups work by FT code plus exchange symbol or by a ready-made key, and can also
 * return the record position stored on the entry. Two enumerating methods copy entries into a
 * CLINKLIST, either all of them or those matching a symbol prefix and FT code. Failures return -1,
 * mostly with a CErrorLog entry, and success returns 0.
 */
using System;
using System.Collections;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_PRECIOUSMETAL
{
	#region Class CTickerPlantPreciousMetalDetail		
	public class CTickerPlantPreciousMetalDetail
	{
		/// <summary>
		/// Keyed by the string CreateKey builds. Hashtable.Add throws on a duplicate key, so new
		/// entries are added only after IsKeyExist reports the key missing.
		/// </summary>
		private Hashtable m_objPreciousMetalScripDetailHashtable = new Hashtable();
		
		private short AddOrUpdatePreciousMetalScrip(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo, ref int f_nRecordNo)
		{

			string l_strPreciousMetalKey = "";
						
			// Segment 13 and instrument type 1 are fixed here and in the FT code lookup, so every
			// key built by this class begins "13|1|".
			if(-1 == CreateKey(13, 1, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode,f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol,ref l_strPreciousMetalKey))
			{
				CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs"," AddOrUpdatePreciousMetalScrip()", "CreateKey() Failed.",11);
				return -1;
			}

            CPreciousMetalScrip l_objPreciousMetalScrip;
			// For an existing entry, the stored record number is copied into the incoming info
			// before the update. This keeps the entry's slot number, and the caller's info object
			// also receives it.
			if(1 == IsKeyExist(l_strPreciousMetalKey))
			{
				
				l_objPreciousMetalScrip = (CPreciousMetalScrip)m_objPreciousMetalScripDetailHashtable[l_strPreciousMetalKey];

				if(l_objPreciousMetalScrip != null)
				{
					CTickerPlantPreciousMetalScripInfo l_objCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
					l_objPreciousMetalScrip.GetPreciousMetalScripInfo(l_objCTickerPlantPreciousMetalScripInfo);
					f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = l_objCTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo;
                    l_objPreciousMetalScrip.UpdatePreciousMetalScripInfo(f_objTickerPlantPreciousMetalScripInfo);
				}
			}
			else
			{
                l_objPreciousMetalScrip = new CPreciousMetalScrip();
				if(l_objPreciousMetalScrip!=null)
				{
					// Only a new entry with no record number (0) draws from the counter, and only
					// when the counter is not -1. For example, a counter of 7 becomes 8 and 8
					// becomes the record number. With -1 the incoming number is kept unchanged.
					if((f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo == 0) && (f_nRecordNo!=-1))
					{
						f_nRecordNo++;
						f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = f_nRecordNo;
					}
                    l_objPreciousMetalScrip.UpdatePreciousMetalScripInfo(f_objTickerPlantPreciousMetalScripInfo);
					m_objPreciousMetalScripDetailHashtable.Add(l_strPreciousMetalKey,l_objPreciousMetalScrip);
				}			
			}
					
			return 0;
		}


		/// <summary>
		/// Builds segment, instrument type, FT code and symbol, joined with '|'. For example, (13,
		/// 1, 42, symbol) gives "13|1|42|" followed by the text
		/// CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. Always returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strPreciousMetalScripKey)
		{
			f_strPreciousMetalScripKey =""+f_nSegmentId + '|' + f_nInstrumentType + '|' + f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is cached and 0 otherwise, rather than a bool.
		/// </summary>
		private short IsKeyExist(string f_strPreciousMetalScripKey)
		{
			if(m_objPreciousMetalScripDetailHashtable.ContainsKey(f_strPreciousMetalScripKey) == false)
			{
				return 0;
			}
			return 1;            
		}

	    
		/// <summary>
		/// Empties only the in-memory table. No file or record counter is touched.
		/// </summary>
		public short CleanUp()
		{
			m_objPreciousMetalScripDetailHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Builds the key exactly as AddOrUpdatePreciousMetalScrip does, so only entries stored
		/// through that path can be found. A missing key is logged, -1 is returned and the caller's
		/// object is left untouched.
		/// </summary>
		public short GetPreciousMetalScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
		{
			// Search for respective PreciousMetal Scrip using Exchange code 
			string l_strPreciousMetalKey = "";

            var l_objPreciousMetalScrip = new CPreciousMetalScrip();
			if(-1 == CreateKey(13, 1, f_nFTCode,f_btExchangeSymbol,ref l_strPreciousMetalKey))
			{
				CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs"," GetPreciousMetalScripDetail()", "CreateKey() Failed.",11);
				return -1;
			}

			if(1 == IsKeyExist(l_strPreciousMetalKey))
			{				
                l_objPreciousMetalScrip = (CPreciousMetalScrip)m_objPreciousMetalScripDetailHashtable[l_strPreciousMetalKey];

				if(l_objPreciousMetalScrip!=null)
				{
                    l_objPreciousMetalScrip.GetPreciousMetalScripInfo(f_objTickerPlantPreciousMetalScripInfo);
				}
			}
			else
			{
				CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs"," GetPreciousMetalScripDetail()", "IsKeyExist() Failed.",11);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The key must already be in CreateKey's format. It is used unchanged.
		/// </summary>
		public short GetPreciousMetalScripDetail(string f_strPreciousMetalKey,CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
		{
			string l_strPreciousMetalKey = f_strPreciousMetalKey;
            CPreciousMetalScrip l_objPreciousMetalScrip = new CPreciousMetalScrip();

			if(1 == IsKeyExist(l_strPreciousMetalKey))
			{
                l_objPreciousMetalScrip = (CPreciousMetalScrip)m_objPreciousMetalScripDetailHashtable[l_strPreciousMetalKey];
                if (l_objPreciousMetalScrip != null)
				{
                    l_objPreciousMetalScrip.GetPreciousMetalScripInfo(f_objTickerPlantPreciousMetalScripInfo);
				}
			}
			else
			{
				CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs"," GetPreciousMetalScripDetail()", "IsKeyExist() Failed.",11);
				return -1;
			}
			return 0;
		}

		public short UpdatePreciousMetalScripDetail(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo, ref int f_nRecordNo)
		{

			if(-1 == AddOrUpdatePreciousMetalScrip(f_objTickerPlantPreciousMetalScripInfo, ref f_nRecordNo))
			{
				CErrorLog.WriteLog("PRECIOUSMETALScripInfo.cs"," UpdatePreciousMetalScripDetail()", "UpdatePreciousMetalScripDetail() Failed.",11);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the list with copies of the entries whose symbol starts with the portfolio's code
		/// symbol. A portfolio FT code of 0 matches any FT code, and any other value must match
		/// exactly. The results come in Hashtable enumeration order, which is unspecified.
		/// </summary>
		public short GetPreciousMetalScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListPreciousMetalScripMaster)
		{
			string l_strSymbol="";
			string l_strSearchString="";

            IDictionaryEnumerator l_objenumPreciousMetalScripDetailHashtable = m_objPreciousMetalScripDetailHashtable.GetEnumerator();

            CPreciousMetalScrip l_objPreciousMetalScrip;
			while(l_objenumPreciousMetalScripDetailHashtable.MoveNext())
			{
                l_objPreciousMetalScrip = (CPreciousMetalScrip)l_objenumPreciousMetalScripDetailHashtable.Value;
                CTickerPlantPreciousMetalScripInfo l_objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                l_objPreciousMetalScrip.GetPreciousMetalScripInfo(l_objTickerPlantPreciousMetalScripInfo);
							
				// Both byte arrays are decoded at their full length, so any trailing zero bytes in
				// the search code become part of the prefix that must match.
				l_strSymbol=Encoding.ASCII.GetString(l_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol,0,l_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol.Length);
				l_strSearchString=Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol,0,f_objTickerPlantPortFolioInfo.m_btCodeSymbol.Length);
				if(l_strSymbol.StartsWith(l_strSearchString)==true)
				{
					if(f_objTickerPlantPortFolioInfo.m_nFTCode==0)
					{
						f_objLinkListPreciousMetalScripMaster.AddNode(l_objTickerPlantPreciousMetalScripInfo); 
					}
					else 
					{
						if(f_objTickerPlantPortFolioInfo.m_nFTCode == l_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode)
						{
							f_objLinkListPreciousMetalScripMaster.AddNode(l_objTickerPlantPreciousMetalScripInfo);
						}
					}
				}
			}	
			return 0;
		}

		/// <summary>
		/// Casts the argument, which throws InvalidCastException if it is not a
		/// CTickerPlantPreciousMetalDetail, then returns 0 without changing anything.
		/// </summary>
		public short GetAllDetailInfo(object f_objObject)
		{
			CPreciousMetalScrip l_objPreciousMetalScrip = new CPreciousMetalScrip();
			CTickerPlantPreciousMetalScripInfo l_objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();

			CTickerPlantPreciousMetalDetail l_objCTickerPlantPreciousMetalDetail = (CTickerPlantPreciousMetalDetail)f_objObject;

			return 0;
		}

		
		/// <summary>
		/// Appends a fresh copy of every cached record, so later changes to the list do not affect
		/// the cache. The order follows Hashtable enumeration.
		/// </summary>
		public short GetPreciousMetalDetailRecords(CLINKLIST f_objListPreciousMetalScripMasterDetail)
		{
            IDictionaryEnumerator l_objenumPreciousMetalScripDetailHashtable = m_objPreciousMetalScripDetailHashtable.GetEnumerator();

            CTickerPlantPreciousMetalScripInfo l_objTickerPlantPreciousMetalScripInfo;

            CPreciousMetalScrip l_objPreciousMetalScrip;
			while(l_objenumPreciousMetalScripDetailHashtable.MoveNext())
			{
                l_objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                l_objPreciousMetalScrip = (CPreciousMetalScrip)l_objenumPreciousMetalScripDetailHashtable.Value;
                l_objPreciousMetalScrip.GetPreciousMetalScripInfo(l_objTickerPlantPreciousMetalScripInfo);

				if(l_objTickerPlantPreciousMetalScripInfo !=null)
				{
					f_objListPreciousMetalScripMasterDetail.AddNode(l_objTickerPlantPreciousMetalScripInfo);
				}
			}
			return 0;
		}

		/// <summary>
		/// Reports the entry's stored file position instead of its record details. A missing key
		/// returns -1 without logging, unlike the other lookups.
		/// </summary>
		public short GetPreciousMetalScripDetail(string f_strPreciousMetalKey, ref int f_nRecordposition)
		{
            CTickerPlantPreciousMetalScripInfo l_objTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
			string l_strPreciousMetalKey = f_strPreciousMetalKey;
            CPreciousMetalScrip l_objPreciousMetalScrip = new CPreciousMetalScrip();

			if(1 == IsKeyExist(l_strPreciousMetalKey))
			{
                l_objPreciousMetalScrip = (CPreciousMetalScrip)m_objPreciousMetalScripDetailHashtable[l_strPreciousMetalKey];
                if (l_objPreciousMetalScrip != null)
				{
                    l_objPreciousMetalScrip.GetPreciousMetalScripInfo(l_objTickerPlantPreciousMetalScripInfo);
                    // m_longPositionInFile is narrowed to int. A value outside the int range is
                    // truncated by the unchecked cast.
                    f_nRecordposition = (int)l_objPreciousMetalScrip.m_longPositionInFile;
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}
	}

	#endregion
}
