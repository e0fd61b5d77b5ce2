/*
 * Keeps an in-memory index of ACE futures-and-options scrips, mapping a composed text key to a
 * CACEFAOScrip that holds only the record number of the scrip's data in a file. Adding goes
 * through UpdateACEFAOScripDetail. That path either assigns a new record number from a counter the
 * caller holds or keeps the number already stored for a known key, and it may also register NEAR,
 * NEXT and FAR entries in the shared symbol help. Every lookup and listing method reads the full
 * scrip back from the file at the stored position, so the index and the file must stay in step.
 * Cleanup empties the index but leaves the caller's counter untouched.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_ACE
{
	/// <summary>
	/// Summary description for CACEFAOScripDetail.
	/// </summary>
	public class CACEFAOScripDetail
	{		
		/// <summary>
		/// ACE FAO Scrip Detail Hashtable.
		/// </summary>
		private Hashtable m_objACEFAOScripDetailHashtable = new Hashtable();

		/// <summary>
		/// Adds a scrip under its key or refreshes an existing one. f_nRecordNo is the caller's
		/// running counter of the last record number handed out, and it is advanced only when a new
		/// key arrives with no record number. Returns -1 if the key cannot be built or the expiry
		/// check fails, otherwise 0.
		/// </summary>
		private short AddOrUpdateACEFAOScrip(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo,
			ref int f_nRecordNo)
		{
			string	l_stringsKeyVal=""; 		
			
			if(-1==CreateKey(60,
				1,
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode,
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol,				
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier,
				ref l_stringsKeyVal))
			{
				CErrorLog.WriteLog("ACEScripInfo.cs"," AddOrUpdateACEFAOScrip()","CreateKey() Failed.",48);
				return-1;
			}						

			// For a known key, the file record at the stored position is read into a scratch
			// object and its record number is copied onto the incoming info, so an update never
			// moves the scrip to a different record.
			if(IsKeyExist(l_stringsKeyVal)==1)
			{
				CACEFAOScrip l_objACEFAOScrip = (CACEFAOScrip)m_objACEFAOScripDetailHashtable[l_stringsKeyVal];

				if(l_objACEFAOScrip!=null)
				{
					CTickerPlantACEScripInfo l_objCTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();
					
					l_objACEFAOScrip.GetACEFAOScrip(l_objCTickerPlantACEScripInfo);
					
					f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = l_objCTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo;

					l_objACEFAOScrip.UpdateACEFAOScrip(f_objTickerPlantACEScripInfo);
				}				
			}
			else
			{
				CACEFAOScrip l_objACEFAOScrip = new CACEFAOScrip();
				
				if(l_objACEFAOScrip != null)
				{
					// Example: an unseen scrip with record number 0 and a counter of 41 gets
					// record 42, and the caller's counter also becomes 42. A counter of -1
					// suppresses numbering, leaving the record number as passed.
					if(f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo==0 && f_nRecordNo!=-1)
					{
						f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
					}
					l_objACEFAOScrip.UpdateACEFAOScrip(f_objTickerPlantACEScripInfo);
					// Hashtable.Add throws on a duplicate key; the existence check above keeps an
					// existing key from reaching this branch.
					m_objACEFAOScripDetailHashtable.Add(l_stringsKeyVal,l_objACEFAOScrip);
				}
			}

			/////////////////////////////////////////////////////////////////////////////
			/// Added on 10/11/2001 for getting the details wiht symbol, NEAR, FAR and NEXT	
			string	l_stringsKeyVal1=""; 		
			// Built from the same fields as the key above, so it yields the same string; here it
			// becomes the prefix of the symbol help values.
			if(-1==CreateKey(60,
				1,
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode,
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol,				
				f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier,
				ref l_stringsKeyVal1))
			{
				CErrorLog.WriteLog("ACEScripInfo.cs"," AddOrUpdateACEFAOScrip()","CACEFAOTouchlineDetail.CreateKey() Failed.",48);
				return-1;
			}						

			const short l_cnShowHelpCommandTrue = 1;
			const short l_cn3Months = 1;
			const short l_cn2Months = 2;
			const short l_cn1Months = 3;			
			// Starts at 1, the value that allows the help entries; CheckForExpiry receives it by
			// reference and may change it based on the segment and expiry date.
			short l_nExpiry = l_cnShowHelpCommandTrue;

			// This check runs after the hashtable has already been updated, so a -1 here still
			// leaves the scrip stored in the index.
			if(-1==CCommonFunctions.CheckForExpiry(f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate,ref l_nExpiry ))
			{	
				return -1;
			}
			
			/// To Display in Symbol Help
			if(l_nExpiry == l_cnShowHelpCommandTrue)
			{
				string l_stringsOptionType=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType);						
				// Only scrips whose option type, after trailing nulls are trimmed, is "XX" get
				// symbol help entries.
				if(l_stringsOptionType=="XX")
				{
					if(CCommonFunctions.m_objSymbolDescrAllCommodity!=null)
					{
						/// Added on Monday 15th Nov 1999 Morning 10: 30
						/// To add the Symbol NEAR , NEXT And FAR also.
						string l_stringsSymbolName;
						l_stringsSymbolName=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol)+" NEAR.ACE";
						// Example: symbol "gold" with key "60|1|5|ABC|gold" gives the node "GOLD
						// NEAR.ACE" with value "60|1|5|ABC|gold@@1:1". NEXT and FAR follow with
						// ":2" and ":3". The integer and the char are appended as text from left
						// to right, and only the node name is upper-cased.
						CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_stringsSymbolName.ToUpper(),l_stringsKeyVal1+"@@"+1+':'+l_cn3Months);
					
						l_stringsSymbolName=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol)+" NEXT.ACE";
						CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_stringsSymbolName.ToUpper(),l_stringsKeyVal1+"@@"+1+':'+l_cn2Months);

						l_stringsSymbolName=CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol)+" FAR.ACE";
						CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_stringsSymbolName.ToUpper(),l_stringsKeyVal1+"@@"+1+':'+l_cn1Months);
					}				
				}			
			}
			return 0;
		}

		/// <summary>
		/// Concatenates segment id, Instrument Type, FT code, Unique Identifier and Symbol and Returns It
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btSymbol"></param>
		/// <param name="f_btUniqueIdentifier"></param>
		/// <param name="f_strACEFAOScripKey"></param>
		/// <returns></returns>
		public static short CreateKey(int	f_nSegmentId,int f_nInstrumentType,int f_nFTCode, byte[] f_btSymbol, byte[] f_btUniqueIdentifier,ref string f_strACEFAOScripKey)
		{
			// Every caller in this class passes segment 60 and instrument type 1. Example: FT code
			// 5, identifier "ABC" and symbol "GOLD" give "60|1|5|ABC|GOLD". Trailing null
			// characters are stripped from both byte arrays before they are joined.
			f_strACEFAOScripKey=f_nSegmentId.ToString()+'|'+
				f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString()+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier)+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			// Always reports success; nothing is checked.
			return 0;
		}
		  
		/// <summary>
		/// Checks whether the entry Specified in the f_strACEFAOScripKey is Present in
		/// the CACEFAOScripDetail
		/// </summary>
		/// <param name="f_strACEFAOScripKey"></param>
		/// <returns></returns>
		private short IsKeyExist(string f_strACEFAOScripKey)
		{
			if(!m_objACEFAOScripDetailHashtable.ContainsKey(f_strACEFAOScripKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Cleans Up the CACEFAOScripDetail i.e. Clears All Structures
		/// </summary>
		/// <returns></returns>
		public short Cleanup()
		{
		    // Only the key-to-position map is cleared; the scrip file and any symbol help nodes
		    // added earlier are not touched.
		    m_objACEFAOScripDetailHashtable.Clear();
			return 0;
		}
		
		/// <summary>
		/// Get ACE FAO Scrip Detail Without striking price in key.
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_btSymbol"></param>
		///<param name="f_btUniqueIdentifier"> </param>
		/// <param name="f_objTickerPlantACEScripInfo"></param>
		/// <returns></returns>
		public short GetACEFAOScripDetail(int	f_nFTCode,
			byte[] f_btSymbol,
			byte[] f_btUniqueIdentifier,
			CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
		{
			string	l_stringsKeyVal="";
			CACEFAOScrip l_objACEFAOScrip = new CACEFAOScrip();

			if(-1==CreateKey(60,
				1,
				f_nFTCode,
				f_btSymbol,				
				f_btUniqueIdentifier,
				ref l_stringsKeyVal))
			{
				CErrorLog.WriteLog("ACEScripInfo.cs"," GetACEFAOScripDetail()"," CreateKey() Failed.",48);
				return-1;
			}						

			// Returns -1 for an unknown key without touching the caller's info. On a hit, the
			// caller's object is filled from the file record, and the object created above is
			// replaced by the stored one.
			if(1==IsKeyExist(l_stringsKeyVal))
			{
				l_objACEFAOScrip = (CACEFAOScrip)m_objACEFAOScripDetailHashtable[l_stringsKeyVal];

				if(l_objACEFAOScrip!=null)
				{
					l_objACEFAOScrip.GetACEFAOScrip(f_objTickerPlantACEScripInfo);
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}
	
		/// <summary>
		/// Get ACE FAO Scrip Detail.
		/// </summary>
		/// <param name="f_strACEFAOKey"></param>
		/// <param name="f_objTickerPlantACEScripInfo"></param>
		/// <returns></returns>
		public short GetACEFAOScripDetail(string f_strACEFAOKey,CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
		{
			// The key must already be in CreateKey's form; no trimming or rebuilding is done here.
			string l_stringsKeyVal=f_strACEFAOKey;
			CACEFAOScrip l_objACEFAOScrip = new CACEFAOScrip();
			
			if(1==IsKeyExist(l_stringsKeyVal))
			{
				l_objACEFAOScrip = (CACEFAOScrip)m_objACEFAOScripDetailHashtable[l_stringsKeyVal];

				if(l_objACEFAOScrip!=null)
				{
					l_objACEFAOScrip.GetACEFAOScrip(f_objTickerPlantACEScripInfo);					
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Get ACE FAO Scrip Detail.
		/// </summary>
		/// <param name="f_strACEFAOKey"></param>
		/// <param name="f_nRecordPosition"></param>
		/// <returns></returns>		
		public short GetACEFAOScripDetail(string f_strACEFAOKey,ref int f_nRecordPosition)
		{
			// The scrip is read from the file into this throwaway object only; the caller receives
			// just the stored position, for example 42 for the scrip numbered in the add example.
			CTickerPlantACEScripInfo l_objTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();

			string l_stringsKeyVal=f_strACEFAOKey;
			CACEFAOScrip l_objACEFAOScrip = new CACEFAOScrip();
			
			if(1==IsKeyExist(l_stringsKeyVal))
			{
				l_objACEFAOScrip = (CACEFAOScrip)m_objACEFAOScripDetailHashtable[l_stringsKeyVal];

				if(l_objACEFAOScrip!=null)
				{
					l_objACEFAOScrip.GetACEFAOScrip(l_objTickerPlantACEScripInfo);
					f_nRecordPosition = l_objACEFAOScrip.m_longPositionInFile;
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Update ACE FAO Scrip detail.
		/// </summary>
		/// <param name="f_objTickerPlantACEScripInfo"></param>
		/// <param name="f_nRecordNo"></param>
		
		/// <returns></returns>
		public short UpdateACEFAOScripDetail(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo,
			ref int f_nRecordNo)
		{
			// Wraps AddOrUpdateACEFAOScrip and logs its failure. f_nRecordNo is passed through by
			// reference so the advanced counter reaches the caller.
			if(-1==AddOrUpdateACEFAOScrip(f_objTickerPlantACEScripInfo,ref f_nRecordNo))
			{
				CErrorLog.WriteLog("ACEScripInfo.cs"," UpdateACEFAOScripDetail()","   AddOrUpdateACEFAOScrip() Failed.", 48);
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Returns logs for ScripInfo ACE Instr type FUT.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo"></param>
		/// <param name="f_objLinkListACEFAOScripMaster"></param>
		/// <returns></returns>
		public short GetACEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,CLINKLIST f_objLinkListACEFAOScripMaster)
		{
			CACEFAOScrip	l_objACEFAOScrip;
			CTickerPlantACEScripInfo	l_objFAOTickerPlantACEScripInfo;
			// An expiry date of 0 in the portfolio info selects every scrip; any other value keeps
			// only scrips with exactly that expiry. Each entry is read from the file, and output
			// order follows the hashtable's enumeration order.
			IDictionaryEnumerator l_objIDictionaryEnumerator=m_objACEFAOScripDetailHashtable.GetEnumerator();
			
			while(l_objIDictionaryEnumerator.MoveNext())
			{
				l_objACEFAOScrip = (CACEFAOScrip)l_objIDictionaryEnumerator.Value;
				l_objFAOTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();
				l_objACEFAOScrip.GetACEFAOScrip(l_objFAOTickerPlantACEScripInfo);

				if(f_objTickerPlantPortFolioInfo.m_nExpiryDate==0)
				{
					f_objLinkListACEFAOScripMaster.AddNode(l_objFAOTickerPlantACEScripInfo);
				}
				else
				{
					if(f_objTickerPlantPortFolioInfo.m_nExpiryDate==l_objFAOTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate)
					{
						f_objLinkListACEFAOScripMaster.AddNode(l_objFAOTickerPlantACEScripInfo);				
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Casts the given object to CACEFAOScripDetail and returns 0.
		/// </summary>
		/// <returns></returns>
		public short GetAllDetailInfo(Object f_objObject)
		{				
			CACEFAOScrip l_objACEFAOScrip = new CACEFAOScrip();
			CACEFAOScripInfo l_objACEFAOScripInfo= new CACEFAOScripInfo();
			
			// The cast throws InvalidCastException when the argument is of another type; a null
			// argument passes the cast.
			CACEFAOScripDetail l_objACEFAOScripDetail = (CACEFAOScripDetail)f_objObject;

			return 0;
		}

		/// <summary>
		/// Appends a freshly read copy of every indexed scrip to the list, in hashtable enumeration
		/// order, with no expiry filter.
		/// </summary>
		public short GetACEDetailRecords(CLINKLIST f_objListACEFAOScripMasterDetail)
		{
			IDictionaryEnumerator l_objIDictionaryEnumerator=m_objACEFAOScripDetailHashtable.GetEnumerator();
			CACEFAOScrip l_objACEFAOScrip;
			CTickerPlantACEScripInfo	l_objACEScripInfo = new CTickerPlantACEScripInfo();

			while(l_objIDictionaryEnumerator.MoveNext())			
			{
				l_objACEScripInfo = new CTickerPlantACEScripInfo();
				l_objACEFAOScrip = (CACEFAOScrip)l_objIDictionaryEnumerator.Value;				
				l_objACEFAOScrip.GetACEFAOScrip(l_objACEScripInfo);
				if(l_objACEScripInfo != null)
				{					
					f_objListACEFAOScripMasterDetail.AddNode(l_objACEScripInfo);
				}
			}	
			return 0;
		}
	}
}
