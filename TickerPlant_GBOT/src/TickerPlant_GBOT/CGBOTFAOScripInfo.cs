/*
 * Keeps an in-memory master of GBOT contracts, loads it from and writes it back to a fixed-size
 * binary record file, and answers look-ups for portfolios, quick watch, expiries, strikes and
 * quote details. Records arrive as CTickerPlantGBOTScripInfo objects, either read from disk and
 * converted from tagInfoFeedGBOTScripInfo or passed in. They are grouped under an FT-code key into
 * CGBOTFAOScripDetail holders, while a second table maps the longer portfolio key to an instrument
 * id. The look-up methods scan every holder in turn, because most queries filter on symbol, expiry
 * or option type rather than on the key. Changed records gather in a pending table through
 * AddInChangeRecordsHash until WriteGBOTFAOScrip rewrites them in place at their record slots.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using Microsoft.Win32;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
	/// <summary>
	/// Store of the GBOT contract master (keys, portfolio keys, quick-watch and expiry look-ups,
    /// file read and write), written for GBOT after the BFX part's CBFXFAOScripInfo, whose feed GBOT shares.
	/// </summary>
	public class CGBOTFAOScripInfo
	{
		#region
		/// <summary>
		/// Main table: key "segment|instrumentType|FTCode" from CreateKey, value a
		/// CGBOTFAOScripDetail that holds every record sharing that FT code. Every look-up scan
		/// walks this table.
		/// </summary>
		private Hashtable m_objGBOTFAOScripInfoHashtable = new Hashtable();

		/// <summary>
		/// Maps the portfolio key from CreatePortFolioKey to the record's instrument id. Only the
		/// first instrument id seen for a key is stored; later updates with the same key leave it
		/// as it was.
		/// </summary>
		private Hashtable m_objGBOTFAOInstrumentIDHashtable = new Hashtable();

		/// <summary>
		/// Running record counter handed by reference to each CGBOTFAOScripDetail update. The load
		/// methods reset or mark it depending on the transfer type before records are added.
		/// </summary>
		private int m_nRecordNo;

		/// <summary>
		/// Pending changes keyed by CGBOTFAOScripDetail.CreateKey. Entries are added by
		/// AddInChangeRecordsHash and cleared only after WriteGBOTFAOScrip has processed all of
		/// them without error.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

		/// <summary>
		/// Smallest last-update time seen. It starts at 0 and AddOrUpdate only lowers it, so it
		/// stays 0 until a load method seeds it from the first record of a list.
		/// </summary>
		private int m_nMinTime;

		/// <summary>
		/// Largest last-update time seen. It is only ever raised and is never reset, not even by
		/// Cleanup, so it carries over across loads.
		/// </summary>
		private int m_nMaxLastUpdatetime;

		/// <summary>
		/// Returns the running maximum kept by AddOrUpdateGBOTFAOtScrip and
		/// ModifyTimeParameterForGBOTFAOScripMasterFileInfo.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}
		/// <summary>
		/// Returns the running minimum. It is meaningful only after a load method has seeded it
		/// from a first record.
		/// </summary>
		public int GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}
		
		#endregion
		#region
		/// <summary>
		/// Empties the main, instrument-id and pending-change tables. The record counter and the
		/// min/max update times are left as they are.
		/// </summary>
		public short Cleanup()
		{
			m_objGBOTFAOScripInfoHashtable.Clear();
			m_objGBOTFAOInstrumentIDHashtable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			return 0;
		}

		/// <summary>
		/// Returns 0 when the file length holds a whole number of marshalled records, and -1
		/// otherwise. For example, with a 100-byte record a 300-byte file passes and a 250-byte
		/// file fails. A zero-length file passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// The record size is the unmanaged marshalled size of the struct, which is the same
			// unit the read loop and the write offset use.
			if(f_nFileSize%(Marshal.SizeOf(typeof(tagInfoFeedGBOTScripInfo)))==0)
			{
				return  0;
			}
			else
			{
				return -1;
			}	
		}

		/// <summary>
		/// Merges one record into the tables. It first widens the min/max update times, then builds
		/// the FT-code key and the portfolio key. Next it either updates the existing
		/// CGBOTFAOScripDetail for that key or creates and inserts a new one. Finally it records
		/// the instrument id under the portfolio key if that key is new. It returns -1 only when
		/// key building fails.
		/// </summary>
		private short AddOrUpdateGBOTFAOtScrip(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
		{ 
			string strGBOTFAOScripKey="";
			string l_strPortFoliokey="";
			// The time bounds are widened before any key check, so a record that later fails still
			// moves them.
			if( f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime )
			{	
				m_nMaxLastUpdatetime = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
			}

			// This only lowers the minimum. Because the field starts at 0, positive times never
			// move it unless a load method has seeded it first.
			if( f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime < m_nMinTime )
			{	
				m_nMinTime = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
			}
			// The segment id is fixed at 55 and the instrument type at 1, so the key depends on
			// the FT code alone. With FT code 1001 the key is "55|1|1001". Every contract with
			// that FT code therefore lands in one holder.
			if(CreateKey(55, 1, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode,ref strGBOTFAOScripKey) == -1)
			
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," AddOrUpdateGBOTFAOtScrip()"," CreateKey() Failed.", 40);
				return -1;
			}
			
			// The portfolio key extends the same prefix with underlying id, expiry, strike and the
			// option type with trailing nulls removed. For example: "55|1|1001|7|12345|0|X".
			if(CreatePortFolioKey(55, 1, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType,ref l_strPortFoliokey) == -1)
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," AddOrUpdateGBOTFAOtScrip()"," CreatePortFolioKey() Failed.", 40);
				return -1;
			}
			
			// When the key exists, the holder takes the record. The counter passes by reference,
			// so the holder may advance the shared record number.
			if(IsKeyExist(strGBOTFAOScripKey) == 1)
			{
				// The cast holds only if every value in the main table is a CGBOTFAOScripDetail,
				// which this class ensures because it is the only type it inserts.
				CGBOTFAOScripDetail objGBOTFAOScripDetail= (CGBOTFAOScripDetail)(m_objGBOTFAOScripInfoHashtable[strGBOTFAOScripKey]);
				if (objGBOTFAOScripDetail!=null)
				{
					// UpdateGBOTFAOScripDetail decides inside the holder whether the record is new
					// or replaces one.
					objGBOTFAOScripDetail.UpdateGBOTFAOScripDetail( f_objTickerPlantGBOTScripInfo,ref m_nRecordNo);
				}
			}
			else
			{
				// A new holder is filled before it is added to the table, so the table never holds
				// an empty holder created here.
				CGBOTFAOScripDetail objGBOTFAOScripDetail=new CGBOTFAOScripDetail();
				if(objGBOTFAOScripDetail!=null)
				{
					objGBOTFAOScripDetail.UpdateGBOTFAOScripDetail( f_objTickerPlantGBOTScripInfo,ref m_nRecordNo);
					m_objGBOTFAOScripInfoHashtable.Add(strGBOTFAOScripKey,objGBOTFAOScripDetail);
				}
			}

			// Contains is checked first because Hashtable.Add throws on a duplicate key; the
			// instrument id from the first insert stays.
			if(m_objGBOTFAOInstrumentIDHashtable.Contains(l_strPortFoliokey)==false)
			{
				m_objGBOTFAOInstrumentIDHashtable.Add(l_strPortFoliokey,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId);
			}
			return 0;
		}

		/// <summary>
		/// Builds the holder key by joining segment id, instrument type and FT code with '|'. For
		/// example (55, 1, 1001) gives "55|1|1001". It always returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strGBOTFAOScripKey)
		{
			// The char '|' is concatenated as a string because the left operand is already a
			// string, so no numeric addition of the char takes place.
			f_strGBOTFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Builds the seven-part portfolio key that GetInstrumentID is queried with. The option
		/// type bytes are cut at their trailing nulls, so padded and unpadded arrays give the same
		/// key. It always returns 0.
		/// </summary>
		public static short CreatePortFolioKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,ref string f_strGBOTFAOScripKey)
		{
			// Strike and expiry go in as their raw stored integers. A caller querying by key must
			// therefore use the same scaled strike, for example 123450 rather than 1234.5.
			f_strGBOTFAOScripKey = f_nSegmentId.ToString() + '|'  + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nUniqueIdentifier.ToString()+ '|' + f_nContractExpiry.ToString() + '|' +f_nStrikePrice.ToString()+ '|' +CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
			return 0;
		}

		/// <summary>
		/// Returns 1 when the FT-code key is present in the main table, 0 otherwise; the callers
		/// compare against 1.
		/// </summary>
		private short IsKeyExist(string f_strGBOTFAOScripKey)
		{
			if(m_objGBOTFAOScripInfoHashtable.ContainsKey(f_strGBOTFAOScripKey)==false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Public entry for merging one record. It logs and passes on -1 from
		/// AddOrUpdateGBOTFAOtScrip.
		/// </summary>
		public short UpdateGBOTFAOScripInfo(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
		{
			if(AddOrUpdateGBOTFAOtScrip(f_objTickerPlantGBOTScripInfo)==-1)
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," UpdateGBOTFAOScripInfo()"," AddOrUpdateGBOTFAOtScrip() Failed.", 40);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the caller's object with the record matching the FT code and the remaining fields.
		/// It returns -1 when the FT-code holder is missing or when the holder itself reports no
		/// match.
		/// </summary>
		public short GetGBOTFAOScripInfo(int f_nFTCode,int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
		{
			string strGBOTFAOScripKey="";
			// This instance is only a placeholder. It is replaced by the table value when the key
			// exists and is never used otherwise.
			CGBOTFAOScripDetail objGBOTFAOScripDetail= new CGBOTFAOScripDetail();
			
			// The same fixed segment and instrument type as in AddOrUpdate are needed here, or the
			// key would never match.
			if(CreateKey(55, 1,f_nFTCode,ref strGBOTFAOScripKey) == -1)
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," GetGBOTFAOScripInfo()","  CreateKey() Failed.", 40);
				return -1;
			}
			// Only the FT code selects the holder; the holder's own look-up uses underlying id,
			// expiry, strike and option type to pick the exact record.
			if(IsKeyExist(strGBOTFAOScripKey) == 1)
			{
				objGBOTFAOScripDetail = (CGBOTFAOScripDetail)(m_objGBOTFAOScripInfoHashtable[strGBOTFAOScripKey]);
				if (objGBOTFAOScripDetail!=null)
				{
					// A null holder value falls through to return 0 without filling the caller's
					// object.
					if(objGBOTFAOScripDetail.GetGBOTFAOScripDetail(f_nFTCode, f_nUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType,f_objTickerPlantGBOTScripInfo)==-1)
					{
						return -1;
					}
                
				}
			}
			else
			{
				// A missing FT code is reported as -1 without a log entry, unlike a key-building
				// failure.
				return -1;
			}

			return 0;
		
		}

		/// <summary>
		/// Runs the portfolio filter and hands back only the filtered list in the ref parameter.
		/// The list of plain instrument-id matches, built alongside it, is not returned.
		/// </summary>
		public short GetGBOTFAOScripInfo (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
		{

			CLINKLIST objLinkListGBOTFAOScripMaster = new CLINKLIST();
			CLINKLIST objTemp = new CLINKLIST();
			// The filtered results go into objTemp, the third argument, and that is the list
			// passed back.
			if(GetGBOTAllInfoLinkList(ref objLinkListGBOTFAOScripMaster, f_objTickerPlantPortFolioInfo,objTemp) == -1)
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," GetGBOTFAOScripInfo()","  GetGBOTAllInfoLinkList() Failed.", 40);
				return -1;
			}
			// The caller's reference is replaced rather than appended to, so any list it passed in
			// is not modified.
			f_objLinkListGBOTFAOScripMaster = objTemp;
						
			return 0;
		}

		/// <summary>
		/// Same shape as the portfolio look-up, but it uses the quick-watch filter, which matches
		/// on instrument type instead of symbol.
		/// </summary>
		public short GetGBOTFAOScripInfoForQuickWatch (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
		{

			CLINKLIST objLinkListGBOTFAOScripMaster = new CLINKLIST();
			CLINKLIST objTemp = new CLINKLIST();
			// A failure is logged and returned; on success the caller's reference is replaced with
			// the filtered list.
			if(GetGBOTAllInfoLinkListforQuickWatch(ref objLinkListGBOTFAOScripMaster, f_objTickerPlantPortFolioInfo,objTemp) == -1)
			{
				CErrorLog.WriteLog("GBOTScripInfo.cs"," GetGBOTFAOScripInfoForQuickWatch()","  GetGBOTAllInfoLinkListforQuickWatch() Failed.", 40);
				return -1;
			}
			// Only the filtered list reaches the caller.
			f_objLinkListGBOTFAOScripMaster = objTemp;
						
			return 0;
		}

		/// <summary>
		/// Walks every record of every holder. Each record whose instrument id equals the
		/// portfolio's goes into the first list. Records that also pass the expiry, symbol,
		/// instrument-id and (for options) option-type and strike tests go into the filtered list.
		/// It always returns 0.
		/// </summary>
		public short GetGBOTAllInfoLinkList( ref CLINKLIST f_objLinkListGBOTFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
		{

			// Hashtable enumeration order is unspecified, so the order of results follows no key
			// or time order.
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			CTickerPlantGBOTScripInfo objGBOTFAO;
			CGBOTFAOScripDetail objFAODetail;
			// Instrument id 2 is what the "OPTION" string maps to elsewhere in this class; only
			// that id gets option-type and strike checks below.
			int l_nInstrumentID=f_objTickerPlantPortFolioInfo.m_nInstrumentId;
             
			// The holders must not be added or removed during this loop, since changing a
			// Hashtable invalidates its enumerator.
			while(objGBOTFAOEnum.MoveNext())
			{

				objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				// A fresh list per holder receives that holder's records. It is emptied after the
				// inner loop.
				objGBOTFAOInfoList = new CLINKLIST();
				// The holder appends its records to the list passed in.
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				// The node count is read on each pass, so the loop covers exactly the nodes the
				// holder added.
				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objGBOTFAO = new CTickerPlantGBOTScripInfo();
					objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					// Only this add is guarded by the null check; the filter below reads the
					// record's fields whatever the check found.
					if(objGBOTFAO!=null)
						if(l_nInstrumentID==objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId)
							f_objLinkListGBOTFAOScripMaster.AddNode(objGBOTFAO);
                            
					// Two similar names are in play: l_nInstrumentId is the record's id and
					// l_nInstrumentID is the portfolio's id.
					int l_nInstrumentId			= objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId;
					string l_strDisplaySymbol	= CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
					string l_strQSymbol			= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
					string l_strOptionType		= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
					string l_strOptionTypeGBOT	= CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType);

					// An expiry of 0 is turned into "0", which acts as a wildcard in the test
					// below. A non-zero expiry must equal the record's expiry exactly, compared as
					// decimal strings.
					string l_sExpiryDate		= f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
					string l_strExpiryDateGBOT   = objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry.ToString();
					// The portfolio strike is scaled by 100 and rounded to an int to match the
					// stored form. For example 1234.5 becomes 123450. Convert.ToInt32 rounds
					// halves to even.
					int l_nStrikePrice		= Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice*100d);

					// The empty-string test cannot succeed for an int converted to a string. It is
					// the "0" and equality tests that decide the expiry match.
					if(l_sExpiryDate == "" || l_sExpiryDate =="0"||l_strExpiryDateGBOT==l_sExpiryDate )
					{
						// The symbol test depends on the exact flag. With the flag off, the
						// display symbol need only start with the portfolio symbol, so "AB"
						// matches "ABC". With it on, the two must be equal.
						if((l_strDisplaySymbol.StartsWith(l_strQSymbol)&&!f_objTickerPlantPortFolioInfo.m_bExactStatus)||(l_strDisplaySymbol.Equals(l_strQSymbol)&&f_objTickerPlantPortFolioInfo.m_bExactStatus))
						{
							
							if(l_nInstrumentId == l_nInstrumentID)
							{
								// Options must also match option type exactly after trailing nulls
								// are removed. Other instruments pass on symbol, expiry and id
								// alone.
								if(l_nInstrumentID==2)
								{
									if(l_strOptionTypeGBOT==l_strOptionType)
									{
										// A portfolio strike of 0 after scaling acts as "any
										// strike". Otherwise the scaled strike must equal the
										// stored strike.
										if((l_nStrikePrice == objGBOTFAO.m_objGBOTFAOScripDetail.m_nStrikePrice)||(l_nStrikePrice==0))
											f_objFilteredLinkList.AddNode(objGBOTFAO);
									}
								}
								else
								{
									f_objFilteredLinkList.AddNode(objGBOTFAO);
								}

							}

						}
					}
				}
				objGBOTFAOInfoList.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// The quick-watch counterpart of GetGBOTAllInfoLinkList. It ignores the symbol, matches
		/// the message-header instrument type, and for options accepts a stored option type of
		/// "ALL" as well as an exact match. No strike test is applied. It always returns 0.
		/// </summary>
		public short GetGBOTAllInfoLinkListforQuickWatch( ref CLINKLIST f_objLinkListGBOTFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
		{

			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			CTickerPlantGBOTScripInfo objGBOTFAO;
			CGBOTFAOScripDetail objFAODetail;
			int l_nInstrumentID=f_objTickerPlantPortFolioInfo.m_nInstrumentId;
			// The query values are read once before the loop, since they do not change per record.
			string l_strOptionType		= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			// The instrument type from the message header is a separate field from the scrip
			// detail's instrument id; both must match below.
			int l_nInstrumentType =f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
             
			while(objGBOTFAOEnum.MoveNext())
			{

				objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					
					objGBOTFAO = new CTickerPlantGBOTScripInfo();
					objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(objGBOTFAO!=null)
						if(l_nInstrumentID==objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId)
							f_objLinkListGBOTFAOScripMaster.AddNode(objGBOTFAO);
                            
					int l_nInstrumentId			= objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId;
					string l_strDisplaySymbol	= CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
					string l_strQSymbol			= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
					string l_strOptionTypeGBOT	= CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType);
					// The record's header instrument type is compared with the query's header
					// type.
					int l_nInstrumentTypeGBOT =	objGBOTFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;

					string l_sExpiryDate		= f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
					string l_strExpiryDateGBOT   = objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry.ToString();
					
					// As in the portfolio filter, an expiry of 0 matches every record and any
					// other value must match exactly.
					if(l_sExpiryDate == "" || l_sExpiryDate =="0"||l_strExpiryDateGBOT==l_sExpiryDate )
					{
						
						// No display-symbol test here: every symbol with the right type, id and
						// expiry passes.
						if(l_nInstrumentType == l_nInstrumentTypeGBOT)
						{
							if(l_nInstrumentId == l_nInstrumentID)
							{
								if(l_nInstrumentID==2)
								{
									// A record stored with option type "ALL" matches any requested
									// option type; the reverse does not hold.
									if((l_strOptionTypeGBOT==l_strOptionType)||l_strOptionTypeGBOT == "ALL")
									{
											f_objFilteredLinkList.AddNode(objGBOTFAO);
									}
								}
								else
								{
									f_objFilteredLinkList.AddNode(objGBOTFAO);
								}
							}

						}
					}
				}
				objGBOTFAOInfoList.DeleteAllNodes();
			}
			return 0;
		}

		/// <summary>
		/// Appends each distinct display symbol in the master to the caller's list, with trailing
		/// nulls removed. Symbols already in the list, including ones the caller put there, are not
		/// added again. It always returns 0.
		/// </summary>
		public short GetGBOTFAOSymbol (ref ArrayList f_strArrayListSymbol)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList objTempArrayList = new ArrayList();
			CTickerPlantGBOTScripInfo objGBOTFAO;
			CGBOTFAOScripDetail objFAODetail;
			while(objGBOTFAOEnum.MoveNext())
			{
				
				objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objGBOTFAO = new CTickerPlantGBOTScripInfo();
					objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(objGBOTFAO!=null)
					{
						bool l_bIsExist=false;
						// This is a linear scan, so the cost grows with the list size for each
						// record. The foreach expects every element of the list to be a string.
						foreach(String obj in f_strArrayListSymbol)
						{
							if(obj==CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol))
							{
								l_bIsExist = true;
								break;
							}
						}
						// Only symbols not found in the scan are appended, which keeps the list
						// free of duplicates.
						if(l_bIsExist==false)
						{
							f_strArrayListSymbol.Add(CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol));

						}
					}
						
				}

			}
			return 0;
		}

		/// <summary>
		/// Finds the contract for a quick-watch selection. If several records match, the last one
		/// enumerated overwrites the earlier ones. If none matches, the ref argument is left
		/// untouched and the method still returns 0, so callers must check whether it changed.
		/// </summary>
		public short GetGBOTFAOQuickWatch(
			string f_strSymbol,
			Int32 f_nExpiryDate,
			string f_strStrumentType,
			string f_strOptionType,
			string f_strStrikePrice,
			ref CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
		{
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo objGBOTFAO;
			int l_nInstrumentType=0;

			// Maps the instrument string to an id. An unknown string leaves 0, which matches only
			// records whose instrument id is 0.
			switch(f_strStrumentType)
			{
				case "FUTURE": l_nInstrumentType=1;
					break;

				case "OPTION": l_nInstrumentType=2;
					break;

				case "SPREAD": l_nInstrumentType=3;
					break;

				case "SPOT": l_nInstrumentType=4;
					break;

			}

			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objGBOTFAO = new CTickerPlantGBOTScripInfo();
					objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(objGBOTFAO!=null)
					{
						// Spot (4) matches on symbol and instrument id only, because expiry,
						// strike and option type are not compared for it.
						if(l_nInstrumentType==4)
						{
							if((CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol).Equals(f_strSymbol))
								&&(objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId==l_nInstrumentType))
							{
								// This is a reference assignment: the caller receives the stored
								// record object itself, not a copy.
								f_objTickerPlantGBOTScripInfo=objGBOTFAO;

							}
						}
						else
						{
							// Futures, options and spreads must match symbol, expiry and
							// instrument id exactly.
							if((CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol).Equals(f_strSymbol))
								&&(objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry==f_nExpiryDate)
								&&(objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId==l_nInstrumentType))
							{
								if(l_nInstrumentType==2)
								{
									if((objGBOTFAO.m_objGBOTFAOScripDetail.m_nStrikePrice/100d==Convert.ToDouble(f_strStrikePrice))
										&&(CCommonFunctions.RemoveTrailingNullChar(objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType)==f_strOptionType))
									{
										f_objTickerPlantGBOTScripInfo=objGBOTFAO;
									}
								}
								else
								{
									// Non-option, non-spot matches need nothing more than the
									// three-field test above.
									f_objTickerPlantGBOTScripInfo=objGBOTFAO;
								}
							}
						}
					}
						
				}

			}
			// 0 is returned whether or not a match was found.
			return 0;
		}

		/// <summary>
		/// Reads every record of a master file into the caller's list. The folder
		/// "MarketViewTerminalMasters" under the startup path is created if missing.
		/// "GBOTFAOScripMaster.dat" is read through the shared stream held by
		/// CGetGBOTFAOScripFromFile. Any other name is opened, created empty if absent, read and
		/// closed here. It returns 0 in every path shown.
		/// </summary>
		public short GetGBOTFAOScripMasterFileInfo(string f_strFileName, CLINKLIST f_objGBOTFAOScripMasterList)
		{
			FileStream l_FileType ;
			object l_Obj;
			tagInfoFeedGBOTScripInfo l_FileTemp;
			CTickerPlantGBOTScripInfo l_ClassType;
			
			// The path is built with a backslash separator, so it assumes Windows-style paths.
			string l_strFileNamePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
			
			if(l_strFileNamePath != null)
			{
				if(Directory.Exists(l_strFileNamePath) == false)
				{
					Directory.CreateDirectory(l_strFileNamePath);
				}
			}

			// A trailing backslash is added only when one is missing, so the later concatenation
			// never doubles it.
			if(!l_strFileNamePath.EndsWith("\\"))
			{
				l_strFileNamePath += "\\";
			}
			
			string l_strReadFileName = l_strFileNamePath + f_strFileName;
			
			// This is an exact, case-sensitive comparison. Any other spelling takes the other
			// branch, which opens its own stream.
			if(f_strFileName == "GBOTFAOScripMaster.dat")
			{
				// A missing main master file yields an empty list and success, with no file
				// created.
				if(File.Exists(l_strReadFileName) == false)
				{
					return 0;
				}
				
				// This stream belongs to the CGetGBOTFAOScripFromFile singleton and is not closed
				// here. WriteGBOTFAOScrip uses the same stream.
				l_FileType = CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile().l_ReadFileGBOTFAO;
				// The seek to the start is needed because earlier writes or reads may have left
				// the stream position elsewhere.
				l_FileType.Seek(0,SeekOrigin.Begin);
				// The buffer is exactly one marshalled record long, so each Read asks for one
				// record.
				byte[] l_byarrDataArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedGBOTScripInfo))];
            
				// The loop runs until Read returns 0. A trailing fragment shorter than a record
				// still gets converted; CheckFileSizeIntegrity can confirm whole records
				// beforehand.
				while(l_FileType.Read(l_byarrDataArray,0,l_byarrDataArray.Length)>0)
				{
					l_FileTemp = new tagInfoFeedGBOTScripInfo();
					l_ClassType = new CTickerPlantGBOTScripInfo();
					// The bytes are copied into unmanaged memory so that PtrToStructure can
					// marshal them into the struct layout.
					IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_FileTemp));
					Marshal.Copy(l_byarrDataArray, 0, buffer, Marshal.SizeOf(l_FileTemp));
					// PtrToStructure builds a new struct from the unmanaged bytes; the default
					// instance created above only provides its type.
					l_Obj = Marshal.PtrToStructure(buffer, l_FileTemp.GetType());
					l_FileTemp = (tagInfoFeedGBOTScripInfo)l_Obj;
					// DestroyStructure releases any unmanaged sub-allocations the layout may hold.
					// The block itself is released by FreeCoTaskMem after the record is added.
					Marshal.DestroyStructure(buffer, l_FileTemp.GetType()); 

					ConvertStructToClassInfo(l_FileTemp,l_ClassType);
				
					f_objGBOTFAOScripMasterList.AddNode(l_ClassType);
					// Each iteration allocates and frees its own block, so nothing is held across
					// records.
					Marshal.FreeCoTaskMem(buffer);
				}
			}
			else
			{
				// For any other file name, an empty file is created first so that the Open below
				// does not throw.
				if(!File.Exists(l_strReadFileName))
				{
					// FileMode.CreateNew throws if the file appears in between; the stream is
					// closed at once so the next open is not blocked.
					FileStream l_objFileStram=new FileStream(l_strReadFileName,FileMode.CreateNew);
					l_objFileStram.Close();
				}
				
				// This stream is read-only and local, and is closed after the loop.
				l_FileType = new FileStream(l_strReadFileName,FileMode.Open,FileAccess.Read);
				byte[] l_byarrDataArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedGBOTScripInfo))];
			
				while(l_FileType.Read(l_byarrDataArray,0,l_byarrDataArray.Length)>0)
				{
					l_FileTemp = new tagInfoFeedGBOTScripInfo();
					l_ClassType = new CTickerPlantGBOTScripInfo();
					IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_FileTemp));
					Marshal.Copy(l_byarrDataArray, 0, buffer, Marshal.SizeOf(l_FileTemp));
					l_Obj = Marshal.PtrToStructure(buffer, l_FileTemp.GetType());
					l_FileTemp = (tagInfoFeedGBOTScripInfo)l_Obj;
					Marshal.DestroyStructure(buffer, l_FileTemp.GetType()); 

					ConvertStructToClassInfo(l_FileTemp,l_ClassType);
				
					f_objGBOTFAOScripMasterList.AddNode(l_ClassType);
					Marshal.FreeCoTaskMem(buffer);
				}
				// On an exception inside the loop this Close is not reached, since the method has
				// no try block.
				l_FileType.Close();
			}
			return 0;
		}

		/// <summary>
		/// Pushes each record of a list into the tables through UpdateGBOTFAOScripInfo, after
		/// setting its record number according to the transfer type. It stops and returns -1 at the
		/// first record that fails; records before it stay merged.
		/// </summary>
		public short LoadGBOTFAOScripMasterFileInfo(CLINKLIST f_objGBOTFAOScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantGBOTScripInfo l_objGBOTFAOInfo=null;
			int l_nCount = f_objGBOTFAOScripMasterList.GetNoOfNodes();
			
			/* record no is the record position in the file.
			* when the full file is read the first record is numbered 1 and onwards.
			* when only the changes are considered the record no of each record is set to 0.
			* */

			if(f_enumTransferType == TransferType.PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME)
			{
				// The shared counter is restarted only for the modification-time transfer. For
				// other transfer types it keeps its earlier value until the loop sets it.
				m_nRecordNo = 0;
			}
			// The list is walked with its own first/next cursor, so nothing else may move that
			// cursor during the loop.
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				// GetFirstNode must be called once to start the cursor; every later index uses
				// GetNextNode.
				if(l_nIndex==0)
				{
					l_objGBOTFAOInfo = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_objGBOTFAOInfo = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetNextNode());
				}
			
				if(l_objGBOTFAOInfo!=null)
				{
					// The minimum time is seeded from the first record only when that record is
					// not null. If it is null, the seed is skipped for this load.
					if(l_nIndex==0)
					{
						// Seeding here replaces any earlier minimum, so the minimum covers only
						// this list plus what AddOrUpdate lowers it to.
						m_nMinTime = l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType == TransferType.PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME)
					{
						// Records are numbered by position, starting at 1, and the counter
						// advances with them. After 3 records the numbers are 1, 2, 3 and the
						// counter is 3.
						l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo = l_nIndex+1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType == TransferType.FULL_DOWNLOAD_FROM_ZERO)
					{
						// For a full download every record gets number 0 and the counter is set to
						// -1. This is the value UpdateGBOTFAOScripDetail then receives by
						// reference.
						l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// The merge happens after numbering, so the holder sees the record number set
					// above.
					if(UpdateGBOTFAOScripInfo(l_objGBOTFAOInfo)==-1)
					{
						CErrorLog.WriteLog("GBOTScripInfo.cs","LoadGBOTFAOScripMasterFileInfo()","UpdateGBOTFAOScripInfo() Failed.", 40);
						return -1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Numbers records exactly as LoadGBOTFAOScripMasterFileInfo does, but instead of merging
		/// them it only widens the min/max last-update times. It always returns 0.
		/// </summary>
		public short ModifyTimeParameterForGBOTFAOScripMasterFileInfo(CLINKLIST f_objGBOTFAOScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantGBOTScripInfo l_objGBOTFAOInfo=null;
			int l_nCount = f_objGBOTFAOScripMasterList.GetNoOfNodes();
			
			/* record no is the record position in the file.
			* when the full file is read the first record is numbered 1 and onwards.
			* when only the changes are considered the record no of each record is set to 0.
			* */

			if(f_enumTransferType == TransferType.PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME)
			{
				// The counter reset is the same as in the load method, so calling both in turn
				// numbers the list the same way twice.
				m_nRecordNo = 0;
			}
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				if(l_nIndex==0)
				{
					l_objGBOTFAOInfo = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_objGBOTFAOInfo = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetNextNode());
				}
			
				if(l_objGBOTFAOInfo!=null)
				{
					if(l_nIndex==0)
					{
						// The minimum is seeded from the first record and then only lowered inside
						// the loop.
						m_nMinTime = l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType == TransferType.PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME)
					{
						l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo = l_nIndex+1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType == TransferType.FULL_DOWNLOAD_FROM_ZERO)
					{
						l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// Unlike in the load method, the bounds are updated here directly, because no
					// record passes through AddOrUpdate.
					if( l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime )
					{	
						m_nMaxLastUpdatetime = l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
					}

					if( l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime < m_nMinTime )
					{	
						m_nMinTime = l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Builds one SortedList per display symbol holding that symbol's instrument-id-1 records
		/// keyed by contract expiry, ascending. It clears the caller's list and appends each
		/// SortedList as a node. When two records share a symbol and expiry, the first one
		/// enumerated is kept. It always returns 0.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
		{
			// This initial instance is replaced before it is ever read.
			SortedList<int, CTickerPlantGBOTScripInfo> aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();

			// Maps each display symbol to its SortedList of expiry to record.
			Hashtable objTempSortedNoList = new Hashtable();
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo l_objGBOTFAO;
			string l_strDisplaySymbol = "";

			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

                for (int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					// Only instrument id 1 records are grouped; every other id is skipped.
					if(l_objGBOTFAO!=null && l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId == 1)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol);

						// When the symbol already has a list, the stored list is fetched and added
						// to. Reassigning it to the table afterwards stores the same reference
						// again.
						if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
						{
							aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();
							aSortedListAllContract = (SortedList<int, CTickerPlantGBOTScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
							
							// The ContainsKey check is needed because SortedList.Add throws on a
							// duplicate key; a second record with the same expiry is dropped.
							if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
							aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);          
							objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
						}
						else
						{
							aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();						
							if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
							aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);          
							objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
						}
					}
				}

			}

			// The caller's list is emptied before filling, so the result holds only this call's
			// groups.
			f_objLinkListGBOTFAOScripMaster.DeleteAllNodes();
			// Groups are emitted in Hashtable order, so symbols come in no particular order, while
			// each group's expiries are ascending.
			IDictionaryEnumerator enumSortedList = objTempSortedNoList.GetEnumerator();
			while(enumSortedList.MoveNext())
			{

				// Each node is a SortedList<int, CTickerPlantGBOTScripInfo>, not a single record,
				// so callers must cast to that type.
				f_objLinkListGBOTFAOScripMaster.AddNode(enumSortedList.Value);
			}

			return 0;
		
		}

		/// <summary>
		/// The same grouping as GetContractTypeRecords, limited to symbols equal to the given one
		/// (exact) or starting with it (otherwise). Unlike that method, it appends to the caller's
		/// list without clearing it first. It always returns 0.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol,bool f_bExactmatch,ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
		{
			SortedList<int, CTickerPlantGBOTScripInfo> aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();

			Hashtable objTempSortedNoList = new Hashtable();
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo l_objGBOTFAO;
			string l_strDisplaySymbol="";

			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(l_objGBOTFAO!=null && l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId == 1)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol); 

						// In exact mode an empty symbol matches only an empty display symbol.
						if(f_bExactmatch==true)
						{
							if(l_strDisplaySymbol.Equals(f_strSymbol))
							{
								if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();
									aSortedListAllContract = (SortedList<int, CTickerPlantGBOTScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
									if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);       
                                
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
								else
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();						
									if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);          
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
							}
						}
						else
						{
							// In prefix mode the empty symbol matches everything; StartsWith("")
							// is true as well, so both tests agree.
							if( f_strSymbol=="" || l_strDisplaySymbol.StartsWith(f_strSymbol) )
							{
								if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();
									aSortedListAllContract = (SortedList<int, CTickerPlantGBOTScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
									if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);       
                                
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
								else
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantGBOTScripInfo>();						
									if(aSortedListAllContract.ContainsKey(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objGBOTFAO);          
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
							}
						}
					}
						
				}

			}

			// Groups are appended in Hashtable order after any nodes already in the caller's list.
			IDictionaryEnumerator enumSortedList = objTempSortedNoList.GetEnumerator();
			while(enumSortedList.MoveNext())
			{

				f_objLinkListGBOTFAOScripMaster.AddNode(enumSortedList.Value);
			}

			return 0;
		
		}

		/// <summary>
		/// Appends distinct contract expiries for records that match the symbol (exact or prefix)
		/// and the instrument string. For options, the option type must match too. Dates already in
		/// the caller's list are treated as present, so they are not repeated. The list is left
		/// unsorted, in discovery order. It always returns 0.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol,bool f_bExactmatch,string f_strInstrument,string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo l_objGBOTFAO;
			string l_strDisplaySymbol="";
			int l_nInstrumentID=0;
			string l_strOptionType ="";
			int l_nInstrumentType=0;

			// An unrecognised instrument string leaves 0, so only records with instrument id 0
			// could match.
			switch(f_strInstrument)
			{
				case "FUTURE": l_nInstrumentType=1;
					break;

				case "OPTION": l_nInstrumentType=2;
					break;

				case "SPREAD": l_nInstrumentType=3;
					break;

				case "SPOT": l_nInstrumentType=4;
					break;

			}

			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(l_objGBOTFAO!=null)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
						l_nInstrumentID = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId;
						l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType);

						// The duplicate check runs before the filter and scans the whole list. It
						// expects every element to be a boxed int.
						bool l_bExits=false;
						foreach(int l_nTempDate in f_nArrayExpiryDates)
						{
							if(l_nTempDate==l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)
							{
								l_bExits=true;
								break;
							}
						}
						// A date already present skips the record before the symbol and type
						// tests, which has no effect on the result.
						if(!l_bExits)
						{

							// Exact mode needs the display symbol to equal the argument, with
							// trailing nulls already stripped from the stored bytes.
							if(f_bExactmatch==true)
							{
								if(l_strDisplaySymbol.Equals(f_strSymbol)
									&& l_nInstrumentID == l_nInstrumentType)
								{
									if(l_nInstrumentType==2)
									{
										if(l_strOptionType==f_strOptionType)
										{
											f_nArrayExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry);
										}
									}
									else
									{
										f_nArrayExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry);
									}
								}
							}
							else
							{
								// Prefix mode accepts an empty symbol as "any symbol".
								if((f_strSymbol=="" ||l_strDisplaySymbol.StartsWith(f_strSymbol))
									&& l_nInstrumentID == l_nInstrumentType)
								{
									if(l_nInstrumentType==2)
									{
										if(l_strOptionType==f_strOptionType)
										{
											f_nArrayExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry);
										}
									}
									else
									{
										f_nArrayExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry);
									}
								}
							}
						}
					}
						
				}

			}

			return 0;
		}

		/// <summary>
		/// Appends the distinct expiries of every record whose underlying id matches, across all
		/// instrument types. The duplicate test includes dates the caller already had in the list.
		/// It always returns 0.
		/// </summary>
		public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);
               
				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					CTickerPlantGBOTScripInfo l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(l_objGBOTFAO!=null)
					{
						int l_nUniqueIndentifier = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;

						bool l_bExits=false;
						foreach(int l_nTempDate in f_nArrayExpiryDates)
						{
							if(l_nTempDate==l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry)
							{
								l_bExits=true;
								break;
							}
						}
						// The record is added only when its date is new and its underlying id
						// matches the argument.
						if(!l_bExits && l_nUniqueIndentifier == f_nIdentifierOfTheUnderLying )
						{

							f_nArrayExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry);
						}
					}
						
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Fills a non-generic SortedList with futures (instrument id 1) of the given underlying,
		/// keyed by contract expiry. Each value is an object[2] holding the underlying id and the
		/// record's delivery start date. Keys come out in ascending order, and the first record per
		/// expiry wins. It always returns 0.
		/// </summary>
		public short GetExpiryDates(int f_nUniqueIdentifier, ref SortedList f_nSortedListExpiryDates)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);
               
				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					CTickerPlantGBOTScripInfo l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(l_objGBOTFAO!=null)
					{
						int l_nUniqueIndentifier = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;

						// Only futures are collected; options and other types on the same
						// underlying are skipped.
						if(l_nUniqueIndentifier == f_nUniqueIdentifier && l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId == 1)
						{
							// A new array is made for each matching record, so entries never share
							// one array.
							object[] l_objArrayUnderlyingRelatedData;
							l_objArrayUnderlyingRelatedData  = new object[2];
							l_objArrayUnderlyingRelatedData[0] = f_nUniqueIdentifier;
							l_objArrayUnderlyingRelatedData[1] = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nDeliveryStartDate;

							// SortedList.Add throws on a duplicate key, so an existing expiry is
							// skipped rather than replaced.
							if(!f_nSortedListExpiryDates.Contains(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry))
								f_nSortedListExpiryDates.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry,l_objArrayUnderlyingRelatedData);

						}
					}
						
				}
			}
			return 0;
		}

		/// <summary>
		/// Copies delivery, tender, contract-period, tick and lot details into the caller's object
		/// from the record matching all five fields. If several records match, the last one
		/// enumerated sets the values. If none match, the object is left untouched and 0 is still
		/// returned.
		/// </summary>
		public short GetGBOTFAOGetQuoteScripDataInfo(
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying,
			int f_nExpiryDate, 
			int f_nStrikePrice,
			byte[] f_btOptionType,
			ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo l_objGBOTFAO;
			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType);
					string l_strOptionType2 = CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
					// The strike is compared in its stored scaled form, and the option types are
					// compared after trailing nulls are removed from both sides.
					if(l_objGBOTFAO!=null
						&& l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nFTCode==f_nFTCode
						&& l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry==f_nExpiryDate 
						&& l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier==f_nIdentifierOfTheUnderlying 
						&& l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nStrikePrice==f_nStrikePrice 
						&& l_strOptionType1==l_strOptionType2)
					{
                        // The byte-array fields are assigned by reference, so the quote object
                        // shares the arrays held by the stored record.
                        f_objGetQuoteScripDataInfo.m_btDeliveryUnit=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btDeliveryUnit;
						f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btQuotationUnit;
						f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nTenderStartDate;
						f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nTenderEndDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryStartDate=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nDeliveryStartDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryEndDate=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nDeliveryEndDate;
						f_objGetQuoteScripDataInfo.m_nContractStartDate = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nProductStartDate;
						f_objGetQuoteScripDataInfo.m_nContractEndDate = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nProductEndDate;
						f_objGetQuoteScripDataInfo.m_nTickSize=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nPriceTick;
						f_objGetQuoteScripDataInfo.m_nMarketLot=l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nTradableLot;

					}
						
				}

			}
			return 0;
		}

		/// <summary>
		/// Copies the header and every detail field from the file struct into the class object,
		/// field by field. The fixed-length byte fields use Buffer.BlockCopy, which needs the
		/// destination arrays already allocated with at least those lengths, or it throws. It
		/// always returns 0.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedGBOTScripInfo f_stInfoFeedGBOTScripinfo,CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
		{
			#region Header

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.SegmentId;

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.InstrumentType;

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCategory;

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCode;

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgTimeStamp;

			// The twelve bytes copied here must match the array length used for the version field
			// on the write side.
			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion ,0, f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);

			f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgLength;

			#endregion

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode = f_stInfoFeedGBOTScripinfo.ScripDetail.FTCode;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId = f_stInfoFeedGBOTScripinfo.ScripDetail.InstrumentId;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier = f_stInfoFeedGBOTScripinfo.ScripDetail.UniqueIdentifier;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingUniqueIdentifier;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice = f_stInfoFeedGBOTScripinfo.ScripDetail.StrikePrice;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry = f_stInfoFeedGBOTScripinfo.ScripDetail.ContractExpiry;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBasePrice = f_stInfoFeedGBOTScripinfo.ScripDetail.BasePrice;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nQuotationQty = f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationQty;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved1 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved1;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved2 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved2;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved4 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved4;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot = f_stInfoFeedGBOTScripinfo.ScripDetail.TradableLot;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceTick = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceTick;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nNearMonthProduct = f_stInfoFeedGBOTScripinfo.ScripDetail.NearMonthProduct;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFarMonthProduct = f_stInfoFeedGBOTScripinfo.ScripDetail.FarMonthProduct;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ProductStartDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ProductEndDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderStartDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderEndDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryStartDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryEndDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nExpiryProcessDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ExpiryProcessDate;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btMarginIndicator = f_stInfoFeedGBOTScripinfo.ScripDetail.MarginIndicator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.RegularBuyMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.RegularSellMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialBuyMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialSellMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderBuyMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderSellMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryBuyMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliverySellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliverySellMargin;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForAllClient = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForAllClient;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllClient;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllOwn;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerClientAccount = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerClientAccount;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerOwnAccount;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed = f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadBenefitAllowed;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordDeleted = f_stInfoFeedGBOTScripinfo.ScripDetail.RecordDeleted;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceNumerator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceDenominator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralNumerator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralDenominator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.LotNumerator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.LotDenominator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDecimalLocator = f_stInfoFeedGBOTScripinfo.ScripDetail.DecimalLocator;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBlockDeal = f_stInfoFeedGBOTScripinfo.ScripDetail.BlockDeal;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryWeight = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryWeight;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime = f_stInfoFeedGBOTScripinfo.ScripDetail.LastUpdateTime;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedGBOTScripinfo.ScripDetail.RealTimeProcessFlag;

			f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTPPrecision = f_stInfoFeedGBOTScripinfo.ScripDetail.TPPrecision;

			// Each BlockCopy length below matches the size that ConvertClassToStructInfo allocates
			// for the same field, so reading and writing stay symmetric.
			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType,0,7);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductCode,0,11);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingAsset,0,11);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup,0,26);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType,0,3);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductDescription,0,26);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btQuotationUnit,0,6);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3 ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btReserved3,0,6);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRemarks,0,26);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btTradingCurrencyCode,0,4);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSettlingCurrency,0,4);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDeliveryUnit,0,6);

			// The display symbol bytes copied here are what every symbol filter compares after
			// trailing nulls are removed.
			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol,0,31);
			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Description ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription,0,101);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadMonth,0,26);

			Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth ,0 ,f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btContractMonth,0,11);
			return 0;
		}

		/// <summary>
		/// Queues each record of a list in the pending-change table under the key from
		/// CGBOTFAOScripDetail.CreateKey, built from header segment, header instrument type and the
		/// contract fields. A key already pending keeps its first record; later ones with the same
		/// key are ignored until WriteGBOTFAOScrip clears the table. It returns -1 at the first key
		/// failure.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objGBOTFAOScripMasterList)
		{
			int l_nCount = f_objGBOTFAOScripMasterList.GetNoOfNodes();
			CTickerPlantGBOTScripInfo l_ClassType = null;
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				if(l_nIndex==0)
				{
					l_ClassType = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_ClassType = (CTickerPlantGBOTScripInfo)(f_objGBOTFAOScripMasterList.GetNextNode());
				}

				if(l_ClassType!=null)
				{
					string l_strGBOTKey =""; 

					// Unlike the FT-code key, this uses the header's segment id and instrument
					// type rather than the fixed 55 and 1.
					if(CGBOTFAOScripDetail.CreateKey(l_ClassType.m_objTickerPlantMsgHeader.m_nSegmentId,l_ClassType.m_objTickerPlantMsgHeader.m_nInstrumentType,l_ClassType.m_objGBOTFAOScripDetail.m_nFTCode,l_ClassType.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier,l_ClassType.m_objGBOTFAOScripDetail.m_nContractExpiry,l_ClassType.m_objGBOTFAOScripDetail.m_nStrikePrice, l_ClassType.m_objGBOTFAOScripDetail.m_btOptionType, ref l_strGBOTKey)==-1)
					{
						CErrorLog.WriteLog("GBOTScripInfo.cs","  AddInChangeRecordsHash()","CreateKey() Failed.", 40);
						return -1;
					}
				
					// Contains is checked first because Hashtable.Add throws on a duplicate key.
					if(m_objUpdatedKeyHashTable.Contains(l_strGBOTKey)==false)
						m_objUpdatedKeyHashTable.Add(l_strGBOTKey,l_ClassType);

				}
			}
			return 0;
		}

		/// <summary>
		/// Writes each pending record back into the shared master file at its record slot. The
		/// record number is taken from the holder that owns the record. It returns -1 and keeps the
		/// pending table when a holder is missing or an exception occurs. Records written before
		/// that point stay written. The table is cleared only after every entry has been handled.
		/// </summary>
		public short WriteGBOTFAOScrip()
		{
			try
			{
				// This is the same singleton stream that GetGBOTFAOScripMasterFileInfo reads from;
				// it is left open.
				FileStream l_ReadFileString = CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile().l_ReadFileGBOTFAO;
				IDictionaryEnumerator objScripEnum = m_objUpdatedKeyHashTable.GetEnumerator();
				while(objScripEnum.MoveNext())
				{
					string l_strGBOTKey = objScripEnum.Key.ToString();

					CTickerPlantGBOTScripInfo l_objGBOTFAOInfo= new CTickerPlantGBOTScripInfo();
					l_objGBOTFAOInfo = (CTickerPlantGBOTScripInfo)objScripEnum.Value;

					string l_strScripKey = "";

					// The holder key here uses the header's segment id and instrument type. It
					// finds a holder only when those equal the 55 and 1 used at insert time.
					if(CreateKey(l_objGBOTFAOInfo.m_objTickerPlantMsgHeader.m_nSegmentId,l_objGBOTFAOInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nFTCode,ref l_strScripKey)==-1)
					{
						CErrorLog.WriteLog("GBOTScripInfo.cs","  WriteGBOTFAOScrip()","CreateKey() Failed.",6);
					}
					else if(m_objGBOTFAOScripInfoHashtable.ContainsKey(l_strScripKey))
					{
						CGBOTFAOScripDetail l_objScripDetail = (CGBOTFAOScripDetail)m_objGBOTFAOScripInfoHashtable[l_strScripKey];
						int l_nSegmentRecordNo = 0;
						// The holder reports the record number for the detail-level key. On -1
						// this record is skipped silently and the loop goes on.
						if(l_objScripDetail.GetGBOTFAOScripDetail(l_strGBOTKey,ref l_nSegmentRecordNo)!=-1)
						{
							// The holder's record number takes precedence over the one carried in
							// the pending record.
							if(l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo!=l_nSegmentRecordNo)
								l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo = l_nSegmentRecordNo;

							tagInfoFeedGBOTScripInfo l_stInfoFeedGBOTScripinfo = new tagInfoFeedGBOTScripInfo();
							ConvertClassToStructInfo(l_objGBOTFAOInfo,ref l_stInfoFeedGBOTScripinfo);
							int nSize = Marshal.SizeOf(l_stInfoFeedGBOTScripinfo);
							byte[] bytearray=new byte[nSize];

							IntPtr BytePtr = Marshal.AllocCoTaskMem(bytearray.Length);
							Marshal.StructureToPtr(l_stInfoFeedGBOTScripinfo, BytePtr, true);
							Marshal.Copy(BytePtr, bytearray, 0, bytearray.Length);
							Marshal.FreeCoTaskMem(BytePtr);
                        
							// The slot offset is (record number - 1) × record size. For example,
							// record 3 with 100-byte records is written at byte 200, overwriting
							// that slot in place.
							l_ReadFileString.Seek((l_objGBOTFAOInfo.m_objGBOTFAOScripDetail.m_nRecordNo-1)*nSize,SeekOrigin.Begin);
							l_ReadFileString.Write(bytearray,0,nSize);
						}
					}
					else
					{
						// A missing holder aborts the whole write and leaves every pending entry
						// queued, including ones already written.
						CErrorLog.WriteLog("GBOTScripInfo.cs","  WriteGBOTFAOScrip()","Key does not exist in Hash", 40);
						return -1;
					}
				}
				// The table is cleared only on a full pass, so a failed call can be retried with
				// the same pending entries.
				m_objUpdatedKeyHashTable.Clear();
			}
			catch(System.Exception e)
			{
				// The exception message is logged, -1 is returned, and the pending table is kept.
				CErrorLog.WriteLog("GBOTScripInfo.cs","  WriteGBOTFAOScrip()",e.Message, 40);
				return -1;
			}
		
			return 0;
		}

		/// <summary>
		/// The reverse of ConvertStructToClassInfo. It copies every field from the class object
		/// into the struct. It gives each byte field a freshly allocated array of the same length
		/// the read side copies, since a new struct starts with null array fields. It always
		/// returns 0.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo,ref tagInfoFeedGBOTScripInfo f_stInfoFeedGBOTScripinfo)
		{
			#region Header

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

			// A new array is needed here because BlockCopy into a null destination would throw.
			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion ,0, f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion,0,12);

			f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

			#endregion

			f_stInfoFeedGBOTScripinfo.ScripDetail.FTCode = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode;

			f_stInfoFeedGBOTScripinfo.ScripDetail.InstrumentId = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId;

			f_stInfoFeedGBOTScripinfo.ScripDetail.UniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier;

			f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingUniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;

			f_stInfoFeedGBOTScripinfo.ScripDetail.StrikePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice;

			f_stInfoFeedGBOTScripinfo.ScripDetail.ContractExpiry = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;

			f_stInfoFeedGBOTScripinfo.ScripDetail.BasePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBasePrice;

			f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationQty = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nQuotationQty;

			f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved1 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved1;

			f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved2 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved2;

			f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved4 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved4;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TradableLot = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot;

			f_stInfoFeedGBOTScripinfo.ScripDetail.PriceTick = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceTick;

			f_stInfoFeedGBOTScripinfo.ScripDetail.NearMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nNearMonthProduct;

			f_stInfoFeedGBOTScripinfo.ScripDetail.FarMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFarMonthProduct;

			f_stInfoFeedGBOTScripinfo.ScripDetail.ProductStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductStartDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.ProductEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductEndDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderStartDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderEndDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryStartDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryEndDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.ExpiryProcessDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nExpiryProcessDate;

			f_stInfoFeedGBOTScripinfo.ScripDetail.MarginIndicator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btMarginIndicator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.RegularBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularBuyMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.RegularSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularSellMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialBuyMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialSellMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TenderBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderBuyMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TenderSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderSellMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliverySellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliverySellMargin;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForAllClient;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllOwn = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerClientAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerClientAccount;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerOwnAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount;

			f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadBenefitAllowed = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed;

			f_stInfoFeedGBOTScripinfo.ScripDetail.RecordDeleted = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordDeleted;

			f_stInfoFeedGBOTScripinfo.ScripDetail.PriceNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceNumerator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.PriceDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceDenominator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralNumerator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralDenominator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LotNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotNumerator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LotDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotDenominator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DecimalLocator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDecimalLocator;

			f_stInfoFeedGBOTScripinfo.ScripDetail.BlockDeal = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBlockDeal;

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryWeight = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryWeight;

			f_stInfoFeedGBOTScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;

			f_stInfoFeedGBOTScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRealTimeProcessFlag;

			f_stInfoFeedGBOTScripinfo.ScripDetail.TPPrecision = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTPPrecision;

			// The array lengths from here on mirror the BlockCopy lengths in
			// ConvertStructToClassInfo field by field.
			f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType = new byte[7];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType,0,f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType ,0 ,7);

			f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductCode ,0 , f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode,0,11);

			f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingAsset ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset,0,11);

			f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup,0,26);

			f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType = new byte[3];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType,0,3);

			f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductDescription ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription,0,26);

			f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btQuotationUnit ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit,0,6);

			f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3 = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btReserved3 ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3,0,6);

			f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRemarks ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks,0,26);

			f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode = new byte[4];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btTradingCurrencyCode ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode,0,4);

			f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency = new byte[4];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSettlingCurrency ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency,0,4);

			f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDeliveryUnit ,0 ,f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit,0,6);

			f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol = new byte[31];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol,0,f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol ,0 ,31);	

			f_stInfoFeedGBOTScripinfo.ScripDetail.Description = new byte[101];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription,0,f_stInfoFeedGBOTScripinfo.ScripDetail.Description ,0 ,101);	

			f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadMonth,0,f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth ,0 ,26);	

			f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btContractMonth,0,f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth ,0 ,11);	
			return 0;
		}

		/// <summary>
		/// Appends the strikes of records that match symbol, instrument string, expiry and option
		/// type exactly, divided by 100 with integer division. For example a stored 123450 is added
		/// as 1234. It always returns 0.
		/// </summary>
		public short GetStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrice)
		{
			
			IDictionaryEnumerator objGBOTFAOEnum = m_objGBOTFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objGBOTFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantGBOTScripInfo l_objGBOTFAO;
			string l_strDisplaySymbol="";
			int l_nInstrumentID=0;
			string l_strOptionType ="";
			int l_nInstrumentType=0;

			switch(f_strInstrument)
			{
				case "FUTURE": l_nInstrumentType=1;
					break;

				case "OPTION": l_nInstrumentType=2;
					break;

				case "SPREAD": l_nInstrumentType=3;
					break;

				case "SPOT": l_nInstrumentType=4;
					break;

			}

			while(objGBOTFAOEnum.MoveNext())
			{
				
				CGBOTFAOScripDetail objFAODetail = (CGBOTFAOScripDetail)objGBOTFAOEnum.Value;
				objGBOTFAOInfoList = new CLINKLIST();
				objFAODetail.GetGBOTFAODetailRecords(objGBOTFAOInfoList);

				for(int l_nCount = 0; l_nCount < objGBOTFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objGBOTFAO = new CTickerPlantGBOTScripInfo();
					l_objGBOTFAO = (CTickerPlantGBOTScripInfo) objGBOTFAOInfoList.GetNode(l_nCount);               
					
					if(l_objGBOTFAO!=null)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
						l_nInstrumentID = l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nInstrumentId;
						l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_btOptionType);

						// The duplicate test looks for the stored, unscaled strike in the list,
						// while the value added is the strike divided by 100.
						if(l_strDisplaySymbol.Equals(f_strSymbol)
							&& l_nInstrumentID == l_nInstrumentType 
							&& f_nExpiryDate == l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nContractExpiry 
							&& l_strOptionType == f_strOptionType
							&& f_nArrayStrikePrice.Contains(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nStrikePrice)==false)
						{
							// Integer division drops any fraction, so 123450 and 123499 both give
							// 1234.
							f_nArrayStrikePrice.Add(l_objGBOTFAO.m_objGBOTFAOScripDetail.m_nStrikePrice/100);
						}
					}
						
				}

			}

			return 0;
		}

		/// <summary>
		/// Looks up the instrument id stored under a portfolio key from CreatePortFolioKey. It
		/// returns 0 when the key is found and -1 when it is not.
		/// </summary>
		public short GetInstrumentID(string f_strGBOTKey,ref int f_nInstrumentID)
		{
			// The output is reset first, so a failed look-up leaves 0 in the caller's variable
			// rather than an earlier value.
			f_nInstrumentID = 0;
			if(m_objGBOTFAOInstrumentIDHashtable.ContainsKey(f_strGBOTKey))
			{
				f_nInstrumentID = (int)m_objGBOTFAOInstrumentIDHashtable[f_strGBOTKey];
			}
			else
			{
				return -1;
			}
			return 0;
		}

		#endregion
	}
}
