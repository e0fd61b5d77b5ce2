/*
 * Keeps an in-memory index of BFX FAO scrip master records and answers lookups against it. Records
 * come from a binary file of fixed-size records. Each record is marshalled into
 * tagInfoFeedBFXScripInfo, converted to CTickerPlantBFXScripInfo, and loaded through
 * LoadBFXFAOScripMasterFileInfo, UpdateBFXFAOScripInfo and AddOrUpdateBFXFAOtScrip. These group
 * records by a "56|1|FTCode" key into one CBFXFAOScripDetail each and track the earliest and
 * latest last update times. The query methods scan every detail's records linearly and filter on
 * symbol, instrument id, expiry, option type and strike. Changed records are queued with
 * AddInChangeRecordsHash and later written back in place by WriteBFXFAOScrip, which uses each
 * record number as a 1-based slot in the same shared file stream the loader reads.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using Microsoft.Win32;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
	/// <summary>
	/// BFXFAOScripMaster information
	/// </summary>
	public class CBFXFAOScripInfo
	{
		#region
		////Hash table for BFXFAOScripInfo
		private Hashtable m_objBFXFAOScripInfoHashtable = new Hashtable();

		/// Hash table for InstrumentID
		private Hashtable m_objBFXFAOInstrumentIDHashtable = new Hashtable();

		/// <summary>
		/// Running record counter. A full-file load resets it to 0 and increments it once per
		/// record; an update load sets it to -1. It is passed by reference into every
		/// CBFXFAOScripDetail.UpdateBFXFAOScripDetail call, so the detail sees the current value.
		/// </summary>
		private int m_nRecordNo;

		/// <summary>
		/// Pending changed records, keyed by the seven-part key from CBFXFAOScripDetail.CreateKey.
		/// AddInChangeRecordsHash fills it, and WriteBFXFAOScrip drains it and clears it after a
		/// pass without exceptions. Cleanup also clears it.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

		/// <summary>
		/// Earliest last update time. Each load seeds it from the first node of the list and then
		/// lowers it for any earlier record. Before any load it holds the int default 0, which
		/// later times never go below.
		/// </summary>
		private int m_nMinTime;

		/// <summary>
		/// Latest last update time. It is only ever raised: neither Cleanup nor a new load resets
		/// it, so it carries across loads for the life of the object.
		/// </summary>
		private int m_nMaxLastUpdatetime;

		// returns the last update time
		public int GetMaxLastUpdateTime()
		{
			// Reports the value maintained by AddOrUpdateBFXFAOtScrip and
			// ModifyTimeParameterForBFXFAOScripMasterFileInfo.
			return m_nMaxLastUpdatetime;
		}
		// returns the first update time
		public int GetMinLastUpdateTime()
		{
			// Reflects only the most recent load, because each load reseeds the field from its
			// first record.
			return m_nMinTime;
		}
		
		#endregion
		#region
		/// <summary>
		/// This function clears the BFXFAOScripInfo hashtable.
		/// </summary>
		/// <returns>-1 : If error</returns>
		/// <returns> 0 :Otherwise </returns>
		public short Cleanup()
		{
			// All three tables are emptied, but m_nRecordNo and both time bounds keep their
			// values, so a reload after Cleanup still compares against the old maximum time.
			m_objBFXFAOScripInfoHashtable.Clear();
			m_objBFXFAOInstrumentIDHashtable.Clear();
			m_objUpdatedKeyHashTable.Clear();
			// No step here can report failure, so the result is always 0.
			return 0;
		}

		////This function checks the length of the file.
		/// <param name="f_nFileSize">File size variable </param>
		/// <returns>short</returns>
		/// 0 :Otherwise 
		///-1 :if error

		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			//proceed only if the file size is exactly divisible by the record size
			if(f_nFileSize%(Marshal.SizeOf(typeof(tagInfoFeedBFXScripInfo)))==0)
			{
				// The length must be an exact multiple of the marshalled record size. With a
				// record size of S, a length of 3S returns 0 and 3S+1 returns -1; an empty file,
				// length 0, also returns 0.
				return  0;
			}
			else
			{
				// A partial trailing record would make the read loop in
				// GetBFXFAOScripMasterFileInfo marshal an incomplete buffer, so a non-multiple
				// length is reported as -1.
				return -1;
			}	
		}


		//This function adds or updates  the BFXFAOScripInfo based on the key(SegmentId|InstrumentType|FTCode).
		
		/// <param name="f_objTickerPlantBFXScripInfo">CTickerPlantBFXScripInfo class variable.</param>
		/// 0 :Success 
		///-1 :failure
		///
		private short AddOrUpdateBFXFAOtScrip(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{ 
			// Both keys start empty and are filled through the ref parameters of CreateKey and
			// CreatePortFolioKey.
			string strBFXFAOScripKey="";
			string l_strPortFoliokey="";
			// The time bounds are updated before any key is built, so a record still moves the
			// bounds even if a later step returns -1.
			if( f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime )
			{	
				m_nMaxLastUpdatetime = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
			}

			if( f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime < m_nMinTime )
			{	
				m_nMinTime = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
			}
			// The segment 56 and instrument type 1 are fixed, so the grouping key depends only on
			// the FT code. For example, FT code 1234 gives "56|1|1234", and every record with that
			// FT code shares one CBFXFAOScripDetail.
			if(CreateKey(56, 1, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode,ref strBFXFAOScripKey) == -1)
			
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," AddOrUpdateBFXFAOtScrip()"," CreateKey() Failed.",41);
				return -1;
			}
			
			// Create the PortFolioKey
			if(CreatePortFolioKey(56, 1, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType,ref l_strPortFoliokey) == -1)
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," AddOrUpdateBFXFAOtScrip()"," CreatePortFolioKey() Failed.",41);
				return -1;
			}
			
			// Add or Update Message
			if(IsKeyExist(strBFXFAOScripKey) == 1)
			{
				// An existing detail for this FT code receives the record. The shared m_nRecordNo
				// is passed by reference so the detail can use the current record number.
				CBFXFAOScripDetail objBFXFAOScripDetail= (CBFXFAOScripDetail)(m_objBFXFAOScripInfoHashtable[strBFXFAOScripKey]);
				if (objBFXFAOScripDetail!=null)
				{
					objBFXFAOScripDetail.UpdateBFXFAOScripDetail( f_objTickerPlantBFXScripInfo,ref m_nRecordNo);
				}
			}
			else
			{
				// This is the first record for the FT code. A fresh detail is filled with the
				// record first and only then stored under the key, so the table never holds an
				// empty detail for it.
				CBFXFAOScripDetail objBFXFAOScripDetail=new CBFXFAOScripDetail();
				if(objBFXFAOScripDetail!=null)
				{
					objBFXFAOScripDetail.UpdateBFXFAOScripDetail( f_objTickerPlantBFXScripInfo,ref m_nRecordNo);
					m_objBFXFAOScripInfoHashtable.Add(strBFXFAOScripKey,objBFXFAOScripDetail);
				}
			}

			// The portfolio table keeps the first instrument id seen for each portfolio key; later
			// records with the same key do not overwrite it. A plain Add without this check would
			// throw ArgumentException on a duplicate key.
			if(m_objBFXFAOInstrumentIDHashtable.Contains(l_strPortFoliokey)==false)
			{
				// The instrument id is stored as a boxed int, and GetInstrumentID reads it back
				// with an int cast.
				m_objBFXFAOInstrumentIDHashtable.Add(l_strPortFoliokey,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId);
			}
			return 0;
		}


		//This function Creates the Key for accessing data from the BFXFAOScripInfo hash table.

		/// <param name="f_nSegmentId">Segment Id of BFXFAOScripInfo.</param>
		/// <param name="f_nInstrumentType">InstrumentType ID of BFXFAOScripInfo</param> 
		/// <param name="f_nFTCode">FT Code of BFXFAOScripInfo</param> 
		/// <param name="f_strBFXFAOScripKey">Ref variable</param> 


		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strBFXFAOScripKey)
		{
			// Joins the three numbers with '|'. For example, (56, 1, 1234) gives "56|1|1234". No
			// input can make it fail, so it returns 0.
			f_strBFXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}
		

		//This function Creates the Key for PortFolio data from BFXFAOScripInfo hash table.

		/// <param name="f_nSegmentId">Segment Id of BFXFAOScripInfo.</param>
		/// <param name="f_nInstrumentType">InstrumentType ID of BFXFAOScripInfo</param> 
		/// <param name="f_nFTCode">FT Code of BFXFAOScripInfo</param>
		/// <param name="f_nUniqueIdentifier">unique identifier of the BFXFAOScripInfo</param> 
		/// <param name="f_nContractExpiry">Contract Expiry </param> 
		/// <param name="f_nStrikePrice">Strike price of the BFXFAOScripInfo</param> 
		/// <param name="f_btOptionType">Option type of BFXFAOScripInfo</param> 
		/// <param name="f_strBFXFAOScripKey">Ref variable</param> 


		public static short CreatePortFolioKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,ref string f_strBFXFAOScripKey)
		{
			// Joins seven fields with '|', with the option-type bytes passed through
			// RemoveTrailingNullChar. For example, segment 56, type 1, FT code 1234, underlying
			// 77, expiry 5 and strike 10000 give "56|1|1234|77|5|10000|" followed by the
			// option-type text. GetInstrumentID expects keys built this way.
			f_strBFXFAOScripKey = f_nSegmentId.ToString() + '|'  + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nUniqueIdentifier.ToString()+ '|' + f_nContractExpiry.ToString() + '|' +f_nStrikePrice.ToString()+ '|' +CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
			return 0;
		}

		/// <summary>
		/// This function  Checks whether the searching key is already exist or not.
		/// </summary>
		/// <param name="f_strBFXFAOScripKey">BFXFAOScripKey</param>
		/// <returns>Status Code</returns>
		private short IsKeyExist(string f_strBFXFAOScripKey)
		{
			// Returns 1 or 0 rather than a bool; callers compare the result with 1.
			if(m_objBFXFAOScripInfoHashtable.ContainsKey(f_strBFXFAOScripKey)==false)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}


		/// This function updates the bfx information
		/// <param name="f_objTickerPlantBFXScripInfo">beans object</param>
		/// 0 :Success 
		///-1 :failure

		public short UpdateBFXFAOScripInfo(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			// Adds a second log entry naming this caller on top of the one AddOrUpdateBFXFAOtScrip
			// already wrote.
			if(AddOrUpdateBFXFAOtScrip(f_objTickerPlantBFXScripInfo)==-1)
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," UpdateBFXFAOScripInfo()"," AddOrUpdateBFXFAOtScrip() Failed.",41);
				return -1;
			}
			return 0;
		}

	
		//The function gets all the BFXFAOScripInfo information from the BFXFAOScripInfo Hash Table

		/// <param name="f_nFTCode">FT Code of BFXFAOScripInfo</param> 
		/// <param name="f_nUniqueIdentifier">unique identifier of the BFXFAOScripInfo</param> 
		/// <param name="f_nContractExpiry">Contract Expiry </param> 
		/// <param name="f_nStrikePrice">Strike price of the BFXFAOScripInfo</param> 
		/// <param name="f_btOptionType">Option type of BFXFAOScripInfo</param> 
		/// <param name="f_objTickerPlantBFXScripInfo">BFXFAOScripInfo object</param>


		public short GetBFXFAOScripInfo(int f_nFTCode,int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			string strBFXFAOScripKey="";
			// This placeholder detail is replaced by the stored one when the key exists; it is
			// never filled itself.
			CBFXFAOScripDetail objBFXFAOScripDetail= new CBFXFAOScripDetail();
			
			// Only the FT code selects the detail. The remaining parameters are handed to the
			// detail's GetBFXFAOScripDetail, which picks the record inside it and fills
			// f_objTickerPlantBFXScripInfo.
			if(CreateKey(56, 1,f_nFTCode,ref strBFXFAOScripKey) == -1)
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," GetBFXFAOScripInfo()","  CreateKey() Failed.",41);
				return -1;
			}
			if(IsKeyExist(strBFXFAOScripKey) == 1)
			{
				objBFXFAOScripDetail = (CBFXFAOScripDetail)(m_objBFXFAOScripInfoHashtable[strBFXFAOScripKey]);
				// If a null value is stored under the key, the method falls through to return 0
				// and leaves the output object untouched.
				if (objBFXFAOScripDetail!=null)
				{
					if(objBFXFAOScripDetail.GetBFXFAOScripDetail(f_nFTCode, f_nUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType,f_objTickerPlantBFXScripInfo)==-1)
					{
						return -1;
					}
                
				}
			}
			else
			{
				// An unknown FT code returns -1 without a log entry, unlike a key-building
				// failure.
				return -1;
			}

			return 0;
		
		}
		//The function gets all the BFXFAOScripInfo information from the BFXFAOScripInfo Hash Table

		/// <param name="f_objTickerPlantPortFolioInfo"> object</param>
		/// <param name="f_objLinkListBFXFAOScripMaster">BFXFAOMaster object objects</param>


		public short GetBFXFAOScripInfo (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{

			// This list receives every record with a matching instrument id, but it stays local
			// and is dropped. Only the filtered list objTemp reaches the caller.
			CLINKLIST objLinkListBFXFAOScripMaster = new CLINKLIST();
			CLINKLIST objTemp = new CLINKLIST();
			if(GetBFXAllInfoLinkList(ref objLinkListBFXFAOScripMaster, f_objTickerPlantPortFolioInfo,objTemp) == -1)
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," GetBFXFAOScripInfo()","  GetBFXAllInfoLinkList() Failed.",41);
				return -1;
			}
			// The caller's reference is replaced with the filtered list, so any list the caller
			// passed in is no longer referenced through this argument.
			f_objLinkListBFXFAOScripMaster = objTemp;
						
			return 0;
		}


		//The function gets all the BFXFAOScripInfo information from the BFXFAOScripInfo Hash Table

		/// <param name="f_objTickerPlantPortFolioInfo"> object</param>
		/// <param name="f_objLinkListBFXFAOScripMaster">BFXFAOMaster object objects</param>


		public short GetBFXFAOScripInfoForQuickWatch (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{

			// Same shape as GetBFXFAOScripInfo above, but it calls the quick-watch filter, which
			// matches on header instrument type instead of symbol and strike.
			CLINKLIST objLinkListBFXFAOScripMaster = new CLINKLIST();
			CLINKLIST objTemp = new CLINKLIST();
			if(GetBFXAllInfoLinkListforQuickWatch(ref objLinkListBFXFAOScripMaster, f_objTickerPlantPortFolioInfo,objTemp) == -1)
			{
				CErrorLog.WriteLog("BFXScripInfo.cs"," GetBFXFAOScripInfoForQuickWatch()","  GetBFXAllInfoLinkListforQuickWatch() Failed.",41);
				return -1;
			}
			// Only the filtered result is handed back; the unfiltered list built in the call is
			// discarded.
			f_objLinkListBFXFAOScripMaster = objTemp;
						
			return 0;
		}
		
		
		
		//The function gets all information from a BFXFAOScripInfo Hash Table

		/// <param name="f_objLinkListBFXFAOScripMaster">BFXFAOMaster object objects</param>
		/// <param name="f_objTickerPlantPortFolioInfo"> object</param>
		/// <param name="f_objFilteredLinkList">object</param>


		public short GetBFXAllInfoLinkList( ref CLINKLIST f_objLinkListBFXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
		{

			// Full scan: for each detail in the master table, its records are copied into a fresh
			// list and each record is tested against the portfolio request.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			CTickerPlantBFXScripInfo objBFXFAO;
			CBFXFAOScripDetail objFAODetail;
			// The requested instrument id drives both outputs: the unfiltered list and the
			// equality test further down.
			int l_nInstrumentID=f_objTickerPlantPortFolioInfo.m_nInstrumentId;
             
			while(objBFXFAOEnum.MoveNext())
			{

				objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				// GetBFXFAODetailRecords appends the detail's records to the new list. A new list
				// per detail keeps records of different FT codes apart.
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objBFXFAO = new CTickerPlantBFXScripInfo();
					objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					// The first output gets every record whose instrument id matches, regardless
					// of symbol, expiry, option type or strike.
					if(objBFXFAO!=null)
						if(l_nInstrumentID==objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId)
							f_objLinkListBFXFAOScripMaster.AddNode(objBFXFAO);
                            
					int l_nInstrumentId			= objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId;
					string l_strDisplaySymbol	= CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol);
					string l_strQSymbol			= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
					string l_strOptionType		= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
					string l_strOptionTypeBFX	= CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType);

					// Expiries are compared as decimal strings. A request expiry of 0 becomes "0",
					// which matches any record expiry.
					string l_sExpiryDate		= f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
					string l_strExpiryDateBFX   = objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry.ToString();
					// The requested strike is a floating value scaled by 100 and rounded to the
					// stored integer units. For example, 1234.5 becomes 123450, which then equals
					// a stored strike of 123450.
					int l_nStrikePrice		= Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice*100d);

					if(l_sExpiryDate == "" || l_sExpiryDate =="0"||l_strExpiryDateBFX==l_sExpiryDate )
					{
						// When m_bExactStatus is false the record symbol only needs to start with
						// the requested symbol; when it is true they must be equal. For example,
						// request "AB" matches "ABC" only in prefix mode.
						if((l_strDisplaySymbol.StartsWith(l_strQSymbol)&&!f_objTickerPlantPortFolioInfo.m_bExactStatus)||(l_strDisplaySymbol.Equals(l_strQSymbol)&&f_objTickerPlantPortFolioInfo.m_bExactStatus))
						{
							
							if(l_nInstrumentId == l_nInstrumentID)
							{
								// For instrument id 2, the option type must match and the strike
								// must match, or the request strike must be 0. Any other
								// instrument id passes once symbol and expiry match.
								if(l_nInstrumentID==2)
								{
									// Filter for StrikePrice and OptionType
									if(l_strOptionTypeBFX==l_strOptionType)
									{
										// A request strike of 0.0 scales to 0 and acts as a
										// wildcard for every strike of the matching option type.
										if((l_nStrikePrice == objBFXFAO.m_objBFXFAOScripDetail.m_nStrikePrice)||(l_nStrikePrice==0))
											f_objFilteredLinkList.AddNode(objBFXFAO);
									}
								}
								else
								{
									// No Filter for StrikePrice and OptionType
									f_objFilteredLinkList.AddNode(objBFXFAO);
								}


							}
								

							
						}
					}
				}
				// The per-detail list is emptied before the next detail gets a new list. The
				// matching record objects have already been added to the output lists.
				objBFXFAOInfoList.DeleteAllNodes();
			}
			return 0;
		}



		
		//The function gets all information from a BFXFAOScripInfo Hash Table

		/// <param name="f_objLinkListBFXFAOScripMaster">BFXFAOMaster object objects</param>
		/// <param name="f_objTickerPlantPortFolioInfo"> object</param>
		/// <param name="f_objFilteredLinkList">object</param>


		public short GetBFXAllInfoLinkListforQuickWatch( ref CLINKLIST f_objLinkListBFXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
		{

			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			CTickerPlantBFXScripInfo objBFXFAO;
			CBFXFAOScripDetail objFAODetail;
			int l_nInstrumentID=f_objTickerPlantPortFolioInfo.m_nInstrumentId;
			// Read once outside the loop because the request does not change during the scan.
			string l_strOptionType		= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
			// Quick watch filters on the message-header instrument type of the request, not on its
			// display symbol.
			int l_nInstrumentType =f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
             
			while(objBFXFAOEnum.MoveNext())
			{

				objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					
					objBFXFAO = new CTickerPlantBFXScripInfo();
					objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(objBFXFAO!=null)
						if(l_nInstrumentID==objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId)
							f_objLinkListBFXFAOScripMaster.AddNode(objBFXFAO);
                            
					int l_nInstrumentId			= objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId;
					string l_strDisplaySymbol	= CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol);
					string l_strQSymbol			= CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
					string l_strOptionTypeBFX	= CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType);
					// The record's own message-header instrument type, compared below with the
					// request's.
					int l_nInstrumentTypeBFX =	objBFXFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;

					string l_sExpiryDate		= f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();
					string l_strExpiryDateBFX   = objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry.ToString();
					
					// Same expiry rule as GetBFXAllInfoLinkList: a request expiry of 0 matches
					// every record expiry.
					if(l_sExpiryDate == "" || l_sExpiryDate =="0"||l_strExpiryDateBFX==l_sExpiryDate )
					{
						
						// Header instrument types must be equal; no symbol test is applied in this
						// variant.
						if(l_nInstrumentType == l_nInstrumentTypeBFX)
						{
							if(l_nInstrumentId == l_nInstrumentID)
							{
								if(l_nInstrumentID==2)
								{
									// Filter for OptionType
									if((l_strOptionTypeBFX==l_strOptionType)||l_strOptionTypeBFX == "ALL")
									{
											f_objFilteredLinkList.AddNode(objBFXFAO);
									}
								}
								else
								{
									// No Filter for OptionType
									f_objFilteredLinkList.AddNode(objBFXFAO);
								}
							}
								

							
						}
					}
				}
				// The temporary list is cleared once the detail's records have been tested.
				objBFXFAOInfoList.DeleteAllNodes();
			}
			return 0;
		}

	
		//The function collects the distinct display symbols of all BFXFAOScripInfo records

		/// <param name="f_strArrayListSymbol">list of symbols</param>


		public short GetBFXFAOSymbol (ref ArrayList f_strArrayListSymbol)
		{
			
			// Collects distinct display symbols into the caller's list. Entries already in the
			// list count as seen, so calling again with the same list adds no duplicates.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList objTempArrayList = new ArrayList();
			CTickerPlantBFXScripInfo objBFXFAO;
			CBFXFAOScripDetail objFAODetail;
			while(objBFXFAOEnum.MoveNext())
			{
				
				objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objBFXFAO = new CTickerPlantBFXScripInfo();
					objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(objBFXFAO!=null)
					{
						bool l_bIsExist=false;
						// Linear search over the caller's list for each record, so the cost grows
						// with records times symbols. The foreach casts every element to String,
						// so the list must hold strings only.
						foreach(String obj in f_strArrayListSymbol)
						{
							if(obj==CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol))
							{
								l_bIsExist = true;
								break;
							}
						}
						if(l_bIsExist==false)
						{
							// New symbols are appended in Hashtable enumeration order, so the
							// result is not sorted.
							f_strArrayListSymbol.Add(CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol));

						}
					}
						
				}
				
				
			}
			return 0;
		}

		//The function finds the BFXFAOScripInfo record matching the quick watch selection

		/// <param name="f_strSymbol">Symbol</param>
		/// <param name="f_nExpiryDate">expiryDate</param>
		/// <param name="f_strStrumentType">Instrument type</param>
		/// <param name="f_strOptionType">CALL/PUT</param>
		/// <param name="f_strStrikePrice">Strike Price</param>
		/// <param name="f_objTickerPlantBFXScripInfo">CTickerPlantBFXScripInfo</param>
		
		public short GetBFXFAOQuickWatch(
			string f_strSymbol,
			Int32 f_nExpiryDate,
			string f_strStrumentType,
			string f_strOptionType,
			string f_strStrikePrice,
			ref CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			// Finds one record for a quick-watch selection made from display strings. The output
			// is overwritten on every match, so the last match in enumeration order wins. With no
			// match the output stays as passed in and the method still returns 0.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo objBFXFAO;
			int l_nInstrumentType=0;

			// Maps the instrument name to the id stored in the records. Any other name leaves 0,
			// so only records whose instrument id is 0 could match.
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

			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					objBFXFAO = new CTickerPlantBFXScripInfo();
					objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(objBFXFAO!=null)
					{
						// For SPOT (id 4) only the symbol and instrument id are compared; expiry,
						// strike and option type are ignored.
						if(l_nInstrumentType==4)
						{
							if((CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol).Equals(f_strSymbol))
								&&(objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId==l_nInstrumentType))
							{
								f_objTickerPlantBFXScripInfo=objBFXFAO;

							}
						}
						else
						{
							// Every other instrument must match symbol, exact contract expiry and
							// instrument id.
							if((CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol).Equals(f_strSymbol))
								&&(objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry==f_nExpiryDate)
								&&(objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId==l_nInstrumentType))
							{
								if(l_nInstrumentType==2)
								{
									if((objBFXFAO.m_objBFXFAOScripDetail.m_nStrikePrice/100d==Convert.ToDouble(f_strStrikePrice))
										&&(CCommonFunctions.RemoveTrailingNullChar(objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType)==f_strOptionType))
									{
										f_objTickerPlantBFXScripInfo=objBFXFAO;
									}
								}
								else
								{
									// Futures and spreads need no strike or option-type match once
									// symbol, expiry and id agree.
									f_objTickerPlantBFXScripInfo=objBFXFAO;
								}
							}
						}
					}
						
				}
				
				
			}
			return 0;
		}

		

		/// This function gets the BFXFAOScripMaster file information
		/// 
		/// <param name="f_strFileName">File name for which the scrip master has to be loaded</param>
		/// <param name="f_objBFXFAOScripMasterList">List of BFXFAOScripMaster objects</param>
		/// 0 :Success 
		///-1 :failure
		///
		public short GetBFXFAOScripMasterFileInfo(string f_strFileName, CLINKLIST f_objBFXFAOScripMasterList)
		{
			FileStream l_FileType ;
			object l_Obj;
			tagInfoFeedBFXScripInfo l_FileTemp;
			CTickerPlantBFXScripInfo l_ClassType;
			
			// Master files live in a folder under the application startup path, which is created
			// on first use.
			string l_strFileNamePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
			
			//create the BFX folder if it does not exist
			if(l_strFileNamePath != null)
			{
				if(Directory.Exists(l_strFileNamePath) == false)
				{
					Directory.CreateDirectory(l_strFileNamePath);
				}
			}

			//Make sure the directory path is ending with \\
			if(!l_strFileNamePath.EndsWith("\\"))
			{
				l_strFileNamePath += "\\";
			}
			
			string l_strReadFileName = l_strFileNamePath + f_strFileName;
			
			// The scrip master file is read through the shared stream from CGetBFXFAOScripFromFile
			// rather than a stream of its own. That stream is rewound and left open, because
			// WriteBFXFAOScrip later writes changed records through the same stream.
			if(f_strFileName == "BFXFAOScripMaster.dat")
			{
				//if file does not exist return the list
				if(File.Exists(l_strReadFileName) == false)
				{
					// A missing master file is not an error: the list is returned unchanged with
					// 0.
					return 0;
				}
				
				l_FileType = CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().l_ReadFileBFXFAO;
				l_FileType.Seek(0,SeekOrigin.Begin);
				// The buffer holds exactly one marshalled record, so each Read takes one record
				// from the current position.
				byte[] l_byarrDataArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedBFXScripInfo))];
            
				// The loop ends when Read returns 0 at end of file. Records are added in file
				// order, so list position plus one is the record's slot in the file.
				while(l_FileType.Read(l_byarrDataArray,0,l_byarrDataArray.Length)>0)
				{
					l_FileTemp = new tagInfoFeedBFXScripInfo();
					l_ClassType = new CTickerPlantBFXScripInfo();
					// The raw bytes are copied into unmanaged memory of the struct's size and
					// marshalled into a managed struct. DestroyStructure then releases what
					// marshalling allocated inside the block, and FreeCoTaskMem releases the block
					// after the record has been converted.
					IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_FileTemp));
					Marshal.Copy(l_byarrDataArray, 0, buffer, Marshal.SizeOf(l_FileTemp));
					l_Obj = Marshal.PtrToStructure(buffer, l_FileTemp.GetType());
					l_FileTemp = (tagInfoFeedBFXScripInfo)l_Obj;
					Marshal.DestroyStructure(buffer, l_FileTemp.GetType()); 

					// Copies the struct field by field into a new CTickerPlantBFXScripInfo, so
					// each node owns its own object.
					ConvertStructToClassInfo(l_FileTemp,l_ClassType);
				
					f_objBFXFAOScripMasterList.AddNode(l_ClassType);
					Marshal.FreeCoTaskMem(buffer);
				}
			}
			else
			{
				// Any other file name is created empty if missing, so the read loop below simply
				// finds no records.
				if(!File.Exists(l_strReadFileName))
				{
					FileStream l_objFileStram=new FileStream(l_strReadFileName,FileMode.CreateNew);
					l_objFileStram.Close();
				}
				
				// This path opens its own read-only stream and closes it after the loop, unlike
				// the shared stream used for the master file.
				l_FileType = new FileStream(l_strReadFileName,FileMode.Open,FileAccess.Read);
				byte[] l_byarrDataArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedBFXScripInfo))];
			
				while(l_FileType.Read(l_byarrDataArray,0,l_byarrDataArray.Length)>0)
				{
					l_FileTemp = new tagInfoFeedBFXScripInfo();
					l_ClassType = new CTickerPlantBFXScripInfo();
					IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_FileTemp));
					Marshal.Copy(l_byarrDataArray, 0, buffer, Marshal.SizeOf(l_FileTemp));
					l_Obj = Marshal.PtrToStructure(buffer, l_FileTemp.GetType());
					l_FileTemp = (tagInfoFeedBFXScripInfo)l_Obj;
					Marshal.DestroyStructure(buffer, l_FileTemp.GetType()); 

					ConvertStructToClassInfo(l_FileTemp,l_ClassType);
				
					f_objBFXFAOScripMasterList.AddNode(l_ClassType);
					Marshal.FreeCoTaskMem(buffer);
				}
				l_FileType.Close();
			}
			//send success
			return 0;
		}
		

		/// This function Loads  the BFXFAOScripMaster file information and Updates the bfx-scrip hashtable
		/// 
		/// <param name="f_objBFXFAOScripMasterList">list of BFXFAOScripMaster objects</param>
		/// <param name="f_enumTransferType">enum field to check if the full file or only the changes should be considered</param>		
		/// 0 :Success 
		///-1 :failure
		/// 
		public short LoadBFXFAOScripMasterFileInfo(CLINKLIST f_objBFXFAOScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantBFXScripInfo l_objBFXFAOInfo=null;
			// The count is taken up front, and the list is walked with GetFirstNode for the first
			// index and GetNextNode for the rest.
			int l_nCount = f_objBFXFAOScripMasterList.GetNoOfNodes();
			
			/* record no is the record position in the file.
			* when the full file is read the first record is numbered 1 and onwards.
			* when only the changes are considered the record no of each record is set to 0.
			* */


			if(f_enumTransferType == TransferType.FullFile)
			{
				// A full-file load restarts the counter so it lines up with this list's positions.
				m_nRecordNo = 0;
			}
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				if(l_nIndex==0)
				{
					l_objBFXFAOInfo = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_objBFXFAOInfo = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetNextNode());
				}
			
				if(l_objBFXFAOInfo!=null)
				{
					if(l_nIndex==0)
					{
						// The earliest time is reseeded from the first record of this list, so
						// GetMinLastUpdateTime describes only the latest load. The maximum is not
						// reseeded.
						m_nMinTime = l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType == TransferType.FullFile)
					{
						// The record number is the 1-based file position. For example, the third
						// node gets 3, which WriteBFXFAOScrip turns into byte offset 2 times the
						// record size.
						l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo = l_nIndex+1;
						// After the increment the counter equals this record's number, as long as
						// no earlier node was null. It is then passed into the detail through
						// UpdateBFXFAOScripInfo.
						m_nRecordNo++;
					}
					else if(f_enumTransferType == TransferType.Update)
					{
						// Update transfers do not come from file positions, so each record gets
						// number 0 and the shared counter is set to -1 before it reaches the
						// detail.
						l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// The first failing record stops the load with -1; records already added stay
					// in the tables.
					if(UpdateBFXFAOScripInfo(l_objBFXFAOInfo)==-1)
					{
						CErrorLog.WriteLog("BFXScripInfo.cs","LoadBFXFAOScripMasterFileInfo()","UpdateBFXFAOScripInfo() Failed.",41);
						return -1;
					}
				}
			}
			return 0;
		}

		/// This function sets the record numbers and the first and last update times from the BFXFAOScripMaster file information
		/// 
		/// <param name="f_objBFXFAOScripMasterList">list of BFXFAOScripMaster objects</param>
		/// <param name="f_enumTransferType">enum field to check if the full file or only the changes should be considered</param>		
		/// 0 :Success 
		/// 
		public short ModifyTimeParameterForBFXFAOScripMasterFileInfo(CLINKLIST f_objBFXFAOScripMasterList,TransferType f_enumTransferType)
		{
			CTickerPlantBFXScripInfo l_objBFXFAOInfo=null;
			// Performs the same record numbering and time-bound bookkeeping as
			// LoadBFXFAOScripMasterFileInfo, but never touches the hashtables.
			int l_nCount = f_objBFXFAOScripMasterList.GetNoOfNodes();
			
			/* record no is the record position in the file.
			* when the full file is read the first record is numbered 1 and onwards.
			* when only the changes are considered the record no of each record is set to 0.
			* */


			if(f_enumTransferType == TransferType.FullFile)
			{
				// A full file restarts the counter exactly as in the loading path.
				m_nRecordNo = 0;
			}
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				if(l_nIndex==0)
				{
					l_objBFXFAOInfo = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_objBFXFAOInfo = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetNextNode());
				}
			
				if(l_objBFXFAOInfo!=null)
				{
					if(l_nIndex==0)
					{
						// As in the loading path, the earliest time is reseeded from the first
						// record of the list.
						m_nMinTime = l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
					}
					if(f_enumTransferType == TransferType.FullFile)
					{
						l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo = l_nIndex+1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType == TransferType.Update)
					{
						l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// Same bound updates that AddOrUpdateBFXFAOtScrip performs, applied here
					// without storing the record.
					if( l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime )
					{	
						m_nMaxLastUpdatetime = l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
					}

					if( l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime < m_nMinTime )
					{	
						m_nMinTime = l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
					}
				}
			}
			return 0;
		}


		//This fucntion created the sorted list in all contract order and then add back to the same list
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
			// Groups futures (instrument id 1) by display symbol into SortedLists keyed by
			// contract expiry, so each group comes out in ascending expiry order.
			SortedList<int, CTickerPlantBFXScripInfo> aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();

			Hashtable objTempSortedNoList = new Hashtable();
			
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo l_objBFXFAO;
			string l_strDisplaySymbol = "";

			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

                for (int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					// Only instrument id 1 is grouped; options, spreads and spot records are
					// skipped.
					if(l_objBFXFAO!=null && l_objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId == 1)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol);

						if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
						{
							// The freshly made list is replaced at once by the stored one, so the
							// Add below changes the list already held in objTempSortedNoList.
							aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();
							aSortedListAllContract = (SortedList<int, CTickerPlantBFXScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
							
							// Within one symbol only the first record seen for an expiry is kept.
							// Which one that is depends on Hashtable enumeration order, and the
							// check also avoids ArgumentException from a duplicate key.
							if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
							aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);          
							objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
						}
						else
						{
							aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();						
							if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
							aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);          
							objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
						}
					}
				}
				
				
			}

			// The caller's list is emptied and refilled with one SortedList per symbol. The nodes
			// are these SortedLists, not scrip records, and the symbols follow Hashtable order,
			// not sorted order.
			f_objLinkListBFXFAOScripMaster.DeleteAllNodes();
			IDictionaryEnumerator enumSortedList = objTempSortedNoList.GetEnumerator();
			while(enumSortedList.MoveNext())
			{

				f_objLinkListBFXFAOScripMaster.AddNode(enumSortedList.Value);
			}

			return 0;
		
		}

		//This fucntion creates the sorted lists in contract order for the matching symbols and adds them to the list
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol,bool f_bExactmatch,ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
			// Builds the same per-symbol, expiry-sorted future groups as GetContractTypeRecords,
			// restricted to symbols that match f_strSymbol.
			SortedList<int, CTickerPlantBFXScripInfo> aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();

			Hashtable objTempSortedNoList = new Hashtable();
			
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo l_objBFXFAO;
			string l_strDisplaySymbol="";

			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(l_objBFXFAO!=null && l_objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId == 1)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol); 

						// With exact match, only the identical symbol is grouped. Otherwise a
						// prefix match is used, and an empty f_strSymbol matches every symbol.
						if(f_bExactmatch==true)
						{
							if(l_strDisplaySymbol.Equals(f_strSymbol))
							{
								if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();
									aSortedListAllContract = (SortedList<int, CTickerPlantBFXScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
									// The same first-record-per-expiry rule as in
									// GetContractTypeRecords applies here.
									if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);       
                                
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
								else
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();						
									if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);          
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
							}
						}
						else
						{
							if( f_strSymbol=="" || l_strDisplaySymbol.StartsWith(f_strSymbol) )
							{
								if (objTempSortedNoList.Contains( l_strDisplaySymbol ) == true )
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();
									aSortedListAllContract = (SortedList<int, CTickerPlantBFXScripInfo>)objTempSortedNoList[l_strDisplaySymbol];
									if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);       
                                
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
								else
								{
									aSortedListAllContract = new SortedList<int, CTickerPlantBFXScripInfo>();						
									if(aSortedListAllContract.ContainsKey(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)==false)
									aSortedListAllContract.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objBFXFAO);          
									objTempSortedNoList[l_strDisplaySymbol] = aSortedListAllContract;
								}
							}
						}
					}
						
				}
				
				
			}

			// Unlike GetContractTypeRecords, the caller's list is not cleared first, so these
			// groups are appended to whatever it already holds.
			IDictionaryEnumerator enumSortedList = objTempSortedNoList.GetEnumerator();
			while(enumSortedList.MoveNext())
			{

				f_objLinkListBFXFAOScripMaster.AddNode(enumSortedList.Value);
			}

			return 0;
		
		}


		//This fucntion collects the distinct expiry dates of the matching symbol, instrument and option type
		public short GetExpiryDates(string f_strSymbol,bool f_bExactmatch,string f_strInstrument,string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			
			// Collects distinct contract expiries for records that match the symbol rule, the
			// instrument name and, for options, the option type.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo l_objBFXFAO;
			string l_strDisplaySymbol="";
			int l_nInstrumentID=0;
			string l_strOptionType ="";
			int l_nInstrumentType=0;

			// The same name-to-id mapping as GetBFXFAOQuickWatch; an unknown name leaves 0.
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

			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(l_objBFXFAO!=null)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol);
						l_nInstrumentID = l_objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId;
						l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType);

						bool l_bExits=false;
						// Dedupe is a linear scan that includes entries already in the caller's
						// list. The foreach casts each element to int, so the list must hold ints
						// only.
						foreach(int l_nTempDate in f_nArrayExpiryDates)
						{
							if(l_nTempDate==l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)
							{
								l_bExits=true;
								break;
							}
						}
						if(!l_bExits)
						{

							// With exact match the symbol must be equal; otherwise an empty symbol
							// matches all and a non-empty one matches by prefix. Either way the
							// instrument id must equal the mapped name.
							if(f_bExactmatch==true)
							{
								if(l_strDisplaySymbol.Equals(f_strSymbol)
									&& l_nInstrumentID == l_nInstrumentType)
								{
									// Options additionally need the stored option type to equal
									// f_strOptionType; other instruments ignore it.
									if(l_nInstrumentType==2)
									{
										if(l_strOptionType==f_strOptionType)
										{
											// Dates are appended in scan order, so the caller gets
											// them unsorted.
											f_nArrayExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry);
										}
									}
									else
									{
										f_nArrayExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry);
									}
								}
							}
							else
							{
								if((f_strSymbol=="" ||l_strDisplaySymbol.StartsWith(f_strSymbol))
									&& l_nInstrumentID == l_nInstrumentType)
								{
									if(l_nInstrumentType==2)
									{
										if(l_strOptionType==f_strOptionType)
										{
											f_nArrayExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry);
										}
									}
									else
									{
										f_nArrayExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry);
									}
								}
							}
						}
					}
						
				}
				
				
			}

			return 0;
		}

		//This fucntion collects the distinct expiry dates of the given underlying
		public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
		{
			
			// Collects distinct expiries of every record, of any instrument id, whose underlying
			// identifier equals the argument.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);
               
				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					CTickerPlantBFXScripInfo l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(l_objBFXFAO!=null)
					{
						int l_nUniqueIndentifier = l_objBFXFAO.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;

						bool l_bExits=false;
						foreach(int l_nTempDate in f_nArrayExpiryDates)
						{
							if(l_nTempDate==l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry)
							{
								l_bExits=true;
								break;
							}
						}
						// The dedupe runs before the identifier test, so dates already in the
						// caller's list are never added again.
						if(!l_bExits && l_nUniqueIndentifier == f_nIdentifierOfTheUnderLying )
						{

							f_nArrayExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry);
						}
					}
						
				}
			}
			return 0;
		}
		
		//This fucntion collects the future expiry dates of the given underlying with their delivery start dates
		public short GetExpiryDates(int f_nUniqueIdentifier, ref SortedList f_nSortedListExpiryDates)
		{
			
			// Fills a SortedList keyed by expiry for futures (instrument id 1) of the given
			// underlying, so the keys come out in ascending order.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);
               
				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					CTickerPlantBFXScripInfo l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(l_objBFXFAO!=null)
					{
						int l_nUniqueIndentifier = l_objBFXFAO.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;

						if(l_nUniqueIndentifier == f_nUniqueIdentifier && l_objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId == 1)
						{
							// Each value is a two-element array: index 0 is the requested
							// underlying identifier and index 1 is that record's delivery start
							// date.
							object[] l_objArrayUnderlyingRelatedData;
							l_objArrayUnderlyingRelatedData  = new object[2];
							l_objArrayUnderlyingRelatedData[0] = f_nUniqueIdentifier;
							l_objArrayUnderlyingRelatedData[1] = l_objBFXFAO.m_objBFXFAOScripDetail.m_nDeliveryStartDate;

							// The first record found for an expiry wins. The Contains check avoids
							// the ArgumentException that SortedList.Add throws on a duplicate key.
							if(!f_nSortedListExpiryDates.Contains(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry))
								f_nSortedListExpiryDates.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry,l_objArrayUnderlyingRelatedData);

						}
					}
						
				}
			}
			return 0;
		}

		//The function fills the GetQuote scrip data from the bfx fao scrip hastable

		/// <param name="f_nFTCode">FT Code of BFXFAOScripInfo</param> 
		/// <param name="f_nIdentifierOfTheUnderlying">Unique identifier of the BFXFAOScripInfo</param>
		/// <param name="f_nExpiryDate">ExpiryDate</param>
		/// <param name="f_nStrikePrice">Strike price of the BFXFAOScripInfo</param> 
		/// <param name="f_btOptionType">Option type of BFXFAOScripInfo</param> 
		/// <param name="f_objGetQuoteScripDataInfo">CGetQuoteScripDataInfo</param>
		
		public short GetBFXFAOGetQuoteScripDataInfo(
			int f_nFTCode,
			int f_nIdentifierOfTheUnderlying,
			int f_nExpiryDate, 
			int f_nStrikePrice,
			byte[] f_btOptionType,
			ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			
			// Copies delivery, tender, contract dates, tick size and lot size from the record that
			// matches all five inputs into the caller's GetQuote object. The scan does not stop at
			// a match, so the last match wins. With no match the object is untouched and the
			// method still returns 0.
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo l_objBFXFAO;
			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					string l_strOptionType1 = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType);
					string l_strOptionType2 = CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
					// The strike is compared in stored integer units with no scaling by 100,
					// unlike GetBFXFAOQuickWatch. Option types are compared after trailing-null
					// removal on both sides.
					if(l_objBFXFAO!=null
						&& l_objBFXFAO.m_objBFXFAOScripDetail.m_nFTCode==f_nFTCode
						&& l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry==f_nExpiryDate 
						&& l_objBFXFAO.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier==f_nIdentifierOfTheUnderlying 
						&& l_objBFXFAO.m_objBFXFAOScripDetail.m_nStrikePrice==f_nStrikePrice 
						&& l_strOptionType1==l_strOptionType2)
					{
                        f_objGetQuoteScripDataInfo.m_btDeliveryUnit=l_objBFXFAO.m_objBFXFAOScripDetail.m_btDeliveryUnit;
						f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit=l_objBFXFAO.m_objBFXFAOScripDetail.m_btQuotationUnit;
						f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate=l_objBFXFAO.m_objBFXFAOScripDetail.m_nTenderStartDate;
						f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate=l_objBFXFAO.m_objBFXFAOScripDetail.m_nTenderEndDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryStartDate=l_objBFXFAO.m_objBFXFAOScripDetail.m_nDeliveryStartDate;
						f_objGetQuoteScripDataInfo.m_nDeliveryEndDate=l_objBFXFAO.m_objBFXFAOScripDetail.m_nDeliveryEndDate;
						f_objGetQuoteScripDataInfo.m_nContractStartDate = l_objBFXFAO.m_objBFXFAOScripDetail.m_nProductStartDate;
						f_objGetQuoteScripDataInfo.m_nContractEndDate = l_objBFXFAO.m_objBFXFAOScripDetail.m_nProductEndDate;
						// Tick size and market lot come from the scrip's price tick and tradable
						// lot.
						f_objGetQuoteScripDataInfo.m_nTickSize=l_objBFXFAO.m_objBFXFAOScripDetail.m_nPriceTick;
						f_objGetQuoteScripDataInfo.m_nMarketLot=l_objBFXFAO.m_objBFXFAOScripDetail.m_nTradableLot;

					}
						
				}
				
				
			}
			return 0;
		}

		//The function converts the structure of BFXFAOScripInfo to a class object

		/// <param name="f_objTickerPlantBFXScripInfo">CTickerPlantBFXScripInfo class object</param>
		/// <param name="f_stInfoFeedBFXScripinfo">TagInfoFeed structure object</param>


		private short ConvertStructToClassInfo(tagInfoFeedBFXScripInfo f_stInfoFeedBFXScripinfo,CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			#region Header

			// Header fields are copied one to one, and fixed-width byte fields use
			// Buffer.BlockCopy into the class's existing arrays. No arrays are allocated here, so
			// each destination must already be at least the copied length. These lengths are the
			// same as those in ConvertClassToStructInfo.
			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.SegmentId;

			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.InstrumentType;

			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCategory;

			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCode;

			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;

			// MsgVersion is copied as a 12-byte block.
			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion ,0, f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);

			f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgLength;

			#endregion

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode = f_stInfoFeedBFXScripinfo.ScripDetail.FTCode;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId = f_stInfoFeedBFXScripinfo.ScripDetail.InstrumentId;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUniqueIdentifier = f_stInfoFeedBFXScripinfo.ScripDetail.UniqueIdentifier;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingUniqueIdentifier;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice = f_stInfoFeedBFXScripinfo.ScripDetail.StrikePrice;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry = f_stInfoFeedBFXScripinfo.ScripDetail.ContractExpiry;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBasePrice = f_stInfoFeedBFXScripinfo.ScripDetail.BasePrice;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nQuotationQty = f_stInfoFeedBFXScripinfo.ScripDetail.QuotationQty;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved1 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved1;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved2 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved2;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved4 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved4;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTradableLot = f_stInfoFeedBFXScripinfo.ScripDetail.TradableLot;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceTick = f_stInfoFeedBFXScripinfo.ScripDetail.PriceTick;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nNearMonthProduct = f_stInfoFeedBFXScripinfo.ScripDetail.NearMonthProduct;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFarMonthProduct = f_stInfoFeedBFXScripinfo.ScripDetail.FarMonthProduct;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.ProductStartDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.ProductEndDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.TenderStartDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.TenderEndDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryStartDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryEndDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nExpiryProcessDate = f_stInfoFeedBFXScripinfo.ScripDetail.ExpiryProcessDate;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btMarginIndicator = f_stInfoFeedBFXScripinfo.ScripDetail.MarginIndicator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.RegularBuyMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.RegularSellMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.SpecialBuyMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.SpecialSellMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.TenderBuyMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.TenderSellMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryBuyMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliverySellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.DeliverySellMargin;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForAllClient = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForAllClient;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllClient;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllOwn;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerClientAccount = f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerClientAccount;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerOwnAccount = f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerOwnAccount;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed = f_stInfoFeedBFXScripinfo.ScripDetail.SpreadBenefitAllowed;

			// The record-deleted flag is copied like any other field; nothing in this class
			// filters on it.
			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordDeleted = f_stInfoFeedBFXScripinfo.ScripDetail.RecordDeleted;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.PriceNumerator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.PriceDenominator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.GeneralNumerator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.GeneralDenominator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.LotNumerator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.LotDenominator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDecimalLocator = f_stInfoFeedBFXScripinfo.ScripDetail.DecimalLocator;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBlockDeal = f_stInfoFeedBFXScripinfo.ScripDetail.BlockDeal;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryWeight = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryWeight;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime = f_stInfoFeedBFXScripinfo.ScripDetail.LastUpdateTime;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBFXScripinfo.ScripDetail.RealTimeProcessFlag;

			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTPPrecision = f_stInfoFeedBFXScripinfo.ScripDetail.TPPrecision;

			// The byte lengths from here down mirror the array allocations in
			// ConvertClassToStructInfo, so a record read and written back keeps every text field
			// at the same width.
			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.RecordType ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordType,0,7);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductCode,0,11);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingAsset,0,11);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup,0,26);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.OptionType ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType,0,3);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductDescription,0,26);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btQuotationUnit,0,6);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3 ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btReserved3,0,6);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Remarks ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRemarks,0,26);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btTradingCurrencyCode,0,4);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSettlingCurrency,0,4);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDeliveryUnit,0,6);

			// The display symbol is copied as 31 raw bytes. The query methods trim trailing nulls
			// from it with RemoveTrailingNullChar before any comparison.
			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol,0,31);
			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Description ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription,0,101);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadMonth,0,26);

			Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth ,0 ,f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btContractMonth,0,11);
			return 0;
		}

		

		//Add records for Updated msg to Change records hash table
		/// <param name="f_objBFXFAOScripMasterList">Updated Records Linklist</param>

		public short AddInChangeRecordsHash(CLINKLIST f_objBFXFAOScripMasterList)
		{
			// Walks the updated list with GetFirstNode and GetNextNode and skips null nodes.
			int l_nCount = f_objBFXFAOScripMasterList.GetNoOfNodes();
			CTickerPlantBFXScripInfo l_ClassType = null;
			for(int l_nIndex=0;l_nIndex<l_nCount;l_nIndex++)
			{
				if(l_nIndex==0)
				{
					l_ClassType = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetFirstNode());
				}
				else
				{
					l_ClassType = (CTickerPlantBFXScripInfo)(f_objBFXFAOScripMasterList.GetNextNode());
				}

				if(l_ClassType!=null)
				{
					string l_strBFXKey =""; 

					// This key uses the detail class's CreateKey with seven parts and the fixed
					// segment 56 and instrument type 1 under which the detail stores its records.
					if(CBFXFAOScripDetail.CreateKey(56, 1, l_ClassType.m_objBFXFAOScripDetail.m_nFTCode,l_ClassType.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier,l_ClassType.m_objBFXFAOScripDetail.m_nContractExpiry,l_ClassType.m_objBFXFAOScripDetail.m_nStrikePrice, l_ClassType.m_objBFXFAOScripDetail.m_btOptionType, ref l_strBFXKey)==-1)
					{
						CErrorLog.WriteLog("BFXScripInfo.cs","  AddInChangeRecordsHash()","CreateKey() Failed.",41);
						return -1;
					}
				
					// The latest change recorded for a key replaces any earlier one before
					// WriteBFXFAOScrip.
					m_objUpdatedKeyHashTable[l_strBFXKey]=l_ClassType;

				}
			}
			return 0;
		}

		//Get updated Records and modified in Bfx fo scrip master file
		///<returns>0</returns>
		///<returns>-1</returns>
		public short WriteBFXFAOScrip()
		{
			try
			{
				// Writes go through the shared stream that GetBFXFAOScripMasterFileInfo reads the
				// master file from. That stream must already be open for writing, and it is
				// neither flushed nor closed here.
				FileStream l_ReadFileString = CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().l_ReadFileBFXFAO;
				IDictionaryEnumerator objScripEnum = m_objUpdatedKeyHashTable.GetEnumerator();
				while(objScripEnum.MoveNext())
				{
					// The change table's key is the seven-part detail key, used below to look up
					// the record's stored number.
					string l_strBFXKey = objScripEnum.Key.ToString();

					CTickerPlantBFXScripInfo l_objBFXFAOInfo= new CTickerPlantBFXScripInfo();
					l_objBFXFAOInfo = (CTickerPlantBFXScripInfo)objScripEnum.Value;

					string l_strScripKey = "";

					// The master hashtable key is rebuilt with the fixed segment 56 and instrument
					// type 1 under which records are stored, whatever the record's header holds.
					if(CreateKey(56, 1, l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nFTCode,ref l_strScripKey)==-1)
					{
						CErrorLog.WriteLog("BFXScripInfo.cs","  WriteBFXFAOScrip()","CreateKey() Failed.",6);
					}
					else if(m_objBFXFAOScripInfoHashtable.ContainsKey(l_strScripKey))
					{
						CBFXFAOScripDetail l_objScripDetail = (CBFXFAOScripDetail)m_objBFXFAOScripInfoHashtable[l_strScripKey];
						int l_nSegmentRecordNo = 0;
						// The detail reports the record number it holds for this record. That
						// number overrides the one carried on the change record, so the write
						// lands in the detail's slot. A -1 from the lookup skips the write without
						// a log entry.
						if(l_objScripDetail.GetBFXFAOScripDetail(l_strBFXKey,ref l_nSegmentRecordNo)!=-1)
						{
							if(l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo!=l_nSegmentRecordNo)
								l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo = l_nSegmentRecordNo;

                        

							tagInfoFeedBFXScripInfo l_stInfoFeedBFXScripinfo = new tagInfoFeedBFXScripInfo();
							// Converts the class back into the fixed-width struct so the bytes
							// written match the layout the loader reads.
							ConvertClassToStructInfo(l_objBFXFAOInfo,ref l_stInfoFeedBFXScripinfo);
							// The marshalled size is the same record size used by the readers, so
							// record n starts at byte (n - 1) times that size.
							int nSize = Marshal.SizeOf(l_stInfoFeedBFXScripinfo);
							byte[] bytearray=new byte[nSize];

							IntPtr BytePtr = Marshal.AllocCoTaskMem(bytearray.Length);
							// The struct is marshalled into unmanaged memory, copied into the
							// managed byte array, and the memory is released before the write.
							Marshal.StructureToPtr(l_stInfoFeedBFXScripinfo, BytePtr, true);
							Marshal.Copy(BytePtr, bytearray, 0, bytearray.Length);
							Marshal.FreeCoTaskMem(BytePtr);
                        
							// Record numbers are 1-based. For example, record 1 goes to offset 0
							// and record 3 to offset 2 times the record size; the write overwrites
							// exactly one record in place.
							l_ReadFileString.Seek((l_objBFXFAOInfo.m_objBFXFAOScripDetail.m_nRecordNo-1)*nSize,SeekOrigin.Begin);
							l_ReadFileString.Write(bytearray,0,nSize);
						}
					}
					else
					{
						// An unknown key is logged and skipped, and the remaining records are still
						// written.
						CErrorLog.WriteLog("BFXScripInfo.cs","  WriteBFXFAOScrip()","Key does not exist in Hash",41);
						continue;
					}
				}
				// The pending changes are cleared only after every entry has been processed. An
				// exception jumps past this line, so the entries stay queued for the next call.
				m_objUpdatedKeyHashTable.Clear();
			}
			catch(System.Exception e)
			{
				// Any exception from seeking, writing or marshalling is logged with its message
				// and reported as -1.
				CErrorLog.WriteLog("BFXScripInfo.cs","  WriteBFXFAOScrip()",e.Message,41);
				return -1;
			}
		
			return 0;
		}

		//The function converts a class object to the structure of BFXFAOScripInfo

		/// <param name="f_objTickerPlantBFXScripInfo">CTickerPlantBFXScripInfo class object</param>
		/// <param name="f_stInfoFeedBFXScripinfo">TagInfoFeed structure object</param>


		private short ConvertClassToStructInfo(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo,ref tagInfoFeedBFXScripInfo f_stInfoFeedBFXScripinfo)
		{
			#region Header

			// The mirror of ConvertStructToClassInfo. A new struct has null array fields, so each
			// one is allocated at its fixed length before the class bytes are copied in. The
			// source arrays must be at least those lengths.
			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;


			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;


			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;


			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

			// MsgVersion gets a fresh 12-byte array, matching the length copied when reading.
			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion ,0, f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion,0,12);

			f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

			#endregion

			f_stInfoFeedBFXScripinfo.ScripDetail.FTCode = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode;

			f_stInfoFeedBFXScripinfo.ScripDetail.InstrumentId = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId;

			f_stInfoFeedBFXScripinfo.ScripDetail.UniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUniqueIdentifier;

			f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingUniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;

			f_stInfoFeedBFXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice;

			f_stInfoFeedBFXScripinfo.ScripDetail.ContractExpiry = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry;

			f_stInfoFeedBFXScripinfo.ScripDetail.BasePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBasePrice;

			f_stInfoFeedBFXScripinfo.ScripDetail.QuotationQty = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nQuotationQty;

			f_stInfoFeedBFXScripinfo.ScripDetail.Reserved1 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved1;

			f_stInfoFeedBFXScripinfo.ScripDetail.Reserved2 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved2;

			f_stInfoFeedBFXScripinfo.ScripDetail.Reserved4 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved4;

			f_stInfoFeedBFXScripinfo.ScripDetail.TradableLot = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTradableLot;

			f_stInfoFeedBFXScripinfo.ScripDetail.PriceTick = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceTick;

			f_stInfoFeedBFXScripinfo.ScripDetail.NearMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nNearMonthProduct;

			f_stInfoFeedBFXScripinfo.ScripDetail.FarMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFarMonthProduct;

			f_stInfoFeedBFXScripinfo.ScripDetail.ProductStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductStartDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.ProductEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductEndDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderStartDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderEndDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryStartDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryEndDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.ExpiryProcessDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nExpiryProcessDate;

			f_stInfoFeedBFXScripinfo.ScripDetail.MarginIndicator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btMarginIndicator;

			f_stInfoFeedBFXScripinfo.ScripDetail.RegularBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularBuyMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.RegularSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularSellMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.SpecialBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialBuyMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.SpecialSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialSellMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.TenderBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderBuyMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.TenderSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderSellMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryBuyMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliverySellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliverySellMargin;

			f_stInfoFeedBFXScripinfo.ScripDetail.LimitForAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForAllClient;

			f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient;

			f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllOwn = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn;

			f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerClientAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerClientAccount;

			f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerOwnAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerOwnAccount;

			f_stInfoFeedBFXScripinfo.ScripDetail.SpreadBenefitAllowed = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed;

			f_stInfoFeedBFXScripinfo.ScripDetail.RecordDeleted = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordDeleted;

			f_stInfoFeedBFXScripinfo.ScripDetail.PriceNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceNumerator;

			f_stInfoFeedBFXScripinfo.ScripDetail.PriceDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceDenominator;

			f_stInfoFeedBFXScripinfo.ScripDetail.GeneralNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralNumerator;

			f_stInfoFeedBFXScripinfo.ScripDetail.GeneralDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralDenominator;

			f_stInfoFeedBFXScripinfo.ScripDetail.LotNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotNumerator;

			f_stInfoFeedBFXScripinfo.ScripDetail.LotDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotDenominator;

			f_stInfoFeedBFXScripinfo.ScripDetail.DecimalLocator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDecimalLocator;

			f_stInfoFeedBFXScripinfo.ScripDetail.BlockDeal = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBlockDeal;

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryWeight = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryWeight;

			f_stInfoFeedBFXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;

			f_stInfoFeedBFXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRealTimeProcessFlag;

			f_stInfoFeedBFXScripinfo.ScripDetail.TPPrecision = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTPPrecision;

			// Each fixed-width text field below is allocated at its marshalled length and then
			// filled from the class array.
			f_stInfoFeedBFXScripinfo.ScripDetail.RecordType = new byte[7];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordType,0,f_stInfoFeedBFXScripinfo.ScripDetail.RecordType ,0 ,7);

			f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductCode ,0 , f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode,0,11);

			f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingAsset ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset,0,11);

			f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup,0,26);

			f_stInfoFeedBFXScripinfo.ScripDetail.OptionType = new byte[3];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.OptionType,0,3);

			f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductDescription ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription,0,26);

			f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btQuotationUnit ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit,0,6);

			f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3 = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btReserved3 ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3,0,6);

			f_stInfoFeedBFXScripinfo.ScripDetail.Remarks = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRemarks ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.Remarks,0,26);

			f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode = new byte[4];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btTradingCurrencyCode ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode,0,4);

			f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency = new byte[4];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSettlingCurrency ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency,0,4);

			f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit = new byte[6];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDeliveryUnit ,0 ,f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit,0,6);

			// The display symbol is written back as 31 bytes, the width used when it was read.
			f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol = new byte[31];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol,0,f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol ,0 ,31);	

			f_stInfoFeedBFXScripinfo.ScripDetail.Description = new byte[101];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription,0,f_stInfoFeedBFXScripinfo.ScripDetail.Description ,0 ,101);	

			f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth = new byte[26];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadMonth,0,f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth ,0 ,26);	

			f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth = new byte[11];
			Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btContractMonth,0,f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth ,0 ,11);	
			return 0;
		}

		/// <summary>
		/// Collects distinct strikes for one exact symbol, instrument name, expiry and option type.
		/// The option type must match even for non-options. Strikes are divided by 100 with integer
		/// division, so 123450 and 123499 both become 1234 and are stored once.
		/// </summary>
		public short GetStrikePrice(string f_strSymbol,string f_strInstrument,string f_strOptionType,int f_nExpiryDate,ref ArrayList f_nArrayStrikePrice)
		{
			
			IDictionaryEnumerator objBFXFAOEnum = m_objBFXFAOScripInfoHashtable.GetEnumerator();
			CLINKLIST objBFXFAOInfoList = new CLINKLIST();
			ArrayList l_arraySymbol = new ArrayList();
			CTickerPlantBFXScripInfo l_objBFXFAO;
			string l_strDisplaySymbol="";
			int l_nInstrumentID=0;
			string l_strOptionType ="";
			int l_nInstrumentType=0;

			// The same name-to-id mapping as the other lookups; an unknown name leaves 0.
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

			while(objBFXFAOEnum.MoveNext())
			{
				
				CBFXFAOScripDetail objFAODetail = (CBFXFAOScripDetail)objBFXFAOEnum.Value;
				objBFXFAOInfoList = new CLINKLIST();
				objFAODetail.GetBFXFAODetailRecords(objBFXFAOInfoList);

				for(int l_nCount = 0; l_nCount < objBFXFAOInfoList.GetNoOfNodes(); l_nCount++)
				{
					l_objBFXFAO = new CTickerPlantBFXScripInfo();
					l_objBFXFAO = (CTickerPlantBFXScripInfo) objBFXFAOInfoList.GetNode(l_nCount);               
					
					if(l_objBFXFAO!=null)
					{
						l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btDisplaySymbol);
						l_nInstrumentID = l_objBFXFAO.m_objBFXFAOScripDetail.m_nInstrumentId;
						l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objBFXFAO.m_objBFXFAOScripDetail.m_btOptionType);

						// ArrayList.Contains compares the boxed int by value, so a strike already
						// in the caller's list, whether from an earlier call or this scan, is not
						// added again.
						if(l_strDisplaySymbol.Equals(f_strSymbol)
							&& l_nInstrumentID == l_nInstrumentType 
							&& f_nExpiryDate == l_objBFXFAO.m_objBFXFAOScripDetail.m_nContractExpiry 
							&& l_strOptionType == f_strOptionType
							&& f_nArrayStrikePrice.Contains(l_objBFXFAO.m_objBFXFAOScripDetail.m_nStrikePrice/100)==false)
						{
							// Strikes are appended in scan order and are not sorted.
							f_nArrayStrikePrice.Add(l_objBFXFAO.m_objBFXFAOScripDetail.m_nStrikePrice/100);
						}
					}
						
				}
				
				
			}

			return 0;
		}

		/// <summary>
		/// Looks up the instrument id stored for a portfolio key built by CreatePortFolioKey. The
		/// key must match that format exactly, including the trimmed option type.
		/// </summary>
		public short GetInstrumentID(string f_strBFXKey,ref int f_nInstrumentID)
		{
			// The output is reset first, so a missing key returns -1 with the output set to 0.
			f_nInstrumentID = 0;
			if(m_objBFXFAOInstrumentIDHashtable.ContainsKey(f_strBFXKey))
			{
				// The stored value is a boxed int added by AddOrUpdateBFXFAOtScrip, so the direct
				// cast matches how it was stored.
				f_nInstrumentID = (int)m_objBFXFAOInstrumentIDHashtable[f_strBFXKey];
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
